namespace Autodesk.Revit.Proxy.DB
{
    /// <summary>
    /// What a managed-to-native converter does with a null proxy.
    /// </summary>
    internal enum ManagedProxyToNativeOption
    {
        ThrowIfManagedProxyNull,
        NativeDBNullIfManagedProxyNull
    }

    /// <summary>
    /// The argument a managed proxy was passed in, and the option for a null proxy.
    /// </summary>
    internal class ManagedProxyToNativeParameter
    {
        internal ManagedProxyToNativeParameter(string argName, ManagedProxyToNativeOption option)
        {
            this.ArgName = argName;
            this.Option = option;
        }

        internal string ArgName { get; }

        internal ManagedProxyToNativeOption Option { get; }

        public override string ToString()
        {
            return "The argument \"" + this.ArgName + "\" is null.";
        }
    }
}
