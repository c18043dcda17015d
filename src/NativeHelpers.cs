/*
 * Most of these helpers treat a native object as raw memory and read or write its first 8-byte
 * slot as a pointer, handle or value. Owner slots follow one pattern: a move reads the source and
 * then zeroes it, a release tears down a non-null target and zeroes the slot, and a take returns
 * the pointer and zeroes the slot so the caller owns it. Deleting helpers take a flags word whose
 * bit 1 decides whether memory is freed after teardown. Other groups wrap GC handles in native
 * boxes, choose managed wrapper types for spatial native objects, bridge ATL and Win32 string,
 * handle, critical-section and COM calls, and report a fixed error code for each server exception
 * type.
 */
using APIUnmanagedBoxes;
using Autodesk;
using RevitAPINative;
using std;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
    /// <summary>
    /// Writes the 32-bit type value into the first four bytes and returns the same pointer, so the
    /// call can be chained.
    /// </summary>
    internal static EoaType* SetTypeValue(EoaType* h, int type) { *((int*)h) = type; return h; }
    internal static void ReleaseProxyLinkFy(fy* h) { ReleaseProxyLink(((ProxyLink*)h)); }
    internal static void ReleaseProxyLinkFz(fz* h) { ReleaseProxyLink(((ProxyLink*)h)); }
    internal static fz* CopyAssignFz(fz* h, fz* other) { CopyProxyLink(((fy*)h), ((fy*)other)); return h; }
    /// <summary>
    /// Copies only the first four bytes of rhs, which is the whole of the state this assignment
    /// carries.
    /// </summary>
    [SpecialName]
    internal static ElementIterationOptions* CopyAssignIterationOptions(ElementIterationOptions* h, ElementIterationOptions* rhs) { *((int*)h) = (*((int*)rhs)); return h; }
    internal static void ReleaseGcHandleBox(NativeBox* h) { FreeGcHandle(((NativeBoxRef*)h)); }
    internal static NativeBox* CopyAssignGcHandleBox(NativeBox* h, NativeBox* other) { CopyAssignGcHandle(((NativeBoxRef*)h), ((NativeBoxRef*)other)); return h; }
    /// <summary>
    /// Reads the slot as a GCHandle, frees it and then zeroes the slot. After that the managed
    /// target can be collected, and the box no longer refers to the freed handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeGcHandle(NativeBoxRef* h) { IntPtr handlePointer = new((*((long*)h))); System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer; handle.Free(); *((long*)h) = 0L; }
    /// <summary>
    /// Allocates a new GCHandle to the same managed Target instead of copying the handle value.
    /// Each box then frees its own handle: if two boxes hold separate handles to one object,
    /// freeing one leaves the object reachable through the other.
    /// </summary>
    [SpecialName]
    internal static NativeBoxRef* CopyAssignGcHandle(NativeBoxRef* h, NativeBoxRef* r) { IntPtr source = new(*((long*)r)); IntPtr copy = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(((System.Runtime.InteropServices.GCHandle)source).Target); *((long*)h) = (long)copy.ToPointer(); return h; }
    /// <summary>
    /// Pins nothing; the Type object is held by a normal GCHandle whose pointer value is stored in
    /// the box's slot until FreeGcHandle releases it.
    /// </summary>
    internal static NativeBox* SetGcHandleBoxType(NativeBox* h, Type pObject) { IntPtr handlePointer = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(pObject); *((long*)h) = (long)handlePointer.ToPointer(); return h; }
    internal static void ResetHashTable(std.ht* h) { ClearHashTable(h); }
    /// <summary>
    /// ReportFailureMessage runs on the object before its 184-byte block is deleted. The slot is
    /// zeroed even when it was already null, so a second call does nothing.
    /// </summary>
    internal static void ReleaseFailureMessage(FailureMessageOwner* h) { FailureMessage* pObject = (FailureMessage*)(*((long*)h)); if (pObject != null) { ReportFailureMessage(pObject); @delete(pObject, 184ul); } *((long*)h) = 0L; }
    /// <summary>
    /// The source pointer is read before the source is zeroed. A move of a slot onto itself
    /// therefore keeps the pointer rather than losing it. Whatever h held before is overwritten and
    /// not released here.
    /// </summary>
    internal static FailureMessageOwner* MoveFailureMessage(FailureMessageOwner* h, FailureMessageOwner* o) { FailureMessage* value = (FailureMessage*)(*((long*)o)); *((long*)o) = 0L; *((long*)h) = (long)value; return h; }
    [SpecialName]
    internal static fz* AssignFz(fz* h, fz* other) { CopyProxyLink(((fy*)h), ((fy*)other)); return h; }
    /// <summary>
    /// Teardown through ReportFailureMessage always happens. Bit 1 of flags then asks for the
    /// 184-byte block to be freed, and the pointer is returned either way.
    /// </summary>
    internal static void* DeleteFailureMessage(FailureMessage* h, uint flags) { ReportFailureMessage(h); if ((flags & 1) != 0) { @delete(h, 184ul); } return h; }
    /// <summary>
    /// Same handle allocation as SetGcHandleBoxType, but it writes into a bare handle slot instead
    /// of a box.
    /// </summary>
    internal static NativeBoxRef* SetGcHandleType(NativeBoxRef* h, Type t) { IntPtr handlePointer = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t); *((long*)h) = (long)handlePointer.ToPointer(); return h; }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasProxyLink(fy* h) { return IsProxyLinkSet(h); }
    /// <summary>
    /// Hands the pointer back and zeroes the slot, so ownership moves to the caller and a later
    /// ReleaseFailureMessage on this slot does nothing.
    /// </summary>
    internal static FailureMessage* TakeFailureMessage(FailureMessageOwner* h) { long result = *((long*)h); *((long*)h) = 0L; return (FailureMessage*)result; }
    internal static std.kb* GetStdKbPointer(CoordinateSystems.ka* h) { return (std.kb*)(*((long*)h)); }
    /// <summary>
    /// True when the slot holds any non-zero pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsPointerNonNull(CoordinateSystems.ka* h) { return *((long*)h) != 0; }
    /// <summary>
    /// Clears the slot without destroying or freeing what it pointed to. Compare ReleaseIfNonNull
    /// below, which does both.
    /// </summary>
    internal static CoordinateSystems.ka* ResetPointer(CoordinateSystems.ka* h) { *((long*)h) = 0L; return h; }
    internal static std.kb* IdentityKb(std.kb* _Arg) { return _Arg; }
    /// <summary>
    /// The allocator and count arguments are ignored; FreeArray receives only the pointer.
    /// </summary>
    internal static void DeallocateKbBuffer(CoordinateSystems.la* _Al, std.kb* _Ptr, ulong _Count) { FreeArray(_Ptr); }
    /// <summary>
    /// Requests _Count elements of 16 bytes each. For example, a count of 4 asks AllocateArray for
    /// 64 bytes. The allocator argument is unused.
    /// </summary>
    internal static std.kb* AllocateKbBuffer(CoordinateSystems.la* _Al, ulong _Count) { return (std.kb*)AllocateArray(_Count, 16ul); }
    internal static void EmptyDestroyLm(CoordinateSystems.lm* h) {}
    /// <summary>
    /// Zeroing the first 8 bytes is the whole construction.
    /// </summary>
    internal static CoordinateSystems.lm* ZeroInitLm(CoordinateSystems.lm* h) { *((long*)h) = 0L; return h; }
    internal static CoordinateSystems.la* CastToLaAllocator(CoordinateSystems.ka* h) { return ((CoordinateSystems.la*)h); }
    internal static std.kb** CastToKbPointerPointer(CoordinateSystems.ka* h) { return ((std.kb**)h); }
    internal static std.kb** CastToKbPointerPointerAlt(CoordinateSystems.ka* h) { return ((std.kb**)h); }
    /// <summary>
    /// An empty slot is a no-op. Otherwise the contents are torn down by DestroyElementIdSet before
    /// the block is freed, and the slot is then zeroed so a repeated call does nothing.
    /// </summary>
    internal static void ReleaseIfNonNull(CoordinateSystems.ka* h) { long pointerValue = *((long*)h); if (pointerValue != 0) { DestroyElementIdSet((std.mv*)pointerValue); FreeArray((void*)pointerValue); *((long*)h) = 0L; } }
    /// <summary>
    /// Runs DestroyElementIdSet on the buffer but does not free it; DeallocateRawBuffer or
    /// FreeArray does that separately.
    /// </summary>
    internal static void DeallocateMvBuffer(CoordinateSystems.la* _Al, std.kb* _Ptr) { DestroyElementIdSet(((std.mv*)_Ptr)); }
    internal static void DeallocateRawBuffer(CoordinateSystems.la* h, void* p, ulong count) { FreeArray(p); }
    /// <summary>
    /// Same sizing as AllocateKbBuffer: nObjects blocks of 16 bytes.
    /// </summary>
    internal static std.kb* AllocateKbObjects(CoordinateSystems.la* h, ulong nObjects) { return (std.kb*)AllocateArray(nObjects, 16ul); }
    internal static js* AsJsProxy(fl* h) { return ((js*)GetProxyTarget(((ProxyLink*)h))); }
    internal static ju* AsJuProxy(fk* h) { return ((ju*)GetProxyTarget(((ProxyLink*)h))); }
    internal static void DestroyMvBuffer(CoordinateSystems.la* h, std.kb* p) { DestroyElementIdSet(((std.mv*)p)); }
    /// <summary>
    /// Teardown through DestroyElementIdSet always runs. Bit 1 of flags adds a sized delete of 16
    /// bytes.
    /// </summary>
    internal static void* DeleteKbObject(std.kb* h, uint flags) { DestroyElementIdSet(((std.mv*)h)); if ((flags & 1) != 0) { @delete(h, 16ul); } return h; }
    internal static void DestroyKbObject(std.kb* h) { DestroyElementIdSet(((std.mv*)h)); }
    /// <summary>
    /// Allocator objects here carry no state, so rebinding and the identity helpers below just
    /// return a pointer.
    /// </summary>
    internal static mw* RebindAllocator(mw* h, mw* _Al) { return h; }
    internal static mw* GetMvAllocator(std.mv* h) { return ((mw*)h); }
    internal static mw* IdentityMw(mw* _Arg) { return _Arg; }
    internal static mw* GetNkAllocator(std.nk* h) { return ((mw*)h); }
    [SpecialName]
    internal static mw* IdentityAllocator(mw* h, mw* other) { return h; }
    internal static std.ng* AsNg(std.mv* h) { return ((std.ng*)h); }
    internal static mw* GetMvAllocatorAlt(std.mv* h) { return ((mw*)h); }
    internal static std.gs* PassThroughGs(std.mv* h, std.gs* n) { return n; }
    internal static std.gs* IdentityGs(std.gs* _Arg) { return _Arg; }
    internal static std._One_then_variadic_args_t* IdentityVariadicArgsTag(std._One_then_variadic_args_t* _Arg) { return _Arg; }
    internal static std.ng* IdentityNg(std.ng* _Val) { return _Val; }
    internal static mw* GetNkAllocatorAlt(std.nk* h) { return ((mw*)h); }
    internal static std.ng* AsNgAlt(std.mv* h) { return ((std.ng*)h); }
    internal static std.gs* AsGs(std.mv* h) { return ((std.gs*)h); }
    /// <summary>
    /// Searches the set for _Val by delegating to FindElementIdInHead.
    /// </summary>
    internal static std.nn* FindElementId(std.mv* h, ElementId* _Val) { return FindElementIdInHead(h, _Val); }
    /// <summary>
    /// Works like an exchange: the old node pointer is returned and the new one is stored. The old
    /// value is read before the store, so passing the same slot twice returns and keeps its value.
    /// </summary>
    internal static std.nn* ExchangeNodePointer(std.nn** _Val, std.nn** _New_val) { long value = *((long*)_Val); *((long*)_Val) = *((long*)_New_val); return (std.nn*)value; }
    internal static void DestroyNodePointer(std.nn** _Obj) {}
    internal static void ConstructNodePointer(std.nn** _Obj, std.nn** h) { *((long*)_Obj) = *((long*)h); }
    internal static std.ng* IdentityNgAlt(std.ng* _Val) { return _Val; }
    internal static std.gs* AsGsFromNd(std.nd* h) { return ((std.gs*)h); }
    internal static void CopyNodePointer(std.nn** _Obj, std.nn** h) { *((long*)_Obj) = *((long*)h); }
    /// <summary>
    /// The set's first 8 bytes are read as its head node. The set itself is passed as the allocator
    /// argument, together with that head and the key, to FindElementIdNode.
    /// </summary>
    internal static std.nn* FindElementIdInHead(std.mv* h, ElementId* n) { long num = *((long*)h); return FindElementIdNode(((mw*)h), num, n); }
    internal static void DestroyElementId(mw* _Al, ElementId* _Ptr) {}
    internal static std.nn** IdentityNodePointer(std.nn** _Val) { return _Val; }
    internal static std.nn** IdentityNodePointerAlt(std.nn** _Arg) { return _Arg; }
    /// <summary>
    /// Copies the node pointer into _Location and returns _Location so the caller can keep using
    /// it.
    /// </summary>
    internal static std.nn** ConstructNodePointerAt(std.nn** _Location, std.nn** h) { *((long*)_Location) = *((long*)h); return _Location; }
    internal static std.nn* ExchangeNodePointerRaw(std.nn** _Val, void** _New_val) { long value = *((long*)_Val); *((long*)_Val) = *((long*)_New_val); return (std.nn*)value; }
    internal static std.nn** IdentityNodePointerArg(std.nn** _Arg) { return _Arg; }
    internal static std.nn** ConstructNodePointerAtAlt(std.nn** _Location, std.nn** h) { *((long*)_Location) = *((long*)h); return _Location; }
    internal static ElementId* IdentityElementIdArg(ElementId* _Arg) { return _Arg; }
    internal static void DestroyElementIdAt(mw* h, ElementId* p) {}
    internal static void FreeNodeNoOp(std.ng* h, std.nn* _Ptr) {}
    internal static std._Nontrivial_dummy_type* IdentityDummy(std._Nontrivial_dummy_type* h) { return h; }
    /// <summary>
    /// Placement delete: there is nothing to release because placement new below allocates nothing.
    /// One such pair exists for each tag type.
    /// </summary>
    internal static void @delete(void* pointer, void* place, q.__clr_placement_new_t tag) {}
    /// <summary>
    /// Placement new hands back _Where unchanged; size and tag serve only to select the overload.
    /// </summary>
    internal static void* NewPlacement(ulong size, void* _Where, q.__clr_placement_new_t tag) { return _Where; }
    internal static void* DeleteUd(std.ud* h, uint flags) { ghy(h); if ((flags & 1) != 0) { @delete(h, 40ul); } return h; }
    internal static std._Fake_proxy_ptr_impl* ConstructFakeProxy(std._Fake_proxy_ptr_impl* h, std._Fake_allocator* allocator, std._Container_base0* container) { return h; }
    /// <summary>
    /// Untagged placement form; returns _Where without allocating.
    /// </summary>
    internal static void* @new(ulong _Size, void* _Where) { return _Where; }
    internal static void DestroyFakeProxy(std._Fake_proxy_ptr_impl* h) {}
    internal static void DestroyContainerBase(std._Container_base0* h) {}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ReturnFalse() { return false; }
    internal static void @delete(void* pointer, void* place, k.__clr_placement_new_t tag) {}
    internal static void* NewPlacement(ulong size, void* _Where, k.__clr_placement_new_t tag) { return _Where; }
    internal static void @delete(void* pointer, void* place, aa.__clr_placement_new_t tag) {}
    internal static void* NewPlacement(ulong size, void* _Where, aa.__clr_placement_new_t tag) { return _Where; }
    /// <summary>
    /// Yields null for a null input or for any object that IsKindOf rejects against RoomElemClass.
    /// Only a matching object is reinterpreted as RoomElem.
    /// </summary>
    internal static RoomElem* AsRoomElem(AObject* pObject) { RoomElem* result; if (pObject != null) { if (IsKindOf(pObject, RoomElemClass())) { result = ((RoomElem*)pObject); } else { result = null; } } else { result = null; } return result; }
    internal static ARuntimeClass* GetRoomElemRuntimeClass() { return RoomElemClass(); }
    internal static void @delete(void* pointer, void* place, ac.__clr_placement_new_t tag) {}
    internal static void* NewPlacement(ulong size, void* _Where, ac.__clr_placement_new_t tag) { return _Where; }
    internal static long GetInt64Value(Int64Wrapper* h) { return *((long*)h); }
    /// <summary>
    /// Moves ownership from a double-value owner into a general parameter-value owner. The source
    /// is zeroed and the tag is ignored.
    /// </summary>
    internal static ParameterValueOwner* MoveDoubleParameterValueInto(ParameterValueOwner* h, DoubleParameterValueOwner* o, void* tag) { DoubleParameterValue* value = (DoubleParameterValue*)(*((long*)o)); *((long*)o) = 0L; *((long*)h) = (long)value; return h; }
    /// <summary>
    /// Same move as above, starting from a special-value owner.
    /// </summary>
    internal static ParameterValueOwner* MoveSpecialParameterValueInto(ParameterValueOwner* h, SpecialParameterValueOwner* o, void* tag) { SpecialParameterValue* value = (SpecialParameterValue*)(*((long*)o)); *((long*)o) = 0L; *((long*)h) = (long)value; return h; }
    /// <summary>
    /// Same checked downcast as AsRoomElem, tested against SpatialElementTagClass.
    /// </summary>
    internal static SpatialElementTag* AsSpatialElementTag(AObject* pObject) { SpatialElementTag* result; if (pObject != null) { if (IsKindOf(pObject, SpatialElementTagClass())) { result = ((SpatialElementTag*)pObject); } else { result = null; } } else { result = null; } return result; }
    /// <summary>
    /// Same two steps as DeleteSpecialParameterValue with the free bit set:
    /// DestroySpecialParameterValue first, then FreeSpecialParameterValue. A null slot skips both,
    /// and the slot ends up zero in every case.
    /// </summary>
    internal static void ReleaseSpecialParameterValue(SpecialParameterValueOwner* h) { SpecialParameterValue* pObject = (SpecialParameterValue*)(*((long*)h)); if (pObject != null) { DestroySpecialParameterValue(pObject); FreeSpecialParameterValue(pObject); } *((long*)h) = 0L; }
    /// <summary>
    /// Mirrors ReleaseSpecialParameterValue using DestroyDoubleParameterValue and
    /// FreeDoubleParameterValue.
    /// </summary>
    internal static void ReleaseDoubleParameterValue(DoubleParameterValueOwner* h) { DoubleParameterValue* pObject = (DoubleParameterValue*)(*((long*)h)); if (pObject != null) { DestroyDoubleParameterValue(pObject); FreeDoubleParameterValue(pObject); } *((long*)h) = 0L; }
    internal static void DestroyAdj(std.adj* h) { glo(h); }
    /// <summary>
    /// Zeroes the slot before glx runs with the source.
    /// </summary>
    internal static abi* CopyConstructAbi(abi* h, abi* other) { *((long*)h) = 0L; glx(h, other); return h; }
    /// <summary>
    /// Bit 1 requests freeing. Bit 4 then selects a sized delete of 32 bytes instead of
    /// FreeDoubleParameterValue, and with bit 1 clear nothing is freed.
    /// </summary>
    internal static void* DeleteDoubleParameterValue(DoubleParameterValue* h, uint flags) { DestroyDoubleParameterValue(h); if ((flags & 1) != 0) { if ((flags & 4) == 0) { FreeDoubleParameterValue(h); } else { @delete(h, 32ul); } } return h; }
    /// <summary>
    /// Same flag rules as DeleteDoubleParameterValue, with DestroySpecialParameterValue as teardown
    /// and FreeSpecialParameterValue as the default free.
    /// </summary>
    internal static void* DeleteSpecialParameterValue(SpecialParameterValue* h, uint flags) { DestroySpecialParameterValue(h); if ((flags & 1) != 0) { if ((flags & 4) == 0) { FreeSpecialParameterValue(h); } else { @delete(h, 32ul); } } return h; }
    internal static double* IdentityDouble(double* _Arg) { return _Arg; }
    internal static Err* IdentityErr(Err* _Arg) { return _Arg; }
    internal static ARuntimeClass* GetSpatialElementTagRuntimeClass() { return SpatialElementTagClass(); }
    /// <summary>
    /// Returns the pointer and zeroes the slot, so the caller becomes responsible for
    /// DeleteSpecialParameterValue or its equivalent.
    /// </summary>
    internal static SpecialParameterValue* TakeSpecialParameterValue(SpecialParameterValueOwner* h) { long value = *((long*)h); *((long*)h) = 0L; return (SpecialParameterValue*)value; }
    /// <summary>
    /// Stores p without releasing any previous value in the slot.
    /// </summary>
    internal static SpecialParameterValueOwner* SetSpecialParameterValue(SpecialParameterValueOwner* h, SpecialParameterValue* p) { *((long*)h) = (long)p; return h; }
    /// <summary>
    /// Same as TakeSpecialParameterValue, for double values.
    /// </summary>
    internal static DoubleParameterValue* TakeDoubleParameterValue(DoubleParameterValueOwner* h) { long value = *((long*)h); *((long*)h) = 0L; return (DoubleParameterValue*)value; }
    internal static DoubleParameterValueOwner* SetDoubleParameterValue(DoubleParameterValueOwner* h, DoubleParameterValue* p) { *((long*)h) = (long)p; return h; }
    /// <summary>
    /// memmove allows the source and destination ranges to overlap. The byte count is count × 8, so
    /// 3 elements move 24 bytes. The trivial flag is not consulted.
    /// </summary>
    internal static void MoveEightByteElements(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool trivial) { memmove(toObj, fromObj, count * 8); }
    /// <summary>
    /// Same as above with 48-byte elements: 2 elements move 96 bytes.
    /// </summary>
    internal static void MoveFortyEightByteElements(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool trivial) { memmove(toObj, fromObj, count * 48); }
    /// <summary>
    /// Teardown through DestroyGRepHolder always runs. Bit 1 of flags adds a sized delete of 48
    /// bytes.
    /// </summary>
    internal static void* DeleteGRepHolder(GRepHolder* h, uint flags) { DestroyGRepHolder(h); if ((flags & 1) != 0) { @delete(h, 48ul); } return h; }
    /// <summary>
    /// Swaps the two 64-bit pointer values using one temporary. Passing the same slot for both
    /// leaves it unchanged.
    /// </summary>
    internal static void SwapDoublePointers(double** _Left, double** _Right) { double* value = (double*)(*((long*)_Left)); *((long*)_Left) = (*((long*)_Right)); *((long*)_Right) = (long)value; }
    internal static double** IdentityDoublePointer(double** _Arg) { return _Arg; }
    /// <summary>
    /// The destination capacity passed to memcpy_s equals the byte count, so the destination must
    /// hold at least count doubles.
    /// </summary>
    internal static void CopyDoubleArray(void* toObj, void* fromObj, ulong count) { ulong byteCount = count * 8; memcpy_s(toObj, byteCount, fromObj, byteCount); }
    internal static void NoOpSizedFree(ulong size, void* pointer) {}
    internal static void @delete(void* pointer, void* place, ad.__clr_placement_new_t tag) {}
    internal static void* NewPlacement(ulong size, void* _Where, ad.__clr_placement_new_t tag) { return _Where; }
    /// <summary>
    /// The flag is stored in the first byte of the style object.
    /// </summary>
    internal static PlanSegmentInfoStyle* InitPlanSegmentInfoStyle(PlanSegmentInfoStyle* h, [MarshalAs(UnmanagedType.U1)] bool applyOffset) { *((bool*)h) = applyOffset; return h; }
    internal static void @delete(void* pointer, void* place, f.__clr_placement_new_t tag) {}
    internal static void* NewPlacement(ulong size, void* _Where, f.__clr_placement_new_t tag) { return _Where; }
    /// <summary>
    /// The section pointer is stored before entering it. LeaveCriticalBlock can then release the
    /// same section without being told which one it was.
    /// </summary>
    internal static DiscardedObjectsHospice.CriticalBlock* EnterCriticalBlock(DiscardedObjectsHospice.CriticalBlock* h, _RTL_CRITICAL_SECTION* cs) { *((long*)h) = (long)cs; EnterCriticalSection(cs); return h; }
    /// <summary>
    /// Must be paired with an earlier EnterCriticalBlock on the same block. It leaves whatever
    /// section that call recorded.
    /// </summary>
    internal static void LeaveCriticalBlock(DiscardedObjectsHospice.CriticalBlock* h) { LeaveCriticalSection((_RTL_CRITICAL_SECTION*)(*((long*)h))); }
    internal static void NoOpFree(void* pointer) {}
    /// <summary>
    /// Reads the proxy link's target and reinterprets it as PlanTopology.
    /// </summary>
    internal static PlanTopology* GetPlanTopology(WeakPointerBlock* h) { return ((PlanTopology*)GetProxyTarget(((ProxyLink*)h))); }
    /// <summary>
    /// A null topology clears the link. Otherwise the pointer is converted through AddReference
    /// before it is linked.
    /// </summary>
    internal static WeakPointerBlock* SetPlanTopology(WeakPointerBlock* h, PlanTopology* ptr) { ReferenceableClass* value; if (ptr != null) { value = AddReference((ReferenceableClass*)ptr); } else { value = null; } SetProxyTarget(((ProxyLink*)h), value); return h; }
    /// <summary>
    /// The proxy link is always released first. Bit 1 of flags adds a sized delete of the 8-byte
    /// block.
    /// </summary>
    internal static void* DeleteWeakPointerBlock(WeakPointerBlock* h, uint flags) { ReleaseProxyLink(((ProxyLink*)h)); if ((flags & 1) != 0) { @delete(h, 8ul); } return h; }
    internal static void ReleaseWeakPointerBlock(WeakPointerBlock* h) { ReleaseProxyLink(((ProxyLink*)h)); }
    internal static void @delete(void* pointer, void* place, c.__clr_placement_new_t tag) {}
    internal static void* NewPlacement(ulong size, void* _Where, c.__clr_placement_new_t tag) { return _Where; }
    internal static void @delete(void* pointer, void* place, l.__clr_placement_new_t tag) {}
    internal static void* NewPlacement(ulong size, void* _Where, l.__clr_placement_new_t tag) { return _Where; }
    internal static void @delete(void* pointer, void* place, m.__clr_placement_new_t tag) {}
    internal static void* NewPlacement(ulong size, void* _Where, m.__clr_placement_new_t tag) { return _Where; }
    internal static void @delete(void* pointer, void* place, ae.__clr_placement_new_t tag) {}
    internal static void* NewPlacement(ulong size, void* _Where, ae.__clr_placement_new_t tag) { return _Where; }
    internal static void @delete(void* pointer, void* place, ab.__clr_placement_new_t tag) {}
    internal static void* NewPlacement(ulong size, void* _Where, ab.__clr_placement_new_t tag) { return _Where; }
    /// <summary>
    /// The predicates are tried in a fixed order (area, room, space, generic), and the first one
    /// that holds picks the wrapper. A native object that satisfies more than one therefore gets
    /// the earlier type. The owned flag is passed to the wrapper unchanged. If no predicate
    /// matches, an invalid-operation proxy exception is thrown that identifies the function that
    /// raised it.
    /// </summary>
    internal static object SpatialElement_RoomElem_CustomCreator(RoomElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) { if (IsArea(pNativeObj)) { return new Autodesk.Revit.Proxy.DB.AreaProxy(pNativeObj, owned: owned); } if (IsRoom(pNativeObj)) { return new Autodesk.Revit.Proxy.DB.Architecture.RoomProxy(pNativeObj, owned: owned); } if (IsSpace(pNativeObj)) { return new Autodesk.Revit.Proxy.DB.Mechanical.SpaceProxy(pNativeObj, owned: owned); } if (IsGenericSpatialElement(pNativeObj)) { return new Autodesk.Revit.Proxy.DB.SpatialElementProxy(pNativeObj, owned: owned); } string msg = "Unrecognized SpatialElement type"; throw new Autodesk.Revit.Proxy.Exceptions.InvalidOperationExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\RoomAreaPlan\\RoomAreaPlanDBAPI\\Source\\APISpatialElementHandwrittenProxy.cpp", 41, "SpatialElement_RoomElem_CustomCreator"), msg); }
    internal static void @delete(void* pointer, void* place, ag.__clr_placement_new_t tag) {}
    internal static void* NewPlacement(ulong size, void* _Where, ag.__clr_placement_new_t tag) { return _Where; }
    /// <summary>
    /// Same dispatch for tags, in the order area, room, space. There is no generic fallback, so any
    /// other tag type reaches the throw.
    /// </summary>
    internal static object SpatialElementTag_CustomCreator(SpatialElementTag* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) { if (IsAreaTag(pNativeObj)) { return new Autodesk.Revit.Proxy.DB.AreaTagProxy(pNativeObj, owned: owned); } if (IsRoomTag(pNativeObj)) { return new Autodesk.Revit.Proxy.DB.Architecture.RoomTagProxy(pNativeObj, owned: owned); } if (IsSpaceTag(pNativeObj)) { return new Autodesk.Revit.Proxy.DB.Mechanical.SpaceTagProxy(pNativeObj, owned: owned); } string msg = "Unrecognized SpatialElementTag type"; throw new Autodesk.Revit.Proxy.Exceptions.InvalidOperationExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\RoomAreaPlan\\RoomAreaPlanDBAPI\\Source\\APISpatialElementTagCreator.cpp", 32, "SpatialElementTag_CustomCreator"), msg); }
    internal static void @delete(void* pointer, void* place, d.__clr_placement_new_t tag) {}
    internal static void* NewPlacement(ulong size, void* _Where, d.__clr_placement_new_t tag) { return _Where; }
    /// <summary>
    /// Zeroing first gives AssignString an empty string object to fill.
    /// </summary>
    internal static AString* InitAString(AString* h, string pString) { *((long*)h) = 0L; AssignString(((ATL.ala*)h), pString); return h; }
    internal static ATL.IAtlStringMgr* GetStringManager() { return AfxGetStringManager(); }
    /// <summary>
    /// Thin wrappers over the global new and delete operators, paired with each other.
    /// </summary>
    internal static void FreeMemory(void* p) { @delete(p); }
    internal static void* AllocateMemory(ulong nSize) { return @new(nSize); }
    internal static void* NewPlacement(ulong size, void* _Where, u.__clr_placement_new_t tag) { return _Where; }
    /// <summary>
    /// Values that are zero or negative as an int are returned unchanged, so 0 stays 0. Positive
    /// values keep their low 16 bits, which are ORed with 0x80070000. For example, 5 becomes
    /// 0x80070005.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x) { uint result; if ((int)(x) <= 0) { result = (x); } else { result = ((x & 65535) | 2147942400U); } return (int)result; }
    /// <summary>
    /// This throws for every input, including success codes, so callers test for failure first. The
    /// one out-of-memory code goes to AfxThrowMemoryException; every other value goes to
    /// AfxThrowOleException.
    /// </summary>
    internal static void ThrowOnFailureHResult(int hr) { if (hr == -2147024882) { AfxThrowMemoryException(); } AfxThrowOleException(hr); }
    internal static void DestroyCriticalSectionStub(ATL.CComCriticalSection* h) {}
    /// <summary>
    /// Returns 0 when the section is initialised. On failure GetLastError is read straight away,
    /// before any other API call can overwrite it, and is converted by HRESULT_FROM_WIN32.
    /// </summary>
    internal static int InitializeCriticalSectionWrapper(ATL.CComCriticalSection* h) { int result = 0; if (InitializeCriticalSectionEx((_RTL_CRITICAL_SECTION*)h, 0, 0) == 0) { result = HRESULT_FROM_WIN32(GetLastError()); } return result; }
    /// <summary>
    /// DeleteCriticalSection returns nothing, so this wrapper reports 0 unconditionally.
    /// </summary>
    internal static int DeleteCriticalSectionWrapper(ATL.CComCriticalSection* h) { DeleteCriticalSection((_RTL_CRITICAL_SECTION*)h); return 0; }
    /// <summary>
    /// A null BSTR yields null. Otherwise a new string is allocated with the source's byte length
    /// and contents, so any embedded null characters are kept. The caller owns the copy.
    /// </summary>
    internal static char* CopyBstr(ATL.CComBSTR* h) { ulong num = (ulong)(*((long*)h)); if (num == 0) { return null; } if (num != 0) { uint length = SysStringByteLen((char*)num); return SysAllocStringByteLen((sbyte*)(*((long*)h)), length); } return SysAllocStringByteLen(null, 0U); }
    /// <summary>
    /// Only a null pointer counts as empty; a non-null BSTR of zero length is reported as not
    /// empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsBstrEmpty(ATL.CComBSTR* h) { return *((long*)h) == 0; }
    /// <summary>
    /// h is the destination and pSrc the source. The HRESULT from VariantCopy is returned
    /// unchanged.
    /// </summary>
    internal static int CopyVariant(ATL.CComVariant* h, tagVARIANT* pSrc) { return VariantCopy(((tagVARIANT*)h), pSrc); }
    /// <summary>
    /// Records the string manager in the first 8 bytes of the nil-string data.
    /// </summary>
    internal static void InitNilStringData(ATL.CNilStringData* h, ATL.IAtlStringMgr* pMgr) { *((long*)h) = (long)pMgr; }
    /// <summary>
    /// A file-time span is one 64-bit value, so assignment copies 8 bytes.
    /// </summary>
    [SpecialName]
    internal static ATL.CFileTimeSpan* CopyAssignFileTimeSpan(ATL.CFileTimeSpan* h, ATL.CFileTimeSpan* span) { *((long*)h) = (*((long*)span)); return h; }
    internal static int _AfxInitManaged() { return 0; }
    [SpecialName]
    internal static CDumpContext* CopyAssignDumpContext(CDumpContext* h, CDumpContext* dcSrc) { return h; }
    /// <summary>
    /// Ownership moves from h to n: h is read and zeroed before n is written, so a move onto itself
    /// keeps the handle. Any handle already held in n is overwritten, not closed.
    /// </summary>
    [SpecialName]
    internal static ATL.CHandle* MoveHandle(ATL.CHandle* n, ATL.CHandle* h) { void* value = (void*)(*((long*)h)); *((long*)h) = 0L; *((long*)n) = (long)value; return n; }
    /// <summary>
    /// Overwrites the slot with the raw handle; any handle already there is not closed here.
    /// </summary>
    internal static void AttachHandle(ATL.CHandle* n, void* h) { *((long*)n) = (long)h; }
    /// <summary>
    /// Gives the raw handle back to the caller and zeroes the slot, so this wrapper will no longer
    /// refer to it.
    /// </summary>
    internal static void* DetachHandle(ATL.CHandle* h) { long value = *((long*)h); *((long*)h) = 0L; return (void*)value; }
    internal static ATL.CAtlReleaseManagedClassFactories* InitReleaseManagedClassFactories(ATL.CAtlReleaseManagedClassFactories* h) { return h; }
    /// <summary>
    /// ExitStringManager runs at managed process exit.
    /// </summary>
    internal static void RegisterAtExit() { _atexit_m(&ExitStringManager); }
    internal static ATL.IAtlStringMgr* AsStringManager(ATL.CAtlStringMgr* h) { return ((ATL.IAtlStringMgr*)h); }
    /// <summary>
    /// Constructing the static initializer starts the string manager as a side effect.
    /// </summary>
    internal static ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* InitStringMgrStaticInitializer(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* h) { StartStringManager(); return h; }
    internal static void* AsRawInitializer(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* h) { return h; }
    internal static void InitStringManager() { StartStringManager(); }
    internal static void DestroyExceptionPtr(std.exception_ptr* h) { __ExceptionPtrDestroy(h); }
    [SpecialName]
    internal static NativeSlot* CopyAssignNativeSlot(NativeSlot* h, NativeSlot* other) { return h; }
    internal static void SwapContainerProxies(std._Container_base0* h, std._Container_base0* other) {}
    internal static void AllocContainerProxy(std._Container_base0* h, std._Fake_allocator* allocator) {}
    /// <summary>
    /// An iterator base carries one 64-bit field, and assignment copies just that.
    /// </summary>
    internal static std._Iterator_base12* CopyAssignIteratorBase(std._Iterator_base12* h, std._Iterator_base12* _Right) { *((long*)h) = (*((long*)_Right)); return h; }
    internal static void _Check_memory_order(uint _Order) {}
    /// <summary>
    /// The state pointer is shared rather than duplicated. A non-null state gets its count raised
    /// by one with relaxed ordering, which is enough for a counter whose value alone matters. A
    /// null state copies without touching any counter.
    /// </summary>
    [SpecialName]
    internal static std.stop_token* CopyAssignStopToken(std.stop_token* h, std.stop_token* _Other) { std._Stop_state* pObject; long value = *((long*)_Other); *((long*)h) = value; pObject = (std._Stop_state*)value; if (pObject != null) { AtomicFetchAddUint((std.auo*)pObject, (uint)1, std.memory_order.relaxed); } return h; }
    /// <summary>
    /// Returns a pointer to the larger value. On a tie it returns _Left: for 5 and 5 the result is
    /// _Left.
    /// </summary>
    internal static ulong* MaxUlong(ulong* _Left, ulong* _Right) { ulong* result; if (*_Left >= *_Right) { result = _Left; } else { result = _Right; } return result; }
    /// <summary>
    /// The copy starts at zero instead of taking the source's count, so references to the original
    /// are not carried over to the new object. The two overloads below follow the same rule.
    /// </summary>
    [SpecialName]
    internal static ReferenceCount* InitReferenceCount(ReferenceCount* h, ReferenceCount* other) { *((int*)h) = 0; return h; }
    [SpecialName]
    internal static PrivateReferenceCount* InitPrivateReferenceCount(PrivateReferenceCount* h, PrivateReferenceCount* other) { *((int*)h) = 0; return h; }
    internal static ReferenceCount* InitReferenceCount(ReferenceCount* h) { *((int*)h) = 0; return h; }
    [SpecialName]
    internal static ThreadSafeReferenceCount* InitThreadSafeReferenceCount(ThreadSafeReferenceCount* h, ThreadSafeReferenceCount* other) { *((int*)h) = 0; return h; }
    /// <summary>
    /// Starts with no proxy attached.
    /// </summary>
    internal static ReferenceableClass.ProxyHolder* InitProxyHolder(ReferenceableClass.ProxyHolder* h) { *((long*)h) = 0L; return h; }
    /// <summary>
    /// Stores ptr in the first 8 bytes. The tag only selects this overload.
    /// </summary>
    internal static void InitProxyObject(ProxyObject* h, cz tag, ReferenceableClass* ptr) { *((long*)h) = (long)ptr; }
    internal static void DestroyFieldLocation(FieldLocation* h) {}
    /// <summary>
    /// Fixed answers: a location always reports itself as set and never as empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsFieldLocationSet(FieldLocation* h) { return true; }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsFieldLocationEmpty(FieldLocation* h) { return false; }
    /// <summary>
    /// Each server exception type maps to one fixed Err value. Its destroy helper passes to
    /// DestroyApplicationException, which does the shared teardown.
    /// </summary>
    internal static Err GetRevitServerErrorCode(RevitServerNativeException* h) { return Err.RevitServerError; }
    internal static void DestroyRevitServerException(RevitServerNativeException* h) { DestroyApplicationException(((ApplicationException*)h)); }
    internal static Err GetCommunicationErrorCode(RevitServerCommunicationNativeException* h) { return Err.RevitServerCommunicationError; }
    internal static void DestroyCommunicationException(RevitServerCommunicationNativeException* h) { DestroyApplicationException(((ApplicationException*)h)); }
    internal static void DestroyInternalException(RevitServerInternalNativeException* h) { DestroyApplicationException(((ApplicationException*)h)); }
    internal static Err GetLowDiskSpaceErrorCode(RevitServerLowDiskSpaceNativeException* h) { return Err.RevitServerLowDiskSpace; }
    internal static void DestroyLowDiskSpaceException(RevitServerLowDiskSpaceNativeException* h) { DestroyApplicationException(((ApplicationException*)h)); }
    internal static Err GetUnauthorizedErrorCode(RevitServerUnauthorizedNativeException* h) { return Err.RevitServerUnauthorized; }
    internal static void DestroyUnauthorizedException(RevitServerUnauthorizedNativeException* h) { DestroyApplicationException(((ApplicationException*)h)); }
    internal static Err GetUnauthenticatedErrorCode(RevitServerUnauthenticatedUserNativeException* h) { return Err.RevitServerUnauthenticatedUser; }
    internal static void DestroyUnauthenticatedException(RevitServerUnauthenticatedUserNativeException* h) { DestroyApplicationException(((ApplicationException*)h)); }
    internal static Err GetCollaborationUnavailableErrorCode(RevitServerCollaborationNotAvailableNativeException* h) { return Err.RevitServerCollaborationNotAvailable; }
    internal static void DestroyCollaborationUnavailableException(RevitServerCollaborationNotAvailableNativeException* h) { DestroyApplicationException(((ApplicationException*)h)); }
    internal static Err GetModelExistsErrorCode(RevitServerModelAlreadyExistsNativeException* h) { return Err.RevitServerModelAlreadyExists; }
    internal static void DestroyModelExistsException(RevitServerModelAlreadyExistsNativeException* h) { DestroyApplicationException(((ApplicationException*)h)); }
}
