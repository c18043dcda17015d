/*
 * Builds managed exceptions whose Source names the native function, file and line that raised
 * them, using the string FunctionIdProxy formats.
 */
namespace Autodesk.Revit.Proxy.Exceptions
{
    /// <summary>
    /// Names the native source location and function that raised an exception proxy.
    /// </summary>
    internal class FunctionIdProxy
    {
        private readonly string m_file;
        private readonly int m_line;
        private readonly string m_function;

        internal FunctionIdProxy(string file, int line, string function)
        {
            this.m_file = file;
            this.m_line = line;
            this.m_function = function;
        }

        public override string ToString()
        {
            return this.m_function + " (" + this.m_file + ":" + this.m_line + ")";
        }
    }

    internal class InvalidOperationExceptionProxy : global::System.InvalidOperationException
    {
        internal InvalidOperationExceptionProxy(FunctionIdProxy functionId, string message) : base(message)
        {
            // functionId is dereferenced here, so passing null throws NullReferenceException from
            // the constructor.
            this.Source = functionId.ToString();
        }
    }

    /// <summary>
    /// Also an InvalidOperationException, so a catch for that type handles both proxies alike.
    /// </summary>
    internal class InvalidObjectExceptionProxy : global::System.InvalidOperationException
    {
        internal InvalidObjectExceptionProxy(FunctionIdProxy functionId, string message) : base(message)
        {
            this.Source = functionId.ToString();
        }
    }

    /// <summary>
    /// Message is the given message alone; the argument's name is in ParamName.
    /// </summary>
    internal class ArgumentNullExceptionProxy : global::System.ArgumentNullException
    {
        private readonly string m_message;

        internal ArgumentNullExceptionProxy(FunctionIdProxy functionId, string argName, string message) : base(argName, message)
        {
            // A null message makes Message return null as well, with no default text.
            this.m_message = message;
            this.Source = functionId.ToString();
        }

        public override string Message
        {
            get { return this.m_message; }
        }
    }
}
