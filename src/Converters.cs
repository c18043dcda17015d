/*
 * Converts spatial-element data between native objects and managed proxies in both directions.
 * Native-to-managed converters build a proxy from a pointer, handle or array. Managed-to-native
 * converters first pass a null proxy through ConvertNullProxyToNative, then copy values, or write
 * a fresh array pointer plus count into the two longs of the native target. Curve and curve-loop
 * out-converters take the native object out of its handle, so the proxy they build owns it.
 */
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Analysis;
using Autodesk.Revit.Proxy.DB.Mechanical;

/// <summary>
/// The native-to-managed converters give a null proxy for a null native object; otherwise an
/// element goes through its creator, not owned. The native arrays hold a pointer to 8-byte
/// slots first, as ElementAt reads them, then a 64-bit count.
/// </summary>
internal unsafe partial class Module1
{
    internal static void ConvertNativeToAreaSettingsProxy(AreaSettingsElem* nativeObj, ref AreaVolumeSettingsProxy managedObj)
    {
        managedObj = nativeObj == null ? null : (AreaVolumeSettingsProxy)AreaVolumeSettingsProxy_AreaSettingsElem_Creator(nativeObj, false);
    }
    internal static void ConvertNativeToGenericZoneProxy(GenericZone* nativeObj, ref GenericZoneProxy managedObj)
    {
        managedObj = nativeObj == null ? null : (GenericZoneProxy)GenericZoneProxy_GenericZone_Creator(nativeObj, false);
    }
    internal static void ConvertNativeToGenericZoneDomainDataProxy(GenericZoneDomainData* nativeObj, ref GenericZoneDomainDataProxy managedObj)
    {
        managedObj = nativeObj == null ? null : (GenericZoneDomainDataProxy)GenericZoneDomainDataProxy_GenericZoneDomainData_Creator(nativeObj, false);
    }
    internal static void ConvertNativeToSpatialElementDomainDataProxy(RoomElemDomainData* nativeObj, ref SpatialElementDomainDataProxy managedObj)
    {
        managedObj = nativeObj == null ? null : (SpatialElementDomainDataProxy)SpatialElementDomainDataProxy_RoomElemDomainData_Creator(nativeObj, false);
    }
    internal static void ConvertNativeToSpatialElementProxy(RoomElem* nativeObj, ref SpatialElementProxy managedObj)
    {
        // Room-based elements go through a custom creator instead of a plain one, still with owned
        // false.
        managedObj = nativeObj == null ? null : (SpatialElementProxy)SpatialElement_RoomElem_CustomCreator(nativeObj, false);
    }
    internal static void ConvertNativeToZoneProxy(ZoneElement* nativeObj, ref ZoneProxy managedObj)
    {
        managedObj = nativeObj == null ? null : (ZoneProxy)ZoneProxy_ZoneElement_Creator(nativeObj, false);
    }
    internal static void ConvertNativeToZoneElementDomainDataProxy(ZoneElementDomainData* nativeObj, ref ZoneElementDomainDataProxy managedObj)
    {
        managedObj = nativeObj == null ? null : (ZoneElementDomainDataProxy)ZoneElementDomainDataProxy_ZoneElementDomainData_Creator(nativeObj, false);
    }
    internal static void ConvertNativeToBoundaryOptionsProxy(SpatialElementBoundaryOptions* nativeObj, ref SpatialElementBoundaryOptionsProxy managedObj)
    {
        // Built directly with owned false, so the proxy only refers to the native options.
        managedObj = nativeObj == null ? null : new SpatialElementBoundaryOptionsProxy(nativeObj, false);
    }
    internal static void ConvertNativeToElementTypeProxy(ElementType* nativeObj, ref ElementTypeProxy managedObj)
    {
        managedObj = nativeObj == null ? null : new ElementTypeProxy(nativeObj, false);
    }
    internal static void ConvertNativeToFaceProxy(GFace* nativeObj, ref FaceProxy managedObj)
    {
        managedObj = nativeObj == null ? null : new FaceProxy(nativeObj, false);
    }
    internal static void ConvertNativeToViewProxy(DBView* nativeObj, ref ViewProxy managedObj)
    {
        managedObj = nativeObj == null ? null : new ViewProxy(nativeObj, false);
    }
    internal static void ConvertNativeToLinkElementIdProxy(HostOrLinkElementId* nativeObj, ref LinkElementIdProxy managedObj)
    {
        // The native id is dereferenced and passed by value, so the proxy holds a copy rather than
        // the pointer.
        managedObj = nativeObj == null ? null : new LinkElementIdProxy(*nativeObj);
    }
    /// <summary>
    /// The proxy takes the curve over: the handle ends empty, as in ConvertNativeToSubfaceProxy.
    /// </summary>
    internal static void ConvertNativeToCurveProxy(NativeCurveHandle* nativeObj, ref CurveProxy managedObj)
    {
        GCurve* curve = TakeCurve(nativeObj);
        // owned is true here, unlike the element converters above, and a handle that yields no
        // curve gives a null proxy.
        managedObj = curve == null ? null : new CurveProxy(curve, true);
    }
    /// <summary>
    /// The null rules of the managed-to-native converters: true when managedObj is null and the
    /// target was left alone or nulled, all nativeLongs (an array's count too); another option throws.
    /// </summary>
    private static bool ConvertNullProxyToNative(object managedObj, long* nativeObj, ManagedProxyToNativeParameter convParam, string functionName, int nativeLongs = 1)
    {
        // A non-null proxy returns false so the caller converts it, while a null proxy with no
        // parameter returns true and leaves the target untouched.
        if (managedObj != null || convParam is null)
        {
            return managedObj == null;
        }
        if (convParam.Option == ManagedProxyToNativeOption.NativeDBNullIfManagedProxyNull)
        {
            // With nativeLongs 2, both the array pointer and its count become zero, so the native
            // side sees a null, empty array.
            new System.Span<long>(nativeObj, nativeLongs).Clear();
            return true;
        }
        // Any other option throws, and the message comes from convParam.ToString, which names the
        // argument.
        throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("Converters.cs", 84, functionName), convParam.ArgName, convParam.ToString());
    }
    internal static void ConvertElementIdProxyToNative(ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // The id is copied by value into the target slot.
        if (!ConvertNullProxyToNative(managedObj, (long*)nativeObj, convParam, "APIElementIdProxyTypeConverter::ManagedToNative"))
        {
            *nativeObj = managedObj.m_id;
        }
    }
    internal static void ConvertXyzProxyToNative(XYZProxy managedObj, XYZUtils.XYZ* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (!ConvertNullProxyToNative(managedObj, (long*)nativeObj, convParam, "APIXYZProxyTypeConverter::ManagedToNative"))
        {
            *nativeObj = managedObj.m_xyz;
        }
    }
    internal static void MarshalElementIdSetOut(NativeElementIdSet* nativeObj, ref ISet<ElementIdProxy> managedObj, _api_proxytype_tag_set tag)
    {
        // The layout puts the id array pointer at offset 0 and the count in the second long; a
        // count of 0 yields an empty set and ids is never read.
        ElementId* ids = *(ElementId**)nativeObj;
        long count = ((long*)nativeObj)[1];
        managedObj = new HashSet<ElementIdProxy>();
        for (long i = 0; i < count; i++)
        {
            managedObj.Add(new ElementIdProxy(ids[i]));
        }
    }
    /// <summary>
    /// A null set follows the null rules; otherwise the ids go into a fresh native array that the
    /// native side owns.
    /// </summary>
    internal static void MarshalElementIdSetIn(ref ISet<ElementIdProxy> managedObj, NativeElementIdSet* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_set tag)
    {
        if (ConvertNullProxyToNative(managedObj, (long*)nativeObj, convParam, "APIElementIdSetTypeConverter::ManagedToNative", 2))
        {
            return;
        }
        // One 8-byte slot is allocated for each set member, for example 3 ids give 3 slots.
        ElementId* ids = (ElementId*)AllocateArray((ulong)managedObj.Count, 8ul);
        int i = 0;
        foreach (ElementIdProxy id in managedObj)
        {
            // Slots are filled in the set's enumeration order, and each id uses the same
            // convParam, so a null member clears its slot or throws under the same option.
            ConvertElementIdProxyToNative(id, ids + i++, convParam);
        }
        *(ElementId**)nativeObj = ids;
        ((long*)nativeObj)[1] = managedObj.Count;
    }
    /// <summary>
    /// Each loop is taken from its slot and owned by its proxy; an empty slot gives a null entry.
    /// </summary>
    internal static void MarshalCurveLoopOut(NativeCurveLoopArray* nativeObj, ref IList<CurveLoopProxy> managedObj, _api_proxytype_tag_ownerarr tag)
    {
        long count = ((long*)nativeObj)[1];
        managedObj = new List<CurveLoopProxy>();
        for (int i = 0; i < count; i++)
        {
            // ElementAt addresses slot i, and TakeCurveLoop removes the loop from that slot.
            CurveLoop* loop = TakeCurveLoop(ElementAt((NativeHandleArray*)nativeObj, i));
            // Each proxy is built with owned true, so the list ends up owning every loop it
            // received.
            managedObj.Add(loop == null ? null : new CurveLoopProxy(loop, true));
        }
    }
    /// <summary>
    /// Writes each loop's native pointer into a fresh array of slots; the proxies keep their loops.
    /// </summary>
    internal static void ConvertCurveLoopToNative(ref IList<CurveLoopProxy> managedObj, NativeCurveLoopArrayRef* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_ownerarrref tag)
    {
        // A null list clears both the pointer and the count when the option allows it.
        if (ConvertNullProxyToNative(managedObj, (long*)nativeObj, convParam, "APICurveLoopArrayTypeConverter::ManagedToNative", 2))
        {
            return;
        }
        *(void**)nativeObj = AllocateArray((ulong)managedObj.Count, 8ul);
        ((long*)nativeObj)[1] = managedObj.Count;
        // The array pointer and count are stored before this loop, because ElementAt reads the
        // array pointer out of nativeObj to find slot i.
        for (int i = 0; i < managedObj.Count; i++)
        {
            // Each proxy writes its loop pointer straight into its slot, under the same null rules
            // as the list itself.
            ConvertCurveLoopProxyToNative(managedObj[i], (CurveLoop**)ElementAt((NativeHandleArray*)nativeObj, i), convParam);
        }
    }
    internal static void MarshalBoundarySubfaceOut(NativeSubfaceListHandle* nativeObj, ref IList<SpatialElementBoundarySubfaceProxy> managedObj, _api_proxytype_tag_ownerarr tag)
    {
        // The count comes from the second long, the same layout the curve-loop arrays use.
        long count = ((long*)nativeObj)[1];
        managedObj = new List<SpatialElementBoundarySubfaceProxy>();
        for (int i = 0; i < count; i++)
        {
            // The entry starts null, so whatever the converter leaves is appended and the list
            // keeps one entry per native slot.
            SpatialElementBoundarySubfaceProxy subface = null;
            // Each slot is handed to the subface converter, which takes its contents over in the
            // same way as curves.
            ConvertNativeToSubfaceProxy((NativeSubfaceHandle*)ElementAt((NativeHandleArray*)nativeObj, i), ref subface);
            managedObj.Add(subface);
        }
    }
}
