/*
 * Wraps a native room element domain data object reached either through an owned pointer or,
 * failing that, through a room weak reference. IsValidObject and getValidObject check the owned
 * pointer first and fall back to the weak reference. getValidObject throws
 * InvalidObjectExceptionProxy rather than return null. Derived proxies such as the electrical load
 * area one pass their native pointers in as RoomElemDomainData. Explicit disposal releases
 * unmanaged resources, suppresses finalization and then disposes the weak reference;
 * Dispose(false) skips the weak reference.
 */
namespace Autodesk.Revit.Proxy.DB
{
    using Autodesk.Revit.Proxy.Exceptions;

    internal partial class SpatialElementDomainDataProxy : global::System.IDisposable
    {
        protected readonly global::Autodesk.Revit.RoomWeakReference m_wpRefObject;
        /// <summary>
        /// Non-null when the proxy holds the native object directly; every lookup prefers it to the
        /// weak reference.
        /// </summary>
        protected unsafe global::RoomElemDomainData* m_pOwnedObject;

        private unsafe void DestroyProxy()
        {
            this.ReleaseUnmanagedResources(true);
            global::System.GC.SuppressFinalize(this);

        }

        private unsafe void FinalizeProxy()
        {
            this.ReleaseUnmanagedResources(false);

        }

        public unsafe bool IsValidObject
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool isValid;
                if (this.m_pOwnedObject != null)
                {
                    isValid = true;
                }
                else
                {
                    // Consulted only when nothing is owned, so an owned object is reported valid
                    // without querying the weak reference.
                    isValid = this.m_wpRefObject.isValid();
                }

                // Keeps the proxy reachable until the check completes, so finalization cannot
                // release the object during it.
                global::System.GC.KeepAlive(this);
                return isValid;
            }
        }

        protected unsafe global::RoomElemDomainData* getValidObject()
        {
            global::RoomElemDomainData* validObject;
            global::RoomElemDomainData* ownedObject = this.m_pOwnedObject;
            if (ownedObject != null)
            {
                validObject = ownedObject;
            }
            else
            {
                validObject = this.m_wpRefObject.getValidPtr();
            }

            // Null means there is no owned pointer and the weak reference gave nothing; throwing
            // keeps null pointers from reaching callers.
            if (validObject == null)
            {
                string message = "Cannot access disposed object of type RoomElemDomainData.";
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\RoomAreaPlan\\RoomAreaPlanDBAPI\\gensrc\\APIRoomElemDomainDataProxy.cpp", 71, "Autodesk::Revit::Proxy::DB::SpatialElementDomainDataProxy::getValidObject"), message);
            }

            global::System.GC.KeepAlive(this);
            return validObject;
        }

        /// <summary>
        /// Assembly-internal access to the checked pointer, so it throws in the same cases as
        /// getValidObject.
        /// </summary>
        internal unsafe global::RoomElemDomainData* getNativeObjectAsRoomElemDomainData()
        {
            return this.getValidObject();
        }

        protected unsafe virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DestroyProxy();
                }
                finally
                {
                    // In finally so the weak reference is disposed even if releasing owned
                    // resources throws.
                    this.m_wpRefObject.Dispose();
                }
            }
            else
            {
                this.ReleaseUnmanagedResources(false);
            }

        }

        public unsafe void Dispose()
        {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);

        }
    }
}
