/*
 * Checks how proxies follow the life of their native objects. Disposing releases the native
 * reference once, and host deletion invalidates proxies that were never disposed. Owning proxies
 * stay valid until disposed, and weak references release their target on dispose. Once a proxy is
 * invalid, reading its native pointer throws InvalidObjectExceptionProxy.
 */
using System;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Analysis;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

public unsafe class ValidityTests
{
    [Fact]
    public void DisposedDomainDataThrowsAndDisposingTwiceIsHarmless()
    {
        void* native = Native.Object();
        SpatialElementDomainDataProxy proxy = null;
        Module1.FromNativeRoomElemDomainData((RoomElemDomainData*)native, ref proxy);
        Assert.True(proxy.getNativeObjectAsRoomElemDomainData() == native);
        // Wrapping holds exactly one native reference, which Dispose gives back.
        Assert.Equal(1, Native.References(native));

        proxy.Dispose();
        // The second Dispose must not release again, so the count stays at zero rather than going
        // negative.
        proxy.Dispose();

        Assert.Equal(0, Native.References(native));
        Assert.False(proxy.IsValidObject);
        var ex = Assert.Throws<InvalidObjectExceptionProxy>(() => proxy.getNativeObjectAsRoomElemDomainData());
        Assert.Equal("Cannot access disposed object of type RoomElemDomainData.", ex.Message);
    }

    [Fact]
    public void ObjectDeletedByTheHostIsGone()
    {
        void* zoneData = Native.Object(), room = Native.Object(1);
        GenericZoneDomainDataProxy data = null;
        Module1.FromNativeGenericZoneDomainData((GenericZoneDomainData*)zoneData, ref data);
        SpatialElementProxy element = null;
        Module1.FromNativeRoomElem((RoomElem*)room, ref element);

        // Deleting on the host side, with no Dispose, is enough to make both proxies invalid.
        Native.Delete(zoneData);
        Native.Delete(room);

        Assert.False(data.IsValidObject);
        Assert.False(element.IsValidObject);
        Assert.Throws<InvalidObjectExceptionProxy>(() => data.getNativeObjectAsGenericZoneDomainData());
        Assert.Throws<InvalidObjectExceptionProxy>(() => element.getNativeObjectAsRoomElem());
        // Dispose stays callable on proxies whose native object is already gone.
        data.Dispose();
        element.Dispose();
    }

    [Fact]
    public void OwnedObjectIsValidUntilDisposed()
    {
        // The true flag makes the proxy own its native object.
        var proxy = new SpatialElementDomainDataProxy((RoomElemDomainData*)Native.Object(), true);
        Assert.True(proxy.IsValidObject);
        proxy.Dispose();
        Assert.Throws<InvalidObjectExceptionProxy>(() => proxy.getNativeObjectAsRoomElemDomainData());

        var element = new AreaProxy((RoomElem*)Native.Object(2), true);
        Assert.True(element.IsValidObject);
        element.Dispose();
        Assert.Throws<InvalidObjectExceptionProxy>(() => element.getAreaElem());
    }

    [Fact]
    public void WeakReferenceLetsGoOnDispose()
    {
        void* target = Native.Object();
        var reference = new ElementWeakReference((AObject*)target);
        Assert.True(reference.isValid());
        Assert.Equal(1, Native.References(target));

        reference.Dispose();
        // As with proxies, disposing twice releases the target only once.
        reference.Dispose();

        Assert.False(reference.isValid());
        Assert.Equal(0, Native.References(target));
    }
}
