namespace Autodesk.Revit.Proxy.DB
{
    /// <summary>
    /// Base of the managed proxies. It keeps the native object's address and whether the proxy owns
    /// it; derived proxies free what they own in ReleaseUnmanagedResources.
    /// </summary>
    internal class APIObjectProxy : global::System.IDisposable
    {
        private long m_nativeObject;
        private readonly bool m_owned;
        private bool m_isReadOnly;

        internal APIObjectProxy(long nativeObject, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
        {
            this.m_nativeObject = nativeObject;
            this.m_owned = owned;
        }

        internal APIObjectProxy(long nativeObject) : this(nativeObject, false)
        {
        }

        ~APIObjectProxy()
        {
            this.Dispose(false);
        }

        internal bool IsReadOnly
        {
            get { return this.m_isReadOnly; }
        }

        internal void SetReadOnlyInternal([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool isReadOnly)
        {
            this.m_isReadOnly = isReadOnly;
        }

        internal unsafe void* getNativeObject()
        {
            return (void*)this.m_nativeObject;
        }

        /// <summary>
        /// Hands back an owned native object and forgets it, so it is released once; null when the
        /// proxy owns nothing.
        /// </summary>
        protected unsafe void* takeOwnedObject()
        {
            void* owned = this.m_owned ? (void*)this.m_nativeObject : null;
            if (this.m_owned)
            {
                this.m_nativeObject = 0L;
            }
            return owned;
        }

        /// <summary>An owned native object is freed here unless a derived proxy has its own teardown.</summary>
        public virtual unsafe void ReleaseUnmanagedResources()
        {
            Module1.FreeNative(this.takeOwnedObject());
        }

        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseUnmanagedResources();
        }

        public void Dispose()
        {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
    }
}
