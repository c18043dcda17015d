/*
 * Proxy for a native generic zone, passed to the element proxy base as an AObject pointer together
 * with its ownership flag. It adds no state of its own. Dispose(true) runs DestroyProxy, which
 * also suppresses finalization, and Dispose(false) runs FinalizeProxy. In both cases the base
 * Dispose receives the same flag from a finally block, so the base still cleans up if the local
 * step throws.
 */
namespace Autodesk.Revit.Proxy.DB.Analysis
{
    using Autodesk.Revit.Proxy.DB;

    internal class GenericZoneProxy : ElementProxy
    {
        internal unsafe GenericZoneProxy(global::GenericZone* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base((global::AObject*)@object, owned)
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
        /// Empty here; it is virtual so a derived proxy can add cleanup that both dispose paths
        /// reach.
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
