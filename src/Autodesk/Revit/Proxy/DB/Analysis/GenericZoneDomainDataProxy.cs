/*
 * Wraps a native generic zone domain data object reached either through a directly owned pointer
 * or, when none is held, through a zone weak reference. IsValidObject and getValidObject both
 * check the owned pointer first and fall back to the weak reference. getValidObject throws
 * InvalidObjectExceptionProxy rather than return null. Explicit disposal releases unmanaged
 * resources, suppresses finalization and then disposes the weak reference; Dispose(false) only
 * releases unmanaged resources and leaves the weak reference alone.
 */
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
    internal partial class GenericZoneDomainDataProxy : global::System.IDisposable
    {
        protected readonly global::Autodesk.Revit.ZoneWeakReference m_wpRefObject;
        /// <summary>
        /// Non-null when this proxy holds the native object itself; every lookup tries it before
        /// the weak reference.
        /// </summary>
        protected unsafe global::GenericZoneDomainData* m_pOwnedObject;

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
                    // Only consulted when no owned pointer is held, so an owned object is reported
                    // valid without asking the weak reference.
                    isValid = this.m_wpRefObject.isValid();
                }

                // Keeps the proxy reachable until the check is done, so a finalizer cannot release
                // the native object in the middle of it.
                global::System.GC.KeepAlive(this);
                return isValid;
            }
        }

        protected unsafe global::GenericZoneDomainData* getValidObject()
        {
            global::GenericZoneDomainData* validObject;
            global::GenericZoneDomainData* ownedObject = this.m_pOwnedObject;
            if (ownedObject != null)
            {
                validObject = ownedObject;
            }
            else
            {
                validObject = this.m_wpRefObject.getValidPtr();
            }

            // Null means there was no owned pointer and the weak reference produced nothing, so
            // callers get an exception instead of a null pointer.
            if (validObject == null)
            {
                string message = "Cannot access disposed object of type GenericZoneDomainData.";
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\RoomAreaPlan\\RoomAreaPlanDBAPI\\gensrc\\APIGenericZoneDomainDataProxy.cpp", 71, "Autodesk::Revit::Proxy::DB::Analysis::GenericZoneDomainDataProxy::getValidObject"), message);
            }

            global::System.GC.KeepAlive(this);
            return validObject;
        }

        /// <summary>
        /// Exposes the checked pointer to other code in the assembly, so it throws under the same
        /// conditions as getValidObject.
        /// </summary>
        internal unsafe global::GenericZoneDomainData* getNativeObjectAsGenericZoneDomainData()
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
                    // Placed in finally so the weak reference is released even if releasing the
                    // owned resources throws.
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
