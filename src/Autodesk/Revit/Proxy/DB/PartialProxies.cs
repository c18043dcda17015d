/*
 * Supplies constructors and teardown for three proxies. The two domain-data proxies store a native
 * pointer either as owned or behind a room or zone weak reference. Their release frees only the
 * owned one through Module1.FreeNative, then clears the field. AreaSchemeProxy passes its pointer
 * to its base as an element and reads it back through getValidObject.
 */
namespace Autodesk.Revit.Proxy.DB
{
    internal partial class SpatialElementDomainDataProxy
    {
        /// <summary>
        /// An owned object is kept as the owned pointer; any other is reached through the weak
        /// reference, which then holds a reference on it.
        /// </summary>
        internal unsafe SpatialElementDomainDataProxy(global::RoomElemDomainData* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
        {
            this.m_pOwnedObject = owned ? @object : null;
            this.m_wpRefObject = new global::Autodesk.Revit.RoomWeakReference(owned ? null : @object);
        }

        /// <summary>
        /// Defaults to not owned, so the pointer goes only into the weak reference.
        /// </summary>
        internal unsafe SpatialElementDomainDataProxy(global::RoomElemDomainData* @object) : this(@object, false)
        {

        }

        /// <summary>
        /// For a proxy built with owned false the field is already null, so the host's object never
        /// reaches FreeNative.
        /// </summary>
        internal unsafe virtual void ReleaseUnmanagedResources([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            Module1.FreeNative(this.m_pOwnedObject);
            // Clearing after the free keeps the field from pointing at released memory.
            this.m_pOwnedObject = null;
        }
    }

    internal partial class AreaSchemeProxy
    {
        /// <summary>
        /// The AreaMeasureElem* is cast to AObject* for the base; a pointer cast changes no
        /// address, so the cast back in getAreaMeasureElem yields the same pointer.
        /// </summary>
        internal unsafe AreaSchemeProxy(global::AreaMeasureElem* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base((global::AObject*)@object, owned)
        {

        }

        internal unsafe global::AreaMeasureElem* getAreaMeasureElem()
        {
            // Casts whatever getValidObject returns; nothing here checks that the object really is
            // an AreaMeasureElem.
            return (global::AreaMeasureElem*)this.getValidObject();
        }
    }
}

namespace Autodesk.Revit.Proxy.DB.Analysis
{
    internal partial class GenericZoneDomainDataProxy
    {
        internal unsafe GenericZoneDomainDataProxy(global::GenericZoneDomainData* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
        {
            this.m_pOwnedObject = owned ? @object : null;
            // Same split as the room version, with ZoneWeakReference for the non-owned case.
            this.m_wpRefObject = new global::Autodesk.Revit.ZoneWeakReference(owned ? null : @object);
        }

        internal unsafe virtual void ReleaseUnmanagedResources([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Frees only the owned pointer, as SpatialElementDomainDataProxy does, then clears it.
            Module1.FreeNative(this.m_pOwnedObject);
            this.m_pOwnedObject = null;
        }
    }
}
