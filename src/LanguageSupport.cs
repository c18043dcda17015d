/*
 * Starts the module and keeps a shared lock object alive through a GCHandle.
 * InitializeLanguageSupport counts the module as started, runs InitializeModule, and on any
 * failure takes the count back and rethrows as a ModuleLoadException that carries the message
 * stored in the handle slot. The slot holds a GCHandle as a long at +0, so AllocHandle must run
 * before SetHandleTarget or GetHandleTarget, and FreeHandle must run after them. The stored object
 * lives while init scopes nest, and the exit-list setups make room for 32 entries.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void InitializeLanguageSupport(CrtImplementationDetails.LanguageSupport* h)
	{
		bool n = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// The failure message is stored before any step that can throw, so both catch blocks
			// can read it back from the slot.
			SetHandleTarget((NativeHandleSlot*)h, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				// The increment and the flag sit in the finally of an empty try, so an
				// interruption cannot separate them; n tells the catch blocks whether there is a
				// count to take back.
				Interlocked.Increment(ref InitializedModuleCount);
				n = true;
			}
			InitializeModule(h);
		}
		catch (Exception ex)
		{
			if (n)
			{
				HandleUnloadFailure(h, ex);
			}
			ThrowModuleLoadExceptionWithInner(GetHandleTarget((NativeHandleSlot*)h), ex);
		}
		catch
		{
			// This catches throws that are not Exception objects, so null is passed as the inner
			// exception.
			if (n)
			{
				HandleUnloadFailure(h, null);
			}
			ThrowModuleLoadExceptionWithInner(GetHandleTarget((NativeHandleSlot*)h), null);
		}
	}

	[SecuritySafeCritical]
	internal unsafe static string GetHandleTarget(NativeHandleSlot* h)
	{
		IntPtr intPtr = new IntPtr(*(long*)h);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (string)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static NativeHandleSlot* SetHandleTarget(NativeHandleSlot* h, string t)
	{
		IntPtr intPtr = new IntPtr(*(long*)h);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return h;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeHandle(NativeHandleSlot* h)
	{
		IntPtr intPtr = new IntPtr(*(long*)h);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)h = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static NativeHandleSlot* AllocHandle(NativeHandleSlot* h)
	{
		*(long*)h = ((IntPtr)GCHandle.Alloc(null)).ToInt64();
		return h;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ValueType GetStoredValue()
	{
		// With no handle stored this returns null; otherwise it returns the boxed GCHandle, not
		// its target.
		if (StoredObjectHandle != null)
		{
			IntPtr intPtr = new IntPtr(StoredObjectHandle);
			return GCHandle.FromIntPtr(intPtr);
		}
		return null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void ResetStoredHandle(object value)
	{
		StoredObjectHandle = null;
		StoreObjectHandle(value);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasStoredObject()
	{
		return GetStoredHandleTarget() != null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void EnterInitScope()
	{
		if (!HasStoredObject())
		{
			ResetStoredHandle(new object());
			InitScopeDepth = 0;
		}
		// For example, the first call creates the object and moves depth from 0 to 1, and a second
		// call moves it to 2. Two ExitInitScope calls bring it back to 0 and free the handle.
		InitScopeDepth++;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void ExitInitScope()
	{
		InitScopeDepth--;
		if (InitScopeDepth == 0)
		{
			ReleaseStoredHandle();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void LockStored()
	{
		Monitor.Enter(GetStoredHandleTarget());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void UnlockStored()
	{
		Monitor.Exit(GetStoredHandleTarget());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryLockStored()
	{
		bool result = false;
		// The lock is taken only when an object is stored, because Monitor.Enter throws on null.
		if (HasStoredObject())
		{
			LockStored();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryUnlockStored()
	{
		bool result = false;
		if (HasStoredObject())
		{
			UnlockStored();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EnsureStoredObject()
	{
		// Every call enters a scope and raises the depth by one, even when an object already
		// exists.
		EnterInitScope();
		return HasStoredObject();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void ReleaseInitScope()
	{
		ExitInitScope();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (EnsureStoredObject())
		{
			// 256 bytes hold 32 eight-byte entries, which matches the list size; _atexit_m doubles
			// the list when 32 is reached. Both list ends are stored encoded, and readers decode
			// them.
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			ModuleExitBegin = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			ModuleExitEnd = ModuleExitBegin;
			ModuleExitListSize = 32uL;
			result = 1;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (EnsureStoredObject())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		// Unlike _initatexit_m, this reports 1 even when no object is stored.
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		// The pointer value is cast to int as a metadata token of this module and resolved to that
		// method's entry point.
		RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
		IntPtr functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
