/*
 * Proxy for native electrical load area data, handled through the spatial element domain data
 * base. Both constructors cast the pointer to RoomElemDomainData, and only the first passes an
 * ownership flag. Lookups and validity checks therefore go through the base's owned pointer or
 * room weak reference. Dispose(true) runs DestroyProxy, which also suppresses finalization, and
 * Dispose(false) releases unmanaged resources directly. Each path then calls the base Dispose with
 * the same flag.
 */
namespace Autodesk.Revit.Proxy.DB.Electrical
{
    using Autodesk.Revit.Proxy.DB;

    internal class ElectricalLoadAreaDataProxy : SpatialElementDomainDataProxy
    {
        internal unsafe ElectricalLoadAreaDataProxy(global::ElectricalLoadAreaData* @object, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned) : base((global::RoomElemDomainData*)@object, owned)
        {

        }

        internal unsafe ElectricalLoadAreaDataProxy(global::ElectricalLoadAreaData* @object) : base((global::RoomElemDomainData*)@object)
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
        /// Empty here; virtual so a subclass can add cleanup that both dispose paths reach.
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
                    // This is the same call FinalizeProxy makes, so the finalizer path behaves
                    // like the explicit one apart from finalization suppression.
                    this.ReleaseUnmanagedResources(false);
                }
                finally
                {
                    // In finally so the base still releases its owned pointer or weak reference
                    // state if the local step throws.
                    base.Dispose(false);
                }
            }

        }
    }
}
