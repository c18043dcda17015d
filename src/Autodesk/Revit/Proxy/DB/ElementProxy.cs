/*
 * Each native element is reached by one of two routes: a pointer the proxy owns, or a weak
 * reference to an element the host owns. IsValidObject and getValidObject both try the owned
 * pointer first and fall back to the weak reference. Release only drops the owned pointer. Dispose
 * leaves the weak reference to last, and only on the explicit path.
 */
namespace Autodesk.Revit.Proxy.DB
{
    using Autodesk.Revit.Proxy.Exceptions;

    /// <summary>
    /// Holds its native element the way SpatialElementDomainDataProxy holds its object: an owned
    /// pointer, or else a weak reference to an element owned by the host.
    /// </summary>
    internal class ElementProxy : APIObjectProxy
    {
        protected readonly global::Autodesk.Revit.ElementWeakReference m_wpRefObject;
        protected unsafe global::AObject* m_pOwnedObject;

        /// <summary>
        /// With owned true the weak reference is built on null, and with owned false m_pOwnedObject
        /// stays null, so at most one of the two points at the element.
        /// </summary>
        internal unsafe ElementProxy(global::AObject* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base((long)@object, owned)
        {
            this.m_pOwnedObject = owned ? @object : null;
            this.m_wpRefObject = new global::Autodesk.Revit.ElementWeakReference(owned ? null : @object);
        }

        internal unsafe ElementProxy(global::AObject* @object) : this(@object, false)
        {
        }

        public unsafe bool IsValidObject
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool isValid = this.m_pOwnedObject != null || this.m_wpRefObject.isValid();
                // KeepAlive holds the proxy reachable until the check is done, so a finalizer
                // cannot run in the middle of it.
                global::System.GC.KeepAlive(this);
                return isValid;
            }
        }

        protected unsafe global::AObject* getValidObject()
        {
            global::AObject* validObject = this.m_pOwnedObject != null ? this.m_pOwnedObject : this.m_wpRefObject.getValidPtr();
            // Callers that get a pointer back never see null; an unreachable object surfaces as
            // InvalidObjectExceptionProxy.
            if (validObject == null)
            {
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy("ElementProxy.cs", 40, "Autodesk::Revit::Proxy::DB::ElementProxy::getValidObject"), "Cannot access disposed object of type Element.");
            }
            global::System.GC.KeepAlive(this);
            return validObject;
        }

        public override unsafe void ReleaseUnmanagedResources()
        {
            // Only the pointer is forgotten here. From now on both accessors depend on the weak
            // reference alone.
            this.m_pOwnedObject = null;
            base.ReleaseUnmanagedResources();
        }

        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            try
            {
                base.Dispose(disposing);
            }
            finally
            {
                // The weak reference is a managed object, so it is disposed only on the explicit
                // path. The finally runs it even if the base throws.
                if (disposing)
                {
                    this.m_wpRefObject.Dispose();
                }
            }
        }
    }
}
