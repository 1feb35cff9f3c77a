/*
 * Provides pointer-level helpers for several vector layouts and conversions between drawing
 * settings and GDI+. The vectors are range vectors of 8-byte PageRange items, arrays of 4-byte
 * Page and FontData pointers, and float vectors used as dash lists. Each vector keeps its begin
 * pointer at byte 12, its end at 16 and its capacity end at 20. Iterators store the owning
 * container word at offset 0 and the current pointer at offset 4. Assignment and copy routines
 * move whole runs with memmove_s, while the remaining methods map cap, join and fill enums both
 * ways and feed accumulated points into a GraphicsPath.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using QUARAVIK;
using PageRange = QUARAVIK.Document.PageRange;
using MergeFileInfoW = QUARAVIK.Document.MergeFileInfoW;
using Attributes = QUARAVIK.Graphics.Attributes;
using LineCap = System.Drawing.Drawing2D.LineCap;

internal partial class Module1
{
	/// <summary>
	/// Copies the elements of _Right into thisPtr and returns thisPtr. Self-assignment is skipped.
	/// The method picks one of three cases: the source fits in the current size, it fits in the
	/// capacity, or new storage is needed. Example: with a 5-element source and a target of size 2
	/// and capacity 8, the second case applies: 2 elements are overwritten, 3 are appended, and the
	/// end becomes begin + 40.
	/// </summary>
	internal unsafe static std.RangeVector* AssignRangeVector(std.RangeVector* thisPtr, std.RangeVector* _Right)
	{
		if (thisPtr != _Right)
		{
			// The source's end pointer is at byte 16 and its begin pointer is at byte 12.
			int rightLast = *(int*)((byte*)_Right + 16);
			int rightFirst = *(int*)((byte*)_Right + 12);
			// The byte span is shifted right by 3 because each PageRange is 8 bytes; 24 bytes
			// gives 3 elements.
			int count = rightLast - rightFirst >> 3;
			if (count == 0)
			{
				// An empty source empties the target through ClearRangeVector instead of copying.
				ClearRangeVector(thisPtr);
			}
			else
			{
				int begin = *(int*)((byte*)thisPtr + 12);
				// The target's current size in elements, derived the same way from its own begin
				// and end.
				int size = *(int*)((byte*)thisPtr + 16) - begin >> 3;
				uint unsignedCount = (uint)count;
				// The unsigned compare treats the counts as sizes, so a size of 0 only passes here
				// when count is also 0.
				if (unsignedCount <= (uint)size)
				{
					// Existing elements are overwritten in place, and the end is then moved to
					// begin + count * 8. Any surplus old elements fall past the new end.
					MovePageRangeForward((PageRange*)rightFirst, (PageRange*)rightLast, (PageRange*)begin);
					*(int*)((byte*)thisPtr + 16) = (*(int*)((byte*)_Right + 16) - *(int*)((byte*)_Right + 12) >> 3) * 8 + *(int*)((byte*)thisPtr + 12);
				}
				else
				{
					// The capacity is taken as 0 when the target has no buffer, so a null begin
					// always reaches the reallocation path.
					int capacity;
					if (begin == 0)
					{
						capacity = 0;
					}
					else
					{
						int capacityEnd = *(int*)((byte*)thisPtr + 20);
						// Capacity in elements is the distance from begin to the capacity end at
						// byte 20, divided by 8.
						capacity = capacityEnd - begin >> 3;
					}
					// When the source fits in capacity but not in the current count, the first
					// size elements are copied over the existing ones and the rest are appended
					// after the old end.
					if ((uint)count <= (uint)capacity)
					{
						int first = *(int*)((byte*)_Right + 12);
						// middle splits the source after size elements. With size 2 it is first +
						// 16: the part before it overwrites live slots and the part after it is
						// appended.
						PageRange* middle = (PageRange*)(size * 8 + first);
						MovePageRangeForward((PageRange*)first, middle, (PageRange*)begin);
						*(int*)((byte*)thisPtr + 16) = (int)MovePageRangeAllocated(thisPtr, middle, (PageRange*)(*(int*)((byte*)_Right + 16)), (PageRange*)(*(int*)((byte*)thisPtr + 16)));
					}
					else
					{
						// The source does not fit, so the old storage is freed before new storage
						// for newCapacity elements is requested. The copy only happens if ReserveRangeVector reports
						// success.
						if (begin != 0)
						{
							delete((void*)begin);
						}
						// The requested capacity equals the source count exactly, so no spare room
						// is reserved.
						uint newCapacity = (uint)(*(int*)((byte*)_Right + 16) - *(int*)((byte*)_Right + 12) >> 3);
						if (ReserveRangeVector(thisPtr, newCapacity))
						{
							*(int*)((byte*)thisPtr + 16) = (int)MovePageRangeAllocated(thisPtr, (PageRange*)(*(int*)((byte*)_Right + 12)), (PageRange*)(*(int*)((byte*)_Right + 16)), (PageRange*)(*(int*)((byte*)thisPtr + 12)));
						}
					}
				}
			}
		}
		// Returning thisPtr lets callers chain the assignment the way an assignment operator
		// would.
		return thisPtr;
	}

	/// <summary>
	/// Empty body, because PageRange holds nothing that needs tearing down.
	/// </summary>
	internal unsafe static void DestroyPageRangeAllocated(std.PageRangeAllocator* b, PageRange* _Ptr)
	{
	}

	/// <summary>
	/// Copy-constructs _Val into the storage at _Ptr, doing nothing when _Ptr is null. If the copy
	/// throws, the two-argument delete is called on that address and the exception is rethrown.
	/// </summary>
	internal unsafe static void ConstructMergeInfo(std.MergeFileInfoAllocator* b, MergeFileInfoW* _Ptr, MergeFileInfoW* _Val)
	{
		MergeFileInfoW* ptr = _Ptr;
		void* ptr2 = (void*)_Ptr;
		try
		{
			if (ptr != null)
			{
				ConstructMergeFileInfoCopy(ptr, _Val);
			}
		}
		catch
		{
			delete((void*)ptr, ptr2);
			throw;
		}
	}

	/// <summary>
	/// The U1 return attribute marshals the result as a one-byte bool.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsRangeIteratorNotEqual(std.RangeIterator* b, std.RangeIterator* _Right)
	{
		// Word 0 is the owning container. A zero owner, or owners that differ, is reported through
		// _invalid_parameter_noinfo before the positions at offset 4 are compared.
		uint num = (uint)(*(int*)b);
		if (num == 0 || num != (uint)(*(int*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((byte*)b + 4) != *(int*)((byte*)_Right + 4);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsRangeIteratorEqual(std.RangeIterator* b, std.RangeIterator* _Right)
	{
		// Uses the same owner check as IsRangeIteratorNotEqual, so only iterators of one container
		// compare.
		uint num = (uint)(*(int*)b);
		if (num == 0 || num != (uint)(*(int*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((byte*)b + 4) == *(int*)((byte*)_Right + 4);
	}

	/// <summary>
	/// Writes the 4-byte pointer value at _Val into _Count consecutive slots starting at _First. A
	/// count of 0 writes nothing.
	/// </summary>
	internal unsafe static void FillPagePointers(Page** _First, uint _Count, Page** _Val)
	{
		Page** ptr = _First;
		for (uint num = _Count; num > 0; num--)
		{
			*((int*)ptr) = *((int*)_Val);
			ptr++;
		}
	}

	/// <summary>
	/// Returns the raw pointer held by the iterator; the tag argument only selects this overload.
	/// </summary>
	internal unsafe static PageRange* UncheckedBasePageRange(PageRange** _It, std._Unchanged_checked_iterator_base_type_tag _Tag)
	{
		return *_It;
	}

	internal unsafe static MergeFileInfoW* UncheckedBaseMergeInfo(MergeFileInfoW** _It, std._Unchanged_checked_iterator_base_type_tag _Tag)
	{
		return *_It;
	}

	/// <summary>
	/// Copies the pointers in [_First, _Last) to _Dest and returns _Dest advanced by the count. For
	/// 3 pointers, 12 bytes are moved and the result is _Dest + 3. An empty range copies nothing.
	/// </summary>
	internal unsafe static Page** MoveUninitializedPages(Page** _First, Page** _Last, Page** _Dest, std.PageAllocator* _Al, std._Undefined_move_tag _Tag, std._Range_checked_iterator_tag _Tag3)
	{
		uint num = (uint)(int)(_Last - _First);
		int v = (int)num * 4;
		Page** pointer = (Page**)((byte*)_Dest + v);
		if (0u < num)
		{
			memmove_s(_Dest, (uint)v, _First, (uint)v);
		}
		return pointer;
	}

	internal unsafe static Page** UncheckedBasePage(Page*** _It, std._Unchanged_checked_iterator_base_type_tag _Tag)
	{
		return *_It;
	}

	/// <summary>
	/// _Dest marks the end of the destination, so the copy starts at _Dest minus the byte size and
	/// that start is returned. For 2 pointers, the start is 8 bytes before _Dest.
	/// </summary>
	internal unsafe static Page** MoveBackwardPages(Page** _First, Page** _Last, Page** _Dest, std.random_access_iterator_tag _First_dest_cat, std._Scalar_ptr_iterator_tag _Tag_result, std._Range_checked_iterator_tag _Tag3)
	{
		int num = (int)(_Last - _First) * 4;
		Page** pointer = (Page**)((byte*)_Dest - num);
		if ((int)(_Last - _First) > 0)
		{
			memmove_s(pointer, (uint)num, _First, (uint)num);
		}
		return pointer;
	}

	/// <summary>
	/// Reads the current element pointer from offset 4 of the iterator.
	/// </summary>
	internal unsafe static PageRange* GetRangeIteratorCurrent(std.RangeIterator* _It)
	{
		return *(PageRange**)((byte*)_It + 4);
	}

	/// <summary>
	/// Returns a default tag value that only selects an overload.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag DefaultNonscalarPointerTag(std.RangeIterator* _First, PageRange** _Dest)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	internal unsafe static void DestroyPageRange(PageRange* _Ptr)
	{
	}

	/// <summary>
	/// Same as ConstructMergeInfo without the allocator argument: copies into _Ptr when it is
	/// non-null, and releases the storage and rethrows on failure.
	/// </summary>
	internal unsafe static void ConstructMergeFileInfo(MergeFileInfoW* _Ptr, MergeFileInfoW* _Val)
	{
		MergeFileInfoW* ptr = _Ptr;
		void* ptr2 = (void*)_Ptr;
		try
		{
			if (ptr != null)
			{
				ConstructMergeFileInfoCopy(ptr, _Val);
			}
		}
		catch
		{
			delete((void*)ptr, ptr2);
			throw;
		}
	}

	/// <summary>
	/// Returns its first argument unchanged; only the types matter to callers.
	/// </summary>
	internal unsafe static std.random_access_iterator_tag* IdentityRandomAccessTag(std.random_access_iterator_tag* _Left_cat, Page*** _Right_cat)
	{
		return _Left_cat;
	}

	/// <summary>
	/// Same fill loop as FillPagePointers, writing _Count copies of *_Val.
	/// </summary>
	internal unsafe static void FillPagesRandomAccess(Page** _First, uint _Count, Page** _Val, std.random_access_iterator_tag _Tag, std._Range_checked_iterator_tag _Tag3)
	{
		Page** ptr = _First;
		for (uint num = _Count; num > 0; num--)
		{
			*((int*)ptr) = *((int*)_Val);
			ptr++;
		}
	}

	/// <summary>
	/// Walks both ranges backwards in 80-byte MergeFileInfoW steps and assigns three members each
	/// time: the wide string at 0, the range vector at 28 and the wide string at 52. Returns the
	/// start of the written destination. An empty range returns _Dest unchanged.
	/// </summary>
	internal unsafe static MergeFileInfoW* CopyBackwardMergeInfos(MergeFileInfoW* _First, MergeFileInfoW* _Last, MergeFileInfoW* _Dest, std.forward_iterator_tag _Tag, std._Nonscalar_ptr_iterator_tag _Tag1, std._Range_checked_iterator_tag _Tag3)
	{
		if (_First != _Last)
		{
			do
			{
				_Last = (MergeFileInfoW*)((byte*)_Last - 80);
				_Dest = (MergeFileInfoW*)((byte*)_Dest - 80);
				AssignWideString((std.wstring*)_Dest, (std.wstring*)_Last);
				MergeFileInfoW* ptr = ((_Last != null) ? ((MergeFileInfoW*)((byte*)_Last + 28)) : null);
				// The range vector is assigned with AssignRangeVector, so the destination reuses
				// its buffer when the source fits.
				AssignRangeVector((std.RangeVector*)((byte*)_Dest + 28), (std.RangeVector*)ptr);
				AssignWideString((std.wstring*)((byte*)_Dest + 52), (std.wstring*)((byte*)_Last + 52));
			}
			while (_First != _Last);
		}
		return _Dest;
	}

	/// <summary>
	/// Same forward pointer copy as MoveUninitializedPages; the result is _Dest plus the element
	/// count.
	/// </summary>
	internal unsafe static Page** MovePagesAllocator(Page** _First, Page** _Last, Page** _Dest, std.PageAllocator* _Al)
	{
		uint num = (uint)(int)(_Last - _First);
		int v = (int)num * 4;
		Page** pointer = (Page**)((byte*)_Dest + v);
		if (0u < num)
		{
			memmove_s(_Dest, (uint)v, _First, (uint)v);
		}
		return pointer;
	}

	/// <summary>
	/// Returns the pointer at offset 4 without checking the owner.
	/// </summary>
	internal unsafe static PageRange* DifferentRangeIteratorCurrent(std.RangeIterator* _It, std._Different_checked_iterator_base_type_tag _Tag)
	{
		return *(PageRange**)((byte*)_It + 4);
	}

	/// <summary>
	/// Another plain read of the iterator's current pointer at offset 4.
	/// </summary>
	internal unsafe static PageRange* RangeIteratorTarget(std.RangeIterator* _It)
	{
		return *(PageRange**)((byte*)_It + 4);
	}

	/// <summary>
	/// Writes *_Val into _Count slots; identical in effect to FillPagePointers.
	/// </summary>
	internal unsafe static void FillPagesRangeChecked(Page** _First, uint _Count, Page** _Val, std._Range_checked_iterator_tag _Tag1)
	{
		Page** ptr = _First;
		for (uint num = _Count; num > 0; num--)
		{
			*((int*)ptr) = *((int*)_Val);
			ptr++;
		}
	}

	/// <summary>
	/// Forward pointer copy returning the end of the destination range, the same as
	/// MovePagesAllocator.
	/// </summary>
	internal unsafe static Page** MovePagesScalar(Page** _First, Page** _Last, Page** _Dest, std.PageAllocator* _Al, std._Scalar_ptr_iterator_tag _Tag1, std._Range_checked_iterator_tag _Tag2)
	{
		uint num = (uint)(int)(_Last - _First);
		int v = (int)num * 4;
		Page** pointer = (Page**)((byte*)_Dest + v);
		if (0u < num)
		{
			memmove_s(_Dest, (uint)v, _First, (uint)v);
		}
		return pointer;
	}

	/// <summary>
	/// Releases the dash pattern stored at byte 16, and frees the object itself only when bit 1 of
	/// flags is set. Flags 1 frees the storage and 0 leaves it. The pointer is returned in both
	/// cases.
	/// </summary>
	internal unsafe static void* DestroyGenericAttributes(GenericAttributes* attributes, uint flags)
	{
		DestroyLineDashPattern((GenericAttributes.LineDashPattern*)((byte*)attributes + 16));
		if ((flags & 1) != 0)
		{
			delete((void*)attributes);
		}
		return attributes;
	}

	/// <summary>
	/// Round and Square map to their GDI+ counterparts; every other style, including butt, becomes
	/// Flat.
	/// </summary>
	internal static LineCap ToGdiLineCap(GenericAttributes.LineCapStyle lc)
	{
		if (lc == GenericAttributes.LineCapStyle.lcRoundCap)
		{
			return LineCap.Round;
		}
		return (lc == GenericAttributes.LineCapStyle.lcSquareCap) ? LineCap.Square : LineCap.Flat;
	}

	/// <summary>
	/// Flat, Square and Round map directly. Any other GDI+ cap falls back to the page default
	/// cap style.
	/// </summary>
	internal unsafe static GenericAttributes.LineCapStyle ToLineCapStyle(LineCap lc)
	{
		if (lc == LineCap.Flat)
		{
			return GenericAttributes.LineCapStyle.lcButtCap;
		}
		if (lc == LineCap.Square)
		{
			return GenericAttributes.LineCapStyle.lcSquareCap;
		}
		if (lc == LineCap.Round)
		{
			return GenericAttributes.LineCapStyle.lcRoundCap;
		}
		return Page.DefaultLineCapStyle;
	}

	/// <summary>
	/// Round and Bevel map directly; every other style, including miter, becomes Miter.
	/// </summary>
	internal static LineJoin ToGdiLineJoin(GenericAttributes.LineJoinStyle lj)
	{
		if (lj == GenericAttributes.LineJoinStyle.ljRoundJoin)
		{
			return LineJoin.Round;
		}
		return (lj == GenericAttributes.LineJoinStyle.ljBevelJoin) ? LineJoin.Bevel : LineJoin.Miter;
	}

	/// <summary>
	/// Joins other than Miter, Bevel and Round, such as MiterClipped, fall back to the page default
	/// join style.
	/// </summary>
	internal unsafe static GenericAttributes.LineJoinStyle ToLineJoinStyle(LineJoin lj)
	{
		if (lj == LineJoin.Miter)
		{
			return GenericAttributes.LineJoinStyle.ljMiterJoin;
		}
		if (lj == LineJoin.Bevel)
		{
			return GenericAttributes.LineJoinStyle.ljBevelJoin;
		}
		if (lj == LineJoin.Round)
		{
			return GenericAttributes.LineJoinStyle.ljRoundJoin;
		}
		return Page.DefaultLineJoinStyle;
	}

	/// <summary>
	/// Builds an end iterator in _Result. The owner word is cleared first, begin &lt;= end is
	/// checked, and then the owner and end pointer are stored. An empty vector, where begin equals
	/// end, passes the check.
	/// </summary>
	internal unsafe static std.FloatIterator* GetFloatVectorEnd(std.FloatVector* vector, std.FloatIterator* _Result)
	{
		float* ptr = *(float**)((byte*)vector + 16);
		*((int*)_Result) = 0;
		if (!(*(float**)((byte*)vector + 12) <= ptr))
		{
			_invalid_parameter_noinfo();
		}
		*((int*)_Result) = *((int*)vector);
		*(float**)((byte*)_Result + 4) = ptr;
		return _Result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsFloatVectorEmpty(std.FloatVector* vector)
	{
		// Masking the byte span with -4 drops partial-float bytes, so the vector counts as empty
		// only when no whole float lies between begin and end.
		return (*(int*)((byte*)vector + 16) - *(int*)((byte*)vector + 12) & -4) == 0;
	}

	/// <summary>
	/// Returns a pointer to element _Pos after checking _Pos against the count. With 3 floats, _Pos
	/// 2 gives begin + 8, while _Pos 3 reports an invalid parameter.
	/// </summary>
	internal unsafe static float* GetFloatVectorAt(std.FloatVector* vector, uint _Pos)
	{
		uint num = (uint)(*(int*)((byte*)vector + 16) - *(int*)((byte*)vector + 12) >> 2);
		if (_Pos >= num)
		{
			_invalid_parameter_noinfo();
		}
		return (float*)((int)(_Pos * 4u) + *(int*)((byte*)vector + 12));
	}

	/// <summary>
	/// Capacity is 0 when no buffer exists; otherwise it is the bytes up to the capacity end
	/// divided by 4. A 32-byte buffer gives 8.
	/// </summary>
	internal unsafe static uint GetFloatVectorCapacity(std.FloatVector* vector)
	{
		uint num = (uint)(*(int*)((byte*)vector + 12));
		uint result;
		if (num == 0)
		{
			result = 0u;
		}
		else
		{
			int num2 = *(int*)((byte*)vector + 20) - (int)num;
			result = (uint)(num2 >> 2);
		}
		return result;
	}

	/// <summary>
	/// Copies the floats forward with memmove_s and returns _Dest + count; an empty range returns
	/// _Dest.
	/// </summary>
	internal unsafe static float* MoveFloatsForward(float* _First, float* _Last, float* _Dest)
	{
		int num2 = (int)(_Last - _First) * 4;
		float* ptr = _Dest + num2 / 4;
		if (0 < (int)(_Last - _First))
		{
			memmove_s(_Dest, (uint)num2, _First, (uint)num2);
		}
		return ptr;
	}

	/// <summary>
	/// Copies [_First, _Last) to _Ptr and returns the position just past the copied floats.
	/// </summary>
	internal unsafe static float* MoveFloatsAllocated(std.FloatVector* _Al, float* _First, float* _Last, float* _Ptr)
	{
		uint num = (uint)(int)(_Last - _First);
		int num2 = (int)num * 4;
		float* ptr = _Ptr + num2 / 4;
		if (0u < num)
		{
			memmove_s(_Ptr, (uint)num2, _First, (uint)num2);
		}
		return ptr;
	}

	/// <summary>
	/// Writes *_Val into every slot of [_First, _Last); the do-loop is guarded so an empty range
	/// writes nothing.
	/// </summary>
	internal unsafe static void FillFloats(float* _First, float* _Last, float* _Val)
	{
		float* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				*ptr = *_Val;
				ptr++;
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Treats _Dest as the end of the target, copies to _Dest minus the count, and returns that
	/// start.
	/// </summary>
	internal unsafe static float* MoveFloatsBackward(float* _First, float* _Last, float* _Dest)
	{
		int num2 = (int)(_Last - _First) * 4;
		float* ptr = _Dest - num2 / 4;
		if (0 < (int)(_Last - _First))
		{
			memmove_s(ptr, (uint)num2, _First, (uint)num2);
		}
		return ptr;
	}

	internal unsafe static std.random_access_iterator_tag* IdentityFloatRandomTag(std.random_access_iterator_tag* _Left_cat, float** _Right_cat, float** _Dest)
	{
		return _Left_cat;
	}

	/// <summary>
	/// Forward float copy, identical in effect to MoveFloatsForward.
	/// </summary>
	internal unsafe static float* MoveFloatsRandomAccess(float* _First, float* _Last, float* _Dest, std.random_access_iterator_tag _First_dest_cat, std._Scalar_ptr_iterator_tag _Tag_result, std._Range_checked_iterator_tag _Tag3)
	{
		int num = (int)(_Last - _First) * 4;
		float* ptr = _Dest + num / 4;
		if (0 < (int)(_Last - _First))
		{
			memmove_s(_Dest, (uint)num, _First, (uint)num);
		}
		return ptr;
	}

	internal unsafe static float* MoveFloatsAllocator(float* _First, float* _Last, float* _Dest, std.FloatAllocator* _Al)
	{
		uint num = (uint)(int)(_Last - _First);
		int num2 = (int)num * 4;
		float* ptr = _Dest + num2 / 4;
		if (0u < num)
		{
			memmove_s(_Dest, (uint)num2, _First, (uint)num2);
		}
		return ptr;
	}

	/// <summary>
	/// Same fill as FillFloats but advances _First itself.
	/// </summary>
	internal unsafe static void AssignFloatRange(float* _First, float* _Last, float* _Val)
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

	internal unsafe static std._Undefined_move_tag DefaultUndefinedMoveTag(float** _First_result)
	{
		return default(std._Undefined_move_tag);
	}

	/// <summary>
	/// Backward variant: returns the start of the destination range, which ends at _Dest.
	/// </summary>
	internal unsafe static float* MoveFloatsBackwardUndefined(float* _First, float* _Last, float* _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag _Tag_result, std._Range_checked_iterator_tag _Tag3)
	{
		int num2 = (int)(_Last - _First) * 4;
		float* ptr = _Dest - num2 / 4;
		if (0 < (int)(_Last - _First))
		{
			memmove_s(ptr, (uint)num2, _First, (uint)num2);
		}
		return ptr;
	}

	/// <summary>
	/// Reads the current float pointer at offset 4.
	/// </summary>
	internal unsafe static float* GetFloatIteratorCurrent(std.FloatIterator* _It)
	{
		return *(float**)((byte*)_It + 4);
	}

	internal unsafe static float* MoveFloatsAllocatorUndefined(float* _First, float* _Last, float* _Dest, std.FloatAllocator* _Al, std._Undefined_move_tag _Tag, std._Range_checked_iterator_tag _Tag3)
	{
		uint num = (uint)(int)(_Last - _First);
		int num2 = (int)num * 4;
		float* ptr = _Dest + num2 / 4;
		if (0u < num)
		{
			memmove_s(_Dest, (uint)num2, _First, (uint)num2);
		}
		return ptr;
	}

	/// <summary>
	/// Computes the destination start in bytes rather than floats; the result matches
	/// MoveFloatsBackward.
	/// </summary>
	internal unsafe static float* MoveFloatsBackwardScalar(float* _First, float* _Last, float* _Dest, std.random_access_iterator_tag _First_dest_cat, std._Scalar_ptr_iterator_tag _Tag_result, std._Range_checked_iterator_tag _Tag3)
	{
		int num = (int)(_Last - _First) * 4;
		float* ptr = (float*)((byte*)_Dest - num);
		if ((int)(_Last - _First) > 0)
		{
			memmove_s(ptr, (uint)num, _First, (uint)num);
		}
		return ptr;
	}

	internal unsafe static float* DifferentFloatIteratorCurrent(std.FloatIterator* _It, std._Different_checked_iterator_base_type_tag _Tag)
	{
		return *(float**)((byte*)_It + 4);
	}

	/// <summary>
	/// Forward float copy that returns _Dest advanced by the number of floats moved.
	/// </summary>
	internal unsafe static float* MoveFloatsAllocatorForward(float* _First, float* _Last, float* _Dest, std.FloatAllocator* _Al)
	{
		uint num = (uint)(int)(_Last - _First);
		int num2 = (int)num * 4;
		float* ptr = _Dest + num2 / 4;
		if (0u < num)
		{
			memmove_s(_Dest, (uint)num2, _First, (uint)num2);
		}
		return ptr;
	}

	internal unsafe static float* GetFloatIteratorTarget(std.FloatIterator* _It)
	{
		return *(float**)((byte*)_It + 4);
	}

	/// <summary>
	/// Same forward copy; the tags only select this overload.
	/// </summary>
	internal unsafe static float* MoveFloatsAllocatorScalar(float* _First, float* _Last, float* _Dest, std.FloatAllocator* _Al, std._Scalar_ptr_iterator_tag _Tag_result, std._Range_checked_iterator_tag _Tag3)
	{
		uint num = (uint)(int)(_Last - _First);
		int num2 = (int)num * 4;
		float* ptr = _Dest + num2 / 4;
		if (0u < num)
		{
			memmove_s(_Dest, (uint)num2, _First, (uint)num2);
		}
		return ptr;
	}

	/// <summary>
	/// Builds a begin iterator from the pointer at byte 12, after checking that begin does not pass
	/// the end at byte 16.
	/// </summary>
	internal unsafe static std.FontDataIterator* CreateFontDataBeginIterator(std.FontDataVector* vector, std.FontDataIterator* _Result)
	{
		FontData** ptr = *(FontData***)((byte*)vector + 12);
		*((int*)_Result) = 0;
		if (!(ptr <= *(FontData***)((byte*)vector + 16)))
		{
			_invalid_parameter_noinfo();
		}
		*((int*)_Result) = *((int*)vector);
		*(FontData***)((byte*)_Result + 4) = ptr;
		return _Result;
	}

	/// <summary>
	/// Builds an end iterator from the pointer at byte 16; it is valid whenever begin &lt;= end.
	/// </summary>
	internal unsafe static std.FontDataIterator* CreateFontDataEndIterator(std.FontDataVector* vector, std.FontDataIterator* _Result)
	{
		FontData** ptr = *(FontData***)((byte*)vector + 16);
		*((int*)_Result) = 0;
		if (!(*(FontData***)((byte*)vector + 12) <= ptr))
		{
			_invalid_parameter_noinfo();
		}
		*((int*)_Result) = *((int*)vector);
		*(FontData***)((byte*)_Result + 4) = ptr;
		return _Result;
	}

	/// <summary>
	/// Both iterators must share a nonzero owner before their positions at offset 4 are compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsFontDataIteratorNotEqual(std.FontDataIteratorBase* b, std.FontDataIteratorBase* _Right)
	{
		uint num = (uint)(*(int*)b);
		if (num == 0 || num != (uint)(*(int*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((byte*)b + 4) != *(int*)((byte*)_Right + 4);
	}

	/// <summary>
	/// Frees the block whose address is held in word 0 of the holder.
	/// </summary>
	internal unsafe static void DestroyFontDataPointerHolder(std.FontDataPointerHolder* b)
	{
		delete((void*)(*(int*)b));
	}

	/// <summary>
	/// All three pointers are zeroed first, so a zero request or a length error leaves an empty
	/// vector. Storage comes from the allocator at byte 8. The capacity end is begin + count * 4,
	/// so a count of 10 puts it 40 bytes past begin.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReserveFontDataVector(std.FontDataVector* vector, uint _Capacity)
	{
		*(int*)((byte*)vector + 12) = 0;
		*(int*)((byte*)vector + 16) = 0;
		*(int*)((byte*)vector + 20) = 0;
		if (_Capacity == 0)
		{
			return false;
		}
		// 1073741823 is the largest count whose byte size, at 4 bytes per pointer, fits in 32
		// bits. ThrowLengthError is called for anything larger.
		if (1073741823u < _Capacity)
		{
			ThrowLengthError("vector<T> too long");
		}
		FontData** ptr = AllocateFontDataPointers((std.FontDataAllocator*)((byte*)vector + 8), _Capacity);
		*(FontData***)((byte*)vector + 12) = ptr;
		*(FontData***)((byte*)vector + 16) = ptr;
		*(FontData***)((byte*)vector + 20) = (FontData**)((byte*)ptr + (int)_Capacity * 4);
		return true;
	}

	/// <summary>
	/// Frees the buffer only when begin is nonzero, then zeroes begin, end and capacity end.
	/// </summary>
	internal unsafe static void ReleaseFontDataVector(std.FontDataVector* vector)
	{
		uint num = (uint)(*(int*)((byte*)vector + 12));
		if (num != 0)
		{
			delete((void*)num);
		}
		*(int*)((byte*)vector + 12) = 0;
		*(int*)((byte*)vector + 16) = 0;
		*(int*)((byte*)vector + 20) = 0;
	}

	internal unsafe static std.FontDataPointerHolder* AllocatePointerHolder(std.FontDataPointerHolder* holder, std.FontDataAllocator* _Al)
	{
		void* ptr = @new(4u);
		std._Aux_cont* ptr2;
		try
		{
			if (ptr != null)
			{
				*((int*)ptr) = (int)holder;
				ptr2 = (std._Aux_cont*)ptr;
			}
			else
			{
				ptr2 = null;
			}
		}
		catch
		{
			delete(ptr, ptr);
			throw;
		}
		*((int*)holder) = (int)ptr2;
		return holder;
	}

	/// <summary>
	/// Releases the linked block recorded in word 0.
	/// </summary>
	internal unsafe static void DestroyFontDataHolder(std.FontDataHolder* b)
	{
		delete((void*)(*(int*)b));
	}

	/// <summary>
	/// Returns _This; the allocator carries no state to transform.
	/// </summary>
	internal unsafe static std.FontDataAllocator* IdentityFontDataAllocator(std.FontDataAllocator* _This)
	{
		return _This;
	}

	/// <summary>
	/// Copies nothing from _Right and just returns _This.
	/// </summary>
	internal unsafe static std.FontDataAllocator* AssignFontDataAllocator(std.FontDataAllocator* _This, std.FontDataAllocator* _Right)
	{
		return _This;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsFontDataIteratorEqual(std.FontDataIteratorBase* b, std.FontDataIteratorBase* _Right)
	{
		uint num = (uint)(*(int*)b);
		if (num == 0 || num != (uint)(*(int*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((byte*)b + 4) == *(int*)((byte*)_Right + 4);
	}

	/// <summary>
	/// Accepts _Ptr only inside [begin, end] of the container, with end itself allowed. A null
	/// container or an out-of-range pointer is reported before the owner and pointer are stored.
	/// </summary>
	internal unsafe static std.FontDataIterator* ConstructFontDataIterator(std.FontDataIterator* _It, FontData** _Ptr, std._Container_base_aux* _Pvector)
	{
		*((int*)_It) = 0;
		if (_Pvector == null || *(FontData***)((byte*)_Pvector + 12) > _Ptr || !(_Ptr <= *(FontData***)((byte*)_Pvector + 16)))
		{
			_invalid_parameter_noinfo();
		}
		*((int*)_It) = *((int*)_Pvector);
		*(FontData***)((byte*)_It + 4) = _Ptr;
		return _It;
	}

	/// <summary>
	/// 1073741823 is 2^30 - 1, the same limit ReserveFontDataVector enforces.
	/// </summary>
	internal unsafe static uint GetFontDataMaxSize(std.FontDataVector* _ThisCap)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Empty, because FontData pointers need no destruction.
	/// </summary>
	internal unsafe static void DestroyFontDataRange(std.FontDataVector* vector, FontData** _First, FontData** _Last)
	{
	}

	/// <summary>
	/// Same linking allocation as AllocatePointerHolder, applied to a FontDataHolder.
	/// </summary>
	internal unsafe static std.FontDataHolder* AllocateFontDataHolder(std.FontDataHolder* holder, std.FontDataAllocator* _Al)
	{
		void* ptr = @new(4u);
		std._Aux_cont* ptr2;
		try
		{
			if (ptr != null)
			{
				*((int*)ptr) = (int)holder;
				ptr2 = (std._Aux_cont*)ptr;
			}
			else
			{
				ptr2 = null;
			}
		}
		catch
		{
			delete(ptr, ptr);
			throw;
		}
		*((int*)holder) = (int)ptr2;
		return holder;
	}

	/// <summary>
	/// The element count argument is ignored; the whole block is freed.
	/// </summary>
	internal unsafe static void DeallocateFontData(std.FontDataAllocator* _This, FontData** _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static std.FontDataIteratorBase* ConstructFontDataIteratorRange(std.FontDataIteratorBase* _Off, FontData** _Ptr, std._Container_base_aux* _Pvector)
	{
		*((int*)_Off) = 0;
		if (_Pvector == null || *(FontData***)((byte*)_Pvector + 12) > _Ptr || !(_Ptr <= *(FontData***)((byte*)_Pvector + 16)))
		{
			_invalid_parameter_noinfo();
		}
		*((int*)_Off) = *((int*)_Pvector);
		*(FontData***)((byte*)_Off + 4) = _Ptr;
		return _Off;
	}

	/// <summary>
	/// Leaves the iterator with a zero owner and no position.
	/// </summary>
	internal unsafe static std.FontDataEmptyIterator* InitializeFontDataEmptyIterator(std.FontDataEmptyIterator* _Result)
	{
		*((int*)_Result) = 0;
		return _Result;
	}

	/// <summary>
	/// The sentinel is a single zeroed word.
	/// </summary>
	internal unsafe static std.FontDataSentinel* InitializeFontDataSentinel(std.FontDataSentinel* _Result)
	{
		*((int*)_Result) = 0;
		return _Result;
	}

	/// <summary>
	/// Matches GetFontDataMaxSize, so both limits agree.
	/// </summary>
	internal unsafe static uint GetFontDataAllocatorMaxSize(std.FontDataAllocator* _This_max)
	{
		return 1073741823u;
	}

	internal unsafe static void DestroyFontDataRangeAlloc(FontData** _First, FontData** _Last, std.FontDataAllocator* _Al)
	{
	}

	internal unsafe static std.AuxContainerAllocator* IdentityFontDataAllocatorRef(std.AuxContainerAllocator* allocator, std.FontDataAllocator* _Right)
	{
		return allocator;
	}

	internal unsafe static std._Scalar_ptr_iterator_tag DefaultScalarPointerTag(FontData*** _First, FontData*** _Last)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	internal unsafe static void DestroyFontDataRangeScalar(FontData** _First, FontData** _Last, std.FontDataAllocator* _Al, std._Scalar_ptr_iterator_tag _Tag1)
	{
	}

	/// <summary>
	/// Same teardown as DestroyGenericAttributes: releases the dash pattern at byte 16 and frees
	/// the object only if bit 1 of flags is set.
	/// </summary>
	internal unsafe static void* DestroyGraphicsAttributes(Attributes* attributes, uint flags)
	{
		DestroyLineDashPattern((GenericAttributes.LineDashPattern*)((byte*)attributes + 16));
		if ((flags & 1) != 0)
		{
			delete((void*)attributes);
		}
		return attributes;
	}

	/// <summary>
	/// Only EvenOdd maps to Alternate; any other fill type maps to Winding.
	/// </summary>
	internal static FillMode ToGdiFillMode(Attributes.FillType type)
	{
		if (type != Attributes.FillType.EvenOdd)
		{
			return FillMode.Winding;
		}
		return FillMode.Alternate;
	}

	/// <summary>
	/// Alternate maps back to EvenOdd and every other mode to NonZero, so the two conversions
	/// round-trip.
	/// </summary>
	internal static Attributes.FillType ToFillType(FillMode mode)
	{
		if (mode == FillMode.Alternate)
		{
			return Attributes.FillType.EvenOdd;
		}
		return Attributes.FillType.NonZero;
	}

	/// <summary>
	/// Copies the four leading fields one by one, then the dash list through AssignFloatVector. The
	/// float at slot 6 of the pattern is copied separately because it sits outside the float list.
	/// </summary>
	internal unsafe static GenericAttributes* CopyGenericAttributes(GenericAttributes* target, GenericAttributes* _Right)
	{
		*((float*)target) = *((float*)_Right);
		*((int*)target + 1) = *((int*)_Right + 1);
		*((int*)target + 2) = *((int*)_Right + 2);
		*((float*)target + 3) = *((float*)_Right + 3);
		// The dash pattern of both objects starts at byte 16.
		GenericAttributes.LineDashPattern* ptr = (GenericAttributes.LineDashPattern*)((byte*)target + 16);
		GenericAttributes.LineDashPattern* ptr2 = (GenericAttributes.LineDashPattern*)((byte*)_Right + 16);
		AssignFloatVector((std.FloatVector*)ptr, (std.FloatVector*)ptr2);
		*((float*)ptr + 6) = *((float*)ptr2 + 6);
		return target;
	}

	/// <summary>
	/// Assigns the float list, then copies the float at slot 6, which lies past the list's own
	/// fields.
	/// </summary>
	internal unsafe static GenericAttributes.LineDashPattern* CopyLineDashPattern(GenericAttributes.LineDashPattern* pattern, GenericAttributes.LineDashPattern* _Right)
	{
		AssignFloatVector((std.FloatVector*)pattern, (std.FloatVector*)_Right);
		*((float*)pattern + 6) = *((float*)_Right + 6);
		return pattern;
	}

	/// <summary>
	/// Flushes pending points into the path according to type. A lone point before a Start is added
	/// as a zero-length line, so it still marks the path, and then the list is cleared. Line needs
	/// at least 2 points. Bezier needs more than 3, since AddBeziers takes 3n+1 points: 4 points
	/// make one curve.
	/// </summary>
	internal static void AddPathPoints(GraphicsPath path, List<PointF> points, PathPointType type)
	{
		switch (type)
		{
		case PathPointType.Start:
			if (points.Count == 1)
			{
				PointF point = points[0];
				PointF point2 = points[0];
				path.AddLine(point, point2);
			}
			points.Clear();
			break;
		case PathPointType.Line:
			if (points.Count > 1)
			{
				path.AddLines(points.ToArray());
			}
			break;
		case PathPointType.Bezier:
			if (points.Count > 3)
			{
				path.AddBeziers(points.ToArray());
			}
			break;
		}
		// Keeps only the last point as the start of the next segment. Five line points leave [p4];
		// after Start the list is already empty.
		if (points.Count > 1)
		{
			points.RemoveRange(0, points.Count - 1);
		}
	}
}
