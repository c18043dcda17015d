/*
 * Checks the ToNative converters that turn a managed proxy back into its native pointer or value,
 * and how they treat a null proxy under each ManagedProxyToNativeParameter option. Each result is
 * written into its own slot of a long array, so a single equality check covers all nine
 * converters. With a null proxy, passing no parameter leaves the target untouched,
 * NativeDBNullIfManagedProxyNull writes a null pointer or a zero id, and ThrowIfManagedProxyNull
 * throws using the parameter's name.
 */
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Analysis;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

public unsafe class ManagedToNativeTests
{
    /// <summary>
    /// Both parameters use the name "element", which the throwing cases read back from ParamName.
    /// </summary>
    private static readonly ManagedProxyToNativeParameter NullIfNull = new ManagedProxyToNativeParameter("element", ManagedProxyToNativeOption.NativeDBNullIfManagedProxyNull);
    private static readonly ManagedProxyToNativeParameter ThrowIfNull = new ManagedProxyToNativeParameter("element", ManagedProxyToNativeOption.ThrowIfManagedProxyNull);

    [Fact]
    public void ProxiesGiveTheirNativeObjects()
    {
        void* document = Native.Object(), elementType = Native.Object(), zoneData = Native.Object(), loop = Native.Object();
        void* face = Native.Object(), options = Native.Object(), room = Native.Object(1);
        var documentProxy = new DocumentProxy((ADocument*)document);
        var typeProxy = new ElementTypeProxy((ElementType*)elementType, false);
        var zoneDataProxy = new GenericZoneDomainDataProxy((GenericZoneDomainData*)zoneData, false);
        var loopProxy = new CurveLoopProxy((CurveLoop*)loop, false);
        var faceProxy = new FaceProxy((GFace*)face, false);
        var optionsProxy = new SpatialElementBoundaryOptionsProxy((SpatialElementBoundaryOptions*)options, false);
        SpatialElementProxy roomProxy = new Autodesk.Revit.Proxy.DB.Architecture.RoomProxy((RoomElem*)room, false);
        var idProxy = new ElementIdProxy(Native.Id(42));
        var xyzProxy = new XYZProxy(*(XYZUtils.XYZ*)&options);
        // There is one slot per converter call, in call order; each call gets its slot's address
        // cast to the converter's output type.
        long[] outs = new long[9];
        fixed (long* o = outs)
        {
            Module1.ToNativeDocument(ref documentProxy, (ADocument**)&o[0], ThrowIfNull);
            Module1.ToNativeElementType(ref typeProxy, (ElementType**)&o[1], ThrowIfNull);
            Module1.ToNativeGenericZoneDomainData(ref zoneDataProxy, (GenericZoneDomainData**)&o[2], ThrowIfNull);
            // The curve-loop converter takes its proxy by value, unlike the others, which take it
            // by ref.
            Module1.ConvertCurveLoopProxyToNative(loopProxy, (CurveLoop**)&o[3], ThrowIfNull);
            Module1.ToNativeFace(ref faceProxy, (GFace**)&o[4], ThrowIfNull);
            Module1.ToNativeBoundaryOptions(ref optionsProxy, (SpatialElementBoundaryOptions**)&o[5], ThrowIfNull);
            Module1.ToNativeRoomElem(ref roomProxy, (RoomElem**)&o[6], ThrowIfNull);
            // The id converter writes the ElementId value itself into the slot, so slot 7 expects
            // the raw value 42 rather than an address.
            Module1.ToNativeElementId(ref idProxy, (ElementId*)&o[7], ThrowIfNull);
            Module1.ToNativeXyz(ref xyzProxy, (XYZUtils.XYZ*)&o[8], ThrowIfNull);
        }

        Assert.Equal(new[] { (long)document, (long)elementType, (long)zoneData, (long)loop, (long)face, (long)options, (long)room, 42, (long)options }, outs);
    }

    [Fact]
    public void NullProxyFollowsTheThreeRules()
    {
        DocumentProxy none = null;
        // Seven is a marker value that shows whether the first call changed the target.
        ADocument* target = (ADocument*)7;

        // With no parameter the converter must leave the target as it was, so it still reads 7
        // afterwards.
        Module1.ToNativeDocument(ref none, &target, null);
        Assert.True(target == (ADocument*)7);
        Module1.ToNativeDocument(ref none, &target, NullIfNull);
        Assert.True(target == null);
        // The lambda declares its own target because C# forbids taking the address of a local
        // variable captured by a lambda.
        var ex = Assert.Throws<ArgumentNullExceptionProxy>(() => { ADocument* t; Module1.ToNativeDocument(ref none, &t, ThrowIfNull); });
        Assert.Equal("element", ex.ParamName);
    }

    [Fact]
    public void NullElementIdFollowsTheThreeRules()
    {
        ElementIdProxy none = null;
        ElementId id = Native.Id(7);

        // With no parameter the id keeps its value of 7; NullIfNull then resets it to 0.
        Module1.ToNativeElementId(ref none, &id, null);
        Assert.Equal(7, Native.Value(&id));
        Module1.ToNativeElementId(ref none, &id, NullIfNull);
        Assert.Equal(0, Native.Value(&id));
        var ex = Assert.Throws<ArgumentNullExceptionProxy>(() => { ElementId t; Module1.ToNativeElementId(ref none, &t, ThrowIfNull); });
        Assert.Equal("element", ex.ParamName);
    }
}
