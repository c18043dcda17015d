// Opaque declarations of the native types that the module's signatures use.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Every member has an explicit value, so reordering or inserting members never shifts the others.
/// The underlying type is int and the named range is 150 to 156.
/// </summary>
internal enum Err
{
	/// <summary>
	/// Each following member is one higher, so RevitServerModelAlreadyExists minus RevitServerError
	/// is 6.
	/// </summary>
	RevitServerError = 150,
	RevitServerCommunicationError = 151,
	RevitServerLowDiskSpace = 152,
	RevitServerUnauthorized = 153,
	RevitServerUnauthenticatedUser = 154,
	RevitServerCollaborationNotAvailable = 155,
	/// <summary>
	/// A cast such as (Err)157 compiles and yields an unnamed value; Enum.IsDefined returns false
	/// for it, and a switch on Err falls to its default branch.
	/// </summary>
	RevitServerModelAlreadyExists = 156,
}

/// <summary>
/// Size matches the single 8-byte field, so sizeof(ADocument) is 8. getNativeObjectAsADocument only
/// reinterprets the stored handle as a pointer to it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ADocument
{
	/// <summary>
	/// Private and used by no member; it gives the struct its bytes and nothing else.
	/// </summary>
	private long m_data;
}

/// <summary>
/// Element proxies cast their typed pointers to AObject*, and a pointer cast checks nothing, so the
/// native object has to already be what the cast claims.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct AObject
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ARuntimeClass
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ApplicationException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct AreaFilter
{
	private long m_data;
}

/// <summary>
/// AreaSchemeProxy sends AreaMeasureElem* down as AObject* and casts it back; the address is
/// unchanged by the round trip.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct AreaMeasureElem
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct AreaSettingsElem
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct AreaTagFilter
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CDumpContext
{
	private long m_data;
}

/// <summary>
/// Structs named like exceptions, from here through CheckoutElementsRequestTooLargeException, are
/// plain 8-byte value types; a struct cannot derive from System.Exception, so none can be thrown or
/// caught in C#.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CentralFileCommunicationException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CentralModelAccessDeniedException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CentralModelAlreadyExistsException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CentralModelContentionException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CentralModelException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CentralModelHasNewVersionException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CentralModelIncompatibleException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CentralModelIncompatibleMergeException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CentralModelIncompatibleOverwrittenException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CentralModelIncompatibleRelinquishException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CentralModelIncompatibleRollbackException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CentralModelIncompatibleSTCWithoutSaveException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CentralModelIsOldVersionException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CentralModelMissingException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CentralModelVersionArchivedException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CentralModelVersionArchivedOnCheckoutElementsException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CentralModelVersionArchivedOnCheckoutWorksetsException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CheckoutElementsRequestTooLargeException
{
	private long m_data;
}

/// <summary>
/// The one struct here built on an int. Size 4 matches the field, so CircuitId* arithmetic steps 4
/// bytes; for example p + 3 lands 12 bytes past p.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct CircuitId
{
	private int m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeHandleArray
{
	private long m_data;
}

/// <summary>
/// CurveLoopProxy stores a CurveLoop* and casts it back. The 8-byte size matters only when code
/// indexes through such pointers.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CurveLoop
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CurveLoopOpenFlagSettingAccessor
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct DBView
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct DiscardedObjectsHospice
{
	private long m_data;

	/// <summary>
	/// Nesting adds no field to the outer struct: DiscardedObjectsHospice stays 8 bytes, and
	/// CriticalBlock is a separate 8-byte type named DiscardedObjectsHospice.CriticalBlock.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CriticalBlock
	{
		private long m_data;
	}
}

/// <summary>
/// Size 32 exceeds the one 8-byte field, so the struct is padded to 32 bytes. sizeof is 32,
/// stackalloc DoubleParameterValue[2] reserves 64 bytes, and p + 1 is 32 bytes past p; the 24 bytes
/// after m_data have no managed name.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct DoubleParameterValue
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ElectricalLoadAreaData
{
	private long m_data;
}

/// <summary>
/// ElementIdProxy keeps one of these in a readonly field, so building the proxy copies all 8 bytes,
/// and later changes to the source do not reach it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ElementId
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ElementIterationOptions
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ElementType
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct EoaType
{
	private long m_data;
}

/// <summary>
/// Padded to 184 bytes, the largest size declared here: p + 1 on a FailureMessage* moves 184 bytes,
/// and stackalloc FailureMessage[1] reserves as many.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 184)]
[NativeCppClass]
internal struct FailureMessage
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct FieldLocation
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GCurve
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GFace
{
	private long m_data;
}

/// <summary>
/// The 8-byte field plus 40 bytes of unnamed padding, so an array of three GRepHolder spans 144
/// bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
internal struct GRepHolder
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GenericZone
{
	private long m_data;
}

/// <summary>
/// GenericZoneDomainDataProxy keeps a pointer to this either as owned or through a
/// ZoneWeakReference; only the owned form reaches FreeNative.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GenericZoneDomainData
{
	private long m_data;
}

/// <summary>
/// LinkElementIdProxy copies one of these by value, as ElementIdProxy does with ElementId; both are
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct HostOrLinkElementId
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct Int64Wrapper
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct LeaderStartCondition
{
	private long m_data;

	/// <summary>
	/// No named members, so default(LeaderStartCondition.Enum) is 0 and any other int reaches it
	/// only through a cast. The nested enum puts no field into LeaderStartCondition, which stays 8
	/// bytes.
	/// </summary>
	internal enum Enum
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeZoneLink
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeRoomLink
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeElementLink
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeCurveLoopArray
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeCurveLoopArrayRef
{
	private long m_data;
}

/// <summary>
/// This and NativeCurveLoopHandle, NativeGeometryResultsHandle and NativeSubfaceHandle are filled
/// the same way by the release overrides. One pointer is written over the first 8 bytes of a
/// stackalloc'd instance, which in a 64-bit process covers the whole struct.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeBoundaryOptionsHandle
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeBoxRef
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeCurveHandle
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeCurveLoopHandle
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeElementIdSet
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeGeometryResultsHandle
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeGeometryResultsLink
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeHandleSlot
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeRoomSegmentLink
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeSubfaceHandle
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeSubfaceListHandle
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct OutdatedDirectlyOpenedCentralException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct PlanCircuit
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct PlanSegmentInfoStyle
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct PlanTopology
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct PrivateReferenceCount
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ProxyLink
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ProxyObject
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ReferenceCount
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ReferenceableClass
{
	private long m_data;

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ProxyHolder
	{
		private long m_data;
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct RevitServerModelNameBreaksConventionNativeException
{
	private long m_data;
}

/// <summary>
/// Size 64 gives eight 8-byte slots, of which only the first has a managed name; p[1] on a
/// RoomBoundarySegment* reads the struct 64 bytes past p.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct RoomBoundarySegment
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct RoomElem
{
	private long m_data;
}

/// <summary>
/// SpatialElementDomainDataProxy holds a pointer to this as owned or through RoomWeakReference, and
/// passes only the owned form to Module1.FreeNative.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct RoomElemDomainData
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct RoomFilter
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct RoomTagFilter
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ServerModelCorruptedException
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct SpaceFilter
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct SpaceTagFilter
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct SpaceType
{
	private long m_data;

	/// <summary>
	/// Like LeaderStartCondition.Enum, no named values; a switch over it can only meet 0 or values
	/// supplied by casts.
	/// </summary>
	internal enum Enum
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct SpatialElementBoundaryLocation
{
	private long m_data;

	internal enum Enum
	{
	}
}

/// <summary>
/// 144 bytes, yet the proxy for it passes pointers only: the owned one travels inside an 8-byte
/// NativeBoundaryOptionsHandle rather than as the struct itself.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 144)]
[NativeCppClass]
internal struct SpatialElementBoundaryOptions
{
	private long m_data;
}

/// <summary>
/// 72 bytes: 8 for m_data and 64 of padding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 72)]
[NativeCppClass]
internal struct SpatialElementBoundarySubface
{
	private long m_data;
}

/// <summary>
/// 160 bytes, so stackalloc SpatialElementGeometryCalculator[1] would reserve 160 bytes of stack.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 160)]
[NativeCppClass]
internal struct SpatialElementGeometryCalculator
{
	private long m_data;
}

/// <summary>
/// 32 bytes; SpatialElementGeometryResultsProxy never copies it and hands only the pointer, inside
/// NativeGeometryResultsHandle, to DisposeGeometryResults.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct SpatialElementGeometryResults
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct SpatialElementTag
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct SpatialElementTagOrientation
{
	private long m_data;

	internal enum Enum
	{
	}
}

/// <summary>
/// Same 32-byte layout as DoubleParameterValue, but a distinct type, so a pointer to one needs an
/// explicit cast to become a pointer to the other.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct SpecialParameterValue
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct SubfaceType
{
	private long m_data;

	internal enum Enum
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ThreadSafeReferenceCount
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct WeakPointerBlock
{
	private long m_data;
}

/// <summary>
/// ZoneProxy turns ZoneElement* into AObject* for ElementProxy, so its validity is decided by the
/// owned pointer or the weak reference like any element's.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ZoneElement
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ZoneElementDomainData
{
	private long m_data;
}

/// <summary>
/// ZoneGeometricDefinition.Enum, like SpatialElementBoundaryLocation.Enum,
/// SpatialElementTagOrientation.Enum and SubfaceType.Enum, has no named values; default gives 0.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ZoneGeometricDefinition
{
	private long m_data;

	internal enum Enum
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct _RTL_CRITICAL_SECTION
{
	private long m_data;
}

/// <summary>
/// The tag structs from here on have no fields and no StructLayout. An empty C# struct still has
/// sizeof 1, so none of them is zero-sized.
/// </summary>
[NativeCppClass]
internal struct _api_proxytype_tag_astring
{
}

[NativeCppClass]
internal struct _api_proxytype_tag_elementid
{
}

[NativeCppClass]
internal struct _api_proxytype_tag_enum
{
}

[NativeCppClass]
internal struct _api_proxytype_tag_hostorlinkelementid
{
}

[NativeCppClass]
internal struct _api_proxytype_tag_implicit
{
}

[NativeCppClass]
internal struct _api_proxytype_tag_owner
{
}

[NativeCppClass]
internal struct _api_proxytype_tag_ownerarr
{
}

[NativeCppClass]
internal struct _api_proxytype_tag_ownerarrref
{
}

[NativeCppClass]
internal struct _api_proxytype_tag_refclass
{
}

[NativeCppClass]
internal struct _api_proxytype_tag_set
{
}

[NativeCppClass]
internal struct _api_proxytype_tag_xyz
{
}

/// <summary>
/// aa is a single private long, 8 bytes, like each of the short-named structs that follow with Size
/// 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct aa
{
	private long m_data;

	/// <summary>
	/// The nested empty struct has sizeof 1 and adds nothing to aa. The same nested name under ab,
	/// ac and the others makes separate types; aa.__clr_placement_new_t and
	/// ab.__clr_placement_new_t cannot be assigned to each other.
	/// </summary>
	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ab
{
	private long m_data;

	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct abi
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ac
{
	private long m_data;

	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

/// <summary>
/// Unlike DoubleParameterValue, padded to 32 bytes, this is 8 bytes, so p + 1 moves 8 bytes on a
/// DoubleParameterValueOwner* against 32 on a DoubleParameterValue*.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct DoubleParameterValueOwner
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct SpecialParameterValueOwner
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ad
{
	private long m_data;

	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct adz
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ae
{
	private long m_data;

	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct afa
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ag
{
	private long m_data;

	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ari
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct arj
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct bhs
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct blx
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct bmu
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct bmx
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct bmy
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct bmz
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct bna
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct bnw
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct c
{
	private long m_data;

	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct cz
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct d
{
	private long m_data;

	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct f
{
	private long m_data;

	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct fk
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct fl
{
	private long m_data;
}

/// <summary>
/// 8 bytes against FailureMessage's 184; casting a pointer from one type to the other changes how
/// far indexing steps.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct FailureMessageOwner
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ParameterValueOwner
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct fy
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct fz
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct js
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ju
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct k
{
	private long m_data;

	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct l
{
	private long m_data;

	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct m
{
	private long m_data;

	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct mw
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct oh
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct q
{
	private long m_data;

	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

/// <summary>
/// Declared with exactly 8 bytes here, so a by-value copy of tagVARIANT in managed code moves 8
/// bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct tagVARIANT
{
	private long m_data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct u
{
	private long m_data;

	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

namespace std
{
	/// <summary>
	/// These declarations sit in a C# namespace named std, so they are referenced as
	/// std._Container_base0 and so on and never collide with global types of the same short name.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct _Container_base0
	{
		private long m_data;
	}

	/// <summary>
	/// Empty like the tag structs: sizeof 1 and no StructLayout.
	/// </summary>
	[NativeCppClass]
	internal struct _Fake_allocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct _Fake_proxy_ptr_impl
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct _Iterator_base12
	{
		private long m_data;
	}

	[NativeCppClass]
	internal struct _Nontrivial_dummy_type
	{
	}

	[NativeCppClass]
	internal struct _One_then_variadic_args_t
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct _Stop_state
	{
		private long m_data;
	}

	[NativeCppClass]
	internal struct _Zero_then_variadic_args_t
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct adj
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct arc
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct asl
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct auo
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct axe
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct axf
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct axg
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct axh
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct axk
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct axm
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct axo
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct axs
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct biq
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct biu
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct blq
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct cq
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct exception_ptr
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct gs
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ht
	{
		private long m_data;
	}

	/// <summary>
	/// Size 16: one named long and 8 bytes of padding, so std.kb[2] spans 32 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct kb
	{
		private long m_data;
	}

	/// <summary>
	/// The only member, relaxed, gets the implicit value 0, so default(std.memory_order) equals
	/// relaxed.
	/// </summary>
	internal enum memory_order
	{
		relaxed
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct mv
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct nd
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ng
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct nk
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct nn
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct stop_token
	{
		private long m_data;
	}

	/// <summary>
	/// Size 40 over an 8-byte field; p + 1 on a std.ud* is 40 bytes on.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[NativeCppClass]
	internal struct ud
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct uz
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct va
	{
		private long m_data;

		/// <summary>
		/// The nested _Bxty is its own 8-byte struct; va and xd each declare one, and std.va._Bxty
		/// and std.xd._Bxty are unrelated types.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal struct _Bxty
		{
			private long m_data;
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct xc
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct xd
	{
		private long m_data;

		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal struct _Bxty
		{
			private long m_data;
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct xi
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct xm
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct xn
	{
		private long m_data;
	}
}

namespace ATL
{
	/// <summary>
	/// Each struct under ATL is a single 8-byte long. The inner namespace gives the full name
	/// ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ala
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct asn
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CAtlReleaseManagedClassFactories
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CAtlStringMgr
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CComBSTR
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CComCriticalSection
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CComVariant
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CFileTimeSpan
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CHandle
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CNilStringData
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct IAtlStringMgr
	{
		private long m_data;
	}

	namespace ATLImplementationDetails
	{
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal struct CAtlStringMgrStaticInitializer
		{
			private long m_data;
		}
	}
}

namespace CoordinateSystems
{
	/// <summary>
	/// Full names here are CoordinateSystems.ka, CoordinateSystems.la and CoordinateSystems.lm,
	/// each one 8-byte long.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ka
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct la
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct lm
	{
		private long m_data;
	}
}

namespace CrtImplementationDetails
{
	/// <summary>
	/// Both structs here are single 8-byte longs under the CrtImplementationDetails namespace.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct LanguageSupport
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ThisModule
	{
		private long m_data;
	}
}

namespace OnDetachedField
{
	/// <summary>
	/// The namespace and its struct share a prefix but not a name, so the type is written
	/// OnDetachedField.OnDetachedFieldConcept.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct OnDetachedFieldConcept
	{
		private long m_data;
	}
}

namespace RevitAPINative
{
	/// <summary>
	/// These eight structs are 8-byte value types like the exception-named ones above, and just as
	/// unable to be thrown or caught in C#.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct RevitServerCollaborationNotAvailableNativeException
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct RevitServerCommunicationNativeException
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct RevitServerInternalNativeException
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct RevitServerLowDiskSpaceNativeException
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct RevitServerModelAlreadyExistsNativeException
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct RevitServerNativeException
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct RevitServerUnauthenticatedUserNativeException
	{
		private long m_data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct RevitServerUnauthorizedNativeException
	{
		private long m_data;
	}
}

namespace XYZUtils
{
	/// <summary>
	/// XYZProxy stores one in a readonly field, copying these 8 bytes when the proxy is built.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct XYZ
	{
		private long m_data;
	}
}
