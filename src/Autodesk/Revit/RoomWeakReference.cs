/*
 * Holds a native room link pointer and releases it at most once. DestroyReference,
 * FinalizeReference and both branches of Dispose(bool) all end in deleteWeakPointer, which nulls
 * the field in a finally block. Any later call therefore sees null and skips the release.
 */
namespace Autodesk.Revit
{
    internal partial class RoomWeakReference : global::System.IDisposable
    {
        private unsafe global::NativeRoomLink* m_weakPtr;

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
                global::NativeRoomLink* weakPtr = this.m_weakPtr;
                if (weakPtr != null)
                {
                    Module1.ReleaseRoomLink(weakPtr, 1u);
                }
            }
            finally
            {
                // Cleared even if the release throws, so the same pointer is never released twice.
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
            // Keeps the object reachable until Dispose finishes, so its finalizer cannot run
            // during the release.
            global::System.GC.KeepAlive(this);

        }
    }
}
