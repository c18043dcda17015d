/*
 * Checks ownership rules for native handles, links and converters. Peek returns the held pointer
 * and leaves the handle as it is; Take returns the pointer and clears the handle; Dispose, Release
 * and Move clear the handle they consume. Link setters add a reference to their target and drop it
 * when replaced or released, as counted by Native.References. Release and delete helpers free
 * their own storage only when the flags have the low bit set.
 */
using Autodesk.Revit.Proxy.DB;
using Xunit;

public unsafe class OwnershipTests
{
    [Fact]
    public void TakeEmptiesTheHandleAndPeekLeavesIt()
    {
        void* results = Module1.@new(32);
        void* handle = results;

        Assert.True(Module1.PeekGeometryResults((NativeGeometryResultsHandle*)&handle) == results);
        Assert.True(handle == results);
        Assert.True(Module1.TakeGeometryResults((NativeGeometryResultsHandle*)&handle) == results);
        Assert.True(handle == null);
        // Disposing a handle that is already empty must do nothing, so results is still freed
        // exactly once below.
        Module1.DisposeGeometryResults((NativeGeometryResultsHandle*)&handle);
        // @delete is given the same 32-byte size that @new was given.
        Module1.@delete(results, 32);

        void* subface = Module1.@new(72), options = Module1.@new(144), loop = Module1.@new(16), curve = Native.Object();
        Module1.DisposeSubface((NativeSubfaceHandle*)&subface);
        Module1.DisposeBoundaryOptions((NativeBoundaryOptionsHandle*)&options);
        // Even with flags 0, ReleaseCurveLoop must clear the handle.
        Module1.ReleaseCurveLoop((NativeCurveLoopHandle*)&loop, 0u);
        void* moved = null;
        // Move transfers the curve into moved and clears curve; Take then hands it out of moved.
        Module1.MoveCurveHandle((NativeCurveHandle*)&moved, (NativeCurveHandle*)&curve);
        Assert.True(subface == null && options == null && loop == null && curve == null);
        Assert.True(Module1.TakeCurve((NativeCurveHandle*)&moved) != null);
    }

    [Fact]
    public void ConvertersTakeOverTheNativeObject()
    {
        void* subface = Module1.@new(72);
        SpatialElementBoundarySubfaceProxy proxy = null;
        // The converter takes over the native subface and clears the handle it was given.
        Module1.ConvertNativeToSubfaceProxy((NativeSubfaceHandle*)&subface, ref proxy);
        Assert.True(subface == null);
        Assert.NotNull(proxy);

        SpatialElementBoundarySubfaceProxy none = proxy;
        // Converting from the now-null handle must overwrite an existing proxy with null.
        Module1.ConvertNativeToSubfaceProxy((NativeSubfaceHandle*)&subface, ref none);
        Assert.Null(none);
        proxy.Dispose();
        // A second Dispose on the same proxy must be harmless.
        proxy.Dispose();
    }

    [Fact]
    public void LinksCountTheirReferences()
    {
        void* results = Native.Object();
        void* link = null;
        // Setting the link adds one reference; setting it to null drops that reference and leaves
        // the link empty.
        Module1.SetLinkedGeometryResults((NativeGeometryResultsLink*)&link, (SpatialElementGeometryResults*)results);
        Assert.Equal(1, Native.References(results));
        Assert.True(Module1.GetLinkedGeometryResults((NativeGeometryResultsLink*)&link) == results);

        Module1.SetLinkedGeometryResults((NativeGeometryResultsLink*)&link, null);
        Assert.Equal(0, Native.References(results));
        Assert.True(Module1.GetLinkedGeometryResults((NativeGeometryResultsLink*)&link) == null);

        void* topology = Native.Object();
        // An 8-byte block holds the pointer to the topology, and releasing the block drops the
        // reference it took.
        WeakPointerBlock* block = (WeakPointerBlock*)Module1.@new(8);
        Module1.SetPlanTopology(block, (PlanTopology*)topology);
        Assert.Equal(1, Native.References(topology));
        Module1.ReleaseWeakPointerBlock(block);
        Assert.Equal(0, Native.References(topology));
    }

    [Fact]
    public void DeleteFreesOnlyWithBitOne()
    {
        void* segment = Native.Object();
        void* link = Module1.@new(8);
        Module1.SetLinkedRoomSegment((NativeRoomSegmentLink*)link, (RoomBoundarySegment*)segment);

        // With flags 0 the segment's reference is dropped but the link is returned unfreed, so it
        // can be set again below.
        Assert.True(Module1.ReleaseRoomSegmentLink((NativeRoomSegmentLink*)link, 0u) == link);
        Assert.Equal(0, Native.References(segment));
        Module1.SetLinkedRoomSegment((NativeRoomSegmentLink*)link, (RoomBoundarySegment*)segment);
        Assert.Equal(1, Native.References(segment));
        // With flags 1 the link block itself is freed as well.
        Module1.ReleaseRoomSegmentLink((NativeRoomSegmentLink*)link, 1u);
        Assert.Equal(0, Native.References(segment));

        double* value = (double*)Module1.@new(32);
        *value = 1.5;
        // With flags 0 the 32-byte block keeps its contents, 1.5; the value 5 has the low bit set,
        // so the next call frees the block.
        Assert.True(Module1.DeleteDoubleParameterValue((DoubleParameterValue*)value, 0u) == value);
        Assert.Equal(1.5, *value);
        Module1.DeleteDoubleParameterValue((DoubleParameterValue*)value, 5u);
    }
}
