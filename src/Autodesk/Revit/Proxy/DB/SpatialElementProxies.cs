using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>Proxy object for a native SpatialElement object.</summary>
	internal class SpatialElementProxy : ElementProxy
	{
		internal unsafe SpatialElementProxy(RoomElem* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((AObject*)@object, owned)
		{
		}

		internal unsafe SpatialElementProxy(RoomElem* @object)
			: base((AObject*)@object)
		{
		}

		internal unsafe RoomElem* getNativeObjectAsRoomElem()
		{
			return (RoomElem*)getValidObject();
		}

		private void OnDispose()
		{
			ReleaseUnmanagedResources(true);
			// Finalization is suppressed only on the explicit disposal path, after subclasses have
			// released their native data.
			GC.SuppressFinalize(this);
		}

		private void OnFinalize()
		{
			ReleaseUnmanagedResources(false);
		}

		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>Dispose the object and all its owned entities</summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The return inside try still runs base.Dispose(true) through the finally. The code
			// after the if block runs only on the finalizer path.
			if (disposing)
			{
				try
				{
					OnDispose();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			try
			{
				OnFinalize();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}

namespace Autodesk.Revit.Proxy.DB.Architecture
{
	/// <summary>Proxy object for a native Room object.</summary>
	internal class RoomProxy : SpatialElementProxy
	{
		internal unsafe RoomProxy(RoomElem* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base(@object, owned)
		{
		}

		internal unsafe RoomProxy(RoomElem* @object)
			: base(@object)
		{
		}

		/// <summary>Return the native RoomElem object.</summary>
		internal unsafe RoomElem* getRoomElem()
		{
			return getNativeObjectAsRoomElem();
		}
	}
}

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>Proxy object for a native AreaElem object.</summary>
	internal class AreaProxy : SpatialElementProxy
	{
		internal unsafe AreaProxy(RoomElem* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base(@object, owned)
		{
		}

		internal Autodesk.Revit.Proxy.DB.Architecture.RoomProxy m_pRoom;

		/// <summary>Return the native AreaElem object.</summary>
		internal unsafe RoomElem* getAreaElem()
		{
			return getNativeObjectAsRoomElem();
		}
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct AString
{
	private long m_data;

	[SpecialName]
	public unsafe static void Destruct(AString* self)
	{
		Module1.DestroyAString(self);
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ForgeTypeId
{
	private long m_data;

	[SpecialName]
	public unsafe static void Destruct(ForgeTypeId* self)
	{
		Module1.DestroyForgeTypeId(self);
	}
}

namespace APIUnmanagedBoxes
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct NativeBox
	{
		private long m_data;

		[SpecialName]
		public unsafe static void AssignFrom(NativeBox* destination, NativeBox* source)
		{
			// A null destination is skipped, while a null source is passed through unchanged.
			if (destination != null)
			{
				Module1.CopyAssignGcHandle((NativeBoxRef*)destination, (NativeBoxRef*)source);
			}
		}

		[SpecialName]
		public unsafe static void Destruct(NativeBox* self)
		{
			Module1.FreeGcHandle((NativeBoxRef*)self);
		}
	}
}
namespace std
{
	[NativeCppClass]
	internal struct NativeSlot
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeSlot* destination, NativeSlot* source)
		{
		}
	}
}

namespace Autodesk.Revit.Proxy.DB
{
	internal partial class AreaSchemeProxy : ElementProxy
	{
		internal unsafe bool IsGrossBuildingArea
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// KeepAlive stops the proxy, and so the native area measure element, from being
				// collected while the native call is still running.
				bool result = Module1.IsGrossBuildingArea(getAreaMeasureElem());
				GC.KeepAlive(this);
				return result;
			}
		}

		// Get the AreaMeasureElem object.
		internal unsafe AreaMeasureElem* getNativeObjectAsAreaMeasureElem()
		{
			return getAreaMeasureElem();
		}
	}
}

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>Proxy object for a native SpatialElementTag object.</summary>
	internal class SpatialElementTagProxy : ElementProxy
	{
		internal unsafe SpatialElementTagProxy(SpatialElementTag* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((AObject*)@object, owned)
		{
		}

		internal unsafe SpatialElementTagProxy(SpatialElementTag* @object)
			: base((AObject*)@object)
		{
		}

		internal unsafe SpatialElementTag* getNativeObjectAsSpatialElementTag()
		{
			return (SpatialElementTag*)getValidObject();
		}

		private void OnDispose()
		{
			ReleaseUnmanagedResources(true);
			GC.SuppressFinalize(this);
		}

		private void OnFinalize()
		{
			ReleaseUnmanagedResources(false);
		}

		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>Dispose the object and all its owned entities</summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					OnDispose();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			try
			{
				OnFinalize();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
	/// <summary>Proxy object for a native AreaTag object.</summary>
	internal class AreaTagProxy : SpatialElementTagProxy
	{
		internal unsafe AreaTagProxy(SpatialElementTag* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base(@object, owned)
		{
		}

		internal unsafe AreaTagProxy(SpatialElementTag* @object)
			: base(@object)
		{
		}

		private protected unsafe SpatialElementTag* getAreaTag()
		{
			return getNativeObjectAsSpatialElementTag();
		}
	}
	internal class LocationPointImplRoom : LocationPointImpl
	{
		public LocationPointImplRoom(LocationProxy pLocation)
			: base(pLocation)
		{
		}
	}
	internal class LocationPointImplRoomTag : LocationPointImpl
	{
		public LocationPointImplRoomTag(LocationProxy pLocation)
			: base(pLocation)
		{
		}
	}
}
namespace Autodesk.Revit.Proxy.DB.Architecture
{
	/// <summary>Proxy object for a native RoomTag object.</summary>
	internal class RoomTagProxy : SpatialElementTagProxy
	{
		internal unsafe RoomTagProxy(SpatialElementTag* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base(@object, owned)
		{
		}

		internal unsafe RoomTagProxy(SpatialElementTag* @object)
			: base(@object)
		{
		}

		private protected unsafe SpatialElementTag* getRoomTag()
		{
			return getNativeObjectAsSpatialElementTag();
		}
	}
}
namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>Proxy object for a native PlanCircuit object.</summary>
	internal class PlanCircuitProxy : APIObjectProxy
	{
		private unsafe ADocument* m_pADocument;

		private unsafe PlanCircuit* m_pPlanCircuit;

		private unsafe ElementId* m_levelId;

		private unsafe ElementId* m_phaseId;

		private unsafe CircuitId* m_CircuitId;

		/// <summary>Construct a PlanCircuitProxy given the value of PlanCircuit, and identify if the native object is owned by the PlanCircuitProxy.</summary>
		internal unsafe PlanCircuitProxy(PlanCircuit* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base(0L, owned)
		{
			m_pPlanCircuit = @object;
			bool flag = false;
			try
			{
				// Only the non-owning form is accepted here, so owned=true throws before the proxy
				// is fully built, and the finally block below then disposes the base.
				if (owned)
				{
					throw new Exceptions.InvalidOperationExceptionProxy(new Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\RoomAreaPlan\\RoomAreaPlanDBAPI\\Source\\APIPlanCircuitProxy.cpp", 35, "Autodesk::Revit::Proxy::DB::PlanCircuitProxy::PlanCircuitProxy"), "Illegal use of owned=true for the construction of the API object.");
				}
				flag = true;
			}
			finally
			{
				// The flag stays false when the body throws, so the base is disposed only on the
				// failure path and a half-built proxy does not keep its base resources.
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>Construct a PlanCircuitProxy given the native PlanCircuit.</summary>
		internal unsafe PlanCircuitProxy(PlanCircuit* pPlanCircuit)
			: base(0L)
		{
			m_pPlanCircuit = pPlanCircuit;
			bool flag = false;
			try
			{
				// The circuit id gets its own native block, and the proxy owns it.
				// ReleaseUnmanagedResources frees it through ReleaseLargeBlock, the same family
				// that allocated it.
				CircuitId* ptr = (CircuitId*)Module1.AllocateLargeBlock(4uL);
				bool idRead = false;
				CircuitId* circuitId;
				try
				{
					if (ptr != null)
					{
						circuitId = Module1.GetPlanCircuitId(getPlanCircuit(), ptr);
						idRead = true;
					}
					else
					{
						// If the allocation returned null, m_CircuitId stays null and no id is
						// queried.
						circuitId = null;
						idRead = true;
					}
				}
				finally
				{
					// Reached without idRead set only if GetPlanCircuitId throws. The fresh block
					// is then handed to the unwind helper with ReleaseLargeBlock, so it is
					// released instead of being stored.
					if (!idRead)
					{
						Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.ReleaseLargeBlock), ptr);
					}
				}
				m_CircuitId = circuitId;
				// The level and phase ids are read the same way, each into its own block that
				// ReleaseUnmanagedResources frees through ReleaseBlock.
				m_levelId = Module1.GetPlanCircuitLevelId(getPlanCircuit(), (ElementId*)Module1.@new(8uL));
				m_phaseId = Module1.GetPlanCircuitPhaseId(getPlanCircuit(), (ElementId*)Module1.@new(8uL));
				// KeepAlive keeps this proxy reachable until the native id has been stored in the
				// field.
				GC.KeepAlive(this);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>Cleans up all references to the native API. Before releasing PlanCircuitProxy, this method will be called to release all resource unmanaged resources obtained from the native API.</summary>
		public override unsafe void ReleaseUnmanagedResources()
		{
			// Each block is freed with the same family that allocated it: ElementIds use
			// ReleaseBlock and the circuit id uses ReleaseLargeBlock. Every pointer is nulled
			// afterwards, so a second call passes null rather than a freed address.
			Module1.ReleaseBlock(m_levelId);
			m_levelId = null;
			Module1.ReleaseLargeBlock(m_CircuitId);
			m_CircuitId = null;
			Module1.ReleaseBlock(m_phaseId);
			m_phaseId = null;
			base.ReleaseUnmanagedResources();
		}

		/// <summary>
		/// Compare current phase's stack order with other phase defination.
		/// </summary>
		internal unsafe int CompareTo(PlanCircuitProxy otherDef)
		{
			// A null argument sorts before this instance, so a non-null circuit always compares
			// greater than null.
			if (otherDef == null)
			{
				return 1;
			}
			ElementId* phaseId = otherDef.getPhaseId();
			// Phase order is checked first. Circuit ids are compared only when ElementIdsOrdered
			// holds for the other phase against this phase.
			if (Module1.ElementIdsOrdered(phaseId, getPhaseId()))
			{
				// The "differ" test is tried before the "equal" test. A pair that passes neither
				// falls through to 1.
				if (Module1.CircuitIdsDiffer(otherDef.getCircuitId(), getCircuitId()))
				{
					GC.KeepAlive(this);
					return -1;
				}
				if (Module1.CircuitIdsEqual(otherDef.getCircuitId(), getCircuitId()))
				{
					GC.KeepAlive(this);
					return 0;
				}
				return 1;
			}
			// When the phase order test fails, equal phase ids give -1 and anything else gives 1.
			if (Module1.ElementIdsEqualByValue(otherDef.getPhaseId(), getPhaseId()))
			{
				GC.KeepAlive(this);
				return -1;
			}
			return 1;
		}

		/// <summary>Get underlying native type as a native object.</summary>
		internal unsafe PlanCircuit* getPlanCircuit()
		{
			PlanCircuit* ptr = m_pPlanCircuit;
			// A null circuit pointer throws InvalidOperationExceptionProxy, so callers never
			// receive a null PlanCircuit from this getter.
			if (ptr == null)
			{
				throw new Exceptions.InvalidOperationExceptionProxy(new Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\RoomAreaPlan\\RoomAreaPlanDBAPI\\Source\\APIPlanCircuitProxy.cpp", 68, "Autodesk::Revit::Proxy::DB::PlanCircuitProxy::getPlanCircuit"), "This Circuit does not exist!");
			}
			return ptr;
		}

		// Get the PlanCircuit object.
		internal unsafe PlanCircuit* getNativeObjectAsPlanCircuit()
		{
			return getPlanCircuit();
		}

		internal unsafe CircuitId* getCircuitId()
		{
			return m_CircuitId;
		}

		internal unsafe ElementId* getLevelId()
		{
			return m_levelId;
		}

		internal unsafe ElementId* getPhaseId()
		{
			return m_phaseId;
		}

		/// <summary>Set the mother ADocument which belongs to.</summary>
		internal unsafe void setADocument(ADocument* pADoc)
		{
			m_pADocument = pADoc;
		}

		/// <summary>Get the available ADocument which is valid.</summary>
		internal unsafe ADocument* getADocument()
		{
			return m_pADocument;
		}
	}
}
namespace Autodesk.Revit
{
	internal class WeakPointerHolder : IDisposable
	{
		private unsafe WeakPointerBlock* m_weakPtr;

		internal unsafe WeakPointerHolder(PlanTopology* pPlanTopology)
		{
			m_weakPtr = Module1.SetPlanTopology((WeakPointerBlock*)Module1.@new(8uL), pPlanTopology);
		}

		private void OnDispose()
		{
			deleteWeakPointer();
		}

		private void OnFinalize()
		{
			deleteWeakPointer();
		}

		internal unsafe PlanTopology* getValidPtr()
		{
			// Both the weak pointer block and the resolved PlanTopology are validated before the
			// pointer is returned. A stale or deleted target is caught here and never reaches
			// callers.
			Module1.validateManagedInstance(m_weakPtr);
			PlanTopology* ptr = (PlanTopology*)Module1.GetProxyTarget((ProxyLink*)m_weakPtr);
			Module1.validateNativeInstance(ptr);
			GC.KeepAlive(this);
			return ptr;
		}

		private unsafe void deleteWeakPointer()
		{
			try
			{
				WeakPointerBlock* ptr = m_weakPtr;
				if (ptr != null)
				{
					Module1.DeleteWeakPointerBlock(ptr, 1u);
				}
			}
			finally
			{
				// The field is cleared in a finally, so the block is never deleted twice even if
				// DeleteWeakPointerBlock throws.
				m_weakPtr = null;
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches delete the weak pointer, because the holder owns only that native
			// block and no managed members.
			if (disposing)
			{
				deleteWeakPointer();
				return;
			}
			deleteWeakPointer();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>Proxy object for a native PlanTopology object.</summary>
	internal class PlanTopologyProxy : APIObjectProxy
	{
		internal unsafe ADocument* m_pADoc;

		private readonly WeakPointerHolder m_pPlanTopology;

		private unsafe ElementId* m_phaseId;

		/// <summary>Construct a PlanTopologyProxy given the native PlanTopology and the id of its phase, which the proxy keeps in its own block.</summary>
		internal unsafe PlanTopologyProxy(PlanTopology* pPlanTopology, ElementId phaseId)
			: base(0L)
		{
			m_pPlanTopology = new WeakPointerHolder(pPlanTopology);
			m_phaseId = (ElementId*)Module1.@new(8uL);
			*m_phaseId = phaseId;
		}

		/// <summary>Set the mother ADocument which belongs to.</summary>
		internal unsafe void setADocument(ADocument* pADoc)
		{
			m_pADoc = pADoc;
		}

		private void OnDispose()
		{
			ReleaseUnmanagedResources(disposing: true);
		}

		private void OnFinalize()
		{
			ReleaseUnmanagedResources(disposing: false);
		}

		/// <summary>Releases unmanaged resources and (optionally) performs other cleanup operations before the <see cref="T:Autodesk.Revit.Proxy.DB.PlanTopologyProxy" /> is reclaimed by garbage collection.</summary>
		protected virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			ElementId* ptr = m_phaseId;
			if (ptr != null)
			{
				// On explicit disposal the phase id is freed at once. From the finalizer it goes
				// to the application's discarded-objects hospice when an application exists.
				// Otherwise it is freed directly only if the module is still initialized, and it
				// is left alone when neither holds.
				if (disposing)
				{
					Module1.ReleaseBlock(ptr);
				}
				else if (Module1.GetRevitApplication() != null)
				{
					Module1.DiscardElementId(Module1.CreateDiscardedObjectsHospice(Module1.GetRevitApplication()), m_phaseId);
				}
				else if (Module1.IsInitialized())
				{
					Module1.ReleaseBlock(m_phaseId);
				}
				// Nulling the field makes a repeated release skip the block.
				m_phaseId = null;
			}
			base.ReleaseUnmanagedResources();
		}

		// Get the underlying native PlanTopology object.
		internal unsafe PlanTopology* getNativeObjectAsPlanTopology()
		{
			PlanTopology* validPtr = m_pPlanTopology.getValidPtr();
			GC.KeepAlive(this);
			return validPtr;
		}

		// Get the underlying phase id.
		internal unsafe ElementId* getPhaseId()
		{
			return m_phaseId;
		}

		private unsafe PlanTopology* getPlanTopology()
		{
			return getNativeObjectAsPlanTopology();
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					OnDispose();
					return;
				}
				finally
				{
					// The nested finally runs base disposal and then the weak-pointer holder's
					// disposal, even if one of them throws. The finalizer path below never touches
					// m_pPlanTopology, because it is a managed object.
					try
					{
						base.Dispose(true);
					}
					finally
					{
						m_pPlanTopology.Dispose();
					}
				}
			}
			try
			{
				OnFinalize();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>Proxy object for a native Space object.</summary>
	internal class SpaceProxy : SpatialElementProxy
	{
		internal unsafe SpaceProxy(RoomElem* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base(@object, owned)
		{
		}

		internal Autodesk.Revit.Proxy.DB.Architecture.RoomProxy m_pRoom;

		/// <summary>Return the native SpaceElem object.</summary>
		internal unsafe RoomElem* getSpaceElem()
		{
			return getNativeObjectAsRoomElem();
		}
	}
	/// <summary>Proxy object for a native SpaceTag object.</summary>
	internal class SpaceTagProxy : SpatialElementTagProxy
	{
		internal unsafe SpaceTagProxy(SpatialElementTag* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base(@object, owned)
		{
		}

		internal unsafe SpaceTagProxy(SpatialElementTag* @object)
			: base(@object)
		{
		}

		private protected unsafe SpatialElementTag* getSpaceTag()
		{
			return getNativeObjectAsSpatialElementTag();
		}
	}
}
namespace Autodesk.Revit.Proxy.DB.Architecture
{
	/// <summary>Proxy object for a native RoomFilter object.</summary>
	internal class RoomFilterProxy : ElementSlowFilterProxy
	{
		internal unsafe RoomFilterProxy(RoomFilter* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base(@object, owned)
		{
		}

		private void OnDispose()
		{
			ReleaseUnmanagedResources(true);
			GC.SuppressFinalize(this);
		}

		private void OnFinalize()
		{
			ReleaseUnmanagedResources(false);
		}

		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>Dispose the object and all its owned entities</summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					OnDispose();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			try
			{
				OnFinalize();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>Proxy object for a native SpaceFilter object.</summary>
	internal class SpaceFilterProxy : ElementSlowFilterProxy
	{
		internal unsafe SpaceFilterProxy(SpaceFilter* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base(@object, owned)
		{
		}

		private void OnDispose()
		{
			ReleaseUnmanagedResources(true);
			GC.SuppressFinalize(this);
		}

		private void OnFinalize()
		{
			ReleaseUnmanagedResources(false);
		}

		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>Dispose the object and all its owned entities</summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					OnDispose();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			try
			{
				OnFinalize();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>Proxy object for a native AreaFilter object.</summary>
	internal class AreaFilterProxy : ElementSlowFilterProxy
	{
		internal unsafe AreaFilterProxy(AreaFilter* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base(@object, owned)
		{
		}

		private void OnDispose()
		{
			ReleaseUnmanagedResources(true);
			GC.SuppressFinalize(this);
		}

		private void OnFinalize()
		{
			ReleaseUnmanagedResources(false);
		}

		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>Dispose the object and all its owned entities</summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					OnDispose();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			try
			{
				OnFinalize();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
