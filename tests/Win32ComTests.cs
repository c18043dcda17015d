/*
 * Checks the Win32 and COM helpers: HRESULT mapping and failure exceptions, and a critical block
 * that holds a section against another thread. It also covers byte-length BSTR copies, variant
 * copy, and handles that move ownership by clearing their source.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

public unsafe class Win32ComTests
{
    [Fact]
    public void HresultFromWin32MapsOnlyPositiveCodes()
    {
        // Zero stays zero, and a positive code such as 5 becomes 0x80070005. A value already in
        // the failure range passes through unchanged.
        Assert.Equal(0, Module1.HRESULT_FROM_WIN32(0));
        Assert.Equal(-2147024891, Module1.HRESULT_FROM_WIN32(5));
        Assert.Equal(-2147467259, Module1.HRESULT_FROM_WIN32(0x80004005));
    }

    [Fact]
    public void FailureHresultsThrowTheirExceptions()
    {
        // One failure code maps to OutOfMemoryException; other failures become a COMException that
        // keeps the code in HResult.
        Assert.Throws<OutOfMemoryException>(() => Module1.ThrowOnFailureHResult(-2147024882));
        var ex = Assert.Throws<COMException>(() => Module1.ThrowOnFailureHResult(-2147467259));
        Assert.Equal(-2147467259, ex.HResult);
    }

    [Fact]
    public void CriticalBlockHoldsTheSectionUntilLeft()
    {
        var section = (ATL.CComCriticalSection*)Module1.@new(8);
        var block = (DiscardedObjectsHospice.CriticalBlock*)Module1.@new(8);
        Assert.Equal(0, Module1.InitializeCriticalSectionWrapper(section));
        Module1.EnterCriticalBlock(block, (_RTL_CRITICAL_SECTION*)section);
        bool entered = false;
        var other = new Thread(() => { Module1.EnterCriticalSection((_RTL_CRITICAL_SECTION*)section); entered = true; Module1.LeaveCriticalSection((_RTL_CRITICAL_SECTION*)section); });
        other.Start();

        // The 200 ms join timing out shows the other thread is still waiting while the block holds
        // the section.
        Assert.False(other.Join(200));
        Assert.False(entered);
        Module1.LeaveCriticalBlock(block);
        other.Join();
        Assert.True(entered);
        Assert.Equal(0, Module1.DeleteCriticalSectionWrapper(section));
        // Deleting the section leaves its first eight bytes zeroed.
        Assert.Equal(0, *(long*)section);
    }

    [Fact]
    public void BstrCopyKeepsItsByteLength()
    {
        // The embedded zero byte shows that the copy keeps all three bytes instead of stopping at
        // a terminator.
        sbyte* text = stackalloc sbyte[] { 65, 0, 66 };
        char* bstr = Module1.SysAllocStringByteLen(text, 3);
        char* copy = Module1.CopyBstr((ATL.CComBSTR*)&bstr);
        char* none = null;

        Assert.True(copy != bstr);
        Assert.Equal(3u, Module1.SysStringByteLen(copy));
        Assert.Equal(66, ((sbyte*)copy)[2]);
        Assert.False(Module1.IsBstrEmpty((ATL.CComBSTR*)&copy));
        Assert.True(Module1.CopyBstr((ATL.CComBSTR*)&none) == null);
        Assert.True(Module1.IsBstrEmpty((ATL.CComBSTR*)&none));
    }

    [Fact]
    public void VariantAndHandlesMove()
    {
        long variant = 0, source = 9;
        Assert.Equal(0, Module1.CopyVariant((ATL.CComVariant*)&variant, (tagVARIANT*)&source));
        Assert.Equal(9, variant);

        long handle = 0, moved = 0;
        Module1.AttachHandle((ATL.CHandle*)&handle, (void*)5);
        // Moving transfers the handle and zeroes the source; detaching returns it and zeroes the
        // holder.
        Module1.MoveHandle((ATL.CHandle*)&moved, (ATL.CHandle*)&handle);
        Assert.Equal(0, handle);
        Assert.True(Module1.DetachHandle((ATL.CHandle*)&moved) == (void*)5);
        Assert.Equal(0, moved);
    }
}
