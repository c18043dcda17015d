/*
 * Checks module startup in Module1: that the module is already initialized with exactly one exit
 * callback registered, that starting language support again fails with ModuleLoadException
 * wrapping the cause, that nested init scopes keep their lock object until the last exit, and that
 * method tokens and handle slots resolve as expected. The bounds of the exit list are stored
 * encoded and must pass through DecodePointer before they can be subtracted.
 */
using System;
using CrtImplementationDetails;
using Xunit;

public unsafe class ModuleStartupTests
{
    private static long ExitListLength()
    {
        // Subtracting two typed function-pointer pointers counts entries, not bytes.
        return (delegate*<void>*)Module1.DecodePointer(Module1.ModuleExitEnd) - (delegate*<void>*)Module1.DecodePointer(Module1.ModuleExitBegin);
    }

    [Fact]
    public void ModuleStartsOnFirstUseAndASecondStartFailsWithTheCause()
    {
        Assert.True(Module1.IsInitialized());
        Assert.Equal(1, ExitListLength());
        // The only registered entry must be ExitStringManager.
        Assert.True(*(delegate*<void>*)Module1.DecodePointer(Module1.ModuleExitBegin) == (delegate*<void>)&Module1.ExitStringManager);
        long* slot = (long*)Module1.@new(8);
        // The language-support block is an 8-byte slot that already holds a handle, and the test
        // expects initialization over it to throw.
        Module1.AllocHandle((NativeHandleSlot*)slot);
        int started = Module1.InitializedModuleCount;

        var ex = Assert.Throws<ModuleLoadException>(() => Module1.InitializeLanguageSupport((LanguageSupport*)slot));
        // The message must match exactly, including the trailing newline, and the cause must be
        // kept as an InvalidOperationException.
        Assert.Equal("The C++ module failed to load.\n", ex.Message);
        Assert.IsType<InvalidOperationException>(ex.InnerException);
        // A failed start must not raise InitializedModuleCount.
        Assert.Equal(started, Module1.InitializedModuleCount);
        Module1.FreeHandle((NativeHandleSlot*)slot);
    }

    [Fact]
    public void InitScopesKeepTheLockObjectUntilTheLastExit()
    {
        int depth = Module1.InitScopeDepth;
        Module1.EnterInitScope();
        Module1.EnterInitScope();
        Assert.Equal(depth + 2, Module1.InitScopeDepth);
        Module1.ExitInitScope();
        // With one scope still open, the stored lock object must still lock and unlock.
        Assert.True(Module1.TryLockStored());
        Assert.True(Module1.TryUnlockStored());

        Module1.ExitInitScope();
        Assert.Equal(depth, Module1.InitScopeDepth);
        // After the last exit the stored object survives only if scopes were already open before
        // this test began.
        Assert.Equal(depth > 0, Module1.HasStoredObject());
    }

    [Fact]
    public void ExitListsStartEmptyAndRegisterAtExitAppends()
    {
        // Both exit-list initializers return 1 and leave their lists empty, with begin equal to
        // end.
        Assert.Equal(1, Module1._initatexit_m());
        Assert.Equal(1, Module1._initatexit_app_domain());
        Assert.Equal(0, ExitListLength());
        Assert.True(Module1.__onexitbegin_app_domain == Module1.__onexitend_app_domain);

        // Registering adds exactly one entry, ExitStringManager, to the module's exit list.
        Module1.RegisterAtExit();

        Assert.Equal(1, ExitListLength());
        Assert.True(*(delegate*<void>*)Module1.DecodePointer(Module1.ModuleExitBegin) == (delegate*<void>)&Module1.ExitStringManager);
    }

    [Fact]
    public void MethodTokenResolvesToItsEntryPoint()
    {
        var method = typeof(Module1).GetMethod("ReturnFalse", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        // The metadata token is passed as the pointer value, and it must resolve to the same
        // function pointer that the runtime reports for ReturnFalse.
        delegate*<void*> resolved = Module1.ResolveMethodPointer((delegate*<void*>)method.MetadataToken);

        Assert.True((nint)resolved == method.MethodHandle.GetFunctionPointer());
    }

    [Fact]
    public void HandleSlotHoldsItsTarget()
    {
        long slot = 0;
        Module1.AllocHandle((NativeHandleSlot*)&slot);
        Module1.SetHandleTarget((NativeHandleSlot*)&slot, "message");

        Assert.Equal("message", Module1.GetHandleTarget((NativeHandleSlot*)&slot));
        Module1.FreeHandle((NativeHandleSlot*)&slot);
        // FreeHandle must clear the slot to zero.
        Assert.Equal(0, slot);
    }
}
