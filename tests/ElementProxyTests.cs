/*
 * Checks that the module's creator functions wrap a native pointer in a proxy of the matching
 * managed type, and that the FromNative converters fill a ref proxy from a native pointer. Every
 * native block comes from Native.Object and is passed with false as the second argument. A null
 * native pointer must overwrite a proxy that is already set, not leave it alone. The area-scheme
 * case writes one byte into the native block to show that the proxy reads its gross-area flag from
 * that spot.
 */
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Analysis;
using Autodesk.Revit.Proxy.DB.Architecture;
using Autodesk.Revit.Proxy.DB.Electrical;
using Autodesk.Revit.Proxy.DB.Mechanical;
using Xunit;

public unsafe class ElementProxyTests
{
    [Fact]
    public void CreatorsAndConvertersGiveTheirProxies()
    {
        // Assert.IsType needs the exact runtime type, so a creator that returned a base or derived
        // proxy would fail here.
        Assert.IsType<AreaFilterProxy>(Module1.AreaFilterProxy_AreaFilter_Creator((AreaFilter*)Native.Object(), false));
        Assert.IsType<RoomFilterProxy>(Module1.RoomFilterProxy_RoomFilter_Creator((RoomFilter*)Native.Object(), false));
        Assert.IsType<SpaceFilterProxy>(Module1.SpaceFilterProxy_SpaceFilter_Creator((SpaceFilter*)Native.Object(), false));
        Assert.IsType<AreaTagFilterProxy>(Module1.AreaTagFilterProxy_AreaTagFilter_Creator((AreaTagFilter*)Native.Object(), false));
        Assert.IsType<RoomTagFilterProxy>(Module1.RoomTagFilterProxy_RoomTagFilter_Creator((RoomTagFilter*)Native.Object(), false));
        Assert.IsType<SpaceTagFilterProxy>(Module1.SpaceTagFilterProxy_SpaceTagFilter_Creator((SpaceTagFilter*)Native.Object(), false));
        Assert.IsType<ElectricalLoadAreaDataProxy>(Module1.ElectricalLoadAreaDataProxy_ElectricalLoadAreaData_Creator((ElectricalLoadAreaData*)Native.Object(), false));

        // Each FromNative converter starts from a null proxy and reports its result through the
        // ref argument instead of a return value.
        AreaVolumeSettingsProxy settings = null;
        Module1.FromNativeAreaSettings((AreaSettingsElem*)Native.Object(), ref settings);
        GenericZoneProxy zone = null;
        Module1.FromNativeGenericZone((GenericZone*)Native.Object(), ref zone);
        ZoneProxy mechanicalZone = null;
        Module1.FromNativeZone((ZoneElement*)Native.Object(), ref mechanicalZone);
        SpatialElementDomainDataProxy roomData = null;
        Module1.FromNativeRoomElemDomainData((RoomElemDomainData*)Native.Object(), ref roomData);
        GenericZoneDomainDataProxy zoneData = null;
        Module1.FromNativeGenericZoneDomainData((GenericZoneDomainData*)Native.Object(), ref zoneData);
        ZoneElementDomainDataProxy zoneElementData = null;
        Module1.FromNativeZoneDomainData((ZoneElementDomainData*)Native.Object(), ref zoneElementData);

        Assert.NotNull(settings);
        Assert.NotNull(zone);
        Assert.NotNull(mechanicalZone);
        // The room and zone data proxies are checked through IsValidObject, so they must also
        // report their native object as live, not merely be non-null.
        Assert.True(roomData.IsValidObject);
        Assert.True(zoneData.IsValidObject);
        Assert.NotNull(zoneElementData);
    }

    [Fact]
    public void NullNativeGivesNullProxy()
    {
        // Both proxies start out non-null, so the asserts below pass only if the converter
        // overwrites them with null.
        GenericZoneProxy zone = new GenericZoneProxy((GenericZone*)Native.Object(), false);
        Module1.FromNativeGenericZone(null, ref zone);
        SpatialElementDomainDataProxy data = new SpatialElementDomainDataProxy((RoomElemDomainData*)Native.Object(), false);
        Module1.FromNativeRoomElemDomainData(null, ref data);

        Assert.Null(zone);
        Assert.Null(data);
    }

    [Fact]
    public void AreaSchemeReportsGrossBuildingArea()
    {
        byte* measure = (byte*)Native.Object();
        // Offset 24 of the measure block is set to 1 before the scheme proxy is created over it,
        // and IsGrossBuildingArea must then read true.
        measure[24] = 1;
        var scheme = (AreaSchemeProxy)Module1.AreaSchemeProxy_AreaMeasureElem_Creator((AreaMeasureElem*)measure, false);

        Assert.True(scheme.IsGrossBuildingArea);
        scheme.Dispose();
    }
}
