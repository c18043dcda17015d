/*
 * These are static helpers for native interop in Module1. They cover fixed error codes and
 * teardown for central-model exceptions, moves and casts for single-pointer holders, byte and char
 * allocators for string buffers, and converters between native objects and managed proxies. Every
 * allocator sends its request through AllocateBytes, and each deallocator recomputes the byte size
 * its matching allocator asked for, so a buffer must be freed by the counterpart of the call that
 * made it. Ownership of a native pointer passes by reading it out of a holder and writing null
 * back. The managed-to-native converters share one rule for a null proxy: leave the output alone,
 * write a null pointer, or throw, depending on the conversion parameter.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Analysis;
using Autodesk.Revit.Proxy.DB.Architecture;
using Autodesk.Revit.Proxy.DB.Electrical;
using Autodesk.Revit.Proxy.DB.Mechanical;

internal partial class Module1
{
    /// <summary>
    /// Each exception type below pairs a getter with a release method. The getter returns a fixed
    /// Err value and never reads self; the release method tears the object down through its
    /// ApplicationException base. Callers therefore get the code from the type alone.
    /// </summary>
    internal static unsafe Err GetRevitServerModelNameBreaksConventionError(RevitServerModelNameBreaksConventionNativeException* self)
    {
        return (Err)160;
    }

    /// <summary>
    /// The pointer is reinterpreted as its ApplicationException base, and
    /// DestroyApplicationException does the whole teardown. Every Release method in this group
    /// repeats this cast-and-destroy form.
    /// </summary>
    internal static unsafe void ReleaseRevitServerModelNameBreaksConvention(RevitServerModelNameBreaksConventionNativeException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    /// <summary>
    /// This returns the same code as GetServerModelCorruptedErrorCode, so the two types cannot be
    /// told apart by their code alone.
    /// </summary>
    internal static unsafe Err GetCentralModelErrorCode(CentralModelException* self)
    {
        return (Err)1;
    }

    internal static unsafe void ReleaseCentralModel(CentralModelException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    internal static unsafe Err GetServerModelCorruptedErrorCode(ServerModelCorruptedException* self)
    {
        return (Err)1;
    }

    internal static unsafe void ReleaseServerModelCorrupted(ServerModelCorruptedException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    internal static unsafe Err GetCentralFileCommunicationErrorCode(CentralFileCommunicationException* self)
    {
        return (Err)58;
    }

    internal static unsafe void ReleaseCentralFileCommunication(CentralFileCommunicationException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    internal static unsafe Err GetCentralModelAccessDeniedErrorCode(CentralModelAccessDeniedException* self)
    {
        return (Err)119;
    }

    internal static unsafe void ReleaseCentralModelAccessDenied(CentralModelAccessDeniedException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    internal static unsafe Err GetCentralModelContentionErrorCode(CentralModelContentionException* self)
    {
        return (Err)118;
    }

    internal static unsafe void ReleaseCentralModelIncompatibleRollback(CentralModelIncompatibleRollbackException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    internal static unsafe void ReleaseCentralModelIncompatible(CentralModelIncompatibleException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    internal static unsafe void ReleaseCentralModelIncompatibleRelinquish(CentralModelIncompatibleRelinquishException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    internal static unsafe void ReleaseCentralModelVersionArchived(CentralModelVersionArchivedException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    internal static unsafe void ReleaseCentralModelVersionArchivedOnCheckoutElements(CentralModelVersionArchivedOnCheckoutElementsException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    internal static unsafe void ReleaseCentralModelVersionArchivedOnCheckoutWorksets(CentralModelVersionArchivedOnCheckoutWorksetsException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    internal static unsafe Err GetCheckoutElementsRequestTooLargeErrorCode(CheckoutElementsRequestTooLargeException* self)
    {
        return (Err)157;
    }

    internal static unsafe void ReleaseCheckoutElementsRequestTooLarge(CheckoutElementsRequestTooLargeException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    internal static unsafe void ReleaseCentralModelIncompatibleSTCWithoutSave(CentralModelIncompatibleSTCWithoutSaveException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    internal static unsafe Err GetCentralModelIncompatibleOverwrittenErrorCode(CentralModelIncompatibleOverwrittenException* self)
    {
        return (Err)121;
    }

    internal static unsafe void ReleaseCentralModelIncompatibleOverwritten(CentralModelIncompatibleOverwrittenException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    internal static unsafe void ReleaseCentralModelIncompatibleMerge(CentralModelIncompatibleMergeException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    internal static unsafe Err GetCentralModelIsOldVersionErrorCode(CentralModelIsOldVersionException* self)
    {
        return (Err)122;
    }

    internal static unsafe void ReleaseCentralModelIsOldVersion(CentralModelIsOldVersionException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    internal static unsafe Err GetCentralModelMissingErrorCode(CentralModelMissingException* self)
    {
        return (Err)135;
    }

    internal static unsafe void ReleaseCentralModelMissing(CentralModelMissingException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    internal static unsafe void ReleaseOutdatedDirectlyOpenedCentral(OutdatedDirectlyOpenedCentralException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    internal static unsafe Err GetCentralModelHasNewVersionErrorCode(CentralModelHasNewVersionException* self)
    {
        return (Err)134;
    }

    internal static unsafe void ReleaseCentralModelHasNewVersion(CentralModelHasNewVersionException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    internal static unsafe Err GetCentralModelAlreadyExistsErrorCode(CentralModelAlreadyExistsException* self)
    {
        return (Err)144;
    }

    internal static unsafe void ReleaseCentralModelAlreadyExists(CentralModelAlreadyExistsException* self)
    {
        DestroyApplicationException((ApplicationException*)(self));
    }

    /// <summary>
    /// other is never read. self is returned unchanged so a chained assignment still yields the
    /// left operand. The other SpecialName Assign methods below behave the same way.
    /// </summary>
    [SpecialName]
    internal static unsafe arj* Assign(arj* self, arj* other)
    {
        return self;
    }

    /// <summary>
    /// Rounds n up to the next multiple of nAlign. The mask only works when nAlign is a power of
    /// two. With n = 10 and nAlign = 8: 10 + 8 - 1 = 17, and 17 &amp; -8 = 16. An already aligned
    /// value such as 16 stays 16.
    /// </summary>
    internal static int AlignUp(int n, uint nAlign)
    {
        return ((n + (int)nAlign) - 1) & -(int)nAlign;
    }

    /// <summary>
    /// Reads the pointer held in _Right, clears _Right, then stores the pointer in self, so only
    /// self holds it afterwards. An empty source moves null.
    /// </summary>
    internal static unsafe std.asl* MoveValueFrom(std.asl* self, std.arc* _Right)
    {
        OnDetachedField.OnDetachedFieldConcept* _Ptr = *(OnDetachedField.OnDetachedFieldConcept**)_Right;
        *(void**)_Right = null;
        *(OnDetachedField.OnDetachedFieldConcept**)self = _Ptr;
        return self;
    }

    /// <summary>
    /// value is ignored; the holder is cleared to null and returned.
    /// </summary>
    internal static unsafe std.arc* ResetToNull(std.arc* self, void* value)
    {
        *(void**)self = null;
        return self;
    }

    internal static unsafe void DestroyAsnStorage(ATL.asn* self)
    {
        hcs(self);
    }

    /// <summary>
    /// The size is a constant and self is not read; GetSize8 follows the same form.
    /// </summary>
    internal static unsafe ulong GetSize16(ari* self)
    {
        return 16uL;
    }

    internal static unsafe ulong GetSize8(ari* self)
    {
        return 8uL;
    }

    /// <summary>
    /// True when the holder's first pointer-sized slot is non-null. GetPointer reads that same slot
    /// without clearing it, unlike ExtractPointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasValue(std.asl* self)
    {
        return *(OnDetachedField.OnDetachedFieldConcept**)self != null;
    }

    internal static unsafe OnDetachedField.OnDetachedFieldConcept* GetPointer(std.asl* self)
    {
        return *(OnDetachedField.OnDetachedFieldConcept**)self;
    }

    /// <summary>
    /// This release method is empty, as are ReleaseVaStorage, ReleaseXiStorage, ReleaseXdStorage
    /// and the other empty Release and Destroy methods below. Calling any of them has no effect.
    /// </summary>
    internal static unsafe void ReleaseXnStorage(std.xn* self)
    {
    }

    internal static unsafe void ReleaseVaStorage(std.va* self)
    {
    }

    internal static unsafe void ReleaseXiStorage(std.xi* self)
    {
    }

    internal static unsafe void ReleaseXdStorage(std.xd* self)
    {
    }

    /// <summary>
    /// Returns the address of the smaller value and favours _Left on ties. With 3 and 3, *_Right
    /// &gt;= *_Left holds and _Left comes back. With 5 and 2, _Right comes back.
    /// </summary>
    internal static unsafe ulong* PickSmaller(ulong* _Left, ulong* _Right)
    {
        return *_Right >= *_Left ? _Left : _Right;
    }

    internal static unsafe std.axf* ReturnSameAxf(std.axf* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Only _Val2 is read, and its pointer is stored in self's first slot; tag and _Val1 are not
    /// read.
    /// </summary>
    internal static unsafe std.axg* ConstructFromValue(std.axg* self, std._One_then_variadic_args_t tag, std.axf* _Val1, OnDetachedField.OnDetachedFieldConcept** _Val2)
    {
        *(std.axf**)self = *(std.axf**)_Val2;
        return self;
    }

    /// <summary>
    /// Starts the holder empty by writing null to its first slot.
    /// </summary>
    internal static unsafe std.axh* ConstructZero(std.axh* self, std._Zero_then_variadic_args_t tag)
    {
        *(std.axf**)self = null;
        return self;
    }

    /// <summary>
    /// Returns its argument unchanged, as do the other Identity and Return helpers below.
    /// </summary>
    internal static unsafe sbyte* IdentitySBytePointer(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe int* CastToIntPointer(std.axs* _Source)
    {
        return (int*)(_Source);
    }

    internal static unsafe std.xm* IdentityXm(std.xm* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.xc* IdentityXc(std.xc* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// These casts reinterpret the same address as another type without reading or moving data, so
    /// the result aliases the input.
    /// </summary>
    internal static unsafe std.axe* CastAxgToAxe(std.axg* self)
    {
        return (std.axe*)(self);
    }

    internal static unsafe std.axf* CastAxhToAxf(std.axh* self)
    {
        return (std.axf*)(self);
    }

    /// <summary>
    /// Returns the held pointer and leaves the holder null, which hands ownership to the caller.
    /// MoveValueFrom uses the same read-then-clear order.
    /// </summary>
    internal static unsafe OnDetachedField.OnDetachedFieldConcept* ExtractPointer(std.arc* self)
    {
        OnDetachedField.OnDetachedFieldConcept* Val = *(OnDetachedField.OnDetachedFieldConcept**)self;
        *(void**)self = null;
        return Val;
    }

    internal static unsafe std.axf* CastArcToAxf(std.arc* self)
    {
        return (std.axf*)(self);
    }

    internal static unsafe void ReleaseVaBxtyNode(std.va._Bxty* self)
    {
    }

    internal static unsafe void ReleaseXdBxtyNode(std.xd._Bxty* self)
    {
    }

    internal static unsafe std.xc* AssignXcReturn(std.xc* self, std.xc* _Al)
    {
        return self;
    }

    internal static unsafe std.xm* CastUzToXm(std.uz* self)
    {
        return (std.xm*)(self);
    }

    internal static unsafe std.xc* ConvertCqToXc(std.cq* self)
    {
        return (std.xc*)(self);
    }

    internal static unsafe std.xc* ConvertCqToXcAlias(std.cq* self)
    {
        return (std.xc*)(self);
    }

    /// <summary>
    /// The reported maximum depends on the type: cq and xm return long.MaxValue, xc returns
    /// ulong.MaxValue, and uz returns one less than long.MaxValue.
    /// </summary>
    internal static unsafe ulong GetCqMaxSize(std.cq* self)
    {
        return long.MaxValue;
    }

    [SpecialName]
    internal static unsafe std.xc* AssignXc(std.xc* self, std.xc* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.axk* AssignAxk(std.axk* self, std.axk* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.axm* AssignAxm(std.axm* self, std.axm* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.axo* AssignAxo(std.axo* self, std.axo* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.xm* AssignXm(std.xm* self, std.xm* other)
    {
        return self;
    }

    /// <summary>
    /// value is not read; self is returned as it is.
    /// </summary>
    internal static unsafe std.axe* InitAxeFromAxf(std.axe* self, std.axf* value)
    {
        return self;
    }

    /// <summary>
    /// Capacity excludes the terminator, so one extra byte is requested and the caller's count is
    /// restored before returning. Capacity 15 allocates 16 bytes, and *_Capacity reads 15 again
    /// afterwards. DeallocateSBytes adds the same 1 when freeing.
    /// </summary>
    internal static unsafe sbyte* AllocateSBytes(std.xc* _Al, ulong* _Capacity)
    {
        ++(*_Capacity);
        void* _Ptr = AllocateBytes(*_Capacity);
        --(*_Capacity);
        return (sbyte*)(_Ptr);
    }

    /// <summary>
    /// The pointer is copied by a 64-bit integer write. CopyCharPointer, CopySBytePointer and the
    /// At and Slot assignment helpers use the same form.
    /// </summary>
    internal static unsafe void AssignSBytePointer(sbyte** _Obj, sbyte** _Val)
    {
        *(long*)_Obj = (long)*(void**)_Val;
    }

    internal static unsafe OnDetachedField.OnDetachedFieldConcept** ReturnPointerRef(OnDetachedField.OnDetachedFieldConcept** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.xm* ReturnXm(std.xm* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Works like AllocateSBytes but sizes in two-byte chars. Capacity 15 becomes 16 chars, which
    /// is 32 bytes, and *_Capacity returns to 15.
    /// </summary>
    internal static unsafe char* AllocateChars(std.xm* _Al, ulong* _Capacity)
    {
        ++(*_Capacity);
        ulong _Cap = *_Capacity;
        // Counts above 2^63 - 1 would overflow the multiply by 2 in 64 bits, so ThrowLengthError is
        // called before the size is computed.
        if (_Cap > long.MaxValue)
        {
            ThrowLengthError();
        }
        // The count was checked against long.MaxValue above, so doubling it cannot exceed 64 bits.
        void* _Ptr = AllocateBytes(_Cap * 2uL);
        --(*_Capacity);
        return (char*)(_Ptr);
    }

    internal static unsafe void AssignCharPointer(char** _Obj, char** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe char* ReturnCharPointer(char* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.xc* ReturnXc(std.xc* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores *_New_val into the slot and returns the pointer that was there before, which may be
    /// null.
    /// </summary>
    internal static unsafe OnDetachedField.OnDetachedFieldConcept* ExchangePointer(OnDetachedField.OnDetachedFieldConcept** _Val, void** _New_val)
    {
        OnDetachedField.OnDetachedFieldConcept* _Result = *(OnDetachedField.OnDetachedFieldConcept**)_Val;
        *(void**)_Val = *_New_val;
        return _Result;
    }

    internal static long GetLongMax()
    {
        return long.MaxValue;
    }

    internal static unsafe std.va* ReturnVa(std.va* _Val)
    {
        return _Val;
    }

    internal static unsafe void CopyCharPointer(char** _Obj, char** _Val)
    {
        *(long*)_Obj = (long)*_Val;
    }

    internal static unsafe std.xd* ReturnXd(std.xd* _Val)
    {
        return _Val;
    }

    internal static unsafe void CopySBytePointer(sbyte** _Obj, sbyte** _Val)
    {
        *(long*)_Obj = (long)*(void**)_Val;
    }

    internal static unsafe std.xm* CastXnToXm(std.xn* self)
    {
        return (std.xm*)(self);
    }

    internal static unsafe void ReleaseVaBxty(std.va._Bxty* self)
    {
    }

    internal static unsafe void DestroyVaHandle(std.va* self)
    {
    }

    internal static unsafe std.xm* ReturnXmWithAlloc(std.xm* self, std.xm* _Al)
    {
        return self;
    }

    internal static unsafe std.xc* CastXiToXc(std.xi* self)
    {
        return (std.xc*)(self);
    }

    internal static unsafe std.xc* CastXiToXcAlias(std.xi* self)
    {
        return (std.xc*)(self);
    }

    internal static unsafe void ReleaseXdBxty(std.xd._Bxty* self)
    {
    }

    internal static unsafe void ReleaseXdHandle(std.xd* self)
    {
    }

    internal static unsafe ulong GetXcMaxSize(std.xc* allocator)
    {
        return ulong.MaxValue;
    }

    internal static unsafe std.xm* CastUzToXmAlias(std.uz* self)
    {
        return (std.xm*)(self);
    }

    internal static unsafe void SwapUzStorage(std.uz* self, std.uz* _Right)
    {
    }

    /// <summary>
    /// 9223372036854775806 is long.MaxValue minus 1.
    /// </summary>
    internal static unsafe ulong GetUzMaxSize(std.uz* self)
    {
        return 9223372036854775806uL;
    }

    /// <summary>
    /// Frees the size that AllocateChars requested, terminator included. Capacity 15 gives (15 + 1)
    /// * 2 = 32 bytes.
    /// </summary>
    internal static unsafe void DeallocateChars(std.xm* _Al, char* _Old_ptr, ulong _Capacity)
    {
        DeallocateBytes(_Old_ptr, (_Capacity + 1) * 2uL);
    }

    internal static unsafe void SwapCqStorage(std.cq* self, std.cq* _Right)
    {
    }

    /// <summary>
    /// Capacity 15 frees 16 bytes, the size AllocateSBytes requested for the same capacity.
    /// </summary>
    internal static unsafe void DeallocateSBytes(std.xc* _Al, sbyte* _Old_ptr, ulong _Capacity)
    {
        DeallocateBytes(_Old_ptr, _Capacity + 1);
    }

    internal static unsafe void CopySByte(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe void CopyChar(char* _Left, char* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe sbyte** ReturnSBytePointerRef(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// No length check is needed here because the count already is the byte count.
    /// </summary>
    internal static unsafe sbyte* AllocateSBytesCount(std.xc* _Al, ulong* _Count)
    {
        return (sbyte*)(AllocateBytes(*_Count));
    }

    internal static unsafe sbyte** ReturnSBytePointerVal(sbyte** _Val)
    {
        return _Val;
    }

    internal static unsafe sbyte** ReturnSBytePointerArg(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes the pointer into the slot and returns the slot so calls can chain. The char and Slot
    /// variants do the same.
    /// </summary>
    internal static unsafe sbyte** AssignSBytePointerAt(sbyte** _Location, sbyte** _Val)
    {
        *(long*)_Location = (long)*(void**)_Val;
        return _Location;
    }

    /// <summary>
    /// The count is checked against long.MaxValue before doubling, so 5 chars become 10 bytes and
    /// the product cannot wrap. Unlike AllocateChars, no terminator slot is added.
    /// </summary>
    internal static unsafe char* AllocateCharsCount(std.xm* _Al, ulong* _Count)
    {
        ulong _Counta = *_Count;
        if (_Counta > long.MaxValue)
        {
            ThrowLengthError();
        }
        return (char*)(AllocateBytes(_Counta * 2uL));
    }

    internal static unsafe char** ReturnCharPointerVal(char** _Val)
    {
        return _Val;
    }

    internal static unsafe char** ReturnCharPointerArg(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** AssignCharPointerAt(char** _Location, char** _Val)
    {
        *(long*)_Location = (long)*_Val;
        return _Location;
    }

    internal static unsafe char** ReturnCharPointerRef(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** AssignCharPointerSlot(char** _Location, char** _Val)
    {
        *(long*)_Location = (long)*_Val;
        return _Location;
    }

    internal static unsafe sbyte** AssignSBytePointerSlot(sbyte** _Location, sbyte** _Val)
    {
        *(long*)_Location = (long)*(void**)_Val;
        return _Location;
    }

    internal static unsafe void ReleaseCharPointer(char** _Obj)
    {
    }

    internal static unsafe void ReleaseSBytePointer(sbyte** _Obj)
    {
    }

    internal static unsafe std.xm* CastXnToXmAlias(std.xn* self)
    {
        return (std.xm*)(self);
    }

    internal static unsafe ulong GetXmMaxSize(std.xm* allocator)
    {
        return long.MaxValue;
    }

    internal static unsafe void CopySByteAlt(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe void CopyCharAlt(char* _Left, char* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Counterpart of AllocateCharsCount and AllocateCharsFromCount. No terminator slot is added,
    /// so 5 chars free 10 bytes.
    /// </summary>
    internal static unsafe void DeallocateCharsCount(std.xm* self, char* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 2uL);
    }

    /// <summary>
    /// The byte count equals the element count, so it is passed through unchanged.
    /// </summary>
    internal static unsafe void DeallocateSBytesCount(std.xc* self, sbyte* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count);
    }

    internal static unsafe void* AllocateBytes(ulong _Bytes)
    {
        if (_Bytes == 0)
        {
            return null;
        }
        if (_Bytes < 4096)
        {
            return @new(_Bytes);
        }
        return AllocateAlignedBlock(_Bytes);
    }

    /// <summary>
    /// Applies the same length check as AllocateCharsCount but takes the count by value.
    /// AllocateSBytesFromCount below needs no check because bytes equal count.
    /// </summary>
    internal static unsafe char* AllocateCharsFromCount(std.xm* self, ulong _Count)
    {
        if (_Count > long.MaxValue)
        {
            ThrowLengthError();
        }
        return (char*)(AllocateBytes(_Count * 2uL));
    }

    internal static unsafe sbyte* AllocateSBytesFromCount(std.xc* self, ulong _Count)
    {
        return (sbyte*)(AllocateBytes(_Count));
    }

    /// <summary>
    /// Byte size of a char count. For example, 5 chars gives 10 bytes. Counts above 2^63 - 1 reach
    /// ThrowLengthError before the multiply.
    /// </summary>
    internal static ulong GetCharByteSize(ulong _Count)
    {
        if (_Count > long.MaxValue)
        {
            ThrowLengthError();
        }
        return _Count * 2uL;
    }

    internal static ulong ReturnCount(ulong _Count)
    {
        return _Count;
    }

    /// <summary>
    /// Each Creator wraps a native pointer in its proxy class and passes owned unchanged to the
    /// proxy constructor.
    /// </summary>
    internal static unsafe object AreaFilterProxy_AreaFilter_Creator(AreaFilter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new AreaFilterProxy(pNativeObj, owned);
    }

    internal static unsafe object AreaSchemeProxy_AreaMeasureElem_Creator(AreaMeasureElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new AreaSchemeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// A null proxy has three outcomes. With no conversion parameter, the output slot is left
    /// untouched. With NativeDBNullIfManagedProxyNull, a null pointer is written. Otherwise
    /// ArgumentNullExceptionProxy is thrown, carrying the parameter's ArgName. Every
    /// ManagedToNative converter in this class repeats this pattern; a non-null proxy yields its
    /// native pointer.
    /// </summary>
    internal static unsafe void ConvertDocumentProxyToNative(Autodesk.Revit.Proxy.DB.DocumentProxy managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is null)
        {
            if (convParam is null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NativeDBNullIfManagedProxyNull)
            {
                *(long*)nativeObj = default(long);
                return;
            }
            // The converter name goes into FunctionIdProxy so the thrown exception identifies
            // which converter rejected the null.
            const string functionName = "APIADocumentProxyTypeConverter::ManagedToNative";
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIADocumentProxyTypeConverter.h", 79, functionName), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsADocument();
    }

    internal static unsafe object AreaVolumeSettingsProxy_AreaSettingsElem_Creator(AreaSettingsElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new AreaVolumeSettingsProxy(pNativeObj, owned);
    }

    internal static unsafe object AreaTagFilterProxy_AreaTagFilter_Creator(AreaTagFilter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new AreaTagFilterProxy(pNativeObj, owned);
    }

    /// <summary>
    /// The native id is dereferenced and passed by value to the proxy constructor, so nativeObj
    /// must not be null.
    /// </summary>
    internal static unsafe void ConvertNativeToElementIdProxy(ElementId* nativeObj, ref Autodesk.Revit.Proxy.DB.ElementIdProxy managedObj)
    {
        managedObj = new Autodesk.Revit.Proxy.DB.ElementIdProxy(*nativeObj);
    }

    internal static unsafe void ReleaseBiq(std.biq* self)
    {
    }

    [SpecialName]
    internal static unsafe CurveLoopOpenFlagSettingAccessor* AssignCurveLoopOpenFlagSettingAccessor(CurveLoopOpenFlagSettingAccessor* self, CurveLoopOpenFlagSettingAccessor* other)
    {
        return self;
    }

    internal static unsafe void ReleaseBiu(std.biu* self)
    {
        DestroyNativeBuffer((std.blq*)(self));
    }

    internal static unsafe object ElectricalLoadAreaDataProxy_ElectricalLoadAreaData_Creator(ElectricalLoadAreaData* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ElectricalLoadAreaDataProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Follows the same null handling as ConvertDocumentProxyToNative, but for zone domain data.
    /// </summary>
    internal static unsafe void ConvertGenericZoneDomainDataProxyToNative(GenericZoneDomainDataProxy managedObj, GenericZoneDomainData** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam is null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NativeDBNullIfManagedProxyNull)
            {
                *(long*)nativeObj = default(long);
                return;
            }
            const string functionName = "APIGenericZoneDomainDataProxyTypeConverter::ManagedToNative";
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\RoomAreaPlan\\RoomAreaPlanDBAPI\\inc\\APIGenericZoneDomainDataProxyTypeConverter.h", 79, functionName), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsGenericZoneDomainData();
    }

    internal static unsafe object GenericZoneDomainDataProxy_GenericZoneDomainData_Creator(GenericZoneDomainData* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new GenericZoneDomainDataProxy(pNativeObj, owned);
    }

    /// <summary>
    /// new string(char*) reads up to the first null char. The text must therefore be
    /// null-terminated, and an embedded null cuts the string short.
    /// </summary>
    internal static unsafe void ConvertAStringToString(AString* nativeObj, ref string managedObj)
    {
        managedObj = new string(GetAStringChars(nativeObj));
    }

    internal static unsafe void ConvertCurveLoopProxyToNative(CurveLoopProxy managedObj, CurveLoop** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is null)
        {
            if (convParam is null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NativeDBNullIfManagedProxyNull)
            {
                *(long*)nativeObj = default(long);
                return;
            }
            const string functionName = "APICurveLoopProxyTypeConverter::ManagedToNative";
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APICurveLoopProxyTypeConverter.h", 79, functionName), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsCurveLoop();
    }

    /// <summary>
    /// This and the next two reset helpers write null to the first pointer slot and return self,
    /// leaving the wrapper empty.
    /// </summary>
    internal static unsafe NativeCurveLoopArrayRef* ZeroCurveLoopArrayRef(NativeCurveLoopArrayRef* self)
    {
        *(void**)self = null;
        return self;
    }

    internal static unsafe NativeCurveLoopArray* ZeroCurveLoopArray(NativeCurveLoopArray* self)
    {
        *(void**)self = null;
        return self;
    }

    internal static unsafe NativeHandleArray* ZeroHandleArray(NativeHandleArray* self)
    {
        *(void**)self = null;
        return self;
    }

    internal static unsafe object GenericZoneProxy_GenericZone_Creator(GenericZone* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new GenericZoneProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Runs the teardown through DestroyRoomBoundarySegment first, then frees only when bit 1 of
    /// flags is set. Bit 4 then picks a sized delete of 64 bytes; otherwise FreeRoomBoundarySegment
    /// frees it. With flags 0 the object is only torn down in place, and the same address is
    /// returned either way.
    /// </summary>
    internal static unsafe void* DeleteRoomBoundarySegment(RoomBoundarySegment* self, uint flags)
    {
        DestroyRoomBoundarySegment(self);
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) != 0u)
            {
                delete(self, 64uL);
            }
            else
            {
                FreeRoomBoundarySegment(self);
            }
        }
        return self;
    }

    internal static unsafe object SpatialElementDomainDataProxy_RoomElemDomainData_Creator(RoomElemDomainData* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new SpatialElementDomainDataProxy(pNativeObj, owned);
    }

    internal static unsafe void ConvertSpatialElementProxyToRoomElem(SpatialElementProxy managedObj, RoomElem** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is null)
        {
            if (convParam is null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NativeDBNullIfManagedProxyNull)
            {
                *(long*)nativeObj = default(long);
                return;
            }
            const string functionName = "APIRoomElemProxyTypeConverter::ManagedToNative";
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\RoomAreaPlan\\RoomAreaPlanDBAPI\\inc\\APIRoomElemProxyTypeConverter.h", 79, functionName), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsRoomElem();
    }

    internal static unsafe object RoomFilterProxy_RoomFilter_Creator(RoomFilter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RoomFilterProxy(pNativeObj, owned);
    }

    /// <summary>
    /// ConvertNativeToFaceProxy may leave managedObj null. Only a non-null face is marked read-only,
    /// so faces built from native geometry cannot be edited through the proxy.
    /// </summary>
    internal static unsafe void ConvertGFaceToFaceProxy(GFace* nativeObj, ref Autodesk.Revit.Proxy.DB.FaceProxy managedObj)
    {
        ConvertNativeToFaceProxy(nativeObj, ref managedObj);
        if (managedObj != null)
        {
            managedObj.SetReadOnlyInternal(true);
        }
    }

    /// <summary>
    /// Follows the same null handling as the other converters; a non-null proxy supplies its
    /// pointer through getNativeObjectAsConstGFace.
    /// </summary>
    internal static unsafe void ConvertFaceProxyToGFace(Autodesk.Revit.Proxy.DB.FaceProxy managedObj, GFace** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam is null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NativeDBNullIfManagedProxyNull)
            {
                *(long*)nativeObj = default(long);
                return;
            }
            const string functionName = "APIGFaceProxyTypeConverter::ManagedToNative";
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGFaceProxyTypeConverter.h", 99, functionName), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsConstGFace();
    }

    internal static unsafe void ConvertSpatialElementBoundaryOptionsProxyToNative(SpatialElementBoundaryOptionsProxy managedObj, SpatialElementBoundaryOptions** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam is null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NativeDBNullIfManagedProxyNull)
            {
                *(long*)nativeObj = default(long);
                return;
            }
            const string functionName = "APISpatialElementBoundaryOptionsProxyTypeConverter::ManagedToNative";
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\RoomAreaPlan\\RoomAreaPlanDBAPI\\inc\\APISpatialElementBoundaryOptionsProxyTypeConverter.h", 69, functionName), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsSpatialElementBoundaryOptions();
    }

    /// <summary>
    /// The handle's pointer moves into the proxy. The slot is nulled before the proxy is built with
    /// owned set to true, so the proxy becomes its only holder. A null handle yields a null proxy
    /// and leaves the slot as it was.
    /// </summary>
    internal static unsafe void ConvertNativeToSubfaceProxy(NativeSubfaceHandle* nativeObj, ref Autodesk.Revit.Proxy.DB.SpatialElementBoundarySubfaceProxy managedObj)
    {
        SpatialElementBoundarySubface* Val = *(SpatialElementBoundarySubface**)nativeObj;
        if (Val == null)
        {
            managedObj = null;
        }
        else
        {
            *(void**)nativeObj = null;
            managedObj = new Autodesk.Revit.Proxy.DB.SpatialElementBoundarySubfaceProxy(Val, true);
        }
    }

    /// <summary>
    /// Uses the same ownership transfer as ConvertNativeToSubfaceProxy, here for geometry results.
    /// </summary>
    internal static unsafe void ConvertNativeToGeometryResultsProxy(NativeGeometryResultsHandle* nativeObj, ref Autodesk.Revit.Proxy.DB.SpatialElementGeometryResultsProxy managedObj)
    {
        SpatialElementGeometryResults* Val = *(SpatialElementGeometryResults**)nativeObj;
        if (Val == null)
        {
            managedObj = null;
        }
        else
        {
            *(void**)nativeObj = null;
            managedObj = new Autodesk.Revit.Proxy.DB.SpatialElementGeometryResultsProxy(Val, true);
        }
    }

    /// <summary>
    /// Teardown through ReleaseSubface always runs. Memory is returned only when bit 1 of flags is
    /// set, as a sized delete of 72 bytes. With flags 0 the object is destroyed in place, and the
    /// address is returned in both cases.
    /// </summary>
    internal static unsafe void* DeleteSpatialElementBoundarySubface(SpatialElementBoundarySubface* self, uint flags)
    {
        ReleaseSubface(self);
        if ((flags & 1u) != 0u)
        {
            delete(self, 72uL);
        }
        return self;
    }

    /// <summary>
    /// Same form as DeleteSpatialElementBoundarySubface, with a sized delete of 32 bytes when bit 1
    /// is set.
    /// </summary>
    internal static unsafe void* DeleteSpatialElementGeometryResults(SpatialElementGeometryResults* self, uint flags)
    {
        ReleaseGeometryResults(self);
        if ((flags & 1u) != 0u)
        {
            delete(self, 32uL);
        }
        return self;
    }

    /// <summary>
    /// Same form again, with a sized delete of 160 bytes when bit 1 is set.
    /// </summary>
    internal static unsafe void* DeleteSpatialElementGeometryCalculator(SpatialElementGeometryCalculator* self, uint flags)
    {
        ReleaseGeometryCalculator(self);
        if ((flags & 1u) != 0u)
        {
            delete(self, 160uL);
        }
        return self;
    }

    internal static unsafe object RoomTagFilterProxy_RoomTagFilter_Creator(RoomTagFilter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RoomTagFilterProxy(pNativeObj, owned);
    }

    internal static unsafe object SpaceFilterProxy_SpaceFilter_Creator(SpaceFilter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new SpaceFilterProxy(pNativeObj, owned);
    }

    internal static unsafe object SpaceTagFilterProxy_SpaceTagFilter_Creator(SpaceTagFilter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new SpaceTagFilterProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Follows the same null handling as the other converters, here for element types.
    /// </summary>
    internal static unsafe void ConvertElementTypeProxyToNative(ElementTypeProxy managedObj, ElementType** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is null)
        {
            if (convParam is null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NativeDBNullIfManagedProxyNull)
            {
                *(long*)nativeObj = default(long);
                return;
            }
            const string functionName = "APIElementTypeProxyTypeConverter::ManagedToNative";
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIElementTypeProxyTypeConverter.h", 79, functionName), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsElementType();
    }

    internal static unsafe object ZoneElementDomainDataProxy_ZoneElementDomainData_Creator(ZoneElementDomainData* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ZoneElementDomainDataProxy(pNativeObj, owned);
    }

    internal static unsafe object ZoneProxy_ZoneElement_Creator(ZoneElement* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ZoneProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Any nonzero byte reads as true, so a stored 2 converts to true just as 1 does.
    /// </summary>
    internal static unsafe void ConvertNativeToBool(bool* nativeObj, ref bool managedObj)
    {
        managedObj = *(byte*)nativeObj != 0;
    }

    /// <summary>
    /// Writes exactly 1 or 0; convParam is not consulted.
    /// </summary>
    internal static unsafe void ConvertBoolToNative(ref bool managedObj, bool* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(byte*)nativeObj = managedObj ? (byte)1 : (byte)0;
    }
}
