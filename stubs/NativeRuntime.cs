// A small replacement for the C runtime, Win32, COM, ATL and MFC functions the module calls,
// written on .NET's own means (NativeMemory, Marshal, Monitor, Interlocked, GCHandle,
// Buffer.MemoryCopy). Only the behaviour the module relies on is reproduced.
//
// Allocation families, which must not be mixed:
//   @new, AllocateLargeBlock, AllocateArray     NativeMemory.AllocZeroed, freed by @delete,
//                                               ReleaseBlock, ...
//   AllocateAlignedBlock (4096 bytes and more)  NativeMemory.AlignedAlloc, freed by
//                                               DeallocateBytes with the same size
//   SysAllocStringByteLen                       NativeMemory.AllocZeroed at (result - 4)

using System.Runtime.InteropServices;
using System.Threading;

internal unsafe partial class Module1
{
    // ---- C runtime -------------------------------------------------------------------------

    /// <summary>operator new: a zeroed block, never null (failure throws OutOfMemoryException).</summary>
    internal static void* @new(ulong size) { return NativeMemory.AllocZeroed((nuint)size); }

    internal static void @delete(void* block) { NativeMemory.Free(block); }

    internal static void @delete(void* block, ulong size) { NativeMemory.Free(block); }

    /// <summary>
    /// The large-block path of AllocateBytes: 32-byte aligned and zeroed. Free it with
    /// DeallocateBytes.
    /// </summary>
    internal static void* AllocateAlignedBlock(ulong bytes)
    {
        void* block = NativeMemory.AlignedAlloc((nuint)bytes, 32);
        NativeMemory.Clear(block, (nuint)bytes);
        return block;
    }

    /// <summary>
    /// The free that matches AllocateBytes: blocks of 4096 bytes or more came from
    /// AllocateAlignedBlock, smaller ones from @new. The size has to be the one the block was
    /// allocated with.
    /// </summary>
    internal static void DeallocateBytes(void* block, ulong bytes)
    {
        if (block == null)
        {
            return;
        }
        if (bytes >= 4096)
        {
            NativeMemory.AlignedFree(block);
        }
        else
        {
            NativeMemory.Free(block);
        }
    }

    /// <summary>The string length error.</summary>
    internal static void ThrowLengthError()
    {
        throw new System.ArgumentOutOfRangeException("_Count", "string too long");
    }

    /// <summary>Overlapping ranges are copied correctly. Returns dst.</summary>
    internal static void* memmove(void* dst, void* src, ulong n)
    {
        System.Buffer.MemoryCopy(src, dst, n, n);
        return dst;
    }

    /// <summary>
    /// memcpy_s: 0 on success. A null destination (with count > 0) gives EINVAL (22); a null
    /// source zeroes the destination and gives EINVAL; count > dstSize zeroes the destination and
    /// gives ERANGE (34).
    /// </summary>
    internal static int memcpy_s(void* dst, ulong dstSize, void* src, ulong count)
    {
        if (count == 0)
        {
            return 0;
        }
        if (dst == null)
        {
            return 22;
        }
        if (src == null)
        {
            NativeMemory.Clear(dst, (nuint)dstSize);
            return 22;
        }
        if (count > dstSize)
        {
            NativeMemory.Clear(dst, (nuint)dstSize);
            return 34;
        }
        System.Buffer.MemoryCopy(src, dst, dstSize, count);
        return 0;
    }

    internal static void __ExceptionPtrDestroy(void* exceptionPtr) { *(long*)exceptionPtr = 0L; }

    /// <summary>Runs the deleting destructor on obj during unwinding.</summary>
    internal static void ___CxxCallUnwindDelDtor(delegate*<void*, void> dtor, void* obj) { dtor(obj); }

    /// <summary>
    /// Adds to the uint at the address and returns the value it had before. Every order is
    /// treated as sequentially consistent, which is at least as strong as asked.
    /// </summary>
    internal static uint AtomicFetchAddUint(std.auo* target, uint value, std.memory_order order)
    {
        return Interlocked.Add(ref *(uint*)target, value) - value;
    }

    // ---- Win32 -----------------------------------------------------------------------------

    private static readonly ulong s_pointerCookie = (ulong)System.Random.Shared.NextInt64() | 1ul;

    /// <summary>XOR with a per-process random cookie; DecodePointer undoes it.</summary>
    internal static void* EncodePointer(void* pointer) { return (void*)((ulong)pointer ^ s_pointerCookie); }

    internal static void* DecodePointer(void* pointer) { return (void*)((ulong)pointer ^ s_pointerCookie); }

    /// <summary>A critical section here is 8 bytes holding a GCHandle of a lock object.</summary>
    private static object CriticalSectionLock(_RTL_CRITICAL_SECTION* cs)
    {
        return GCHandle.FromIntPtr((nint)(*(long*)cs)).Target;
    }

    internal static void EnterCriticalSection(_RTL_CRITICAL_SECTION* cs) { Monitor.Enter(CriticalSectionLock(cs)); }

    internal static void LeaveCriticalSection(_RTL_CRITICAL_SECTION* cs) { Monitor.Exit(CriticalSectionLock(cs)); }

    internal static void DeleteCriticalSection(_RTL_CRITICAL_SECTION* cs)
    {
        long handle = Interlocked.Exchange(ref *(long*)cs, 0L);
        if (handle != 0)
        {
            GCHandle.FromIntPtr((nint)handle).Free();
        }
    }

    /// <summary>
    /// Initialises the critical section (the spin count and flags have no meaning here). Returns
    /// nonzero on success.
    /// </summary>
    internal static int InitializeCriticalSectionEx(_RTL_CRITICAL_SECTION* cs, uint spinCount, uint flags)
    {
        *(long*)cs = (long)GCHandle.ToIntPtr(GCHandle.Alloc(new object()));
        return 1;
    }

    internal static uint GetLastError() { return (uint)Marshal.GetLastSystemError(); }

    // ---- COM -------------------------------------------------------------------------------

    /// <summary>
    /// A BSTR: a 4-byte length prefix holding len, len bytes (copied from psz when it is not
    /// null) and two NUL bytes. The result points just past the prefix.
    /// </summary>
    internal static char* SysAllocStringByteLen(sbyte* psz, uint len)
    {
        byte* block = (byte*)NativeMemory.AllocZeroed((nuint)len + 6);
        *(uint*)block = len;
        if (psz != null)
        {
            System.Buffer.MemoryCopy(psz, block + 4, len, len);
        }
        return (char*)(block + 4);
    }

    /// <summary>The byte length from the prefix; 0 for null.</summary>
    internal static uint SysStringByteLen(char* bstr) { return bstr == null ? 0u : *(uint*)((byte*)bstr - 4); }

    /// <summary>Copies the 8-byte slot; always S_OK.</summary>
    internal static int VariantCopy(tagVARIANT* dst, tagVARIANT* src)
    {
        *(long*)dst = *(long*)src;
        return 0;
    }

    // ---- ATL / MFC -------------------------------------------------------------------------

    private static long s_stringManager;

    /// <summary>A static block allocated once.</summary>
    internal static ATL.IAtlStringMgr* AfxGetStringManager() { return (ATL.IAtlStringMgr*)StaticBlock(ref s_stringManager, 8ul); }

    internal static void AfxThrowMemoryException() { throw new System.OutOfMemoryException(); }

    /// <summary>The HRESULT is carried in the exception's HResult.</summary>
    internal static void AfxThrowOleException(int hr) { throw new COMException(null, hr); }
}
