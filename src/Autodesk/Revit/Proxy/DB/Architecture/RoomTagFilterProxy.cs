/*
 * Proxy for a native room tag filter, handed unchanged to the slow element filter proxy base along
 * with its ownership flag. It holds no state of its own. Dispose(true) goes through DestroyProxy,
 * which also suppresses finalization, and Dispose(false) goes through FinalizeProxy. Each then
 * calls the base Dispose with the same flag.
 */
namespace Autodesk.Revit.Proxy.DB.Architecture
{
    using Autodesk.Revit.Proxy.DB;

    internal class RoomTagFilterProxy : ElementSlowFilterProxy
    {
        internal unsafe RoomTagFilterProxy(global::RoomTagFilter* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base(@object, owned)
        {

        }

        private unsafe void DestroyProxy()
        {
            this.ReleaseUnmanagedResources(true);
            global::System.GC.SuppressFinalize(this);

        }

        private unsafe void FinalizeProxy()
        {
            this.ReleaseUnmanagedResources(false);

        }

        /// <summary>
        /// Does nothing here; it is virtual so a subclass can plug its own release into both
        /// dispose paths.
        /// </summary>
        internal unsafe virtual void ReleaseUnmanagedResources([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
        }

        protected unsafe override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DestroyProxy();
                }
                finally
                {
                    // Called from finally so the base Dispose runs even if the local release step
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.FinalizeProxy();
                }
                finally
                {
                    base.Dispose(false);
                }
            }

        }
    }
}
