/*
 * Checks that the tag creator wraps a native spatial element tag in the proxy class for its kind
 * and keeps the same pointer. It also checks that an unrecognized kind throws with a fixed
 * message, and that the tag cast passes only objects of the tag runtime class.
 */
using System;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Architecture;
using Autodesk.Revit.Proxy.DB.Mechanical;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

public unsafe class SpatialElementTagTests
{
    [Theory]
    [InlineData(2, typeof(AreaTagProxy))]
    [InlineData(1, typeof(RoomTagProxy))]
    [InlineData(3, typeof(SpaceTagProxy))]
    public void TagComesBackAsItsProxy(int kind, Type proxyType)
    {
        SpatialElementTag* native = (SpatialElementTag*)Native.Object(kind);
        var proxy = (SpatialElementTagProxy)Module1.SpatialElementTag_CustomCreator(native, false);

        Assert.IsType(proxyType, proxy);
        Assert.True(proxy.getNativeObjectAsSpatialElementTag() == native);
        proxy.Dispose();
    }

    [Fact]
    public void UnknownTagThrows()
    {
        // Kind 4 has no tag proxy, unlike kinds 1 to 3 above, so creation throws instead of
        // falling back to a base proxy.
        var ex = Assert.Throws<InvalidOperationExceptionProxy>(() => Module1.SpatialElementTag_CustomCreator((SpatialElementTag*)Native.Object(4), false));
        Assert.Equal("Unrecognized SpatialElementTag type", ex.Message);
    }

    [Fact]
    public void AsSpatialElementTagChecksTheRuntimeClass()
    {
        AObject* tag = (AObject*)Native.Object(2, Module1.SpatialElementTagClass());
        AObject* room = (AObject*)Native.Object(2, Module1.RoomElemClass());

        Assert.True(Module1.AsSpatialElementTag(tag) == (SpatialElementTag*)tag);
        Assert.True(Module1.AsSpatialElementTag(room) == null);
    }
}
