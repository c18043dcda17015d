/*
 * Checks conversions between native values and managed proxies. Enums copy raw values, bools
 * normalize, and doubles and strings round-trip. Element id sets copy into newly allocated arrays.
 * Owned native lists and handles hand their objects to proxies by clearing the native slot. Native
 * sets and lists are laid out as two longs: an array pointer followed by a count.
 */
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Analysis;
using Xunit;

public unsafe class ValueMarshallingTests
{
    [Fact]
    public void EnumsCopyTheRawValueBothWays()
    {
        // One int serves every enum conversion, so each ToNative call changes what later
        // FromNative calls read. It starts at 3; after CoreBoundary is written it holds 2, which
        // reads back as Spaces and Side.
        int native = 3;
        SpatialElementTypeProxy spaceType = 0;
        Module1.FromNativeSpaceType((SpaceType.Enum*)&native, ref spaceType);
        SpatialElementBoundaryLocationProxy location = SpatialElementBoundaryLocationProxy.CoreBoundary;
        Module1.ToNativeBoundaryLocation(ref location, (SpatialElementBoundaryLocation.Enum*)&native, null);
        int fromLocation = native;
        ZoneGeometricDefinitionProxy definition = 0;
        Module1.FromNativeZoneGeometricDefinition((ZoneGeometricDefinition.Enum*)&native, ref definition);
        SubfaceTypeProxy subface = 0;
        Module1.FromNativeSubfaceType((SubfaceType.Enum*)&native, ref subface);
        SpatialElementTagOrientationProxy orientation = SpatialElementTagOrientationProxy.Model;
        // Writing Model overwrites the value again, and the final check reads 2, so Model's raw
        // value is also 2.
        Module1.ToNativeTagOrientation(ref orientation, (SpatialElementTagOrientation.Enum*)&native, null);
        LeaderStartConditionProxy leader = 0;
        Module1.FromNativeLeaderStartCondition((LeaderStartCondition.Enum*)&native, ref leader);

        Assert.Equal(SpatialElementTypeProxy.Space, spaceType);
        Assert.Equal(2, fromLocation);
        Assert.Equal(ZoneGeometricDefinitionProxy.Spaces, definition);
        Assert.Equal(SubfaceTypeProxy.Side, subface);
        Assert.Equal(2, (int)leader);
    }

    [Fact]
    public void BoolDoubleAndStringRoundTrip()
    {
        // Any nonzero byte reads as true, and converting back writes 1, not the original 2.
        byte native = 2;
        bool value = false;
        Module1.FromNativeBool((bool*)&native, ref value, default(_api_proxytype_tag_implicit));
        Assert.True(value);
        Module1.ConvertBoolToNative(ref value, (bool*)&native, null);
        Assert.Equal(1, native);

        double d = 0, nativeDouble = 0;
        double source = 2.5;
        Module1.ToNativeDouble(ref source, &nativeDouble, null);
        Module1.FromNativeDouble(&nativeDouble, ref d);
        Assert.Equal(2.5, d);

        AString text;
        string s = "Room 101";
        Module1.ToNativeString(ref s, &text, null);
        string back = null;
        Module1.FromNativeString(&text, ref back);
        // The native string is destructed after it is read back; the managed string survives
        // because it is a separate copy.
        AString.Destruct(&text);
        Assert.Equal("Room 101", back);
    }

    [Fact]
    public void ElementIdsAndSetsRoundTrip()
    {
        ElementId* ids = stackalloc ElementId[] { Native.Id(5), Native.Id(9) };
        long* set = stackalloc long[] { (long)ids, 2 };
        ISet<ElementIdProxy> proxies = null;
        Module1.FromNativeElementIdSet((NativeElementIdSet*)set, ref proxies);

        long* copy = stackalloc long[2];
        Module1.ToNativeElementIdSet(ref proxies, (NativeElementIdSet*)copy, null);
        // ToNativeElementIdSet allocates a new array for the copy, which FreeArray releases at the
        // end.
        ElementId* copied = (ElementId*)copy[0];

        Assert.Equal(2, copy[1]);
        Assert.Equal(new long[] { 5, 9 }, new[] { Native.Value(copied), Native.Value(copied + 1) });

        ISet<ElementIdProxy> none = null;
        // With this option a null managed set is written as a native set that reads back empty.
        // copied was saved first, so the earlier array can still be freed.
        Module1.ToNativeElementIdSet(ref none, (NativeElementIdSet*)copy, new ManagedProxyToNativeParameter("ids", ManagedProxyToNativeOption.NativeDBNullIfManagedProxyNull));
        Module1.FromNativeElementIdSet((NativeElementIdSet*)copy, ref proxies);
        Assert.Empty(proxies);
        Module1.FreeArray(copied);
    }

    [Fact]
    public void OwnedListsHandTheirElementsToProxies()
    {
        // A null native entry becomes a null proxy, and each non-null entry is taken over, leaving
        // its slot cleared.
        void** loops = stackalloc void*[] { Native.Object(), null };
        long* loopList = stackalloc long[] { (long)loops, 2 };
        IList<CurveLoopProxy> loopProxies = null;
        Module1.FromNativeCurveLoopList((NativeCurveLoopArray*)loopList, ref loopProxies);
        void** subfaces = stackalloc void*[] { Module1.@new(72) };
        long* subfaceList = stackalloc long[] { (long)subfaces, 1 };
        IList<SpatialElementBoundarySubfaceProxy> subfaceProxies = null;
        Module1.FromNativeSubfaceList((NativeSubfaceListHandle*)subfaceList, ref subfaceProxies);

        Assert.NotNull(loopProxies[0]);
        Assert.Null(loopProxies[1]);
        Assert.True(loops[0] == null);
        Assert.Single(subfaceProxies);
        Assert.True(subfaces[0] == null);

        long* nativeLoops = stackalloc long[2];
        // Converting back does not copy: the first native slot points at the same CurveLoop the
        // proxy wraps.
        Module1.ToNativeCurveLoopList(ref loopProxies, (NativeCurveLoopArrayRef*)nativeLoops, null);
        Assert.True(*(CurveLoop**)nativeLoops[0] == loopProxies[0].getNativeObjectAsCurveLoop());
        loopProxies[0].Dispose();
        subfaceProxies[0].Dispose();
    }

    [Fact]
    public void CurvesFacesAndResultsComeFromTheirHandles()
    {
        void* curve = Native.Object();
        void* none = null;
        CurveProxy curveProxy = null;
        // A handle holding null gives a null proxy; a filled handle is taken and then cleared.
        Module1.FromNativeCurve((NativeCurveHandle*)&none, ref curveProxy);
        Assert.Null(curveProxy);
        Module1.FromNativeCurve((NativeCurveHandle*)&curve, ref curveProxy);
        Assert.NotNull(curveProxy);
        Assert.True(curve == null);

        FaceProxy face = null;
        Module1.FromNativeFace((GFace*)Native.Object(), ref face);
        // Faces converted this way come back read-only.
        Assert.True(face.IsReadOnly);

        void* results = Module1.@new(32);
        SpatialElementGeometryResultsProxy resultsProxy = null;
        Module1.FromNativeGeometryResults((NativeGeometryResultsHandle*)&results, ref resultsProxy);
        Assert.NotNull(resultsProxy);
        Assert.True(results == null);
        curveProxy.Dispose();
        resultsProxy.Dispose();
    }
}
