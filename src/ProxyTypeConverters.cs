/*
 * Converts values between the managed proxy objects and their native counterparts, and manages the
 * raw handle slots that own native objects. FromNative methods read a native value into a proxy
 * passed by ref, and ToNative methods write a proxy into a native slot. Most of them hand off to
 * converter helpers, while enums, doubles and bools are copied directly as raw memory. The handle
 * helpers treat each handle as one 8-byte pointer slot: Peek reads it, Take moves ownership out
 * and zeroes it, Dispose and Release free what it holds, and Clear zeroes it without freeing.
 * Every method is static and keeps no state between calls.
 */
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Analysis;
using Autodesk.Revit.Proxy.DB.Mechanical;
using CoordinateSystems;
using std;

internal unsafe partial class Module1
{
    /// <summary>
    /// Passes the document proxy and the conversion parameter to ConvertDocumentProxyToNative,
    /// which fills the native pointer slot; the overload with a trailing tag argument does exactly
    /// the same.
    /// </summary>
    internal static void ToNativeDocument(ref DocumentProxy managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertDocumentProxyToNative(managedObj, nativeObj, convParam);
    }
    /// <summary>
    /// Delegates to ConvertNativeToAreaSettingsProxy, which writes its result through the ref
    /// argument.
    /// </summary>
    internal static void FromNativeAreaSettings(AreaSettingsElem* nativeObj, ref AreaVolumeSettingsProxy managedObj)
    {
        ConvertNativeToAreaSettingsProxy(nativeObj, ref managedObj);
    }
    /// <summary>
    /// Writes the proxy enum into the native enum as a raw 32-bit integer, so both enums must use
    /// the same numeric values. Nothing checks the range, so a value with no native member is
    /// written unchanged. convParam is not read.
    /// </summary>
    internal static void ToNativeSpaceType(ref SpatialElementTypeProxy managedObj, SpaceType.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    /// <summary>
    /// The reverse of the enum write: the native value is reinterpreted as a 32-bit integer and
    /// cast, so native 2 becomes proxy value 2 whatever its name. An out-of-range value yields an
    /// unnamed proxy value rather than an error.
    /// </summary>
    internal static void FromNativeBoundaryLocation(SpatialElementBoundaryLocation.Enum* nativeObj, ref SpatialElementBoundaryLocationProxy managedObj)
    {
        managedObj = (SpatialElementBoundaryLocationProxy)(*(int*)nativeObj);
    }
    internal static void ToNativeBoundaryLocation(ref SpatialElementBoundaryLocationProxy managedObj, SpatialElementBoundaryLocation.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    /// <summary>
    /// h is never assigned here. Its type, not its value, is what this call passes on to
    /// MarshalElementIdSetOut.
    /// </summary>
    internal static void FromNativeElementIdSet(NativeElementIdSet* nativeObj, ref ISet<ElementIdProxy> managedObj)
    {
        _api_proxytype_tag_set h;
        MarshalElementIdSetOut(nativeObj, ref managedObj, h);
    }
    /// <summary>
    /// Delegates to ConvertElementIdProxyToNative, which writes into the caller's native ElementId.
    /// </summary>
    internal static void ToNativeElementId(ref ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertElementIdProxyToNative(managedObj, nativeObj, convParam);
    }
    /// <summary>
    /// Reads the first 8 bytes of the handle as a long, and zero means the handle holds nothing.
    /// The U1 marshalling returns a single byte to native callers. The second parameter is never
    /// read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNullCurveLoop(NativeCurveLoopHandle* x, void* __unnamed001)
    {
        return *(long*)x == 0;
    }
    /// <summary>
    /// Raw 32-bit reinterpretation, as with the other enum readers, so native and proxy numbering
    /// must match.
    /// </summary>
    internal static void FromNativeZoneGeometricDefinition(ZoneGeometricDefinition.Enum* nativeObj, ref ZoneGeometricDefinitionProxy managedObj)
    {
        managedObj = (ZoneGeometricDefinitionProxy)(*(int*)nativeObj);
    }
    /// <summary>
    /// Plain bit-for-bit copy of the double, with no unit or range conversion.
    /// </summary>
    internal static void FromNativeDouble(double* nativeObj, ref double managedObj)
    {
        managedObj = *nativeObj;
    }
    internal static void ToNativeDouble(ref double managedObj, double* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *nativeObj = managedObj;
    }
    /// <summary>
    /// InitAString builds the native string in place from the managed one. convParam is not read.
    /// </summary>
    internal static void ToNativeString(ref string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        InitAString(nativeObj, managedObj);
    }
    /// <summary>
    /// Delegates to ConvertGenericZoneDomainDataProxyToNative, which fills the native pointer slot.
    /// </summary>
    internal static void ToNativeGenericZoneDomainData(ref GenericZoneDomainDataProxy managedObj, GenericZoneDomainData** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertGenericZoneDomainDataProxyToNative(managedObj, nativeObj, convParam);
    }
    /// <summary>
    /// The list is passed on by ref, so the helper can replace the caller's list reference. The tag
    /// local h is never assigned and only its type is passed along.
    /// </summary>
    internal static void ToNativeCurveLoopList(ref IList<CurveLoopProxy> managedObj, NativeCurveLoopArrayRef* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        _api_proxytype_tag_ownerarrref h;
        ConvertCurveLoopToNative(ref managedObj, nativeObj, convParam, h);
    }
    /// <summary>
    /// Delegates to ConvertNativeToGenericZoneProxy.
    /// </summary>
    internal static void FromNativeGenericZone(GenericZone* nativeObj, ref GenericZoneProxy managedObj)
    {
        ConvertNativeToGenericZoneProxy(nativeObj, ref managedObj);
    }
    /// <summary>
    /// Mirror of FromNativeElementIdSet for the managed-to-native direction; h again carries no
    /// assigned value.
    /// </summary>
    internal static void ToNativeElementIdSet(ref ISet<ElementIdProxy> managedObj, NativeElementIdSet* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        _api_proxytype_tag_set h;
        MarshalElementIdSetIn(ref managedObj, nativeObj, convParam, h);
    }
    internal static void FromNativeGenericZoneDomainData(GenericZoneDomainData* nativeObj, ref GenericZoneDomainDataProxy managedObj)
    {
        ConvertNativeToGenericZoneDomainDataProxy(nativeObj, ref managedObj);
    }
    /// <summary>
    /// Copies the native id by value into a new ElementIdProxy. Each call creates a fresh proxy and
    /// drops whatever managedObj referred to before.
    /// </summary>
    internal static void FromNativeElementId(ElementId* nativeObj, ref ElementIdProxy managedObj)
    {
        managedObj = new ElementIdProxy(*nativeObj);
    }
    /// <summary>
    /// Hands the native curve-loop array to MarshalCurveLoopOut together with an unassigned
    /// owner-array tag local.
    /// </summary>
    internal static void FromNativeCurveLoopList(NativeCurveLoopArray* nativeObj, ref IList<CurveLoopProxy> managedObj)
    {
        _api_proxytype_tag_ownerarr h;
        MarshalCurveLoopOut(nativeObj, ref managedObj, h);
    }
    /// <summary>
    /// Same empty-slot test as IsNullCurveLoop: the first 8 bytes equal zero means empty.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNullCurve(NativeCurveHandle* x, void* __unnamed001)
    {
        return *(long*)x == 0;
    }
    /// <summary>
    /// An empty handle, whose first 8 bytes are zero, yields null without calling the converter.
    /// This means ConvertNativeToCurveProxy only ever sees handles that hold a curve.
    /// </summary>
    internal static void FromNativeCurve(NativeCurveHandle* nativeObj, ref CurveProxy managedObj)
    {
        if (*(long*)nativeObj == 0)
        {
            managedObj = null;
        }
        else
        {
            ConvertNativeToCurveProxy(nativeObj, ref managedObj);
        }
    }
    internal static void FromNativeSpaceType(SpaceType.Enum* nativeObj, ref SpatialElementTypeProxy managedObj)
    {
        managedObj = (SpatialElementTypeProxy)(*(int*)nativeObj);
    }
    /// <summary>
    /// Delegates to ConvertNativeToSpatialElementDomainDataProxy.
    /// </summary>
    internal static void FromNativeRoomElemDomainData(RoomElemDomainData* nativeObj, ref SpatialElementDomainDataProxy managedObj)
    {
        ConvertNativeToSpatialElementDomainDataProxy(nativeObj, ref managedObj);
    }
    /// <summary>
    /// Empty test for a subface handle; a zero first slot means empty.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNullSubface(NativeSubfaceHandle* x, void* __unnamed001)
    {
        return *(long*)x == 0;
    }
    /// <summary>
    /// Empty test for a geometry-results handle; a zero first slot means empty.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNullGeometryResults(NativeGeometryResultsHandle* x, void* __unnamed001)
    {
        return *(long*)x == 0;
    }
    /// <summary>
    /// Delegates to ConvertNativeToLinkElementIdProxy.
    /// </summary>
    internal static void FromNativeLinkElementId(HostOrLinkElementId* nativeObj, ref LinkElementIdProxy managedObj)
    {
        ConvertNativeToLinkElementIdProxy(nativeObj, ref managedObj);
    }
    internal static void FromNativeSubfaceType(SubfaceType.Enum* nativeObj, ref SubfaceTypeProxy managedObj)
    {
        managedObj = (SubfaceTypeProxy)(*(int*)nativeObj);
    }
    /// <summary>
    /// After conversion, a non-null face is marked read-only through SetReadOnlyInternal. The null
    /// check means a null result from the converter is returned as null with no call on it.
    /// </summary>
    internal static void FromNativeFace(GFace* nativeObj, ref FaceProxy managedObj)
    {
        ConvertNativeToFaceProxy(nativeObj, ref managedObj);
        if ((GeometryObjectProxy)managedObj != (GeometryObjectProxy)null)
        {
            ((APIObjectProxy)managedObj).SetReadOnlyInternal(true);
        }
    }
    /// <summary>
    /// Delegates to ConvertFaceProxyToGFace, which fills the native GFace pointer slot.
    /// </summary>
    internal static void ToNativeFace(ref FaceProxy managedObj, GFace** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertFaceProxyToGFace(managedObj, nativeObj, convParam);
    }
    /// <summary>
    /// Hands the native subface list to MarshalBoundarySubfaceOut with an unassigned owner-array
    /// tag local.
    /// </summary>
    internal static void FromNativeSubfaceList(NativeSubfaceListHandle* nativeObj, ref IList<SpatialElementBoundarySubfaceProxy> managedObj)
    {
        _api_proxytype_tag_ownerarr h;
        MarshalBoundarySubfaceOut(nativeObj, ref managedObj, h);
    }
    /// <summary>
    /// Delegates to ConvertSpatialElementBoundaryOptionsProxyToNative.
    /// </summary>
    internal static void ToNativeBoundaryOptions(ref SpatialElementBoundaryOptionsProxy managedObj, SpatialElementBoundaryOptions** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertSpatialElementBoundaryOptionsProxyToNative(managedObj, nativeObj, convParam);
    }
    /// <summary>
    /// Delegates to ConvertSpatialElementProxyToRoomElem, which fills the RoomElem pointer slot.
    /// </summary>
    internal static void ToNativeRoomElem(ref SpatialElementProxy managedObj, RoomElem** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertSpatialElementProxyToRoomElem(managedObj, nativeObj, convParam);
    }
    /// <summary>
    /// Same null-short-circuit as FromNativeCurve: a zero handle gives null and the converter is
    /// skipped.
    /// </summary>
    internal static void FromNativeGeometryResults(NativeGeometryResultsHandle* nativeObj, ref SpatialElementGeometryResultsProxy managedObj)
    {
        if (*(long*)nativeObj == 0)
        {
            managedObj = null;
        }
        else
        {
            ConvertNativeToGeometryResultsProxy(nativeObj, ref managedObj);
        }
    }
    /// <summary>
    /// Delegates to ConvertNativeToBoundaryOptionsProxy.
    /// </summary>
    internal static void FromNativeBoundaryOptions(SpatialElementBoundaryOptions* nativeObj, ref SpatialElementBoundaryOptionsProxy managedObj)
    {
        ConvertNativeToBoundaryOptionsProxy(nativeObj, ref managedObj);
    }
    internal static void FromNativeTagOrientation(SpatialElementTagOrientation.Enum* nativeObj, ref SpatialElementTagOrientationProxy managedObj)
    {
        managedObj = (SpatialElementTagOrientationProxy)(*(int*)nativeObj);
    }
    internal static void ToNativeTagOrientation(ref SpatialElementTagOrientationProxy managedObj, SpatialElementTagOrientation.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    /// <summary>
    /// new string(char*) copies characters up to the first null character. The managed string is
    /// independent of the native buffer afterwards, so later changes to the native string do not
    /// show in it.
    /// </summary>
    internal static void FromNativeString(AString* nativeObj, ref string managedObj)
    {
        managedObj = new string(GetAStringChars(nativeObj));
    }
    /// <summary>
    /// Delegates to ConvertXyzProxyToNative, which writes into the caller's native point.
    /// </summary>
    internal static void ToNativeXyz(ref XYZProxy managedObj, XYZUtils.XYZ* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertXyzProxyToNative(managedObj, nativeObj, convParam);
    }
    internal static void FromNativeLeaderStartCondition(LeaderStartCondition.Enum* nativeObj, ref LeaderStartConditionProxy managedObj)
    {
        managedObj = (LeaderStartConditionProxy)(*(int*)nativeObj);
    }
    internal static void ToNativeLeaderStartCondition(ref LeaderStartConditionProxy managedObj, LeaderStartCondition.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    /// <summary>
    /// Delegates to ConvertNativeToViewProxy.
    /// </summary>
    internal static void FromNativeView(DBView* nativeObj, ref ViewProxy managedObj)
    {
        ConvertNativeToViewProxy(nativeObj, ref managedObj);
    }
    internal static void FromNativeRoomElem(RoomElem* nativeObj, ref SpatialElementProxy managedObj)
    {
        ConvertNativeToSpatialElementProxy(nativeObj, ref managedObj);
    }
    /// <summary>
    /// Delegates to ConvertNativeToElementTypeProxy; the matching ToNativeElementType goes the
    /// other way.
    /// </summary>
    internal static void FromNativeElementType(ElementType* nativeObj, ref ElementTypeProxy managedObj)
    {
        ConvertNativeToElementTypeProxy(nativeObj, ref managedObj);
    }
    internal static void ToNativeElementType(ref ElementTypeProxy managedObj, ElementType** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertElementTypeProxyToNative(managedObj, nativeObj, convParam);
    }
    internal static void FromNativeZone(ZoneElement* nativeObj, ref ZoneProxy managedObj)
    {
        ConvertNativeToZoneProxy(nativeObj, ref managedObj);
    }
    internal static void FromNativeZoneDomainData(ZoneElementDomainData* nativeObj, ref ZoneElementDomainDataProxy managedObj)
    {
        ConvertNativeToZoneElementDomainDataProxy(nativeObj, ref managedObj);
    }
    /// <summary>
    /// Moves ownership out of the handle. If the slot holds pointer P, the method returns P and
    /// leaves the slot at zero. A later DisposeGeometryResults on the same handle then frees
    /// nothing, so the caller becomes responsible for releasing P.
    /// </summary>
    internal static SpatialElementGeometryResults* TakeGeometryResults(NativeGeometryResultsHandle* h)
    {
        long n = *(long*)h;
        *(long*)h = 0;
        return (SpatialElementGeometryResults*)n;
    }
    /// <summary>
    /// Reads the pointer without changing ownership. The result is only valid while the handle
    /// still owns it, that is, until a Take, Dispose or Release on that handle.
    /// </summary>
    internal static SpatialElementGeometryResults* PeekGeometryResults(NativeGeometryResultsHandle* h)
    {
        return *(SpatialElementGeometryResults**)h;
    }
    /// <summary>
    /// Releases the object's contents first, then deletes the object, then zeroes the slot. Because
    /// of the final zeroing, a second call, or a call on an empty handle, only writes zero again.
    /// </summary>
    internal static void DisposeGeometryResults(NativeGeometryResultsHandle* h)
    {
        SpatialElementGeometryResults* n = *(SpatialElementGeometryResults**)h;
        if (n != null)
        {
            ReleaseGeometryResults(n);
            delete(n, 32ul);
        }
        *(long*)h = 0;
    }
    /// <summary>
    /// Ownership-moving read for subfaces: returns the pointer and leaves the slot empty, so a
    /// later DisposeSubface frees nothing.
    /// </summary>
    internal static SpatialElementBoundarySubface* TakeSubface(NativeSubfaceHandle* h)
    {
        long n = *(long*)h;
        *(long*)h = 0;
        return (SpatialElementBoundarySubface*)n;
    }
    /// <summary>
    /// Same release, delete and zero sequence as DisposeGeometryResults, applied to a subface.
    /// </summary>
    internal static void DisposeSubface(NativeSubfaceHandle* h)
    {
        SpatialElementBoundarySubface* n = *(SpatialElementBoundarySubface**)h;
        if (n != null)
        {
            ReleaseSubface(n);
            delete(n, 72ul);
        }
        *(long*)h = 0;
    }
    /// <summary>
    /// Ownership-moving read for boundary options, in the same pattern as the other Take helpers.
    /// </summary>
    internal static SpatialElementBoundaryOptions* TakeBoundaryOptions(NativeBoundaryOptionsHandle* h)
    {
        long n = *(long*)h;
        *(long*)h = 0;
        return (SpatialElementBoundaryOptions*)n;
    }
    /// <summary>
    /// Deletes the options object the slot points to, then zeroes the slot.
    /// </summary>
    internal static void DisposeBoundaryOptions(NativeBoundaryOptionsHandle* h)
    {
        delete(*(SpatialElementBoundaryOptions**)h, 144ul);
        *(long*)h = 0;
    }
    /// <summary>
    /// Forwards to DestroyNativeBuffer.
    /// </summary>
    internal static void ReleaseNativeBuffer(blq* h)
    {
        DestroyNativeBuffer(h);
    }
    /// <summary>
    /// Returns the curve loop and zeroes the slot, so ownership passes to the caller.
    /// </summary>
    internal static CurveLoop* TakeCurveLoop(NativeCurveLoopHandle* h)
    {
        long n = *(long*)h;
        *(long*)h = 0;
        return (CurveLoop*)n;
    }
    /// <summary>
    /// Non-owning read of the curve loop; the handle keeps ownership.
    /// </summary>
    internal static CurveLoop* PeekCurveLoop(NativeCurveLoopHandle* h)
    {
        return *(CurveLoop**)h;
    }
    /// <summary>
    /// Negation of AreEqualNative, returned as a single byte to native callers.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNotEqualNative(blx* h, adz* x)
    {
        return !AreEqualNative(h, x);
    }
    /// <summary>
    /// Returns the curve and zeroes the slot, so ownership passes to the caller.
    /// </summary>
    internal static GCurve* TakeCurve(NativeCurveHandle* h)
    {
        long n = *(long*)h;
        *(long*)h = 0;
        return (GCurve*)n;
    }
    /// <summary>
    /// Non-owning read of the curve pointer.
    /// </summary>
    internal static GCurve* PeekCurve(NativeCurveHandle* h)
    {
        return *(GCurve**)h;
    }
    /// <summary>
    /// Transfers the curve from o to h: o is zeroed and h receives the pointer. Whatever h held
    /// before is overwritten without being released, so h should be empty beforehand. If h and o
    /// are the same slot, the pointer is read, zeroed, then written back, so the handle ends up
    /// unchanged.
    /// </summary>
    internal static NativeCurveHandle* MoveCurveHandle(NativeCurveHandle* h, NativeCurveHandle* o)
    {
        GCurve* n = *(GCurve**)o;
        *(long*)o = 0;
        *(long*)h = (long)n;
        return h;
    }
    /// <summary>
    /// Empty body: calling it leaves h and anything it points to untouched.
    /// </summary>
    internal static void NoOpReleaseAdz(adz* h)
    {
    }
    internal static void NoOpReleaseBmu(bmu* h)
    {
    }
    /// <summary>
    /// Zeroes the slot without freeing anything and returns the same pointer so calls can be
    /// chained.
    /// </summary>
    internal static NativeElementIdSet* ClearElementIdSet(NativeElementIdSet* h)
    {
        *(long*)h = 0;
        return h;
    }
    /// <summary>
    /// Zeroes the first 8 bytes at h and returns h; nothing is freed.
    /// </summary>
    internal static bhs* ClearStdHandle(bhs* h)
    {
        *(long*)h = 0;
        return h;
    }
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static ElementId* IdentityElementId(ElementId* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Reads the native bool as one byte, so any nonzero byte, for example 0x02, becomes true. The
    /// tag argument is never read.
    /// </summary>
    internal static void FromNativeBool(bool* nativeObj, ref bool managedObj, _api_proxytype_tag_implicit __unnamed002)
    {
        managedObj = *(byte*)nativeObj != 0;
    }
    internal static void ToNativeBool(ref bool managedObj, bool* nativeObj, ManagedProxyToNativeParameter __unnamed002, _api_proxytype_tag_implicit __unnamed003)
    {
        *nativeObj = managedObj;
    }
    /// <summary>
    /// Same work as the tagless overload. The trailing tag argument is never read and only picks
    /// this overload.
    /// </summary>
    internal static void ToNativeDocument(ref DocumentProxy managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        ConvertDocumentProxyToNative(managedObj, nativeObj, convParam);
    }
    internal static void FromNativeAreaSettings(AreaSettingsElem* nativeObj, ref AreaVolumeSettingsProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
    {
        ConvertNativeToAreaSettingsProxy(nativeObj, ref managedObj);
    }
    internal static void ToNativeSpaceType(ref SpatialElementTypeProxy managedObj, SpaceType.Enum* nativeObj, ManagedProxyToNativeParameter __unnamed002, _api_proxytype_tag_enum __unnamed003)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    internal static void FromNativeBoundaryLocation(SpatialElementBoundaryLocation.Enum* nativeObj, ref SpatialElementBoundaryLocationProxy managedObj, _api_proxytype_tag_enum __unnamed002)
    {
        managedObj = (SpatialElementBoundaryLocationProxy)(*(int*)nativeObj);
    }
    internal static void ToNativeBoundaryLocation(ref SpatialElementBoundaryLocationProxy managedObj, SpatialElementBoundaryLocation.Enum* nativeObj, ManagedProxyToNativeParameter __unnamed002, _api_proxytype_tag_enum __unnamed003)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    /// <summary>
    /// Unlike the ref overload, the proxy is taken by value, so the caller's variable cannot be
    /// replaced.
    /// </summary>
    internal static void ToNativeElementId(ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_elementid __unnamed003)
    {
        ConvertElementIdProxyToNative(managedObj, nativeObj, convParam);
    }
    internal static void FromNativeZoneGeometricDefinition(ZoneGeometricDefinition.Enum* nativeObj, ref ZoneGeometricDefinitionProxy managedObj, _api_proxytype_tag_enum __unnamed002)
    {
        managedObj = (ZoneGeometricDefinitionProxy)(*(int*)nativeObj);
    }
    internal static void FromNativeDouble(double* nativeObj, ref double managedObj, _api_proxytype_tag_implicit __unnamed002)
    {
        managedObj = *nativeObj;
    }
    internal static void ToNativeDouble(ref double managedObj, double* nativeObj, ManagedProxyToNativeParameter __unnamed002, _api_proxytype_tag_implicit __unnamed003)
    {
        *nativeObj = managedObj;
    }
    /// <summary>
    /// Takes the managed string by value; otherwise the same as the ref overload.
    /// </summary>
    internal static void ToNativeString(string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_astring __unnamed003)
    {
        InitAString(nativeObj, managedObj);
    }
    internal static void ToNativeGenericZoneDomainData(ref GenericZoneDomainDataProxy managedObj, GenericZoneDomainData** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        ConvertGenericZoneDomainDataProxyToNative(managedObj, nativeObj, convParam);
    }
    internal static void FromNativeGenericZone(GenericZone* nativeObj, ref GenericZoneProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
    {
        ConvertNativeToGenericZoneProxy(nativeObj, ref managedObj);
    }
    internal static void FromNativeGenericZoneDomainData(GenericZoneDomainData* nativeObj, ref GenericZoneDomainDataProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
    {
        ConvertNativeToGenericZoneDomainDataProxy(nativeObj, ref managedObj);
    }
    internal static void FromNativeElementId(ElementId* nativeObj, ref ElementIdProxy managedObj, _api_proxytype_tag_elementid __unnamed002)
    {
        managedObj = new ElementIdProxy(*nativeObj);
    }
    /// <summary>
    /// Same empty-handle check as the tagless FromNativeCurve.
    /// </summary>
    internal static void FromNativeCurve(NativeCurveHandle* nativeObj, ref CurveProxy managedObj, _api_proxytype_tag_owner __unnamed002)
    {
        if (*(long*)nativeObj == 0)
        {
            managedObj = null;
        }
        else
        {
            ConvertNativeToCurveProxy(nativeObj, ref managedObj);
        }
    }
    internal static void FromNativeSpaceType(SpaceType.Enum* nativeObj, ref SpatialElementTypeProxy managedObj, _api_proxytype_tag_enum __unnamed002)
    {
        managedObj = (SpatialElementTypeProxy)(*(int*)nativeObj);
    }
    internal static void FromNativeRoomElemDomainData(RoomElemDomainData* nativeObj, ref SpatialElementDomainDataProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
    {
        ConvertNativeToSpatialElementDomainDataProxy(nativeObj, ref managedObj);
    }
    internal static void FromNativeLinkElementId(HostOrLinkElementId* nativeObj, ref LinkElementIdProxy managedObj, _api_proxytype_tag_hostorlinkelementid __unnamed002)
    {
        ConvertNativeToLinkElementIdProxy(nativeObj, ref managedObj);
    }
    internal static void FromNativeSubfaceType(SubfaceType.Enum* nativeObj, ref SubfaceTypeProxy managedObj, _api_proxytype_tag_enum __unnamed002)
    {
        managedObj = (SubfaceTypeProxy)(*(int*)nativeObj);
    }
    /// <summary>
    /// Same read-only marking as the tagless FromNativeFace.
    /// </summary>
    internal static void FromNativeFace(GFace* nativeObj, ref FaceProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
    {
        ConvertNativeToFaceProxy(nativeObj, ref managedObj);
        if ((GeometryObjectProxy)managedObj != (GeometryObjectProxy)null)
        {
            ((APIObjectProxy)managedObj).SetReadOnlyInternal(true);
        }
    }
    internal static void ToNativeFace(ref FaceProxy managedObj, GFace** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        ConvertFaceProxyToGFace(managedObj, nativeObj, convParam);
    }
    internal static void ToNativeBoundaryOptions(ref SpatialElementBoundaryOptionsProxy managedObj, SpatialElementBoundaryOptions** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        ConvertSpatialElementBoundaryOptionsProxyToNative(managedObj, nativeObj, convParam);
    }
    internal static void ToNativeRoomElem(ref SpatialElementProxy managedObj, RoomElem** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        ConvertSpatialElementProxyToRoomElem(managedObj, nativeObj, convParam);
    }
    /// <summary>
    /// Same null short-circuit as the tagless FromNativeGeometryResults.
    /// </summary>
    internal static void FromNativeGeometryResults(NativeGeometryResultsHandle* nativeObj, ref SpatialElementGeometryResultsProxy managedObj, _api_proxytype_tag_owner __unnamed002)
    {
        if (*(long*)nativeObj == 0)
        {
            managedObj = null;
        }
        else
        {
            ConvertNativeToGeometryResultsProxy(nativeObj, ref managedObj);
        }
    }
    internal static void FromNativeBoundaryOptions(SpatialElementBoundaryOptions* nativeObj, ref SpatialElementBoundaryOptionsProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
    {
        ConvertNativeToBoundaryOptionsProxy(nativeObj, ref managedObj);
    }
    internal static void FromNativeTagOrientation(SpatialElementTagOrientation.Enum* nativeObj, ref SpatialElementTagOrientationProxy managedObj, _api_proxytype_tag_enum __unnamed002)
    {
        managedObj = (SpatialElementTagOrientationProxy)(*(int*)nativeObj);
    }
    internal static void ToNativeTagOrientation(ref SpatialElementTagOrientationProxy managedObj, SpatialElementTagOrientation.Enum* nativeObj, ManagedProxyToNativeParameter __unnamed002, _api_proxytype_tag_enum __unnamed003)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    internal static void FromNativeString(AString* nativeObj, ref string managedObj, _api_proxytype_tag_astring __unnamed002)
    {
        managedObj = new string(GetAStringChars(nativeObj));
    }
    /// <summary>
    /// Takes the point proxy by value, so the caller's reference is never reassigned.
    /// </summary>
    internal static void ToNativeXyz(XYZProxy managedObj, XYZUtils.XYZ* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_xyz __unnamed003)
    {
        ConvertXyzProxyToNative(managedObj, nativeObj, convParam);
    }
    internal static void FromNativeLeaderStartCondition(LeaderStartCondition.Enum* nativeObj, ref LeaderStartConditionProxy managedObj, _api_proxytype_tag_enum __unnamed002)
    {
        managedObj = (LeaderStartConditionProxy)(*(int*)nativeObj);
    }
    internal static void ToNativeLeaderStartCondition(ref LeaderStartConditionProxy managedObj, LeaderStartCondition.Enum* nativeObj, ManagedProxyToNativeParameter __unnamed002, _api_proxytype_tag_enum __unnamed003)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    internal static void FromNativeView(DBView* nativeObj, ref ViewProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
    {
        ConvertNativeToViewProxy(nativeObj, ref managedObj);
    }
    internal static void FromNativeRoomElem(RoomElem* nativeObj, ref SpatialElementProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
    {
        ConvertNativeToSpatialElementProxy(nativeObj, ref managedObj);
    }
    internal static void FromNativeElementType(ElementType* nativeObj, ref ElementTypeProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
    {
        ConvertNativeToElementTypeProxy(nativeObj, ref managedObj);
    }
    internal static void ToNativeElementType(ref ElementTypeProxy managedObj, ElementType** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        ConvertElementTypeProxyToNative(managedObj, nativeObj, convParam);
    }
    internal static void FromNativeZone(ZoneElement* nativeObj, ref ZoneProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
    {
        ConvertNativeToZoneProxy(nativeObj, ref managedObj);
    }
    internal static void FromNativeZoneDomainData(ZoneElementDomainData* nativeObj, ref ZoneElementDomainDataProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
    {
        ConvertNativeToZoneElementDomainDataProxy(nativeObj, ref managedObj);
    }
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static biu* IdentityStdBiu(biu* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Non-owning read of the subface pointer.
    /// </summary>
    internal static SpatialElementBoundarySubface* PeekSubface(NativeSubfaceHandle* h)
    {
        return *(SpatialElementBoundarySubface**)h;
    }
    /// <summary>
    /// Reads the link's current target through GetProxyTarget and casts it to the results type.
    /// </summary>
    internal static SpatialElementGeometryResults* GetLinkedGeometryResults(NativeGeometryResultsLink* h)
    {
        return (SpatialElementGeometryResults*)GetProxyTarget((ProxyLink*)h);
    }
    /// <summary>
    /// A non-null pointer is passed through AddReference first, and the pointer it returns is the
    /// one stored. A null pointer stores null, which clears the link. Returns h for chaining.
    /// </summary>
    internal static NativeGeometryResultsLink* SetLinkedGeometryResults(NativeGeometryResultsLink* h, SpatialElementGeometryResults* ptr)
    {
        ReferenceableClass* n;
        if (ptr != null)
        {
            n = AddReference((ReferenceableClass*)ptr);
        }
        else
        {
            n = (ReferenceableClass*)0;
        }
        SetProxyTarget((ProxyLink*)h, n);
        return h;
    }
    /// <summary>
    /// Reads the link's target through GetProxyTarget as a room boundary segment.
    /// </summary>
    internal static RoomBoundarySegment* GetLinkedRoomSegment(NativeRoomSegmentLink* h)
    {
        return (RoomBoundarySegment*)GetProxyTarget((ProxyLink*)h);
    }
    /// <summary>
    /// Same add-reference-then-store rule as SetLinkedGeometryResults, with null clearing the link.
    /// </summary>
    internal static NativeRoomSegmentLink* SetLinkedRoomSegment(NativeRoomSegmentLink* h, RoomBoundarySegment* ptr)
    {
        ReferenceableClass* n;
        if (ptr != null)
        {
            n = AddReference((ReferenceableClass*)ptr);
        }
        else
        {
            n = (ReferenceableClass*)0;
        }
        SetProxyTarget((ProxyLink*)h, n);
        return h;
    }
    /// <summary>
    /// Returns the first pointer-sized field at h without changing it.
    /// </summary>
    internal static bmy* PeekBmx(bmx* h)
    {
        return *(bmy**)h;
    }
    /// <summary>
    /// True exactly when the first pointer-sized field at h is non-null. The int is only an
    /// intermediate for the one-byte return.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasBmx(bmx* h)
    {
        int n;
        if (*(void**)h != null)
        {
            n = 1;
        }
        else
        {
            n = 0;
        }
        return (byte)n != 0;
    }
    /// <summary>
    /// Zeroes the slot without freeing what it pointed to and returns h.
    /// </summary>
    internal static bmx* ClearBmx(bmx* h)
    {
        *(long*)h = 0;
        return h;
    }
    /// <summary>
    /// Returns the first pointer-sized field at h without changing it.
    /// </summary>
    internal static bna* PeekBmz(bmz* h)
    {
        return *(bna**)h;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasBmz(bmz* h)
    {
        int n;
        if (*(void**)h != null)
        {
            n = 1;
        }
        else
        {
            n = 0;
        }
        return (byte)n != 0;
    }
    /// <summary>
    /// Zeroes the slot without freeing and returns h.
    /// </summary>
    internal static bmz* ClearBmz(bmz* h)
    {
        *(long*)h = 0;
        return h;
    }
    /// <summary>
    /// Empty body; h is not touched.
    /// </summary>
    internal static void NoOpReleaseBnw(bnw* h)
    {
    }
    /// <summary>
    /// Treats the first field of the array as the base address of 8-byte handles. For example, base
    /// 0x1000 and n = 3 give 0x1018. There is no bounds check, so n must lie within the array.
    /// </summary>
    internal static NativeCurveLoopHandle* ElementAt(NativeHandleArray* h, int n)
    {
        return (NativeCurveLoopHandle*)(n * 8L + *(long*)h);
    }
    /// <summary>
    /// Empty body; h is not touched.
    /// </summary>
    internal static void NoOpReleaseBlx(blx* h)
    {
    }
    /// <summary>
    /// Empty body; h is not touched.
    /// </summary>
    internal static void NoOpReleaseAfa(afa* h)
    {
    }
    /// <summary>
    /// Zeroes the first 8 bytes at h and returns h.
    /// </summary>
    internal static oh* ClearStdOh(oh* h)
    {
        *(long*)h = 0;
        return h;
    }
    /// <summary>
    /// Copies 8 bytes from h into n and returns n. Afterwards both hold the same value, and neither
    /// gives up ownership.
    /// </summary>
    internal static bhs* CopyStdHandle(mv* h, bhs* n)
    {
        *(long*)n = *(long*)h;
        return n;
    }
    /// <summary>
    /// Performs the same 8-byte copy from h into n and returns n.
    /// </summary>
    internal static bhs* CopyStdHandleChecked(mv* h, bhs* n)
    {
        *(long*)n = *(long*)h;
        return n;
    }
    /// <summary>
    /// Returns the first pointer-sized field at h.
    /// </summary>
    internal static kb* PeekKa(ka* h)
    {
        return *(kb**)h;
    }
    /// <summary>
    /// Stores A_0 into the first pointer slot of h and returns h.
    /// </summary>
    internal static bhs* SetStdHandle(bhs* h, nn* A_0, ng* A_1)
    {
        *(void**)h = A_0;
        return h;
    }
    internal static void* ReleaseElementLink(NativeElementLink* h, uint flags)
    {
        ReleaseProxyLink((ProxyLink*)h);
        // Bit 0 of flags decides whether the 8-byte handle storage is also deleted. When it is
        // clear, only the link is released and h stays usable. When it is set, the returned h
        // points to freed memory and must not be dereferenced.
        if ((flags & 1) != 0)
        {
            delete(h, 8ul);
        }
        return h;
    }
    /// <summary>
    /// Combines DisposeSubface with the flag rule of ReleaseElementLink. The inner ReleaseSubface
    /// call takes a single subface pointer, so it resolves to the one-argument overload, not to
    /// this method.
    /// </summary>
    internal static void* ReleaseSubface(NativeSubfaceHandle* h, uint flags)
    {
        SpatialElementBoundarySubface* n = *(SpatialElementBoundarySubface**)h;
        if (n != null)
        {
            ReleaseSubface(n);
            delete(n, 72ul);
        }
        *(long*)h = 0;
        if ((flags & 1) != 0)
        {
            delete(h, 8ul);
        }
        return h;
    }
    /// <summary>
    /// Same flag rule as ReleaseElementLink, applied to a geometry-results link.
    /// </summary>
    internal static void* ReleaseGeometryResultsLink(NativeGeometryResultsLink* h, uint flags)
    {
        ReleaseProxyLink((ProxyLink*)h);
        if ((flags & 1) != 0)
        {
            delete(h, 8ul);
        }
        return h;
    }
    /// <summary>
    /// Same flag rule as ReleaseElementLink, applied to a room-segment link.
    /// </summary>
    internal static void* ReleaseRoomSegmentLink(NativeRoomSegmentLink* h, uint flags)
    {
        ReleaseProxyLink((ProxyLink*)h);
        if ((flags & 1) != 0)
        {
            delete(h, 8ul);
        }
        return h;
    }
    /// <summary>
    /// Same flag rule as ReleaseElementLink, applied to a zone link.
    /// </summary>
    internal static void* ReleaseZoneLink(NativeZoneLink* h, uint flags)
    {
        ReleaseProxyLink((ProxyLink*)h);
        if ((flags & 1) != 0)
        {
            delete(h, 8ul);
        }
        return h;
    }
    /// <summary>
    /// The loop's contents are released and its memory is returned through FreeNative rather than
    /// delete. The slot is zeroed before h itself is optionally deleted.
    /// </summary>
    internal static void* ReleaseCurveLoop(NativeCurveLoopHandle* h, uint flags)
    {
        CurveLoop* n = *(CurveLoop**)h;
        if (n != null)
        {
            ReleaseCurveLoop(n);
            FreeNative(n);
        }
        *(long*)h = 0;
        if ((flags & 1) != 0)
        {
            delete(h, 8ul);
        }
        return h;
    }
    /// <summary>
    /// Same flag rule as ReleaseElementLink, applied to a room link.
    /// </summary>
    internal static void* ReleaseRoomLink(NativeRoomLink* h, uint flags)
    {
        ReleaseProxyLink((ProxyLink*)h);
        if ((flags & 1) != 0)
        {
            delete(h, 8ul);
        }
        return h;
    }
    /// <summary>
    /// Releases only the link, matching ReleaseElementLink with bit 0 clear, so h stays valid.
    /// </summary>
    internal static void ReleaseElementLinkOnly(NativeElementLink* h)
    {
        ReleaseProxyLink((ProxyLink*)h);
    }
    /// <summary>
    /// Releases the link and leaves the handle storage in place.
    /// </summary>
    internal static void ReleaseGeometryResultsLinkOnly(NativeGeometryResultsLink* h)
    {
        ReleaseProxyLink((ProxyLink*)h);
    }
    /// <summary>
    /// Releases the link and leaves the handle storage in place.
    /// </summary>
    internal static void ReleaseRoomSegmentLinkOnly(NativeRoomSegmentLink* h)
    {
        ReleaseProxyLink((ProxyLink*)h);
    }
    /// <summary>
    /// Releases the link and leaves the handle storage in place.
    /// </summary>
    internal static void ReleaseZoneLinkOnly(NativeZoneLink* h)
    {
        ReleaseProxyLink((ProxyLink*)h);
    }
    /// <summary>
    /// Releases the link and leaves the handle storage in place.
    /// </summary>
    internal static void ReleaseRoomLinkOnly(NativeRoomLink* h)
    {
        ReleaseProxyLink((ProxyLink*)h);
    }
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static gs* IdentityStdGs(gs* _Arg)
    {
        return _Arg;
    }
}
