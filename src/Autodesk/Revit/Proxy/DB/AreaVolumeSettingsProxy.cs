/*
 * Proxy for a native area settings element. The constructor casts it to AObject for the element
 * proxy base and passes the ownership flag on. It holds no state of its own. Dispose(true) runs
 * DestroyProxy, which also suppresses finalization, and Dispose(false) runs FinalizeProxy. Each
 * path then hands the same flag to the base Dispose from a finally block.
 */
namespace Autodesk.Revit.Proxy.DB
{
    internal class AreaVolumeSettingsProxy : ElementProxy
    {
        internal unsafe AreaVolumeSettingsProxy(global::AreaSettingsElem* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base((global::AObject*)@object, owned)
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
        /// Empty here; virtual so a derived proxy can add cleanup reached from both dispose paths.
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
                    // In finally so the base Dispose still runs if the local release throws.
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
