using System;
using System.Runtime.InteropServices;

/// <summary>
/// The module's start-up state: the stored lock object of the init scopes, the count of started
/// modules, the exit lists, and the string manager that runs from start to exit.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>The GCHandle of the stored object, as a pointer; null when none is stored.</summary>
    internal static void* StoredObjectHandle;
    internal static int InitScopeDepth;
    internal static int InitializedModuleCount;
    internal static delegate*<void>* ModuleExitBegin;
    internal static delegate*<void>* ModuleExitEnd;
    internal static ulong ModuleExitListSize;
    internal static delegate*<void>* __onexitbegin_app_domain;
    internal static delegate*<void>* __onexitend_app_domain;
    internal static ulong __exit_list_size_app_domain;
    private static ATL.CNilStringData* s_nilStringData;
    private static bool s_exitListRegistered;

    /// <summary>Starts the module on first use, as the loader starts a mixed-mode module.</summary>
    static Module1()
    {
        CrtImplementationDetails.LanguageSupport* languageSupport = (CrtImplementationDetails.LanguageSupport*)@new(8ul);
        AllocHandle((NativeHandleSlot*)languageSupport);
        InitializeLanguageSupport(languageSupport);
        FreeHandle((NativeHandleSlot*)languageSupport);
        @delete(languageSupport, 8ul);
    }

    internal static void StoreObjectHandle(object value)
    {
        StoredObjectHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
    }

    internal static object GetStoredHandleTarget()
    {
        return StoredObjectHandle == null ? null : GCHandle.FromIntPtr(new IntPtr(StoredObjectHandle)).Target;
    }

    internal static void ReleaseStoredHandle()
    {
        if (StoredObjectHandle != null)
        {
            GCHandle.FromIntPtr(new IntPtr(StoredObjectHandle)).Free();
            StoredObjectHandle = null;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInitialized()
    {
        return InitializedModuleCount > 0;
    }

    /// <summary>
    /// Sets up the exit lists and the string manager, whose exit is registered to run at process
    /// exit. A module starts once: a second start while it is initialised fails.
    /// </summary>
    internal static void InitializeModule(CrtImplementationDetails.LanguageSupport* h)
    {
        if (InitializedModuleCount > 1)
        {
            throw new InvalidOperationException("The module is already initialized.");
        }
        _initatexit_m();
        _initatexit_app_domain();
        InitStringManager();
        RegisterAtExit();
    }

    /// <summary>Takes back the count of a start that failed.</summary>
    internal static void HandleUnloadFailure(CrtImplementationDetails.LanguageSupport* h, Exception ex)
    {
        System.Threading.Interlocked.Decrement(ref InitializedModuleCount);
    }

    internal static void ThrowModuleLoadExceptionWithInner(string message, Exception innerException)
    {
        throw new CrtImplementationDetails.ModuleLoadException(message, innerException);
    }

    /// <summary>
    /// Appends to the module's exit list, doubling it when full; the list runs in reverse order at
    /// process exit. Returns -1 when the list was never set up.
    /// </summary>
    internal static int _atexit_m(delegate*<void> function)
    {
        if (ModuleExitBegin == null)
        {
            return -1;
        }
        delegate*<void>* begin = (delegate*<void>*)DecodePointer(ModuleExitBegin);
        delegate*<void>* end = (delegate*<void>*)DecodePointer(ModuleExitEnd);
        ulong count = (ulong)(end - begin);
        if (count == ModuleExitListSize)
        {
            ModuleExitListSize *= 2;
            begin = (delegate*<void>*)Marshal.ReAllocHGlobal((IntPtr)begin, (IntPtr)(long)(ModuleExitListSize * 8)).ToPointer();
            end = begin + count;
        }
        *end = function;
        ModuleExitBegin = (delegate*<void>*)EncodePointer(begin);
        ModuleExitEnd = (delegate*<void>*)EncodePointer(end + 1);
        if (!s_exitListRegistered)
        {
            s_exitListRegistered = true;
            AppDomain.CurrentDomain.ProcessExit += (sender, args) => RunModuleExitList();
        }
        return 0;
    }

    private static void RunModuleExitList()
    {
        delegate*<void>* begin = (delegate*<void>*)DecodePointer(ModuleExitBegin);
        for (delegate*<void>* entry = (delegate*<void>*)DecodePointer(ModuleExitEnd); entry > begin;)
        {
            (*--entry)();
        }
        ModuleExitEnd = ModuleExitBegin;
    }

    /// <summary>The string manager's start: the nil string data bound to the manager.</summary>
    internal static void StartStringManager()
    {
        if (s_nilStringData == null)
        {
            s_nilStringData = (ATL.CNilStringData*)@new(8ul);
            InitNilStringData(s_nilStringData, GetStringManager());
        }
    }

    /// <summary>The string manager's exit.</summary>
    internal static void ExitStringManager()
    {
        @delete(s_nilStringData, 8ul);
        s_nilStringData = null;
    }

    internal static void validateManagedInstance(WeakPointerBlock* p)
    {
        if (p == null)
        {
            throw new Autodesk.Revit.Proxy.Exceptions.InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("ModuleStartup.cs", 146, "validateManagedInstance"), "Cannot access disposed object of type PlanTopology.");
        }
    }

    internal static void validateNativeInstance(PlanTopology* p)
    {
        if (p == null)
        {
            throw new Autodesk.Revit.Proxy.Exceptions.InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("ModuleStartup.cs", 154, "validateNativeInstance"), "Cannot access disposed object of type PlanTopology.");
        }
    }
}

namespace CrtImplementationDetails
{
    /// <summary>Raised when the module fails to start, with the cause as inner exception.</summary>
    internal class ModuleLoadException : Exception
    {
        internal ModuleLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
