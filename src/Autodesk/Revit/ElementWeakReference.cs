/*
 * Holds a native element link pointer and releases it at most once through deleteWeakPointer,
 * whichever path gets there: DestroyReference, FinalizeReference, or either branch of
 * Dispose(bool). The pointer is cleared in a finally block, so any later call finds null and does
 * nothing.
 */
namespace Autodesk.Revit
{
    internal partial class ElementWeakReference : global::System.IDisposable
    {
        private unsafe global::NativeElementLink* m_weakPtr;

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
                global::NativeElementLink* weakPtr = this.m_weakPtr;
                if (weakPtr != null)
                {
                    Module1.ReleaseElementLink(weakPtr, 1u);
                }
            }
            finally
            {
                // Cleared even when the release call throws, so a repeated dispose can never pass
                // the same pointer to the release call twice.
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
            // Keeps this object reachable until Dispose returns, so the finalizer cannot run while
            // the pointer is being released.
            global::System.GC.KeepAlive(this);

        }
    }
}
