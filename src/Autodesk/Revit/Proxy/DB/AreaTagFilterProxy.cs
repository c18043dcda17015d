/*
 * Proxy for a native area tag filter, passed directly to the slow element filter proxy base with
 * its ownership flag. It keeps no state of its own. Explicit disposal calls DestroyProxy, which
 * also suppresses finalization, while finalization calls FinalizeProxy. Both paths finish by
 * calling the base Dispose with the same flag.
 */
namespace Autodesk.Revit.Proxy.DB
{
    internal class AreaTagFilterProxy : ElementSlowFilterProxy
    {
        internal unsafe AreaTagFilterProxy(global::AreaTagFilter* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base(@object, owned)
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
        /// Empty but virtual, so a subclass can add release work that both dispose paths reach.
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
                    // Runs in finally so base cleanup still happens when DestroyProxy throws.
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
