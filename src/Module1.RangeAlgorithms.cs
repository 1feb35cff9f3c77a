/*
 * Pointer-level helpers for vector-style containers of floats, ints, uints, appearance states,
 * points and point vectors: they copy, move, fill and index ranges, and read iterator and struct
 * fields at fixed byte offsets. The ranged copy and move methods for 4-byte elements turn the byte
 * distance between two pointers into an element count and hand the bytes to memmove_s, while
 * element-wise versions step by 4 or 24 bytes. Iterators and holders keep their pointers as 4-byte
 * words: a stored pointer at offset 0 or 4, and for HandleHolder a GCHandle at offset 0 with an
 * index into a managed IList<PointF> at offset 4. Tag-returning methods return default-initialized
 * structs so that callers can pick an overload by type. The reset and destroy helpers at the end
 * zero fields, set defaults, or release the string member of bookmark, watermark and document
 * structs.
 */
using System;
using System.Runtime.InteropServices;
using nsPDFEditor_CLR;
using std;
using QUARAVIK;
using nsPDFEditor_CLR.Paths;
using Paths = nsPDFEditor_CLR.Paths;

internal partial class Module1
{
    /// <summary>
    /// Returns a default-initialized tag without reading either argument, so the result depends
    /// only on the parameter types; callers pass it on to overloads such as CopyFloats that take
    /// this tag.
    /// </summary>
    internal static unsafe _Scalar_ptr_iterator_tag GetScalarPtrTag(FloatConstIterator* self, float** unused)
    {
        _Scalar_ptr_iterator_tag scalar_ptr_iterator_tag = default(_Scalar_ptr_iterator_tag);
        return scalar_ptr_iterator_tag;
    }

    internal static unsafe float* CopyFloats(float* _First, float* _Last, float* _Dest, FloatAllocator* allocator, _Scalar_ptr_iterator_tag ptrCategory, _Range_checked_iterator_tag rangeTag)
    {
        int num;
        // The byte distance is truncated to int and shifted right by 2 to count floats. For
        // example, _First at 1000 and _Last at 1012 give 3 elements and 12 bytes to copy.
        uint num2 = (uint)((int)((long)_Last - (long)_First) >> 2);
        num = (int)num2 * 4;
        // The end of the destination is computed before copying and returned whether or not
        // anything is copied, so an empty range returns _Dest unchanged.
        long num3 = num + (long)_Dest;
        if (num2 > 0U)
        {
            // memmove_s is given the same byte count as both the destination size and the copy
            // length, and it tolerates overlapping source and destination.
            memmove_s(_Dest, (uint)num, _First, (uint)num);
        }
        return (float*)num3;
    }

    internal static unsafe float* DerefFloatIterator(float** _It, _Unchanged_checked_iterator_base_type_tag baseTag)
    {
        // Reads the first 4 bytes at _It as an int and reinterprets them as the element pointer;
        // the tag argument is not read.
        return (float*)*(int*)_It;
    }

    internal static unsafe QUARAVIK.Graphics.LineAttr* DerefLineAttrIterator(QUARAVIK.Graphics.LineAttr** _It, _Unchanged_checked_iterator_base_type_tag baseTag)
    {
        // Same 4-byte read as DerefFloatIterator, typed as a LineAttr pointer.
        return (QUARAVIK.Graphics.LineAttr*)*(int*)_It;
    }

    internal static unsafe int* DerefIntIterator(int** _It, _Unchanged_checked_iterator_base_type_tag baseTag)
    {
        return (int*)*(int*)_It;
    }

    internal static unsafe int* CopyInts(int* _First, int* _Last, int* _Dest, IntAllocator* allocator, _Scalar_ptr_iterator_tag ptrCategory, _Range_checked_iterator_tag rangeTag)
    {
        int num;
        // Same count-and-memmove_s scheme as CopyFloats, for ints: 20 bytes between _First and
        // _Last means 5 ints copied and _Dest + 20 returned.
        uint num2 = (uint)((int)((long)_Last - (long)_First) >> 2);
        num = (int)num2 * 4;
        long num3 = num + (long)_Dest;
        if (num2 > 0U)
        {
            memmove_s(_Dest, (uint)num, _First, (uint)num);
        }
        return (int*)num3;
    }

    internal static unsafe AppearanceStateEnum* DerefAppearanceStateIterator(AppearanceStateEnum** _It, _Unchanged_checked_iterator_base_type_tag baseTag)
    {
        return (AppearanceStateEnum*)*(int*)_It;
    }

    internal static unsafe AppearanceStateEnum* CopyAppearanceStatesForward(AppearanceStateEnum* _First, AppearanceStateEnum* _Last, AppearanceStateEnum* _Dest, forward_iterator_tag category, _Nonscalar_ptr_iterator_tag ptrCategory, _Range_checked_iterator_tag rangeTag)
    {
        // Copies one 4-byte value per step from the front, so the destination must not begin
        // inside the source after _First; CopyAppearanceStatesBackward handles that overlap. An
        // empty range returns _Dest.
        if (_First != _Last)
        {
            do
            {
                *(int*)_Dest = *(int*)_First;
                _Dest = (AppearanceStateEnum*)((byte*)_Dest + 4);
                _First = (AppearanceStateEnum*)((byte*)_First + 4);
            }
            while (_First != _Last);
        }
        return _Dest;
    }

    internal static unsafe uint* DerefUIntIterator(uint** _It, _Unchanged_checked_iterator_base_type_tag baseTag)
    {
        return (uint*)*(int*)_It;
    }

    internal static unsafe uint* CopyUInts(uint* _First, uint* _Last, uint* _Dest, UIntAllocator* allocator, _Scalar_ptr_iterator_tag ptrCategory, _Range_checked_iterator_tag rangeTag)
    {
        int num;
        // Same count-and-memmove_s scheme as CopyFloats, for uints.
        uint num2 = (uint)((int)((long)_Last - (long)_First) >> 2);
        num = (int)num2 * 4;
        long num3 = num + (long)_Dest;
        if (num2 > 0U)
        {
            memmove_s(_Dest, (uint)num, _First, (uint)num);
        }
        return (uint*)num3;
    }

    internal static unsafe Regn* DerefRegionIterator(Regn** _It, _Unchanged_checked_iterator_base_type_tag baseTag)
    {
        return (Regn*)*(int*)_It;
    }

    internal static unsafe Point* GetLastPoint(PointConstIterator* _It)
    {
        // Returns the pointer stored in the iterator's second 4-byte word (offset 4), the same
        // word that GetPointConstIteratorTarget reads.
        return (Point*)*(int*)((ulong)_It + 4UL);
    }

    internal static unsafe _Nonscalar_ptr_iterator_tag GetNonscalarPtrTag(PointConstIterator* self, Point** unused)
    {
        _Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
        return nonscalar_ptr_iterator_tag;
    }

    internal static unsafe Point* DerefPointIterator(Point** _It, _Unchanged_checked_iterator_base_type_tag baseTag)
    {
        return (Point*)*(int*)_It;
    }

    internal static unsafe Point* GetLastPoint(PointIterator* _It)
    {
        return (Point*)*(int*)((ulong)_It + 4UL);
    }

    internal static unsafe PointVector* DerefPointVectorIterator(PointVector** _It, _Unchanged_checked_iterator_base_type_tag baseTag)
    {
        return (PointVector*)*(int*)_It;
    }

    /// <summary>
    /// Walks both ranges forward in 24-byte steps and calls AssignPointVector for each pair,
    /// returning the destination position after the last assigned element, or _Dest for an empty
    /// range.
    /// </summary>
    internal static unsafe PointVector* CopyPointVectorsForward(PointVector* _First, PointVector* _Last, PointVector* _Dest, forward_iterator_tag category, _Nonscalar_ptr_iterator_tag ptrCategory, _Range_checked_iterator_tag rangeTag)
    {
        if (_First != _Last)
        {
            do
            {
                AssignPointVector(_Dest, _First);
                _Dest = (PointVector*)((byte*)_Dest + 24);
                _First = (PointVector*)((byte*)_First + 24);
            }
            while (_First != _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Writes *_Val into _Count consecutive ints from _First. For example, _Count 3 writes
    /// _First[0] through _First[2]; _Count 0 writes nothing.
    /// </summary>
    internal static unsafe void FillInts(int* _First, uint _Count, int* _Val)
    {
        uint num = _Count;
        int* ptr = _First;
        if (0U < _Count)
        {
            do
            {
                *ptr = *_Val;
                num = num - 1U;
                ptr += 1;
            }
            while (num > 0U);
        }
    }

    internal static unsafe void FillUInts(uint* _First, uint _Count, uint* _Val)
    {
        uint num = _Count;
        uint* ptr = _First;
        if (0U < _Count)
        {
            do
            {
                *(int*)ptr = *(int*)_Val;
                num = num - 1U;
                ptr += 1;
            }
            while (num > 0U);
        }
    }

    internal static unsafe int* MoveInts(int* _First, int* _Last, int* _Dest, IntAllocator* _Al, _Undefined_move_tag moveTag, _Range_checked_iterator_tag rangeTag)
    {
        int num;
        // Has the same body as CopyInts; memmove_s is what keeps an overlapping move correct.
        uint num2 = (uint)((int)((long)_Last - (long)_First) >> 2);
        num = (int)num2 * 4;
        long num3 = num + (long)_Dest;
        if (num2 > 0U)
        {
            memmove_s(_Dest, (uint)num, _First, (uint)num);
        }
        return (int*)num3;
    }

    /// <summary>
    /// _Dest marks the end of the destination, not its start.
    /// </summary>
    internal static unsafe int* MoveIntsBackward(int* _First, int* _Last, int* _Dest, random_access_iterator_tag category, _Scalar_ptr_iterator_tag ptrCategory, _Range_checked_iterator_tag rangeTag)
    {
        int num;
        int* ptr;
        int num2 = (int)((long)_Last - (long)_First >> 2);
        num = num2 * 4;
        // Steps back from _Dest by the byte count. For example, 5 ints (20 bytes) with _Dest at
        // 2000 write 1980 through 2000 and return 1980.
        ptr = (int*)((byte*)_Dest - num);
        if (num2 > 0)
        {
            memmove_s(ptr, (uint)num, _First, (uint)num);
        }
        return ptr;
    }

    internal static unsafe AppearanceStateEnum* MoveAppearanceStatesBackward(AppearanceStateEnum* _First, AppearanceStateEnum* _Last, AppearanceStateEnum* _Dest, random_access_iterator_tag category, _Nonscalar_ptr_iterator_tag ptrCategory, _Range_checked_iterator_tag rangeTag)
    {
        AppearanceStateEnum* ptr;
        AppearanceStateEnum* ptr2;
        // The return value is computed first: _Dest minus the byte distance, rounded down to a
        // multiple of 4.
        AppearanceStateEnum* ptr3 = (AppearanceStateEnum*)((long)_Dest - ((long)_Last - (long)_First >> 2 << 2));
        ptr = _Last;
        if (_First != _Last)
        {
            // ptr2 is the fixed offset from a source address to its destination address, so ptr2 +
            // ptr maps each source element onto its slot. For example, _First 100, _Last 112 and
            // _Dest 120 give ptr2 8, which copies 108→116, 104→112 and 100→108 and returns 108.
            ptr2 = (AppearanceStateEnum*)((long)_Dest - (long)_Last);
            do
            {
                // Copying from the last element down keeps the result correct when the destination
                // overlaps the source further along in memory.
                ptr = (AppearanceStateEnum*)((byte*)ptr - 4);
                *(int*)((long)ptr2 + (long)ptr) = *(int*)ptr;
            }
            while (ptr != _First);
        }
        return ptr3;
    }

    internal static unsafe uint* MoveUInts(uint* _First, uint* _Last, uint* _Dest, UIntAllocator* _Al, _Undefined_move_tag moveTag, _Range_checked_iterator_tag rangeTag)
    {
        int num;
        // Same as CopyUInts; the count and memmove_s call are identical.
        uint num2 = (uint)((int)((long)_Last - (long)_First) >> 2);
        num = (int)num2 * 4;
        long num3 = num + (long)_Dest;
        if (num2 > 0U)
        {
            memmove_s(_Dest, (uint)num, _First, (uint)num);
        }
        return (uint*)num3;
    }

    internal static unsafe uint* MoveUIntsBackward(uint* _First, uint* _Last, uint* _Dest, random_access_iterator_tag category, _Scalar_ptr_iterator_tag ptrCategory, _Range_checked_iterator_tag rangeTag)
    {
        int num;
        uint* ptr;
        // Same backward scheme as MoveIntsBackward: the destination block ends at _Dest, and its
        // start is returned.
        int num2 = (int)((long)_Last - (long)_First >> 2);
        num = num2 * 4;
        ptr = (uint*)((byte*)_Dest - num);
        if (num2 > 0)
        {
            memmove_s(ptr, (uint)num, _First, (uint)num);
        }
        return ptr;
    }

    /// <summary>
    /// Steps back one 24-byte element at a time in both ranges and hands each pair to SwapPointVectors. The
    /// return value is the new destination start.
    /// </summary>
    internal static unsafe PointVector* MovePointVectorsBackward(PointVector* _First, PointVector* _Last, PointVector* _Dest, forward_iterator_tag category, _Swap_move_tag moveTag, _Range_checked_iterator_tag rangeTag)
    {
        // An empty range skips the loop and returns _Dest unchanged.
        if (_First != _Last)
        {
            do
            {
                _Last = (PointVector*)((byte*)_Last - 24);
                _Dest = (PointVector*)((byte*)_Dest - 24);
                SwapPointVectors(_Dest, _Last);
            }
            while (_Last != _First);
        }
        return _Dest;
    }

    internal static unsafe _Undefined_move_tag GetUndefinedMoveTag(QUARAVIK.Graphics.LineAttr** unused)
    {
        _Undefined_move_tag undefined_move_tag = default(_Undefined_move_tag);
        return undefined_move_tag;
    }

    internal static unsafe void DestroyLineAttr(QUARAVIK.Graphics.LineAttr* _Ptr)
    {
    }

    internal static unsafe void AssignAppearanceState(AppearanceStateEnum* _Ptr, AppearanceStateEnum* _Val)
    {
        // A null _Ptr skips the write, but _Val is read without a null check when _Ptr is set.
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    internal static unsafe void DestroyAppearanceState(AppearanceStateEnum* _Ptr)
    {
    }

    internal static unsafe void DestroyRegion(Regn* _Ptr)
    {
    }

    internal static unsafe void DestroyPoint(Point* _Ptr)
    {
    }

    /// <summary>
    /// flag becomes true only after ConstructPointVectorCopy returns. If ConstructPointVectorCopy throws, the finally block frees the storage
    /// at _Ptr, and the exception keeps propagating.
    /// </summary>
    internal static unsafe void ConstructPointVectorAt(PointVector* _Ptr, PointVector* _Val)
    {
        PointVector* ptr2;
        void* ptr = _Ptr;
        ptr2 = _Ptr;
        bool flag = false;
        try
        {
            // A null _Ptr skips construction but still reaches flag = true, so the finally block
            // frees nothing.
            if (_Ptr != null)
            {
                ConstructPointVectorCopy(_Ptr, _Val);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                // delete receives both the typed and the untyped copy of the original _Ptr.
                delete(ptr2, ptr);
            }
        }
    }

    internal static unsafe void DestroyGraphicsPathPointRange(Paths.GraphicsPathPointData* _First, Paths.GraphicsPathPointData* _Last, GraphicsPathPointAllocator* _Al)
    {
    }

    internal static unsafe AuxContainerAllocator* PassThroughGraphicsAllocator(AuxContainerAllocator* self, GraphicsPathPointAllocator* unused)
    {
        // Returns self without reading the second argument, so it yields the same allocator
        // pointer for either element type.
        return self;
    }

    internal static unsafe void DestroyClrPathPointRange(Paths.ClrPathPoint* _First, Paths.ClrPathPoint* _Last, ClrPathPointAllocator* _Al)
    {
    }

    internal static unsafe AuxContainerAllocator* PassThroughClrAllocator(AuxContainerAllocator* self, ClrPathPointAllocator* unused)
    {
        return self;
    }

    internal unsafe static global::System.Drawing.PointF* ReadHandlePointF(HandleHolder* self)
    {
        HandleHolder* ptr;
        // The first 4 bytes hold a GCHandle value, which is rebuilt through IntPtr to reach the
        // managed target.
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)intPtr;
        // The target is cast to IList<PointF> and indexed by the int at offset 4; a target of
        // another type throws InvalidCastException.
        global::System.Drawing.PointF pointF = ((global::System.Collections.Generic.IList<global::System.Drawing.PointF>)gchandle.Target)[*(int*)((ulong)self + 4UL)];
        // The PointF value is stored in the holder at offset 8 and a pointer to that slot is
        // returned, so the next call on the same holder overwrites what the previous result points
        // to.
        ptr = (HandleHolder*)((ulong)self + 8UL);
        *(global::System.Drawing.PointF*)ptr = pointF;
        return (global::System.Drawing.PointF*)ptr;
    }

    internal unsafe static GraphicsPathPointReader* ReturnGraphicsPathPointReader(GraphicsPathPointReader* self, Paths.GraphicsPathPointDataAccessor ptAcc)
    {
        return self;
    }

    internal unsafe static GraphicsPathPointWriter* ReturnGraphicsPathPointWriter(GraphicsPathPointWriter* self, Paths.GraphicsPathPointDataAccessor ptAcc)
    {
        return self;
    }

    internal unsafe static ClrPathPointReader* ReturnClrPathPointReader(ClrPathPointReader* self, Paths.ClrPathPointAccessor ptAcc)
    {
        return self;
    }

    internal unsafe static ClrPathPointWriter* ReturnClrPathPointWriter(ClrPathPointWriter* self, Paths.ClrPathPointAccessor ptAcc)
    {
        return self;
    }

    internal unsafe static FloatAllocator* ReturnAllocator(FloatAllocator* self)
    {
        return self;
    }

    internal unsafe static HandleHolder* IncrementHandleIndex(HandleHolder* self)
    {
        *(int*)((ulong)self + 4UL) += 1;
        return self;
    }

    internal unsafe static HandleHolder* AddToHandleIndex(HandleHolder* self, int diff)
    {
        *(int*)((ulong)self + 4UL) += diff;
        return self;
    }

    internal unsafe static global::System.Collections.Generic.IList<global::System.Drawing.PointF> GetHandleList(GcHandleSlot* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)intPtr;
        // Resolves the GCHandle in the first 4 bytes and returns its target as IList<PointF>.
        return (global::System.Collections.Generic.IList<global::System.Drawing.PointF>)gchandle.Target;
    }

    /// <summary>
    /// Moves forward by _Off through AdvanceFloatConstIterator and returns the same iterator so calls can be chained.
    /// </summary>
    internal unsafe static FloatIterator* OffsetIteratorBy(FloatIterator* self, int _Off)
    {
        AdvanceFloatConstIterator((FloatConstIterator*)self, _Off);
        return self;
    }

    /// <summary>
    /// Fills _Count floats the same way as FillFloatsPlain, but also returns the end pointer; self
    /// is not read.
    /// </summary>
    internal unsafe static float* FillFloatRangeReturnEnd(FloatVector* self, float* _Ptr, uint _Count, float* _Val)
    {
        uint num = _Count;
        float* ptr = _Ptr;
        if (0U < _Count)
        {
            do
            {
                *ptr = *_Val;
                num = num - 1U;
                ptr += 1;
            }
            while (num > 0U);
        }
        // The end is _Ptr plus _Count * 4 bytes. For example, _Count 3 gives _Ptr + 12.
        return (float*)((ulong)(_Count * 4U) + (ulong)((long)_Ptr));
    }

    internal unsafe static random_access_iterator_tag* PassThroughIterator(random_access_iterator_tag* self, PointConstIterator* unused)
    {
        return self;
    }

    internal unsafe static random_access_iterator_tag* PassThroughIndexIterator(random_access_iterator_tag* self, HandleHolder* unused)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsNotSameHandleIndex(HandleHolder* lhs, HandleHolder* rhs)
    {
        // Returns true when CompareHandleIndex finds a different target object or a different
        // index.
        return !CompareHandleIndex(lhs, rhs);
    }

    internal unsafe static float* GetFloatEnd(FloatConstIterator* _It, _Different_checked_iterator_base_type_tag baseTag)
    {
        // Reads the pointer in the iterator's word at offset 4; the tag only selects this
        // overload.
        return (float*)*(int*)((ulong)_It + 4UL);
    }

    internal unsafe static Point* GetPointEndFromConstIterator(PointConstIterator* _It, _Different_checked_iterator_base_type_tag baseTag)
    {
        return (Point*)*(int*)((ulong)_It + 4UL);
    }

    internal unsafe static Point* GetPointEndFromIterator(PointIterator* _It, _Different_checked_iterator_base_type_tag baseTag)
    {
        return (Point*)*(int*)((ulong)_It + 4UL);
    }

    internal unsafe static random_access_iterator_tag* PassThroughIterator(random_access_iterator_tag* self, int** unused)
    {
        return self;
    }

    /// <summary>
    /// Has the same fill loop as FillInts; the category and range tags are only there to pick the
    /// overload.
    /// </summary>
    internal unsafe static void FillIntRangeRandom(int* _First, uint _Count, int* _Val, random_access_iterator_tag category, _Range_checked_iterator_tag rangeTag)
    {
        uint num = _Count;
        int* ptr = _First;
        if (0U < _Count)
        {
            do
            {
                *ptr = *_Val;
                num = num - 1U;
                ptr += 1;
            }
            while (num > 0U);
        }
    }

    internal unsafe static random_access_iterator_tag* PassThroughUIntIterator(random_access_iterator_tag* self, uint** unused)
    {
        return self;
    }

    /// <summary>
    /// Has the same fill loop as FillUInts, copying raw 4-byte values.
    /// </summary>
    internal unsafe static void FillUIntRangeRandom(uint* _First, uint _Count, uint* _Val, random_access_iterator_tag category, _Range_checked_iterator_tag rangeTag)
    {
        uint num = _Count;
        uint* ptr = _First;
        if (0U < _Count)
        {
            do
            {
                *(int*)ptr = *(int*)_Val;
                num = num - 1U;
                ptr += 1;
            }
            while (num > 0U);
        }
    }

    internal unsafe static AppearanceStateEnum* CopyAppearanceStatesBackward(AppearanceStateEnum* _First, AppearanceStateEnum* _Last, AppearanceStateEnum* _Dest, forward_iterator_tag category, _Nonscalar_ptr_iterator_tag ptrCategory, _Range_checked_iterator_tag rangeTag)
    {
        // Decrements both _Last and _Dest before each copy, so the destination range ends at the
        // _Dest passed in, and the returned _Dest is its new start. Working from the back keeps
        // the copy correct when the destination overlaps the source at a higher address.
        if (_First != _Last)
        {
            do
            {
                _Last = (AppearanceStateEnum*)((byte*)_Last - 4);
                _Dest = (AppearanceStateEnum*)((byte*)_Dest - 4);
                *(int*)_Dest = *(int*)_Last;
            }
            while (_Last != _First);
        }
        return _Dest;
    }

    internal static unsafe void SwapPointVector(PointVector* _Left, PointVector* _Right)
    {
        // Forwards straight to SwapPointVectors with the same two pointers.
        SwapPointVectors(_Left, _Right);
    }

    internal unsafe static _Nonscalar_ptr_iterator_tag GetNonscalarGraphicsTag(Paths.GraphicsPathPointData** first, Paths.GraphicsPathPointData** second)
    {
        // Default-initialized tag chosen only by the argument types; neither argument is read.
        _Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
        return nonscalar_ptr_iterator_tag;
    }

    internal unsafe static void DestroyGraphicsPathPointRangeTagged(Paths.GraphicsPathPointData* _First, Paths.GraphicsPathPointData* _Last, GraphicsPathPointAllocator* _Al, _Nonscalar_ptr_iterator_tag ptrCategory)
    {
    }

    internal unsafe static _Nonscalar_ptr_iterator_tag GetNonscalarClrTag(Paths.ClrPathPoint** first, Paths.ClrPathPoint** second)
    {
        _Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
        return nonscalar_ptr_iterator_tag;
    }

    internal unsafe static void DestroyClrPathPointRangeTagged(Paths.ClrPathPoint* _First, Paths.ClrPathPoint* _Last, ClrPathPointAllocator* _Al, _Nonscalar_ptr_iterator_tag ptrCategory)
    {
    }

    /// <summary>
    /// Writes *_Val into _Count floats; the allocator is not read.
    /// </summary>
    internal unsafe static void FillFloatsAllocated(float* _First, uint _Count, float* _Val, FloatAllocator* _Al)
    {
        uint num = _Count;
        float* ptr = _First;
        if (0U < _Count)
        {
            do
            {
                *ptr = *_Val;
                num = num - 1U;
                ptr += 1;
            }
            while (num > 0U);
        }
    }

    internal unsafe static float* GetFloatAtIndex(FloatVector* self, uint _Pos)
    {
        // The element count is (word at offset 16 − word at offset 12) >> 2. For example, 1000 and
        // 1020 give 5 floats, so _Pos 5 or more reaches _invalid_parameter_noinfo.
        if (_Pos >= unchecked((uint)(*(int*)((ulong)self + 16UL) - *(int*)((ulong)self + 12UL) >> 2)))
        {
            _invalid_parameter_noinfo();
        }
        // Computes the element address as the start pointer at offset 12 plus _Pos * 4.
        return (float*)((ulong)(_Pos * 4U) + (ulong)(*(int*)((ulong)self + 12UL)));
    }

    internal unsafe static Point* GetPointConstIteratorTarget(PointConstIterator* self)
    {
        // Returns the element pointer at offset 4 of the iterator.
        return (Point*)*(int*)((ulong)self + 4UL);
    }

    internal unsafe static Point* GetPointIteratorTarget(PointIterator* self)
    {
        return (Point*)*(int*)((ulong)self + 4UL);
    }

    internal unsafe static LineAttrBackInserter* PushLineAttr(LineAttrBackInserter* self, QUARAVIK.Graphics.LineAttr* _Val)
    {
        // The inserter's first word is read as a pointer to the LineAttrVector that receives the
        // value; returning self lets pushes be chained.
        PushBackLineAttr((LineAttrVector*)*(int*)self, _Val);
        return self;
    }

    internal unsafe static LineAttrBackInserter* PassThroughLineAttrList(LineAttrBackInserter* self)
    {
        // Returns self, so a dereference of the inserter yields the inserter itself and
        // assignments to it go through PushLineAttr.
        return self;
    }

    internal unsafe static ClrPathPointList* PassThroughClrPathPointList(ClrPathPointList* self, int unused)
    {
        return self;
    }

    internal unsafe static ClrPathPointList* AddClrPathPoint(ClrPathPointList* self, Paths.ClrPathPoint* val)
    {
        // Appends through AppendPathPoint and returns the list, so appends can be chained.
        AppendPathPoint(self, val);
        return self;
    }

    internal unsafe static ClrPathPointList* PassThroughClrPathPointListEnd(ClrPathPointList* self)
    {
        return self;
    }

    internal unsafe static GraphicsPathPointList* PassThroughGraphicsPathPointList(GraphicsPathPointList* self, int unused)
    {
        return self;
    }

    internal unsafe static GraphicsPathPointList* AddGraphicsPathPoint(GraphicsPathPointList* self, Paths.GraphicsPathPointData* val)
    {
        // Reinterprets both the list and the point as their ClrPathPoint counterparts so that
        // AppendPathPoint is shared, which requires the two point layouts to match.
        AppendPathPoint((ClrPathPointList*)self, (Paths.ClrPathPoint*)val);
        return self;
    }

    internal unsafe static GraphicsPathPointList* PassThroughGraphicsPathPointListEnd(GraphicsPathPointList* self)
    {
        return self;
    }

    internal static unsafe int SubtractHandleIndex(HandleHolder* self, HandleHolder* rhs)
    {
        // Subtracts only the index words at offset 4 (for example, 7 − 3 = 4); the handles
        // themselves are not compared.
        return *(int*)((ulong)self + 4UL) - *(int*)((ulong)rhs + 4UL);
    }

    internal unsafe static float* GetFloatLast(FloatConstIterator* self)
    {
        // Reads the element pointer held at offset 4 of the const iterator.
        return (float*)*(int*)((ulong)self + 4UL);
    }

    internal unsafe static float* GetPointXPtr(PointAccessor* self, Point* pt)
    {
        // A Point stores its X float at offset 0 and its Y float at offset 4; the accessor itself
        // is not read.
        return (float*)pt;
    }

    internal unsafe static float* GetPointYPtr(PointAccessor* self, Point* pt)
    {
        return (float*)((ulong)pt + 4UL);
    }

    internal unsafe static float* SetPointX(PointAccessor* self, Point* pt, float* x)
    {
        *(float*)pt = *x;
        return (float*)pt;
    }

    internal unsafe static float* SetPointY(PointAccessor* self, Point* pt, float* y)
    {
        // Points at the Y slot 4 bytes in, writes *y there, and returns that slot.
        Point* ptr = (Point*)((ulong)pt + 4UL);
        *(float*)ptr = *y;
        return (float*)ptr;
    }

    internal unsafe static void DestroyGraphicsPathPointAlloc(GraphicsPathPointAllocator* self, Paths.GraphicsPathPointData* _Ptr)
    {
    }

    internal unsafe static void DestroyClrPathPointAlloc(ClrPathPointAllocator* self, Paths.ClrPathPoint* _Ptr)
    {
    }

    internal unsafe static float* GetGraphicsPathPointX(GraphicsPathPointReader* self, Paths.GraphicsPathPointData* pt)
    {
        // Treats the path point's first float (offset 0) as X.
        return (float*)pt;
    }

    internal unsafe static float* GetGraphicsPathPointY(GraphicsPathPointWriter* self, Paths.GraphicsPathPointData* pt)
    {
        // Treats the float at offset 4 of the path point as Y.
        return (float*)((ulong)pt + 4UL);
    }

    internal unsafe static PointReader* ReturnPointReader(PointReader* self, PointAccessor ptAcc)
    {
        // Returns self; the accessor argument is taken by value and not read.
        return self;
    }

    internal unsafe static PointWriter* ReturnPointWriter(PointWriter* self, PointAccessor ptAcc)
    {
        return self;
    }

    internal unsafe static Point* GetPointAtIndex(PointBuffer2* arr, int index)
    {
        // Each Point takes 8 bytes, so index 3 yields arr + 24; there is no bounds check.
        return (Point*)((ulong)(index * 8) + (ulong)((long)arr));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleIndex(HandleHolder* lhs, HandleHolder* rhs)
    {
        // Forwards to CompareHandleIndex unchanged.
        return CompareHandleIndex(lhs, rhs);
    }

    internal unsafe static void FillIntRangeCount(int* _First, uint _Count, int* _Val, _Range_checked_iterator_tag rangeTag)
    {
        // Advances the parameters themselves instead of copies; _Count 0 writes nothing.
        if (0U < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count = _Count - 1U;
                _First += 1;
            }
            while (_Count > 0U);
        }
    }

    internal unsafe static void FillUIntRangeCount(uint* _First, uint _Count, uint* _Val, _Range_checked_iterator_tag rangeTag)
    {
        if (0U < _Count)
        {
            do
            {
                *(int*)_First = *(int*)_Val;
                _Count = _Count - 1U;
                _First += 1;
            }
            while (_Count > 0U);
        }
    }

    internal static unsafe void SwapPointVectorElements(PointVector* _Left, PointVector* _Right)
    {
        // Forwards straight to SwapPointVectors.
        SwapPointVectors(_Left, _Right);
    }

    /// <summary>
    /// Fills _Count floats with *_Val; the allocator and tags only select the overload.
    /// </summary>
    internal unsafe static void FillFloatsForward(float* _First, uint _Count, float* _Val, FloatAllocator* allocator, _Scalar_ptr_iterator_tag ptrCategory, _Range_checked_iterator_tag rangeTag)
    {
        uint num = _Count;
        float* ptr = _First;
        if (0U < _Count)
        {
            do
            {
                *ptr = *_Val;
                num = num - 1U;
                ptr += 1;
            }
            while (num > 0U);
        }
    }

    internal unsafe static void DestroyGraphicsPathPoint(Paths.GraphicsPathPointData* _Ptr)
    {
    }

    internal unsafe static void DestroyClrPathPoint(Paths.ClrPathPoint* _Ptr)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool CompareHandleIndex(HandleHolder* self, HandleHolder* rhs)
    {
        // Each holder's GCHandle is rebuilt from its first 4 bytes.
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)intPtr;
        object target = gchandle.Target;
        IntPtr intPtr2 = new IntPtr(*(int*)rhs);
        GCHandle gchandle2 = (GCHandle)intPtr2;
        // object == compares references, so two holders are equal only when their handles resolve
        // to the same list instance and their indices at offset 4 match. Two handles to the same
        // list with index 2 compare equal.
        return target == gchandle2.Target && *(int*)((ulong)self + 4UL) == *(int*)((ulong)rhs + 4UL);
    }

    internal unsafe static float* GetPointXForReader(PointReader* self, Point* pt)
    {
        // Reads X from offset 0 of the point; the reader is not read.
        return (float*)pt;
    }

    internal unsafe static float* GetPointYForWriter(PointWriter* self, Point* pt)
    {
        // Y lives at offset 4 of the point.
        return (float*)((ulong)pt + 4UL);
    }

    /// <summary>
    /// Plain fill of _Count floats with *_Val; a zero count leaves memory untouched.
    /// </summary>
    internal unsafe static void FillFloatsPlain(float* _First, uint _Count, float* _Val)
    {
        uint num = _Count;
        float* ptr = _First;
        if (0U < _Count)
        {
            do
            {
                *ptr = *_Val;
                num = num - 1U;
                ptr += 1;
            }
            while (num > 0U);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AlwaysEqual(PointAllocator* self, PointAllocator* other)
    {
        // Returns true for any pair, so any two PointAllocator instances are treated as
        // interchangeable.
        return true;
    }

    internal unsafe static void SwapPointPointers(Point** _Left, Point** _Right)
    {
        // Swaps the 4-byte pointer words in place, and does nothing when both arguments are the
        // same address.
        if (_Left != _Right)
        {
            Point* ptr = (Point*)*(int*)_Left;
            *(int*)_Left = *(int*)_Right;
            *(int*)_Right = (int)ptr;
        }
    }

    /// <summary>
    /// The offset is negated and passed to AdvanceFloatConstIterator, so a positive _Off moves the iterator backward.
    /// </summary>
    internal unsafe static jx* RewindIteratorBy(jx* self, int _Off)
    {
        AdvanceFloatConstIterator((FloatConstIterator*)self, -_Off);
        return self;
    }

    internal unsafe static jy* RewindIteratorByJy(jy* self, int _Off)
    {
        // Negates _Off and passes it to AdvanceFloatConstIterator, the same way RewindIteratorBy
        // does.
        AdvanceFloatConstIterator((FloatConstIterator*)self, -_Off);
        return self;
    }

    internal unsafe static FloatIterator* RewindFloatIteratorBy(FloatIterator* self, int _Off)
    {
        // A positive _Off moves the iterator back by that many elements; self is returned for
        // chaining.
        AdvanceFloatConstIterator((FloatConstIterator*)self, -_Off);
        return self;
    }

    internal unsafe static random_access_iterator_tag* PassThroughFloatIterator(random_access_iterator_tag* self, FloatIterator* unused)
    {
        // Returns self without reading the iterator argument.
        return self;
    }

    internal unsafe static random_access_iterator_tag* PassThroughFloatIterator(random_access_iterator_tag* self, float** unused)
    {
        return self;
    }

    /// <summary>
    /// Fills _Count floats with *_Val.
    /// </summary>
    internal unsafe static void FillFloatRangeRandom(float* _First, uint _Count, float* _Val, random_access_iterator_tag category, _Range_checked_iterator_tag rangeTag)
    {
        uint num = _Count;
        float* ptr = _First;
        if (0U < _Count)
        {
            do
            {
                *ptr = *_Val;
                num = num - 1U;
                ptr += 1;
            }
            while (num > 0U);
        }
    }

    internal unsafe static int GetFloatIteratorDistance(FloatIterator* self, FloatConstIterator* _Right)
    {
        uint num = *(uint*)self;
        // Both iterators must carry the same nonzero first word; a zero word or a mismatch calls
        // _invalid_parameter_noinfo.
        if (num == 0U || num != *(uint*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        // Subtracts the position words at offset 4 and shifts right by 2 to count floats. For
        // example, 1020 − 1000 = 20 bytes gives 5; the result is negative when self comes first.
        return (int)((long)(*(int*)((ulong)self + 4UL) - *(int*)((ulong)_Right + 4UL)) >> 2);
    }

    /// <summary>
    /// Same owner check and element distance as GetFloatIteratorDistance, for the other iterator type.
    /// </summary>
    internal unsafe static int GetFloatConstIteratorDistance(FloatConstIterator* self, FloatConstIterator* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return (int)((long)(*(int*)((ulong)self + 4UL) - *(int*)((ulong)_Right + 4UL)) >> 2);
    }

    internal unsafe static void FillFloatRangeCount(float* _First, uint _Count, float* _Val, _Range_checked_iterator_tag rangeTag)
    {
        // Same count-down fill as FillIntRangeCount, for floats.
        if (0U < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count = _Count - 1U;
                _First += 1;
            }
            while (_Count > 0U);
        }
    }

    internal static unsafe BookmarkAttributes.TPoint* ResetBookmarkPoint(BookmarkAttributes.TPoint* self)
    {
        *(double*)self = 0.0;
        *(double*)((ulong)self + 8UL) = 0.0;
        return self;
    }

    internal static unsafe BookmarkAttributes.Target* ResetBookmarkTarget(BookmarkAttributes.Target* self)
    {
        *(int*)self = 0;
        *(double*)((ulong)self + 8UL) = 0.0;
        *(double*)((ulong)self + 8UL + 8UL) = 0.0;
        return self;
    }

    /// <summary>
    /// Only the member at offset 28 is handed to DestroyWideString. Nothing else here is released.
    /// </summary>
    internal static unsafe void DestroyBookmarkContent(BookmarkContent* self)
    {
        DestroyWideString((wstring*)((ulong)self + 28UL));
    }

    internal unsafe static void* DeleteBookmarkContent(BookmarkContent* self, uint flags)
    {
        // Releases the string at offset 28 on every call; bit 0 of flags decides whether the
        // object itself is deleted. self is returned in both cases.
        DestroyWideString((wstring*)((ulong)self + 28UL));
        if ((flags & 1U) != 0U)
        {
            delete(self);
        }
        return self;
    }

    internal unsafe static void DestroyBookmarkAttributes(BookmarkAttributes* self)
    {
        // Releases only the string member at offset 28.
        DestroyWideString((wstring*)((ulong)self + 28UL));
    }

    internal static unsafe WaterColor* ResetWaterColor(WaterColor* self)
    {
        *(float*)self = 0f;
        *(float*)((ulong)self + 4UL) = 0f;
        *(float*)((ulong)self + 8UL) = 0f;
        *(float*)((ulong)self + 12UL) = 1f;
        return self;
    }

    internal static unsafe void DestroyWaterFont(WaterFont* self)
    {
        // The font's string occupies offset 0 and is the only member released.
        DestroyWideString((wstring*)self);
    }

    /// <summary>
    /// The string at offset 0 is assigned through AssignWideString first. Then the int at offset 28
    /// and the float at offset 32 are copied directly.
    /// </summary>
    internal static unsafe WaterFont* AssignWaterFont(WaterFont* self, WaterFont* source)
    {
        AssignWideString((wstring*)self, (wstring*)source);
        *(int*)((ulong)self + 28UL) = *(int*)((ulong)source + 28UL);
        *(float*)((ulong)self + 32UL) = *(float*)((ulong)source + 32UL);
        return self;
    }

    /// <summary>
    /// DestroyDocumentInformation runs on every call. delete runs only when bit 0 of flags is set, and self is returned
    /// either way.
    /// </summary>
    internal unsafe static void* DeleteDocumentInformation(QUARAVIK.Document.Information* self, uint flags)
    {
        DestroyDocumentInformation(self);
        if ((flags & 1U) != 0U)
        {
            delete(self);
        }
        return self;
    }

    internal static unsafe QUARAVIK.Document.PageRanges* ResetPageRanges(QUARAVIK.Document.PageRanges* self)
    {
        // Builds an empty RangeVector in place at the start of the page ranges.
        ConstructRangeVector((RangeVector*)self);
        return self;
    }

    internal static unsafe QUARAVIK.Document._MergeFileNameW* ResetMergeFileName(QUARAVIK.Document._MergeFileNameW* self)
    {
        // Constructs an empty wide string in place at offset 0.
        ConstructWideString((wstring*)self);
        return self;
    }

    internal static unsafe void DestroyMergeFileName(QUARAVIK.Document._MergeFileNameW* self)
    {
        // Releases the wide string at offset 0.
        DestroyWideString((wstring*)self);
    }

    internal static unsafe void DeleteStdMe(me* self)
    {
        // Deletes the block whose address is held in self's first word; self itself is not freed.
        delete((void*)*(int*)self);
    }

    internal static unsafe void DeleteStdMi(mi* self)
    {
        // Same as DeleteStdMe: deletes the pointer stored in the first word.
        delete((void*)*(int*)self);
    }

    internal static unsafe void DeleteStdMr(mr* self)
    {
        // Same as DeleteStdMe: deletes the pointer stored in the first word.
        delete((void*)*(int*)self);
    }
}
