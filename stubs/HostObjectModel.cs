// A plain stand-in for the native host application's object model. This is not the real host:
// it only gives the members the proxy layer calls a small, self-consistent meaning, so that
// tests and examples can build native objects themselves and watch what the proxies do to them.
//
// Every native object is a zeroed block from Module1.@new(size) (freed with Module1.@delete or
// Module1.ReleaseBlock). The layout the members below read and write is:
//
// Model objects (RoomElem, SpatialElementTag, AObject, PlanTopology, PlanCircuit,
// AreaMeasureElem, RoomElemDomainData, GenericZoneDomainData, any ReferenceableClass target):
//   +0   int            kind.
//                         RoomElem:          1 room, 2 area, 3 space, 4 electrical load area
//                                            (the SpatialElementTypeProxy numbering).
//                         SpatialElementTag: 1 room tag, 2 area tag, 3 space tag.
//                       Any other kind matches none of the kind tests.
//   +4   int            deleted flag: nonzero once the host has deleted the object. Links to a
//                       deleted object then read null.
//   +8   int            reference count. Each link that takes the object adds one, each link
//                       that lets go removes one. The count never frees the object; the host
//                       (the test) owns the block.
//   +16  ARuntimeClass* runtime class of the object. IsKindOf compares it with RoomElemClass()
//                       (RoomElem) or SpatialElementTagClass() (SpatialElementTag).
//   PlanCircuit only:
//   +24  int            circuit id.
//   +32  long           level ElementId.
//   +40  long           phase ElementId.
//   AreaMeasureElem only:
//   +24  byte           nonzero = gross building area (what IsGrossBuildingArea reports).
//   A block of 48 bytes covers every field above.
//
// Values and slots:
//   ElementId           8-byte long value.
//   CircuitId           4-byte int value.
//   link slot           8 bytes holding the target pointer, or 0 (ProxyLink, fy, fz,
//                       WeakPointerBlock, Native...Link).
//   element id set      +0 pointer to an array of 8-byte ElementIds, +8 long count
//                       (NativeElementIdSet, and std.mv / mw for the lookup in FindElementIdNode).
//   AString             8-byte slot holding a pointer to a NUL-terminated UTF-16 buffer, or 0.
//                       The buffer is a NativeMemory block owned by the slot.
//   ForgeTypeId         8-byte slot that owns nothing.
//
// The application:
//   The application field in the last section of this file is null until the host part (a
//   test) stores a block there. The block is also the application's discarded-objects hospice;
//   its +0 long counts the objects discarded through it (DiscardElementId). 8 zeroed bytes are
//   enough.

using System.Runtime.InteropServices;
using System.Threading;

internal unsafe partial class Module1
{
    // ---- reference links -------------------------------------------------------------------

    private static int* ReferenceCountOf(ReferenceableClass* target) { return (int*)((byte*)target + 8); }

    /// <summary>
    /// Adds one to the target's reference count and returns the target. Null passes through.
    /// </summary>
    internal static ReferenceableClass* AddReference(ReferenceableClass* target)
    {
        if (target != null)
        {
            Interlocked.Increment(ref *ReferenceCountOf(target));
        }
        return target;
    }

    private static void LetGo(long target)
    {
        if (target != 0)
        {
            Interlocked.Decrement(ref *ReferenceCountOf((ReferenceableClass*)target));
        }
    }

    /// <summary>
    /// The linked target, if any, loses the link's reference, and the slot is zeroed.
    /// </summary>
    internal static void ReleaseProxyLink(ProxyLink* link)
    {
        if (link == null)
        {
            return;
        }
        long previous = Interlocked.Exchange(ref *(long*)link, 0L);
        LetGo(previous);
    }

    /// <summary>
    /// The caller has already added the reference for target; only the previous target is let go.
    /// </summary>
    internal static void SetProxyTarget(ProxyLink* link, ReferenceableClass* target)
    {
        long previous = Interlocked.Exchange(ref *(long*)link, (long)target);
        LetGo(previous);
    }

    /// <summary>
    /// Null when the slot is empty or the target's deleted flag (+4) is set.
    /// </summary>
    internal static ReferenceableClass* GetProxyTarget(ProxyLink* link)
    {
        if (link == null)
        {
            return null;
        }
        byte* target = (byte*)Volatile.Read(ref *(long*)link);
        if (target == null || *(int*)(target + 4) != 0)
        {
            return null;
        }
        return (ReferenceableClass*)target;
    }

    /// <summary>
    /// Copies a link with its own reference. The source target is taken before the previous
    /// destination target is let go, so assigning a link to itself keeps the count steady.
    /// </summary>
    internal static void CopyProxyLink(fy* dst, fy* src)
    {
        long target = *(long*)src;
        AddReference((ReferenceableClass*)target);
        long previous = Interlocked.Exchange(ref *(long*)dst, target);
        LetGo(previous);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsProxyLinkSet(fy* link) { return GetProxyTarget((ProxyLink*)link) != null; }

    // ---- kinds -----------------------------------------------------------------------------

    private static int KindOf(void* obj) { return *(int*)obj; }

    /// <summary>Area (kind 2).</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsArea(RoomElem* elem) { return KindOf(elem) == 2; }

    /// <summary>Room (kind 1).</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsRoom(RoomElem* elem) { return KindOf(elem) == 1; }

    /// <summary>Space (kind 3).</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSpace(RoomElem* elem) { return KindOf(elem) == 3; }

    /// <summary>Generic spatial element, that is an electrical load area (kind 4).</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsGenericSpatialElement(RoomElem* elem) { return KindOf(elem) == 4; }

    /// <summary>Area tag (kind 2).</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsAreaTag(SpatialElementTag* tag) { return KindOf(tag) == 2; }

    /// <summary>Room tag (kind 1).</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsRoomTag(SpatialElementTag* tag) { return KindOf(tag) == 1; }

    /// <summary>Space tag (kind 3).</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSpaceTag(SpatialElementTag* tag) { return KindOf(tag) == 3; }

    private static long s_roomElemClass;
    private static long s_spatialElementTagClass;

    /// <summary>Allocates the block on first use; every caller then sees the same address.</summary>
    private static void* StaticBlock(ref long slot, ulong size)
    {
        if (slot == 0)
        {
            slot = (long)NativeMemory.AllocZeroed((nuint)size);
        }
        return (void*)slot;
    }

    /// <summary>The runtime class of RoomElem.</summary>
    internal static ARuntimeClass* RoomElemClass() { return (ARuntimeClass*)StaticBlock(ref s_roomElemClass, 16ul); }

    /// <summary>The runtime class of SpatialElementTag.</summary>
    internal static ARuntimeClass* SpatialElementTagClass() { return (ARuntimeClass*)StaticBlock(ref s_spatialElementTagClass, 16ul); }

    /// <summary>
    /// Is-kind-of: the object's runtime class (+16) is exactly the given class. Null never is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsKindOf(AObject* obj, ARuntimeClass* runtimeClass)
    {
        return obj != null && *(ARuntimeClass**)((byte*)obj + 16) == runtimeClass;
    }

    // ---- values ----------------------------------------------------------------------------

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsGrossBuildingArea(AreaMeasureElem* elem) { return *((byte*)elem + 24) != 0; }

    internal static CircuitId* GetPlanCircuitId(PlanCircuit* circuit, CircuitId* result)
    {
        *(int*)result = *(int*)((byte*)circuit + 24);
        return result;
    }

    internal static ElementId* GetPlanCircuitLevelId(PlanCircuit* circuit, ElementId* result)
    {
        *(long*)result = *(long*)((byte*)circuit + 32);
        return result;
    }

    internal static ElementId* GetPlanCircuitPhaseId(PlanCircuit* circuit, ElementId* result)
    {
        *(long*)result = *(long*)((byte*)circuit + 40);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CircuitIdsDiffer(CircuitId* a, CircuitId* b) { return *(int*)a != *(int*)b; }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CircuitIdsEqual(CircuitId* a, CircuitId* b) { return *(int*)a == *(int*)b; }

    /// <summary>True when a's value is strictly less than b's.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ElementIdsOrdered(ElementId* a, ElementId* b) { return *(long*)a < *(long*)b; }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ElementIdsEqualByValue(ElementId* a, ElementId* b) { return *(long*)a == *(long*)b; }

    /// <summary>
    /// Frees any previous buffer, then stores a NUL-terminated UTF-16 copy of value. A null
    /// string leaves the slot at 0, which reads back as the empty string.
    /// </summary>
    internal static void AssignString(ATL.ala* slot, string value)
    {
        long previous = *(long*)slot;
        *(long*)slot = 0L;
        NativeMemory.Free((void*)previous);
        if (value == null)
        {
            return;
        }
        char* buffer = (char*)NativeMemory.AllocZeroed((nuint)(value.Length + 1), (nuint)sizeof(char));
        fixed (char* source = value)
        {
            System.Buffer.MemoryCopy(source, buffer, (long)value.Length * sizeof(char), (long)value.Length * sizeof(char));
        }
        *(long*)slot = (long)buffer;
    }

    private static long s_emptyChars;

    /// <summary>
    /// The slot's buffer, or a shared empty NUL-terminated buffer when the slot is 0. The shared
    /// buffer must never be written to.
    /// </summary>
    internal static char* GetAStringChars(global::AString* slot)
    {
        char* buffer = *(char**)slot;
        return buffer != null ? buffer : (char*)StaticBlock(ref s_emptyChars, 2ul);
    }

    internal static void DestroyAString(global::AString* slot)
    {
        long buffer = *(long*)slot;
        *(long*)slot = 0L;
        NativeMemory.Free((void*)buffer);
    }

    /// <summary>Owns nothing; only the slot is cleared.</summary>
    internal static void DestroyForgeTypeId(global::ForgeTypeId* id) { *(long*)id = 0L; }

    /// <summary>
    /// Looks val up among the count (set + 8) ids of the array at head. Returns the address of
    /// the first equal id, or null when absent.
    /// </summary>
    internal static std.nn* FindElementIdNode(mw* set, long head, ElementId* val)
    {
        long* ids = (long*)head;
        long count = *(long*)((byte*)set + 8);
        if (ids == null || val == null)
        {
            return null;
        }
        long wanted = *(long*)val;
        for (long i = 0; i < count; i++)
        {
            if (ids[i] == wanted)
            {
                return (std.nn*)(ids + i);
            }
        }
        return null;
    }

    // ---- blocks ----------------------------------------------------------------------------
    // Every block here is a zeroed NativeMemory allocation, and every free accepts null.

    internal static void* AllocateLargeBlock(ulong size) { return NativeMemory.AllocZeroed((nuint)size); }

    internal static void ReleaseLargeBlock(void* block) { NativeMemory.Free(block); }

    /// <summary>Frees a block from @new or AllocateLargeBlock.</summary>
    internal static void ReleaseBlock(void* block) { NativeMemory.Free(block); }

    internal static void FreeNative(void* block) { NativeMemory.Free(block); }

    /// <summary>count * size zeroed bytes; an overflowing product throws OutOfMemoryException.</summary>
    internal static void* AllocateArray(ulong count, ulong size) { return NativeMemory.AllocZeroed((nuint)count, (nuint)size); }

    internal static void FreeArray(void* block) { NativeMemory.Free(block); }

    internal static void FreeRoomBoundarySegment(void* block) { NativeMemory.Free(block); }

    internal static void FreeDoubleParameterValue(DoubleParameterValue* value) { NativeMemory.Free(value); }

    internal static void FreeSpecialParameterValue(SpecialParameterValue* value) { NativeMemory.Free(value); }

    // ---- teardowns of objects that own nothing ---------------------------------------------

    internal static void ReleaseSubface(SpatialElementBoundarySubface* subface) { }

    internal static void ReleaseGeometryResults(SpatialElementGeometryResults* results) { }

    internal static void ReleaseGeometryCalculator(SpatialElementGeometryCalculator* calculator) { }

    internal static void ReleaseCurveLoop(CurveLoop* loop) { }

    internal static void DestroyRoomBoundarySegment(RoomBoundarySegment* segment) { }

    internal static void DestroyGRepHolder(GRepHolder* holder) { }

    internal static void DestroySpecialParameterValue(SpecialParameterValue* value) { }

    internal static void DestroyDoubleParameterValue(DoubleParameterValue* value) { }

    internal static void ghy(std.ud* obj) { }

    internal static void DestroyElementIdSet(std.mv* obj) { }

    internal static void glo(std.adj* obj) { }

    internal static void ClearHashTable(std.ht* table) { }

    internal static void hcs(ATL.asn* storage) { }

    internal static void DestroyNativeBuffer(std.blq* buffer) { }

    internal static void DestroyApplicationException(global::ApplicationException* exception) { }

    internal static void ReportFailureMessage(FailureMessage* message) { }

    /// <summary>Copies the 8-byte slot into the (zeroed) destination.</summary>
    internal static void glx(abi* dst, abi* src) { *(long*)dst = *(long*)src; }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreEqualNative(blx* a, adz* b) { return *(long*)a == *(long*)b; }

    // ---- the application -------------------------------------------------------------------

    /// <summary>
    /// The application block, set by the host part (a test); null means no application.
    /// </summary>
    internal static void* HostApplication;

    internal static void* GetRevitApplication() { return HostApplication; }

    /// <summary>The application block serves as its own discarded-objects hospice.</summary>
    internal static DiscardedObjectsHospice* CreateDiscardedObjectsHospice(void* application)
    {
        return (DiscardedObjectsHospice*)application;
    }

    /// <summary>Frees the id and counts it in the hospice's +0 long.</summary>
    internal static void DiscardElementId(DiscardedObjectsHospice* hospice, ElementId* id)
    {
        ReleaseBlock(id);
        Interlocked.Increment(ref *(long*)hospice);
    }
}
