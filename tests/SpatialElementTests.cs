/*
 * Checks that a native spatial element converts to the proxy subclass for its kind and back to the
 * same pointer. It also checks that an unknown kind throws, that a null native clears the proxy,
 * and that the room cast accepts only the room runtime class.
 */
using System;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Architecture;
using Autodesk.Revit.Proxy.DB.Mechanical;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

public unsafe class SpatialElementTests
{
    [Theory]
    [InlineData(2, typeof(AreaProxy))]
    [InlineData(1, typeof(RoomProxy))]
    [InlineData(3, typeof(SpaceProxy))]
    [InlineData(4, typeof(SpatialElementProxy))]
    public void NativeElementComesBackAsItsProxyAndConvertsBack(int kind, Type proxyType)
    {
        RoomElem* native = (RoomElem*)Native.Object(kind);
        SpatialElementProxy proxy = null;
        Module1.FromNativeRoomElem(native, ref proxy);
        RoomElem* back = null;
        Module1.ToNativeRoomElem(ref proxy, &back, null);

        Assert.IsType(proxyType, proxy);
        Assert.True(back == native);
        proxy.Dispose();
    }

    [Fact]
    public void UnknownKindThrowsAndNullGivesNull()
    {
        var ex = Assert.Throws<InvalidOperationExceptionProxy>(() => Module1.SpatialElement_RoomElem_CustomCreator((RoomElem*)Native.Object(5), false));
        Assert.Equal("Unrecognized SpatialElement type", ex.Message);

        SpatialElementProxy proxy = new SpaceProxy((RoomElem*)Native.Object(3), false);
        // The ref proxy is overwritten, not kept: a null native yields null even though a proxy
        // was passed in.
        Module1.FromNativeRoomElem(null, ref proxy);
        Assert.Null(proxy);
    }

    [Fact]
    public void AsRoomElemChecksTheRuntimeClass()
    {
        AObject* room = (AObject*)Native.Object(1, Module1.RoomElemClass());
        AObject* tag = (AObject*)Native.Object(1, Module1.SpatialElementTagClass());

        Assert.True(Module1.AsRoomElem(room) == (RoomElem*)room);
        Assert.True(Module1.AsRoomElem(tag) == null);
        Assert.True(Module1.AsRoomElem(null) == null);
    }
}
