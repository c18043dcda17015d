/*
 * Proxy for a native space tag filter, handed unchanged to the slow element filter proxy base with
 * its ownership flag. It keeps no state of its own. Dispose(true) calls DestroyProxy, which also
 * suppresses finalization, and Dispose(false) calls FinalizeProxy. Afterwards the base Dispose
 * always gets the same flag.
 */
namespace Autodesk.Revit.Proxy.DB.Mechanical
{
    using Autodesk.Revit.Proxy.DB;

    internal class SpaceTagFilterProxy : ElementSlowFilterProxy
    {
        internal unsafe SpaceTagFilterProxy(global::SpaceTagFilter* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base(@object, owned)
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
        /// Does nothing here; virtual so a derived proxy can hook cleanup into both dispose paths.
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
                    // Called from finally so the base Dispose runs even when DestroyProxy throws.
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
