/*
 * Holds a native zone link pointer and releases it at most once. Every teardown path, whether
 * DestroyReference, FinalizeReference or either branch of Dispose(bool), goes through
 * deleteWeakPointer. That method nulls the field in a finally block, so repeated calls do nothing.
 */
namespace Autodesk.Revit
{
    internal partial class ZoneWeakReference : global::System.IDisposable
    {
        private unsafe global::NativeZoneLink* m_weakPtr;

        private unsafe void DestroyReference()
        {
            this.deleteWeakPointer();

        }

        private unsafe void FinalizeReference()
        {
            this.deleteWeakPointer();

        }

        private unsafe void deleteWeakPointer()
        {
            try
            {
                global::NativeZoneLink* weakPtr = this.m_weakPtr;
                if (weakPtr != null)
                {
                    Module1.ReleaseZoneLink(weakPtr, 1u);
                }
            }
            finally
            {
                // Cleared even when the release throws, so the pointer cannot be released a second
                // time.
                this.m_weakPtr = null;
            }

        }

        protected unsafe virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.deleteWeakPointer();
            }
            else
            {
                this.deleteWeakPointer();
            }

        }

        public unsafe void Dispose()
        {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
            // Keeps the object reachable until Dispose returns, so the finalizer cannot overlap
            // the release.
            global::System.GC.KeepAlive(this);

        }
    }
}
