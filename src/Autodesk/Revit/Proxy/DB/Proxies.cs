/*
 * Gives each native API type a thin managed wrapper, which holds the native pointer as a long in
 * APIObjectProxy along with whether the proxy owns it. Typed accessors cast the stored pointer
 * back. The element-derived ones go through ElementProxy.getValidObject and throw when the element
 * cannot be reached, while the others cast getNativeObject directly. Proxies with their own
 * disposer take the owned pointer out, place it in a one-slot handle on the stack and pass that
 * handle to the matching Module1 function. Id and point proxies instead keep the native value
 * itself, copied into a readonly field.
 */
namespace Autodesk.Revit.Proxy.DB
{
    /// <summary>Proxy of a native element filter.</summary>
    internal class ElementSlowFilterProxy : APIObjectProxy
    {
        /// <summary>
        /// The pointer is stored as a long, so nothing about its type survives beyond the proxy
        /// class it sits in.
        /// </summary>
        internal unsafe ElementSlowFilterProxy(void* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base((long)@object, owned)
        {
        }
    }

    internal class GeometryObjectProxy : APIObjectProxy
    {
        internal unsafe GeometryObjectProxy(void* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base((long)@object, owned)
        {
        }
    }

    internal class FaceProxy : GeometryObjectProxy
    {
        /// <summary>
        /// A GFace* converts implicitly to the base's void* parameter, as any pointer type would,
        /// so this class is the only record of what was passed.
        /// </summary>
        internal unsafe FaceProxy(global::GFace* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }

        internal unsafe global::GFace* getNativeObjectAsConstGFace()
        {
            // No validity check runs, unlike ElementTypeProxy; whatever getNativeObject returns is
            // cast and handed back.
            return (global::GFace*)this.getNativeObject();
        }
    }

    internal class CurveProxy : GeometryObjectProxy
    {
        internal unsafe CurveProxy(global::GCurve* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }

    internal class CurveLoopProxy : APIObjectProxy
    {
        internal unsafe CurveLoopProxy(global::CurveLoop* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base((long)@object, owned)
        {
        }

        internal unsafe global::CurveLoop* getNativeObjectAsCurveLoop()
        {
            return (global::CurveLoop*)this.getNativeObject();
        }

        /// <summary>An owned loop goes back through its own teardown and FreeNative.</summary>
        public override unsafe void ReleaseUnmanagedResources()
        {
            // stackalloc puts one handle in this method's stack frame, so the handle only lives
            // for this call.
            global::NativeCurveLoopHandle* handle = stackalloc global::NativeCurveLoopHandle[1];
            *(void**)handle = this.takeOwnedObject();
            Module1.ReleaseCurveLoop(handle, 0u);
        }
    }

    internal class DocumentProxy : APIObjectProxy
    {
        /// <summary>
        /// Passes no ownership flag, so ownership is whatever APIObjectProxy's one-argument
        /// constructor sets.
        /// </summary>
        internal unsafe DocumentProxy(global::ADocument* @object) : base((long)@object)
        {
        }

        internal unsafe global::ADocument* getNativeObjectAsADocument()
        {
            return (global::ADocument*)this.getNativeObject();
        }
    }

    internal class ElementTypeProxy : ElementProxy
    {
        internal unsafe ElementTypeProxy(global::ElementType* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base((global::AObject*)@object, owned)
        {
        }

        internal unsafe global::ElementType* getNativeObjectAsElementType()
        {
            // Goes through getValidObject, so an unreachable element raises
            // InvalidObjectExceptionProxy here instead of yielding null.
            return (global::ElementType*)this.getValidObject();
        }
    }

    internal class ViewProxy : ElementProxy
    {
        /// <summary>
        /// DBView* is converted to AObject* on the way in. Validity and teardown both come from
        /// ElementProxy.
        /// </summary>
        internal unsafe ViewProxy(global::DBView* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base((global::AObject*)@object, owned)
        {
        }
    }

    internal class SpatialElementBoundaryOptionsProxy : APIObjectProxy
    {
        internal unsafe SpatialElementBoundaryOptionsProxy(global::SpatialElementBoundaryOptions* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base((long)@object, owned)
        {
        }

        internal unsafe global::SpatialElementBoundaryOptions* getNativeObjectAsSpatialElementBoundaryOptions()
        {
            return (global::SpatialElementBoundaryOptions*)this.getNativeObject();
        }

        public override unsafe void ReleaseUnmanagedResources()
        {
            // Same pattern as CurveLoopProxy: the owned pointer is moved into an 8-byte stack
            // handle, and that handle, not the raw pointer, goes to the disposer.
            global::NativeBoundaryOptionsHandle* handle = stackalloc global::NativeBoundaryOptionsHandle[1];
            *(void**)handle = this.takeOwnedObject();
            Module1.DisposeBoundaryOptions(handle);
        }
    }

    internal class SpatialElementBoundarySubfaceProxy : APIObjectProxy
    {
        internal unsafe SpatialElementBoundarySubfaceProxy(global::SpatialElementBoundarySubface* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base((long)@object, owned)
        {
        }

        public override unsafe void ReleaseUnmanagedResources()
        {
            global::NativeSubfaceHandle* handle = stackalloc global::NativeSubfaceHandle[1];
            *(void**)handle = this.takeOwnedObject();
            // Unlike ReleaseCurveLoop, this disposer takes the handle alone with no second
            // argument.
            Module1.DisposeSubface(handle);
        }
    }

    internal class SpatialElementGeometryResultsProxy : APIObjectProxy
    {
        internal unsafe SpatialElementGeometryResultsProxy(global::SpatialElementGeometryResults* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base((long)@object, owned)
        {
        }

        public override unsafe void ReleaseUnmanagedResources()
        {
            global::NativeGeometryResultsHandle* handle = stackalloc global::NativeGeometryResultsHandle[1];
            *(void**)handle = this.takeOwnedObject();
            // Same one-slot stack handle as the other release overrides, passed to
            // DisposeGeometryResults.
            Module1.DisposeGeometryResults(handle);
        }
    }

    /// <summary>An element id held by value.</summary>
    internal class ElementIdProxy
    {
        /// <summary>
        /// Held by value: the proxy keeps its own 8-byte copy, independent of the id it was built
        /// from.
        /// </summary>
        internal readonly global::ElementId m_id;

        internal ElementIdProxy(global::ElementId id)
        {
            this.m_id = id;
        }
    }

    internal class LinkElementIdProxy
    {
        /// <summary>
        /// Copied by value like ElementIdProxy's id; both native structs are 8 bytes.
        /// </summary>
        internal readonly global::HostOrLinkElementId m_id;

        internal LinkElementIdProxy(global::HostOrLinkElementId id)
        {
            this.m_id = id;
        }
    }

    internal class XYZProxy
    {
        /// <summary>
        /// The 8-byte XYZ is copied in once and the readonly field is never reassigned.
        /// </summary>
        internal readonly global::XYZUtils.XYZ m_xyz;

        internal XYZProxy(global::XYZUtils.XYZ xyz)
        {
            this.m_xyz = xyz;
        }
    }

    internal class LocationProxy
    {
    }

    internal class LocationPointImpl
    {
        /// <summary>
        /// Assigned once in the constructor; a null argument is stored as is.
        /// </summary>
        private readonly LocationProxy m_pLocation;

        public LocationPointImpl(LocationProxy pLocation)
        {
            this.m_pLocation = pLocation;
        }
    }

    /// <summary>
    /// No named members, so default(LeaderStartConditionProxy) is 0 and other values arrive only by
    /// cast.
    /// </summary>
    internal enum LeaderStartConditionProxy
    {
    }
}

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
    using Autodesk.Revit.Proxy.DB;

    internal class ZoneProxy : ElementProxy
    {
        /// <summary>
        /// ZoneElement* becomes AObject* before ElementProxy sees it, so zones get the same
        /// owned-or-weak validity logic as other elements.
        /// </summary>
        internal unsafe ZoneProxy(global::ZoneElement* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base((global::AObject*)@object, owned)
        {
        }
    }

    internal class ZoneElementDomainDataProxy : APIObjectProxy
    {
        /// <summary>
        /// Goes straight to APIObjectProxy, without the owned-or-weak pair that
        /// GenericZoneDomainDataProxy keeps.
        /// </summary>
        internal unsafe ZoneElementDomainDataProxy(global::ZoneElementDomainData* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base((long)@object, owned)
        {
        }
    }
}
