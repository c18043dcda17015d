/*
 * Checks the native memory helpers: sized allocate-and-free pairs whose counts are passed by
 * pointer, rounding and min/max helpers that return pointers, GC-handle boxes, owning slots that
 * move, take or release their value, reference counts and stop-token copies. Long locals serve as
 * one-word native owner slots and are passed by address with a cast, so each test can read back
 * whether a slot was cleared.
 */
using System;
using APIUnmanagedBoxes;
using Xunit;

public unsafe class MemoryTests
{
    [Fact]
    public void AllocationsPairWithTheirFrees()
    {
        // A request for zero bytes must return null rather than a block.
        Assert.True(Module1.AllocateBytes(0) == null);
        ulong small = 7, large = 3000;
        // The counts are passed by pointer, and the asserts below expect the values 7, 3000 and 15
        // to come back unchanged after allocation.
        char* smallChars = Module1.AllocateChars(null, &small);
        char* largeChars = Module1.AllocateChars(null, &large);
        ulong capacity = 15;
        sbyte* bytes = Module1.AllocateSBytes(null, &capacity);

        Assert.Equal(7ul, small);
        Assert.Equal(3000ul, large);
        Assert.Equal(15ul, capacity);
        largeChars[3000] = 'x';
        // Each free is given the same count that its allocation used.
        Module1.DeallocateChars(null, smallChars, small);
        Module1.DeallocateChars(null, largeChars, large);
        Module1.DeallocateSBytes(null, bytes, capacity);
        // A count of ulong.MaxValue must be refused with ArgumentOutOfRangeException when the byte
        // size is computed.
        Assert.Throws<ArgumentOutOfRangeException>(() => Module1.GetCharByteSize(ulong.MaxValue));
    }

    [Fact]
    public void ArithmeticHelpersKeepTheirRules()
    {
        ulong a = 4, b = 4, c = 9;
        // AlignUp rounds 13 up to the next multiple of 8, which is 16, and leaves 16 as it is
        // because it is already a multiple.
        Assert.Equal(16, Module1.AlignUp(13, 8));
        Assert.Equal(16, Module1.AlignUp(16, 8));
        // On a tie both MaxUlong and PickSmaller return the first argument's address; otherwise
        // they return the address of 9 or of 4.
        Assert.True(Module1.MaxUlong(&a, &b) == &a);
        Assert.True(Module1.MaxUlong(&a, &c) == &c);
        Assert.True(Module1.PickSmaller(&a, &b) == &a);
        Assert.True(Module1.PickSmaller(&c, &a) == &a);
    }

    [Fact]
    public void GcHandleBoxesCopyAndFree()
    {
        long box = 0, copy = 0;
        // The box slot receives a GC handle whose target is the Type object.
        Module1.SetGcHandleBoxType((NativeBox*)&box, typeof(string));
        NativeBox.AssignFrom((NativeBox*)&copy, (NativeBox*)&box);

        // The copy gets its own handle, so the two slot words differ even though both handles
        // point at typeof(string).
        Assert.NotEqual(box, copy);
        Assert.Same(typeof(string), ((System.Runtime.InteropServices.GCHandle)(IntPtr)copy).Target);
        NativeBox.Destruct((NativeBox*)&copy);
        Module1.ReleaseGcHandleBox((NativeBox*)&box);
        // Destruct and release must each clear their slot to zero, so the sum of the two slots is
        // 0.
        Assert.Equal(0, box + copy);
    }

    [Fact]
    public void SlotsMoveTakeAndReleaseTheirValues()
    {
        // A 184-byte block from @new serves as the failure message that is moved into target.
        long source = (long)Module1.@new(184), target = 0;
        Module1.MoveFailureMessage((FailureMessageOwner*)&target, (FailureMessageOwner*)&source);
        // Moving must clear the source slot so that only one owner remains.
        Assert.Equal(0, source);
        Module1.ReleaseFailureMessage((FailureMessageOwner*)&target);
        // The second release runs on a slot that is already cleared, so it must do nothing.
        Module1.ReleaseFailureMessage((FailureMessageOwner*)&target);
        Assert.Equal(0, target);

        long value = 0, taken = 0;
        Module1.SetDoubleParameterValue((DoubleParameterValueOwner*)&value, (DoubleParameterValue*)Module1.@new(32));
        // The value moves from one slot into taken and the source slot is cleared; Take then hands
        // the pointer out and clears taken as well.
        Module1.MoveDoubleParameterValueInto((ParameterValueOwner*)&taken, (DoubleParameterValueOwner*)&value, null);
        Assert.Equal(0, value);
        Assert.True(Module1.TakeDoubleParameterValue((DoubleParameterValueOwner*)&taken) != null);
        Assert.Equal(0, taken);
    }

    [Fact]
    public void CountsStartAtZeroAndStopTokensShareTheirState()
    {
        int count = 5, other = 3;
        // InitReferenceCount must reset count from 5 to 0; other is not checked.
        Module1.InitReferenceCount((ReferenceCount*)&count, (ReferenceCount*)&other);
        Assert.Equal(0, count);

        uint state = 1;
        // token holds the address of state; the test expects state to end at 2 after both
        // assignments and copy to be cleared by the copy from the empty token.
        long token = (long)&state, copy = 0, none = 0;
        Module1.CopyAssignStopToken((std.stop_token*)&copy, (std.stop_token*)&token);
        Module1.CopyAssignStopToken((std.stop_token*)&copy, (std.stop_token*)&none);
        Assert.Equal(2u, state);
        Assert.Equal(0, copy);
    }

    [Fact]
    public void FindElementIdLooksUpByValue()
    {
        ElementId* ids = stackalloc ElementId[] { Native.Id(4), Native.Id(8) };
        // The set is laid out as a pointer to the first id followed by the count 2.
        long* set = stackalloc long[] { (long)ids, 2 };
        ElementId wanted = Native.Id(8), absent = Native.Id(5);

        // The lookup compares ids by value, so a separate ElementId of 8 finds the second array
        // entry, while 5 finds nothing and gives null.
        Assert.True(Module1.FindElementId((std.mv*)set, &wanted) == (std.nn*)(ids + 1));
        Assert.True(Module1.FindElementId((std.mv*)set, &absent) == null);
    }
}
