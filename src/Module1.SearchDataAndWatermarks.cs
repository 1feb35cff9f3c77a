/*
 * Helpers for the vectors of 64-byte search records, the vectors of watermark pointers, byte
 * vectors, forwarding of native diagnostics to managed handlers, application-path buffers and
 * stream formatting. Each vector keeps a proxy word at offset 0, an allocator at offset 8, and
 * begin, end and capacity-end pointers at offsets 12, 16 and 20. Each iterator keeps a proxy word
 * at offset 0 and a position pointer at offset 4. Iterator builders check a position against the
 * container's begin and end before storing it. The copy helpers move raw pointer bytes with
 * memmove_s, and the fill helpers write one value into a run of slots.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.VisualC;
using static QUARAVIK.nsPdfEditor.Interop.Utility;

internal partial class Module1
{
    /// <summary>
    /// Runs DestroySearchData on each record in [_First, _Last), stepping 64 bytes at a time, and
    /// frees no memory. b is never read. _Last must lie a whole number of 64-byte steps past
    /// _First, or the inequality test never stops the loop. An empty range does nothing.
    /// </summary>
    internal static unsafe void DestroyRange(std.SearchDataVector *b, QUARAVIK.SearchData *_First, QUARAVIK.SearchData *_Last)
    {
        // Example: with _First at 0x1000 and _Last at 0x10C0, records at 0x1000, 0x1040 and 0x1080
        // are destroyed.
        for (QUARAVIK.SearchData *num = _First; num != _Last; num = (QUARAVIK.SearchData *)((byte *)num + 64))
        {
            Module1.DestroySearchData(num);
        }
    }
    /// <summary>
    /// Allocates a 4-byte helper block and links it both ways: the block's only word holds b, and
    /// b's first word holds the block.
    /// </summary>
    internal static unsafe std.SearchDataAuxAllocator *AllocateAuxHolder(std.SearchDataAuxAllocator *b, std.SearchDataAllocator *_Al)
    {
        std._Aux_cont* num = null;
        // If @new returns null, b's first word is set to null and no link exists.
        void* ptr = Module1.@new(4u);
        bool flag = false;
        try
        {
            // flag becomes true on both branches, so the finally block frees the fresh block only
            // when the try body does not complete.
            if (ptr != null)
            {
                *(std.SearchDataAuxAllocator**)ptr = b;
                num = (std._Aux_cont*)ptr;
                flag = true;
            }
            else
            {
                num = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                Module1.delete(ptr, ptr);
            }
        }
        *(std._Aux_cont**)b = num;
        return b;
    }
    /// <summary>
    /// Frees the block as a whole. The element count is ignored, and no records are destroyed here,
    /// so callers destroy them first.
    /// </summary>
    internal static unsafe void FreeBlock(std.SearchDataAllocator *b, QUARAVIK.SearchData *_Ptr, uint __unnamed001)
    {
        Module1.delete(_Ptr);
    }
    /// <summary>
    /// Builds a search-data iterator at b. Word 0 is cleared, then the container's proxy word is
    /// copied in and _Ptr is stored at offset 4.
    /// </summary>
    internal static unsafe std.SearchDataIterator *MakeSearchDataIterator(std.SearchDataIterator *b, QUARAVIK.SearchData *_Ptr, std._Container_base_aux *_Pvector)
    {
        *(int*)b = 0;
        // _Ptr must satisfy begin <= _Ptr <= end, using the pointers at offsets 12 and 16, so the
        // one-past-the-end position is accepted. The null test comes first so the offset reads are
        // skipped for a null container.
        if (_Pvector == null || *(QUARAVIK.SearchData**)((byte *)_Pvector + 12) > _Ptr || _Ptr > *(QUARAVIK.SearchData**)((byte *)_Pvector + 16))
        {
            Module1._invalid_parameter_noinfo();
        }
        *(void**)b = *(void**)_Pvector;
        *(QUARAVIK.SearchData**)((byte *)b + 4) = _Ptr;
        return b;
    }
    /// <summary>
    /// Clears the single pointer-sized word of b and returns b for chaining. ResetPnToNull does the
    /// same for its own type.
    /// </summary>
    internal static unsafe std.pm *ResetPmToNull(std.pm *b)
    {
        *(int*)b = 0;
        return b;
    }
    internal static unsafe std.pn *ResetPnToNull(std.pn *b)
    {
        *(int*)b = 0;
        return b;
    }
    /// <summary>
    /// Fixed upper bound on record count. 67108863 is 0xFFFFFFFF / 64 rounded down, which matches
    /// the 64-byte record stride. b is not read.
    /// </summary>
    internal static unsafe uint MaxElementCount(std.SearchDataAllocator *b)
    {
        return 67108863u;
    }
    /// <summary>
    /// Same 64-byte walk as DestroyRange, taking the allocator last. _Al is not used.
    /// </summary>
    internal static unsafe void DestroyElements(QUARAVIK.SearchData *_First, QUARAVIK.SearchData *_Last, std.SearchDataAllocator *_Al)
    {
        for (QUARAVIK.SearchData *num = _First; num != _Last; num = (QUARAVIK.SearchData *)((byte *)num + 64))
        {
            Module1.DestroySearchData(num);
        }
    }
    /// <summary>
    /// Returns b unchanged, and c is not read. This lets one allocator type stand in where another
    /// is expected.
    /// </summary>
    internal static unsafe std.AuxContainerAllocator *PassThroughAllocator(std.AuxContainerAllocator *b, std.SearchDataAllocator *c)
    {
        return b;
    }
    /// <summary>
    /// Returns an empty tag value that only picks an overload. Neither pointer argument is read.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag DefaultSearchIteratorTag(QUARAVIK.SearchData **b, QUARAVIK.SearchData **c)
    {
        std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
        return result;
    }
    /// <summary>
    /// Advances _First itself instead of a copy. The caller's pointer is passed by value, so it is
    /// unaffected.
    /// </summary>
    internal static unsafe void DestroyElementsTagged(QUARAVIK.SearchData *_First, QUARAVIK.SearchData *_Last, std.SearchDataAllocator *_Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        for (; _First != _Last; _First = (QUARAVIK.SearchData *)((byte *)_First + 64))
        {
            Module1.DestroySearchData(_First);
        }
    }
    /// <summary>
    /// Destroys one record in place without freeing it. The allocator b is ignored.
    /// </summary>
    internal static unsafe void DestroyElement(std.SearchDataAllocator *b, QUARAVIK.SearchData *_Ptr)
    {
        Module1.DestroySearchData(_Ptr);
    }
    /// <summary>
    /// Reads the position pointer at offset 4 of a region iterator with no range or proxy check.
    /// The other Get*Base and Get*Target readers do the same for their iterator types.
    /// </summary>
    internal static unsafe QUARAVIK.Regn *GetRegnIteratorTarget(std.RegionConstIterator *_It)
    {
        return *(QUARAVIK.Regn**)((byte *)_It + 4);
    }
    /// <summary>
    /// Empty tag for overload selection; b and c are unread.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag DefaultRegnIteratorTag(std.RegionConstIterator *b, QUARAVIK.Regn **c)
    {
        std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
        return result;
    }
    internal static unsafe QUARAVIK.SearchData *GetSearchIteratorTarget(std.SearchDataIterator *_It)
    {
        return *(QUARAVIK.SearchData**)((byte *)_It + 4);
    }
    internal static unsafe std._Nonscalar_ptr_iterator_tag DefaultSearchIteratorTagAlt(std.SearchDataIterator *b, QUARAVIK.SearchData **c)
    {
        std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
        return result;
    }
    /// <summary>
    /// Destroys a single record in place and leaves its storage with the caller.
    /// </summary>
    internal static unsafe void DestroyObject(QUARAVIK.SearchData *_Ptr)
    {
        Module1.DestroySearchData(_Ptr);
    }
    internal static unsafe void* DestroyAndMaybeFree(QUARAVIK.SearchData *b, uint c)
    {
        Module1.DestroySearchData(b);
        // Bit 0 of c decides whether the memory is also freed after DestroySearchData. Without it only DestroySearchData runs
        // and the storage stays with the caller.
        if ((c & 1u) != 0u)
        {
            Module1.delete(b);
        }
        return (void *)b;
    }
    /// <summary>
    /// Builds a copy of _Val in the raw storage at _Ptr. A null _Ptr skips construction but still
    /// counts as success. The allocator b is not used.
    /// </summary>
    internal static unsafe void ConstructAt(std.SearchDataAllocator *b, QUARAVIK.SearchData *_Ptr, QUARAVIK.SearchData *_Val)
    {
        QUARAVIK.SearchData *b2;
        // The target is kept in a so that, if ConstructSearchData throws, the finally block can release the same
        // address.
        void *a = b2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr != null)
            {
                Module1.ConstructSearchData(_Ptr, _Val);
            }
            flag = true;
        }
        finally
        {
            // Runs only if ConstructSearchData throws, so the partly built target is handed back
            // to delete before the exception continues.
            if (!flag)
            {
                Module1.delete(b2, a);
            }
        }
    }
    /// <summary>
    /// The tag argument only selects this overload. The result is the stored position with no
    /// check.
    /// </summary>
    internal static unsafe QUARAVIK.Regn *GetRegnCheckedBase(std.RegionConstIterator *_It, std._Different_checked_iterator_base_type_tag __unnamed001)
    {
        return *(QUARAVIK.Regn**)((byte *)_It + 4);
    }
    internal static unsafe QUARAVIK.SearchData *GetSearchCheckedBase(std.SearchDataIterator *_It, std._Different_checked_iterator_base_type_tag __unnamed001)
    {
        return *(QUARAVIK.SearchData**)((byte *)_It + 4);
    }
    /// <summary>
    /// Same construct-or-release pattern as ConstructAt, without an allocator argument.
    /// </summary>
    internal static unsafe void ConstructValueAt(QUARAVIK.SearchData *_Ptr, QUARAVIK.SearchData *_Val)
    {
        QUARAVIK.SearchData *b;
        void *a = b = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr != null)
            {
                Module1.ConstructSearchData(_Ptr, _Val);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete(b, a);
            }
        }
    }
    internal static unsafe QUARAVIK.SearchData *GetSearchIteratorBase(std.SearchDataIterator *b)
    {
        return *(QUARAVIK.SearchData**)((byte *)b + 4);
    }
    internal static unsafe QUARAVIK.Regn *GetRegnIteratorBase(std.RegionConstIterator *b)
    {
        return *(QUARAVIK.Regn**)((byte *)b + 4);
    }
    /// <summary>
    /// Passes a native warning code and text to the managed warning handler. The third argument is
    /// ignored.
    /// </summary>
    internal static unsafe void ForwardWarning(int errorCode, char *debugMsg, void *__unnamed002)
    {
        // The handler field is read once here. When no handler is set, the text is not converted
        // and nothing happens.
        if (QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mWarning != null)
        {
            // new string(char*) reads UTF-16 characters up to the terminating null, so debugMsg
            // must be null-terminated.
            string debugMsg2 = new string(debugMsg);
            QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mWarning(errorCode, debugMsg2);
        }
    }
    /// <summary>
    /// Same forwarding as ForwardWarning, but to the error handler. ForwardCriticalError and
    /// ForwardFatalError below use their own handler fields.
    /// </summary>
    internal static unsafe void ForwardError(int errorCode, char *debugMsg, void *__unnamed002)
    {
        if (QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mError != null)
        {
            string debugMsg2 = new string(debugMsg);
            QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mError(errorCode, debugMsg2);
        }
    }
    internal static unsafe void ForwardCriticalError(int errorCode, char *debugMsg, void *__unnamed002)
    {
        if (QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mCriticalError != null)
        {
            string debugMsg2 = new string(debugMsg);
            QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mCriticalError(errorCode, debugMsg2);
        }
    }
    internal static unsafe void ForwardFatalError(int errorCode, char *debugMsg, void *__unnamed002)
    {
        if (QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mFatalError != null)
        {
            string debugMsg2 = new string(debugMsg);
            QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mFatalError(errorCode, debugMsg2);
        }
    }
    /// <summary>
    /// Empty bodies. The pointed-to value is neither read nor changed.
    /// </summary>
    internal static unsafe void NoOpInt(int *b)
    {
    }
    internal static unsafe void NoOpCrashType(Debug.CrashType *b)
    {
    }
    /// <summary>
    /// Returns a fixed kind for text elements without reading b. The file and image variants below
    /// do the same with their own kinds.
    /// </summary>
    internal static unsafe QUARAVIK.WaterElementType GetTextElementType(QUARAVIK.WaterText *b)
    {
        return QUARAVIK.WaterElementType.Text;
    }
    internal static unsafe QUARAVIK.WaterElementType GetFileElementType(QUARAVIK.WaterFile *b)
    {
        return QUARAVIK.WaterElementType.File;
    }
    internal static unsafe QUARAVIK.WaterElementType GetImageElementType(QUARAVIK.WaterImage *b)
    {
        return QUARAVIK.WaterElementType.Image;
    }
    /// <summary>
    /// Stores a watermark-vector pointer in the holder's only word, replacing any earlier one
    /// without freeing it.
    /// </summary>
    internal static unsafe std.pq *SetHeldPointer(std.pq *b, std.WatermarkVector *_Ptr)
    {
        *(std.WatermarkVector**)b = _Ptr;
        return b;
    }
    /// <summary>
    /// Returns the held pointer; ReadHeldPointer below does exactly the same.
    /// </summary>
    internal static unsafe std.WatermarkVector *GetHeldPointer(std.pq *b)
    {
        return *(std.WatermarkVector**)b;
    }
    internal static unsafe std.WatermarkVector *ReadHeldPointer(std.pq *b)
    {
        return *(std.WatermarkVector**)b;
    }
    /// <summary>
    /// Deletes the block named by b's first word. The word is left as it was, so a second call
    /// would delete the same address again.
    /// </summary>
    internal static unsafe void FreeHeldPointer(std.pv *b)
    {
        Module1.delete(*(void**)b);
    }
    /// <summary>
    /// Builds the begin iterator of a byte vector, copying the vector's proxy word into c.
    /// </summary>
    internal static unsafe std.ByteIterator *GetByteVectorBegin(std.ByteVector *b, std.ByteIterator *c)
    {
        // The begin pointer is read before the check. The iterator is only valid while begin is not
        // past the end pointer at offset 16.
        byte* num = *(byte**)((byte *)b + 12);
        *(int*)c = 0;
        if (num > *(byte**)((byte *)b + 16))
        {
            Module1._invalid_parameter_noinfo();
        }
        *(void**)c = *(void**)b;
        *(byte**)((byte *)c + 4) = num;
        return c;
    }
    internal static unsafe std.ByteIterator *GetByteVectorEnd(std.ByteVector *b, std.ByteIterator *c)
    {
        // The end iterator uses the pointer at offset 16 as its position, under the same ordering
        // check as the begin iterator.
        byte* num = *(byte**)((byte *)b + 16);
        *(int*)c = 0;
        if (*(byte**)((byte *)b + 12) > num)
        {
            Module1._invalid_parameter_noinfo();
        }
        *(void**)c = *(void**)b;
        *(byte**)((byte *)c + 4) = num;
        return c;
    }
    /// <summary>
    /// Returns the element count as a pointer difference, so byte distance is divided by 4.
    /// Example: begin 0x2000 and end 0x200C give 3.
    /// </summary>
    internal static unsafe uint CountVectorElements(std.WatermarkVector *b)
    {
        // A null begin means no storage was ever reserved, so 0 is returned without reading end.
        if (*(int*)((byte *)b + 12) == 0)
        {
            return 0u;
        }
        int num = (int)(*(QUARAVIK.Watermark***)((byte *)b + 16) - *(QUARAVIK.Watermark***)((byte *)b + 12));
        return (uint)num;
    }
    /// <summary>
    /// Builds the end iterator at offset 16, checked the same way as the byte-vector end iterator.
    /// </summary>
    internal static unsafe std.WatermarkIterator *GetVectorEndIterator(std.WatermarkVector *b, std.WatermarkIterator *c)
    {
        QUARAVIK.Watermark** ptr = *(QUARAVIK.Watermark***)((byte *)b + 16);
        *(int*)c = 0;
        if (*(QUARAVIK.Watermark***)((byte *)b + 12) > ptr)
        {
            Module1._invalid_parameter_noinfo();
        }
        *(void**)c = *(void**)b;
        *(QUARAVIK.Watermark***)((byte *)c + 4) = ptr;
        return c;
    }
    /// <summary>
    /// Example: after ReserveVectorStorage(b, 5), offset 20 is begin + 5, so this returns 5 while
    /// CountVectorElements returns 0.
    /// </summary>
    internal static unsafe uint GetVectorCapacity(std.WatermarkVector *b)
    {
        // This measures begin up to the pointer at offset 20 that ReserveVectorStorage sets to
        // begin plus the capacity, not up to the end pointer at offset 16 that the end iterator uses.
        return (uint)(*(QUARAVIK.Watermark***)((byte *)b + 20) - *(QUARAVIK.Watermark***)((byte *)b + 12));
    }
    /// <summary>
    /// Clears begin, end and capacity end before anything else, so a zero capacity leaves an empty
    /// vector and returns false. Any earlier storage is dropped without being freed, so callers
    /// release it first. On success the vector holds no elements but has room for _Capacity
    /// pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ReserveVectorStorage(std.WatermarkVector* b, uint _Capacity)
    {
        *(int*)((byte *)b + 12) = 0;
        *(int*)((byte *)b + 16) = 0;
        *(int*)((byte *)b + 20) = 0;
        bool result;
        if (_Capacity == 0u)
        {
            result = false;
        }
        else
        {
            // 1073741823 is 0xFFFFFFFF / 4, the most 4-byte pointers that fit in a 32-bit byte
            // size. Larger requests go to Module1.ThrowLengthError before any allocation.
            if (1073741823u < _Capacity)
            {
                Module1.ThrowLengthError("vector<T> too long");
            }
            // Storage comes from the allocator at offset 8. begin and end both start at the new
            // block, so the size is 0.
            QUARAVIK.Watermark** storage = Module1.AllocateWatermarkPointers((std.WatermarkAllocator*)((byte *)b + 8), _Capacity);
            *(QUARAVIK.Watermark***)((byte *)b + 12) = storage;
            *(QUARAVIK.Watermark***)((byte *)b + 16) = storage;
            *(QUARAVIK.Watermark***)((byte *)b + 20) = storage + _Capacity;
            result = true;
        }
        return result;
    }
    /// <summary>
    /// Deletes the storage block if there is one, then clears all three pointers. A second call
    /// only clears them again.
    /// </summary>
    internal static unsafe void ReleaseVectorStorage(std.WatermarkVector *b)
    {
        void* num = *(void**)((byte *)b + 12);
        if (num != null)
        {
            Module1.delete(num);
        }
        *(int*)((byte *)b + 12) = 0;
        *(int*)((byte *)b + 16) = 0;
        *(int*)((byte *)b + 20) = 0;
    }
    /// <summary>
    /// Writes the value *_Val into _Count slots from _Ptr onward, re-reading *_Val for each slot.
    /// It returns one past the last slot written, so _Count = 0 returns _Ptr unchanged. b is not
    /// read.
    /// </summary>
    internal static unsafe QUARAVIK.Watermark** FillWatermarkRange(std.WatermarkVector *b, QUARAVIK.Watermark** _Ptr, uint _Count, QUARAVIK.Watermark** _Val)
    {
        uint num = _Count;
        QUARAVIK.Watermark** ptr = _Ptr;
        if (0u < _Count)
        {
            do
            {
                *ptr = *_Val;
                num -= 1u;
                ptr++;
            }
            while (num > 0u);
        }
        return _Ptr + _Count;
    }
    /// <summary>
    /// Same two-way link as AllocateAuxHolder, for a watermark-vector holder: the 4-byte block
    /// points at b and b's first word points at the block.
    /// </summary>
    internal static unsafe std.pv *AllocateVectorAux(std.pv *b, std.WatermarkAllocator *_Al)
    {
        std._Aux_cont* num = null;
        void* ptr = Module1.@new(4u);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(std.pv**)ptr = b;
                num = (std._Aux_cont*)ptr;
                flag = true;
            }
            else
            {
                num = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                Module1.delete(ptr, ptr);
            }
        }
        *(std._Aux_cont**)b = num;
        return b;
    }
    /// <summary>
    /// Deletes the block named by the first word of b and leaves that word unchanged.
    /// </summary>
    internal static unsafe void FreeHeldBuffer(std.px *b)
    {
        Module1.delete(*(void**)b);
    }
    /// <summary>
    /// Identity on the allocator; PassThroughAllocatorPair also ignores its second argument.
    /// </summary>
    internal static unsafe std.WatermarkAllocator *PassThroughAllocatorRef(std.WatermarkAllocator *b)
    {
        return b;
    }
    [SpecialName]
    internal static unsafe std.WatermarkAllocator *PassThroughAllocatorPair(std.WatermarkAllocator *b, std.WatermarkAllocator *c)
    {
        return b;
    }
    /// <summary>
    /// Builds the begin iterator from offset 12. The position must not be past end.
    /// </summary>
    internal static unsafe std.WatermarkIterator *GetVectorBeginIterator(std.WatermarkVector *b, std.WatermarkIterator *c)
    {
        QUARAVIK.Watermark** ptr = *(QUARAVIK.Watermark***)((byte *)b + 12);
        *(int*)c = 0;
        if (ptr > *(QUARAVIK.Watermark***)((byte *)b + 16))
        {
            Module1._invalid_parameter_noinfo();
        }
        *(void**)c = *(void**)b;
        *(QUARAVIK.Watermark***)((byte *)c + 4) = ptr;
        return c;
    }
    /// <summary>
    /// 1073741823 is the same cap that ReserveVectorStorage enforces, 0xFFFFFFFF / 4.
    /// MaxWatermarkAllocCount returns it too.
    /// </summary>
    internal static unsafe uint MaxWatermarkCount(std.WatermarkVector *b)
    {
        return 1073741823u;
    }
    /// <summary>
    /// Intentionally empty. The slots hold raw pointers, so nothing runs for them, and the
    /// Watermark objects they point to are left alone.
    /// </summary>
    internal unsafe static void NoOpRangeRelease(std.WatermarkVector* b, QUARAVIK.Watermark** _First, QUARAVIK.Watermark** _Last)
    {
    }
    /// <summary>
    /// Same two-way link pattern as the other Allocate*Aux helpers, for a buffer holder.
    /// </summary>
    internal unsafe static std.px* AllocateBufferAux(std.px* b, std.WatermarkAllocator* _Al)
    {
        std._Aux_cont* num = null;
        void* ptr = Module1.@new(4u);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(std.px**)ptr = b;
                num = (std._Aux_cont*)ptr;
                flag = true;
            }
            else
            {
                num = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                Module1.delete(ptr, ptr);
            }
        }
        *(std._Aux_cont**)b = num;
        return b;
    }
    /// <summary>
    /// Frees the pointer array as one block. The count is ignored.
    /// </summary>
    internal static unsafe void FreeWatermarkBlock(std.WatermarkAllocator *b, QUARAVIK.Watermark** _Ptr, uint __unnamed001)
    {
        Module1.delete(_Ptr);
    }
    /// <summary>
    /// Same bounds rule as MakeSearchDataIterator, with 4-byte slots: the container's begin &lt;=
    /// _Ptr &lt;= end.
    /// </summary>
    internal static unsafe std.WatermarkIterator *MakeWatermarkIterator(std.WatermarkIterator *b, QUARAVIK.Watermark** _Ptr, std._Container_base_aux *_Pvector)
    {
        *(int*)b = 0;
        if (_Pvector == null || *(QUARAVIK.Watermark***)((byte *)_Pvector + 12) > _Ptr || _Ptr > *(QUARAVIK.Watermark***)((byte *)_Pvector + 16))
        {
            Module1._invalid_parameter_noinfo();
        }
        *(void**)b = *(void**)_Pvector;
        *(QUARAVIK.Watermark***)((byte *)b + 4) = _Ptr;
        return b;
    }
    /// <summary>
    /// Signed element distance between two const iterators: b's position minus _Right's.
    /// </summary>
    internal static unsafe int ComputeWatermarkDistance(std.WatermarkConstIterator *b, std.WatermarkConstIterator *_Right)
    {
        // The left iterator must have a non-zero proxy word, and both proxy words must be the
        // same, which means the iterators belong to the same container.
        if (*(int*)b == 0 || *(int*)b != *(int*)_Right)
        {
            Module1._invalid_parameter_noinfo();
        }
        // The pointer difference is in elements. Example: b at 0x3010 and _Right at 0x3004 give 3.
        return (int)(*(QUARAVIK.Watermark***)((byte *)b + 4) - *(QUARAVIK.Watermark***)((byte *)_Right + 4));
    }
    internal static unsafe uint MaxWatermarkAllocCount(std.WatermarkAllocator *b)
    {
        return 1073741823u;
    }
    /// <summary>
    /// Reuses the const-iterator advance by reinterpreting b. This depends on both iterator types
    /// sharing the proxy-then-position layout.
    /// </summary>
    internal static unsafe std.WatermarkIterator *AdvanceWatermarkIterator(std.WatermarkIterator *b, int _Off)
    {
        Module1.AdvanceWatermarkConstIterator((std.WatermarkConstIterator *)b, _Off);
        return b;
    }
    /// <summary>
    /// Const counterpart of MakeWatermarkIterator, with the same begin &lt;= _Ptr &lt;= end rule.
    /// </summary>
    internal static unsafe std.WatermarkConstIterator *MakeWatermarkConstIterator(std.WatermarkConstIterator *b, QUARAVIK.Watermark** _Ptr, std._Container_base_aux *_Pvector)
    {
        *(int*)b = 0;
        if (_Pvector == null || *(QUARAVIK.Watermark***)((byte *)_Pvector + 12) > _Ptr || _Ptr > *(QUARAVIK.Watermark***)((byte *)_Pvector + 16))
        {
            Module1._invalid_parameter_noinfo();
        }
        *(void**)b = *(void**)_Pvector;
        *(QUARAVIK.Watermark***)((byte *)b + 4) = _Ptr;
        return b;
    }
    /// <summary>
    /// Clears the first word and returns b; ResetPzToNull does the same.
    /// </summary>
    internal static unsafe std.py *ResetPyToNull(std.py *b)
    {
        *(int*)b = 0;
        return b;
    }
    internal static unsafe std.pz *ResetPzToNull(std.pz *b)
    {
        *(int*)b = 0;
        return b;
    }
    /// <summary>
    /// Reference null check on the managed watermark. The result is marshalled as a one-byte bool,
    /// like the other two IsNull helpers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNullWatermark(nsPDFEditor_CLR.ClrWatermark t)
    {
        return null == t;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNullNotification(nsPDFEditor_CLR.ClrNotification t)
    {
        return null == t;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNullWatermarkCollection(ICollection<nsPDFEditor_CLR.ClrWatermark> t)
    {
        return null == t;
    }
    /// <summary>
    /// Writes *_Val into _Count consecutive slots. The allocator is unused, and nothing is
    /// returned.
    /// </summary>
    internal unsafe static void FillWatermarkPointers(QUARAVIK.Watermark** _First, uint _Count, QUARAVIK.Watermark** _Val, std.WatermarkAllocator *_Al)
    {
        for (uint num = _Count; num > 0u; num -= 1u)
        {
            *_First = *_Val;
            _First++;
        }
    }
    /// <summary>
    /// No action for raw pointer slots, as in NoOpRangeRelease.
    /// </summary>
    internal unsafe static void NoOpWatermarkRelease(QUARAVIK.Watermark** _First, QUARAVIK.Watermark** _Last, std.WatermarkAllocator *_Al)
    {
    }
    /// <summary>
    /// Copies [_First, _Last) to _Ptr and returns _Ptr plus the element count. memmove_s allows the
    /// ranges to overlap.
    /// </summary>
    internal static unsafe QUARAVIK.Watermark** CopyWatermarkRangeForward(std.WatermarkVector *b, QUARAVIK.Watermark** _First, QUARAVIK.Watermark** _Last, QUARAVIK.Watermark** _Ptr)
    {
        // Element count, then bytes. Example: 3 pointers give num = 3 and num2 = 12, and the
        // result is _Ptr + 3.
        uint num = (uint)(_Last - _First);
        uint num2 = num * 4u;
        byte* ptr2 = (byte *)_Ptr + (int)num2;
        if (num > 0u)
        {
            // The destination size passed equals the copy size, so no extra room past the copy is
            // assumed.
            Module1.memmove_s((void*)_Ptr, num2, (void*)_First, num2);
        }
        return (QUARAVIK.Watermark**)ptr2;
    }
    /// <summary>
    /// Fills up to an end pointer instead of a count. Equal pointers write nothing.
    /// </summary>
    internal unsafe static void FillWatermarkRangeWithValue(QUARAVIK.Watermark** _First, QUARAVIK.Watermark** _Last, QUARAVIK.Watermark** _Val)
    {
        QUARAVIK.Watermark** ptr = _First;
        while (ptr != _Last)
        {
            *ptr = *_Val;
            ptr++;
        }
    }
    /// <summary>
    /// Backward copy: _Dest marks the end of the target, and the block lands in [_Dest - n, _Dest).
    /// </summary>
    internal static unsafe QUARAVIK.Watermark** CopyWatermarkRangeBackward(QUARAVIK.Watermark** _First, QUARAVIK.Watermark** _Last, QUARAVIK.Watermark** _Dest)
    {
        int num = (int)(_Last - _First);
        int num2 = num * 4;
        // Example: a 2-element source with _Dest = p + 5 copies into p + 3 and p + 4 and returns p
        // + 3. This suits shifting elements toward the end of a vector.
        QUARAVIK.Watermark** result = _Dest - num;
        if (num > 0)
        {
            Module1.memmove_s((void*)result, (uint)num2, (void*)_First, (uint)num2);
        }
        return result;
    }
    internal static unsafe std.AuxContainerAllocator *PassThroughAllocatorAlt(std.AuxContainerAllocator *b, std.WatermarkAllocator *c)
    {
        return b;
    }
    /// <summary>
    /// Empty scalar-pointer tag for overload choice; neither argument is read.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag DefaultScalarWatermarkTag(QUARAVIK.Watermark*** b, QUARAVIK.Watermark*** c)
    {
        std._Scalar_ptr_iterator_tag result = default(std._Scalar_ptr_iterator_tag);
        return result;
    }
    /// <summary>
    /// Count-based fill; the allocator and both tags are unused.
    /// </summary>
    internal unsafe static void FillWatermarkRangeTagged(QUARAVIK.Watermark** _First, uint _Count, QUARAVIK.Watermark** _Val, std.WatermarkAllocator *__unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        for (uint num = _Count; num > 0u; num -= 1u)
        {
            *_First = *_Val;
            _First++;
        }
    }
    internal unsafe static void NoOpWatermarkReleaseTagged(QUARAVIK.Watermark** _First, QUARAVIK.Watermark** _Last, std.WatermarkAllocator *_Al, std._Scalar_ptr_iterator_tag __unnamed003)
    {
    }
    /// <summary>
    /// Forward copy with the same arithmetic as CopyWatermarkRangeForward. The allocator is
    /// ignored.
    /// </summary>
    internal static unsafe QUARAVIK.Watermark** CopyWatermarkRangeTo(QUARAVIK.Watermark** _First, QUARAVIK.Watermark** _Last, QUARAVIK.Watermark** _Dest, std.WatermarkAllocator *_Al)
    {
        uint num = (uint)(_Last - _First);
        uint num2 = num * 4u;
        void* result = (byte*)_Dest + (int)num2;
        if (num > 0u)
        {
            Module1.memmove_s((void*)_Dest, num2, (void*)_First, num2);
        }
        return (QUARAVIK.Watermark**)result;
    }
    /// <summary>
    /// The iterator here is a plain pointer to a slot pointer, so its base is simply what it points
    /// to.
    /// </summary>
    internal static unsafe QUARAVIK.Watermark** GetWatermarkIteratorBase(QUARAVIK.Watermark*** _It)
    {
        return *_It;
    }
    /// <summary>
    /// Fills until _First reaches _Last, and an empty range is skipped by the outer test.
    /// </summary>
    internal unsafe static void FillWatermarkRangeLoop(QUARAVIK.Watermark** _First, QUARAVIK.Watermark** _Last, QUARAVIK.Watermark** _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *_First = *_Val;
                _First++;
            }
            while (_First != _Last);
        }
    }
    /// <summary>
    /// Returns the tag pointer b as given; c and d are unread.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag *PassThroughRandomAccessTag(std.random_access_iterator_tag *b, QUARAVIK.Watermark*** c, QUARAVIK.Watermark*** d)
    {
        return b;
    }
    internal static unsafe std._Undefined_move_tag DefaultUndefinedMoveTag(QUARAVIK.Watermark*** b)
    {
        std._Undefined_move_tag result = default(std._Undefined_move_tag);
        return result;
    }
    /// <summary>
    /// Same backward rule as CopyWatermarkRangeBackward: the result is _Dest minus the element
    /// count. The tags only pick the overload.
    /// </summary>
    internal static unsafe QUARAVIK.Watermark** CopyWatermarkRangeBackwardTagged(QUARAVIK.Watermark** _First, QUARAVIK.Watermark** _Last, QUARAVIK.Watermark** _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int num = (int)(_Last - _First);
        int num2 = num * 4;
        QUARAVIK.Watermark** result = _Dest - num;
        if (num > 0)
        {
            Module1.memmove_s((void*)result, (uint)num2, (void*)_First, (uint)num2);
        }
        return result;
    }
    /// <summary>
    /// Reads the byte position at offset 4 without checks.
    /// </summary>
    internal static unsafe byte *GetByteIteratorBase(std.ByteIterator *_It)
    {
        return *(byte**)((byte *)_It + 4);
    }
    internal static unsafe std._Scalar_ptr_iterator_tag DefaultScalarByteTag(std.ByteIterator *b, byte **c)
    {
        std._Scalar_ptr_iterator_tag result = default(std._Scalar_ptr_iterator_tag);
        return result;
    }
    /// <summary>
    /// Byte-wise forward copy: the element count is already the byte count, with no scaling by 4.
    /// </summary>
    internal static unsafe byte *CopyByteRangeForward(byte *_First, byte *_Last, byte *_Dest, std.ByteAllocator *__unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        // Example: a 10-byte source gives num = 10, and the returned pointer is _Dest + 10.
        uint num = (uint)(_Last - _First);
        byte* result = (byte *)_Dest + (int)num;
        if (num > 0u)
        {
            Module1.memmove_s((void*)_Dest, num, (void*)_First, num);
        }
        return result;
    }
    /// <summary>
    /// Same count-based fill as FillWatermarkPointers, without the allocator argument.
    /// </summary>
    internal unsafe static void FillWatermarkRangeCount(QUARAVIK.Watermark** _First, uint _Count, QUARAVIK.Watermark** _Val)
    {
        QUARAVIK.Watermark** ptr = _First;
        for (uint num = _Count; num > 0u; num -= 1u)
        {
            *ptr = *_Val;
            ptr++;
        }
    }
    /// <summary>
    /// Forward copy identical in arithmetic to CopyWatermarkRangeTo; the allocator and tags are
    /// unused.
    /// </summary>
    internal static unsafe QUARAVIK.Watermark** CopyWatermarkRangeWithAlloc(QUARAVIK.Watermark** _First, QUARAVIK.Watermark** _Last, QUARAVIK.Watermark** _Dest, std.WatermarkAllocator *_Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        uint num = (uint)(_Last - _First);
        uint num2 = num * 4u;
        void* result = (byte*)_Dest + (int)num2;
        if (num > 0u)
        {
            Module1.memmove_s((void*)_Dest, num2, (void*)_First, num2);
        }
        return (QUARAVIK.Watermark**)result;
    }
    /// <summary>
    /// Plain pointer iterators are their own base, so this just dereferences _It.
    /// </summary>
    internal static unsafe QUARAVIK.Watermark** GetWatermarkIteratorBaseChecked(QUARAVIK.Watermark*** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return *_It;
    }
    /// <summary>
    /// Backward copy with scalar tags; same result rule, _Dest minus the count.
    /// </summary>
    internal static unsafe QUARAVIK.Watermark** CopyWatermarkRangeBackwardScalar(QUARAVIK.Watermark** _First, QUARAVIK.Watermark** _Last, QUARAVIK.Watermark** _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int num = (int)(_Last - _First);
        int num2 = num * 4;
        QUARAVIK.Watermark** result = _Dest - num;
        if (num > 0)
        {
            Module1.memmove_s((void*)result, (uint)num2, (void*)_First, (uint)num2);
        }
        return result;
    }
    /// <summary>
    /// Returns the stored byte position at offset 4. The tag only picks this overload.
    /// </summary>
    internal static unsafe byte *GetByteCheckedBase(std.ByteIterator *_It, std._Different_checked_iterator_base_type_tag __unnamed001)
    {
        return *(byte**)((byte *)_It + 4);
    }
    internal static unsafe std.random_access_iterator_tag *PassThroughRandomAccessRef(std.random_access_iterator_tag *b, QUARAVIK.Watermark*** c)
    {
        return b;
    }
    /// <summary>
    /// Count-based fill; the tags are unread.
    /// </summary>
    internal unsafe static void FillWatermarkRangeRandom(QUARAVIK.Watermark** _First, uint _Count, QUARAVIK.Watermark** _Val, std.random_access_iterator_tag __unnamed003, std._Range_checked_iterator_tag __unnamed004)
    {
        QUARAVIK.Watermark** ptr = _First;
        for (uint num = _Count; num > 0u; num -= 1u)
        {
            *ptr = *_Val;
            ptr++;
        }
    }
    /// <summary>
    /// Forward copy returning _Dest plus the count. The byte offset is cast to int before it is
    /// added.
    /// </summary>
    internal static unsafe QUARAVIK.Watermark** CopyWatermarkRangeAlloc(QUARAVIK.Watermark** _First, QUARAVIK.Watermark** _Last, QUARAVIK.Watermark** _Dest, std.WatermarkAllocator *_Al)
    {
        uint num = (uint)(_Last - _First);
        uint num2 = num * 4u;
        byte* result = (byte *)_Dest + (int)num2;
        if (num > 0u)
        {
            Module1.memmove_s((void*)_Dest, num2, (void*)_First, num2);
        }
        return (QUARAVIK.Watermark**)result;
    }
    /// <summary>
    /// Returns the position word at offset 4, the same value GetByteIteratorBase reads.
    /// </summary>
    internal static unsafe byte *GetByteIteratorEnd(std.ByteIterator *b)
    {
        return *(byte**)((byte *)b + 4);
    }
    /// <summary>
    /// Uses the _Count parameter itself as the loop counter and _First as the cursor.
    /// </summary>
    internal unsafe static void FillWatermarkRangeChecked(QUARAVIK.Watermark** _First, uint _Count, QUARAVIK.Watermark** _Val, std._Range_checked_iterator_tag __unnamed003)
    {
        if (_Count > 0u)
        {
            do
            {
                *_First = *_Val;
                _Count -= 1u;
                _First++;
            }
            while (_Count > 0u);
        }
    }
    /// <summary>
    /// Forward copy; same arithmetic as the other forward copies, with unused allocator and tags.
    /// </summary>
    internal static unsafe QUARAVIK.Watermark** CopyWatermarkRangeScalarChecked(QUARAVIK.Watermark** _First, QUARAVIK.Watermark** _Last, QUARAVIK.Watermark** _Dest, std.WatermarkAllocator *__unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        uint num = (uint)(_Last - _First);
        uint num2 = num * 4u;
        void* result = (byte*)_Dest + (int)num2;
        if (num > 0u)
        {
            Module1.memmove_s((void*)_Dest, num2, (void*)_First, num2);
        }
        return (QUARAVIK.Watermark**)result;
    }
    /// <summary>
    /// Stores the CAppPath pointer in the handle's first word. GetAppPathHandle reads it back.
    /// </summary>
    internal static unsafe _AppPath *SetAppPathHandle(_AppPath *b, nsUtility.CAppPath *apg)
    {
        *(nsUtility.CAppPath**)b = apg;
        return b;
    }
    internal static unsafe nsUtility.CAppPath *GetAppPathHandle(_AppPath *b)
    {
        return *(nsUtility.CAppPath**)b;
    }
    /// <summary>
    /// Takes no action, so the CAppPath held by the handle is not released here.
    /// </summary>
    internal static unsafe void app_path_release(_AppPath *__unnamed000)
    {
    }
    /// <summary>
    /// Returns whether GetApplicationPath succeeded, marshalled as one byte. On success buf and
    /// bufLength are filled in through the given pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool app_path_static_get_application_path_multibyte(sbyte **buf, uint *bufLength)
    {
        return Module1.GetApplicationPath(buf, bufLength);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool app_path_static_get_application_path_wide_char(char **buf, uint *bufLength)
    {
        // The wide-char and multibyte path getters both pass through GetApplicationPath.
        return Module1.GetApplicationPath(buf, bufLength);
    }
    internal static unsafe void app_path_static_free_buffer_multibyte(sbyte *buf)
    {
        // Buffers from either path getter are handed back through DeleteArray.
        Module1.DeleteArray(buf);
    }
    internal static unsafe void app_path_static_free_buffer_wide_char(char *buf)
    {
        Module1.DeleteArray(buf);
    }
    /// <summary>
    /// Reads the CAppPath pointer from the handle's first word and returns its multibyte path
    /// string.
    /// </summary>
    internal static unsafe sbyte *app_path_get_application_path_multibyte(_AppPath *appPath)
    {
        return Module1.GetApplicationPathMultibyte(*(nsUtility.CAppPath**)appPath);
    }
    /// <summary>
    /// These four release helpers all pass the buffer to DeleteArray.
    /// </summary>
    internal static unsafe void FreeMultibyteString(sbyte *buf)
    {
        Module1.DeleteArray(buf);
    }
    internal static unsafe void FreeWideCharString(char *buf)
    {
        Module1.DeleteArray(buf);
    }
    internal static unsafe void ReleaseMultibyteBuffer(sbyte *buf)
    {
        Module1.DeleteArray(buf);
    }
    internal static unsafe void ReleaseWideCharBuffer(char *buf)
    {
        Module1.DeleteArray(buf);
    }
    internal static unsafe std.ios_base *SetHexBase(std.ios_base *_Iosbase)
    {
        // std::hex: the hex flag (2048) set under the basefield mask (3584, dec|oct|hex), which
        // selects the format bits that are replaced.
        Module1.SetStreamFlags(_Iosbase, 2048, 3584);
        return _Iosbase;
    }
    internal static unsafe std.ios_base *SetUppercase(std.ios_base *_Iosbase)
    {
        // std::uppercase: sets the uppercase flag (4).
        Module1.SetStreamFlags(_Iosbase, 4);
        return _Iosbase;
    }
    /// <summary>
    /// The sentry's ok flag is the byte at offset 4. Any non-zero value counts as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSentryOk(std.ostream.sentry *b)
    {
        return *((byte*)b + 4) != 0;
    }
    /// <summary>
    /// Writes _Ch into the first byte of b and returns b. SetCharValueAlt does the same.
    /// </summary>
    internal static unsafe std.qd *SetCharValue(std.qd *b, sbyte _Ch)
    {
        *(sbyte*)b = _Ch;
        return b;
    }
    /// <summary>
    /// The byte is reinterpreted as sbyte, so values above 127 keep their bit pattern while
    /// becoming negative.
    /// </summary>
    internal static unsafe std.ostream *WriteByteToStream(std.ostream *_Ostr, byte _Ch)
    {
        return Module1.WriteChar(_Ostr, (sbyte)_Ch);
    }
    internal static unsafe std.qd *SetCharValueAlt(std.qd *b, sbyte _Ch)
    {
        *(sbyte*)b = _Ch;
        return b;
    }
}
namespace std
{
    /// <summary>
    /// Value-type mirror of a native class. Copying it goes through Module1 instead of a plain
    /// struct assignment.
    /// </summary>
    [DebugInfoInPDB, MiscellaneousBits(64), NativeCppClass]
    internal struct NativeHandle
    {
        [SpecialName]
        public unsafe static void CopyFromHandle(NativeHandle* b, NativeHandle* c)
        {
            // The copy goes through AssignNativeHandle rather than a raw memory copy of the native
            // struct.
            Module1.AssignNativeHandle(b, c);
        }
    }
}
