/*
 * Works directly on the std vector and iterator types of the native engine, reading their fields
 * by byte offset. A vector keeps its first element address at offset 12 and its end address at
 * offset 16. The Make and Get…Begin/End functions copy the container's first word into an
 * iterator's word 0, and put an element address in its word 4. The CountBetween and equality
 * functions accept two iterators only when both carry the same nonzero word 0, and then work on
 * their addresses. The Aux functions create and free the one-word block that links an allocator to
 * itself. The Move, Fill and Destroy functions handle raw element ranges.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Zeroes only the first 4-byte word and returns self so that calls can chain. Any later bytes
    /// are left as they were. The three functions that follow do the same for their own header
    /// types.
    /// </summary>
    internal static unsafe std.IndexHeaderII* ClearIndexHeaderII(std.IndexHeaderII* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.IndexHeaderIJ* ClearIndexHeaderIJ(std.IndexHeaderIJ* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.IndexHeaderIK* ClearIndexHeaderIK(std.IndexHeaderIK* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.IndexHeaderIL* ClearIndexHeaderIL(std.IndexHeaderIL* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Builds a begin iterator. Word 0 receives the vector's first word, and word 4 receives the
    /// first element address.
    /// </summary>
    internal static unsafe std.FloatIterator* GetFloatVectorBegin(std.FloatVector* self, std.FloatIterator* result)
    {
        // Offset 12 holds the first element address. Offset 16 holds the end address that the
        // check below compares against.
        float* first = *(float**)((byte*)self + 12);
        *(int*)result = 0;
        // A first address beyond the end address calls _invalid_parameter_noinfo. In an empty
        // vector the two addresses are equal, so the check passes.
        if ((nuint)first > *(uint*)((byte*)self + 16))
            _invalid_parameter_noinfo();
        *(int*)result = *(int*)self;
        *(int*)((byte*)result + 4) = (int)first;
        return result;
    }

    /// <summary>
    /// This is the largest count of 4-byte floats whose byte total fits in a uint: 1073741823 × 4 =
    /// 4294967292, and one more element would pass 4294967295.
    /// </summary>
    internal static unsafe uint GetFloatVectorMaxSize(std.FloatVector* self) => 1073741823;

    /// <summary>
    /// Allocates a 4-byte block, stores self's address in it, and makes self's first word point at
    /// the block, so the allocator and the block refer to each other. The other Allocate…Aux
    /// functions below repeat these steps for their own types.
    /// </summary>
    internal static unsafe std.FloatAuxAllocator* AllocateFloatAux(std.FloatAuxAllocator* self, std.FloatAllocator* _Al)
    {
        void* aux = @new(4U);
        std._Aux_cont* ptr = null;
        if (aux != null)
        {
            *(int*)aux = (int)self;
            ptr = (std._Aux_cont*)aux;
        }
        *(std._Aux_cont**)self = ptr;
        return self;
    }

    /// <summary>
    /// Releases a block made by one of the Allocate…Aux functions through delete, which takes only
    /// the pointer.
    /// </summary>
    internal static unsafe void FreeAuxContainer(std.AuxContainerAllocator* self, std._Aux_cont* _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    /// <summary>
    /// Same construction and check as GetFloatVectorBegin, for LineAttr elements.
    /// </summary>
    internal static unsafe std.LineAttrIterator* GetLineAttrVectorBegin(std.LineAttrVector* self, std.LineAttrIterator* result)
    {
        QUARAVIK.Graphics.LineAttr* first = *(QUARAVIK.Graphics.LineAttr**)((byte*)self + 12);
        *(int*)result = 0;
        if ((nuint)first > *(uint*)((byte*)self + 16))
            _invalid_parameter_noinfo();
        *(int*)result = *(int*)self;
        *(int*)((byte*)result + 4) = (int)first;
        return result;
    }

    /// <summary>
    /// Builds an end iterator from the address at offset 16. If the first address at offset 12 lies
    /// beyond it, _invalid_parameter_noinfo is called. An empty vector, where the two addresses are
    /// equal, passes the check.
    /// </summary>
    internal static unsafe std.LineAttrIterator* GetLineAttrVectorEnd(std.LineAttrVector* self, std.LineAttrIterator* result)
    {
        QUARAVIK.Graphics.LineAttr* last = *(QUARAVIK.Graphics.LineAttr**)((byte*)self + 16);
        *(int*)result = 0;
        if (*(uint*)((byte*)self + 12) > (nuint)last)
            _invalid_parameter_noinfo();
        *(int*)result = *(int*)self;
        *(int*)((byte*)result + 4) = (int)last;
        return result;
    }

    /// <summary>
    /// LineAttr elements are 32 bytes, so the bound is 134217727: 134217727 × 32 = 4294967264 still
    /// fits in a uint.
    /// </summary>
    internal static unsafe uint GetLineAttrVectorMaxSize(std.LineAttrVector* self) => 134217727;

    internal static unsafe std.LineAttrAuxAllocator* AllocateLineAttrAux(std.LineAttrAuxAllocator* self, std.LineAttrAllocator* _Al)
    {
        void* aux = @new(4U);
        std._Aux_cont* ptr = null;
        if (aux != null)
        {
            *(int*)aux = (int)self;
            ptr = (std._Aux_cont*)aux;
        }
        *(std._Aux_cont**)self = ptr;
        return self;
    }

    /// <summary>
    /// Same 4-byte bound as the float vector.
    /// </summary>
    internal static unsafe uint GetIntVectorMaxSize(std.IntVector* self) => 1073741823;

    internal static unsafe std.IntAuxAllocator* AllocateIntAux(std.IntAuxAllocator* self, std.IntAllocator* _Al)
    {
        void* aux = @new(4U);
        std._Aux_cont* ptr = null;
        if (aux != null)
        {
            *(int*)aux = (int)self;
            ptr = (std._Aux_cont*)aux;
        }
        *(std._Aux_cont**)self = ptr;
        return self;
    }

    internal static unsafe uint GetAppearanceStateVectorMaxSize(std.AppearanceStateVector* self) => 1073741823;

    internal static unsafe std.AppearanceStateAuxAllocator* AllocateAppearanceStateAux(std.AppearanceStateAuxAllocator* self, std.AppearanceStateAllocator* _Al)
    {
        void* aux = @new(4U);
        std._Aux_cont* ptr = null;
        if (aux != null)
        {
            *(int*)aux = (int)self;
            ptr = (std._Aux_cont*)aux;
        }
        *(std._Aux_cont**)self = ptr;
        return self;
    }

    internal static unsafe uint GetUIntVectorMaxSize(std.UIntVector* self) => 1073741823;

    internal static unsafe std.UIntAuxAllocator* AllocateUIntAux(std.UIntAuxAllocator* self, std.UIntAllocator* _Al)
    {
        void* aux = @new(4U);
        std._Aux_cont* ptr = null;
        if (aux != null)
        {
            *(int*)aux = (int)self;
            ptr = (std._Aux_cont*)aux;
        }
        *(std._Aux_cont**)self = ptr;
        return self;
    }

    /// <summary>
    /// Regn elements are 32 bytes, the same bound as LineAttr.
    /// </summary>
    internal static unsafe uint GetRegionVectorMaxSize(std.RegionVector* self) => 134217727;

    internal static unsafe std.RegionAuxAllocator* AllocateRegionAux(std.RegionAuxAllocator* self, std.RegionAllocator* _Al)
    {
        void* aux = @new(4U);
        std._Aux_cont* ptr = null;
        if (aux != null)
        {
            *(int*)aux = (int)self;
            ptr = (std._Aux_cont*)aux;
        }
        *(std._Aux_cont**)self = ptr;
        return self;
    }

    internal static unsafe std.PointAuxAllocator* AllocatePointAux(std.PointAuxAllocator* self, std.PointAllocator* _Al)
    {
        void* aux = @new(4U);
        std._Aux_cont* ptr = null;
        if (aux != null)
        {
            *(int*)aux = (int)self;
            ptr = (std._Aux_cont*)aux;
        }
        *(std._Aux_cont**)self = ptr;
        return self;
    }

    /// <summary>
    /// Point elements are 8 bytes: 536870911 × 8 = 4294967288 fits in a uint.
    /// </summary>
    internal static unsafe uint GetPointAllocatorMaxSize(std.PointAllocator* self) => 536870911;

    /// <summary>
    /// Point vectors are 24 bytes each: 178956970 × 24 = 4294967280 fits in a uint, and one more
    /// would not.
    /// </summary>
    internal static unsafe uint GetPointVectorListMaxSize(std.PointVectorList* self) => 178956970;

    internal static unsafe std.PointVectorAuxAllocator* AllocatePointVectorAux(std.PointVectorAuxAllocator* self, std.PointVectorAllocator* _Al)
    {
        void* aux = @new(4U);
        std._Aux_cont* ptr = null;
        if (aux != null)
        {
            *(int*)aux = (int)self;
            ptr = (std._Aux_cont*)aux;
        }
        *(std._Aux_cont**)self = ptr;
        return self;
    }

    /// <summary>
    /// Returns how many 4-byte ints lie between the iterators, measured as self minus _Right, so
    /// the result is negative when self comes first. Example: self at 0x1010 and _Right at 0x1000
    /// give 16 &gt;&gt; 2 = 4.
    /// </summary>
    internal static unsafe int CountBetweenIntConstIterators(std.IntConstIterator* self, std.IntConstIterator* _Right)
    {
        uint num = *(uint*)self;
        // Both iterators must carry the same nonzero word 0, which the Make functions copy from
        // their container. A cleared iterator, or one from another container, calls
        // _invalid_parameter_noinfo.
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        // Subtraction binds tighter than >>, so the whole byte difference is shifted. The
        // arithmetic shift keeps the sign: -16 gives -4.
        return *(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4) >> 2;
    }

    /// <summary>
    /// Same as the int version, for 4-byte uints.
    /// </summary>
    internal static unsafe int CountBetweenUIntConstIterators(std.UIntConstIterator* self, std.UIntConstIterator* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4) >> 2;
    }

    /// <summary>
    /// Builds a const iterator over Regn elements. _Ptr must lie between the first address at
    /// offset 12 and the end address at offset 16, both inclusive, so an end iterator is accepted.
    /// </summary>
    internal static unsafe std.RegionConstIterator* MakeRegionConstIterator(std.RegionConstIterator* self, QUARAVIK.Regn* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        // A null container, or an address outside that range, calls _invalid_parameter_noinfo
        // before the iterator is filled in.
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    internal static unsafe int CountBetweenRegionConstIterators(std.RegionConstIterator* self, std.RegionConstIterator* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        // >> 5 divides by 32, the Size of QUARAVIK.Regn. A byte gap of 96 gives 3 regions.
        return *(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4) >> 5;
    }

    /// <summary>
    /// Same construction and range check as MakeRegionConstIterator, for point vector elements.
    /// </summary>
    internal static unsafe std.PointVectorConstIterator* MakePointVectorConstIterator(std.PointVectorConstIterator* self, std.PointVector* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    internal static unsafe int CountBetweenPointVectorConstIterators(std.PointVectorConstIterator* self, std.PointVectorConstIterator* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        // Point vectors are 24 bytes, not a power of two, so this divides rather than shifts. The
        // parentheses are needed because / binds tighter than -. A byte gap of 72 gives 3.
        return (*(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4)) / 24;
    }

    internal static unsafe int CountBetweenPointConstIterators(std.PointConstIterator* self, std.PointConstIterator* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        // >> 3 matches the 8-byte QUARAVIK.Point. A byte gap of 40 gives 5 points.
        return *(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4) >> 3;
    }

    /// <summary>
    /// Same construction and range check as MakeRegionConstIterator, for floats. The Make functions
    /// below for ints, appearance states, uints and line attributes follow it too.
    /// </summary>
    internal static unsafe std.FloatConstIterator* MakeFloatConstIterator(std.FloatConstIterator* self, float* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    internal static unsafe std.IntIterator* MakeIntIterator(std.IntIterator* self, int* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    internal static unsafe std.AppearanceStateIterator* MakeAppearanceStateIterator(std.AppearanceStateIterator* self, QUARAVIK.AppearanceStateEnum* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// Appearance states are 4-byte enums, hence &gt;&gt; 2.
    /// </summary>
    internal static unsafe int CountBetweenAppearanceStateConstIterators(std.AppearanceStateConstIterator* self, std.AppearanceStateConstIterator* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4) >> 2;
    }

    /// <summary>
    /// Compares only the element addresses, and only after the same word 0 check as CountBetween.
    /// Comparing iterators from two different vectors therefore calls _invalid_parameter_noinfo
    /// instead of returning false.
    /// </summary>
    internal static unsafe bool IsAppearanceStateConstIteratorNotEqual(std.AppearanceStateConstIterator* self, std.AppearanceStateConstIterator* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) != *(int*)((byte*)_Right + 4);
    }

    internal static unsafe std.UIntIterator* MakeUIntIterator(std.UIntIterator* self, uint* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// Zeroes word 0 and returns self. ClearIq through ClearIw below do the same for their types.
    /// </summary>
    internal static unsafe std.IteratorIp* ClearIp(std.IteratorIp* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.IteratorIq* ClearIq(std.IteratorIq* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.IteratorIr* ClearIr(std.IteratorIr* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.IteratorIu* ClearIu(std.IteratorIu* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.IteratorIv* ClearIv(std.IteratorIv* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.IteratorIw* ClearIw(std.IteratorIw* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Each allocator reports the same bound as its vector: the element count whose byte total
    /// still fits in a uint for that element size.
    /// </summary>
    internal static unsafe uint GetFloatAllocatorMaxSize(std.FloatAllocator* self) => 1073741823;

    internal static unsafe uint GetLineAttrAllocatorMaxSize(std.LineAttrAllocator* self) => 134217727;

    internal static unsafe uint GetIntAllocatorMaxSize(std.IntAllocator* self) => 1073741823;

    internal static unsafe uint GetAppearanceStateAllocatorMaxSize(std.AppearanceStateAllocator* self) => 1073741823;

    internal static unsafe uint GetUIntAllocatorMaxSize(std.UIntAllocator* self) => 1073741823;

    internal static unsafe uint GetRegionAllocatorMaxSize(std.RegionAllocator* self) => 134217727;

    /// <summary>
    /// 178956970 is the 24-byte point vector bound, the same as the list's.
    /// </summary>
    internal static unsafe uint GetPointVectorAllocatorMaxSize(std.PointVectorAllocator* self) => 178956970;

    /// <summary>
    /// Reinterprets the iterator as its const counterpart and advances it in place, then returns
    /// self so that calls can chain. This relies on both types keeping word 0 and the address at
    /// offset 4 the same way.
    /// </summary>
    internal static unsafe std.RegionIterator* AdvanceRegionIterator(std.RegionIterator* self, int _Off)
    {
        AdvanceRegionConstIterator((std.RegionConstIterator*)self, _Off);
        return self;
    }

    internal static unsafe std.PointVectorIterator* AdvancePointVectorIterator(std.PointVectorIterator* self, int _Off)
    {
        AdvancePointVectorConstIterator((std.PointVectorConstIterator*)self, _Off);
        return self;
    }

    internal static unsafe std.PointIterator* AdvancePointIterator(std.PointIterator* self, int _Off)
    {
        AdvancePointConstIterator((std.PointConstIterator*)self, _Off);
        return self;
    }

    /// <summary>
    /// Checks word 0 as the count functions do, then compares the two float addresses.
    /// </summary>
    internal static unsafe bool IsFloatConstIteratorNotEqual(std.FloatConstIterator* self, std.FloatConstIterator* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) != *(int*)((byte*)_Right + 4);
    }

    internal static unsafe std.IntIterator* AdvanceIntIterator(std.IntIterator* self, int _Off)
    {
        AdvanceIntConstIterator((std.IntConstIterator*)self, _Off);
        return self;
    }

    internal static unsafe std.AppearanceStateIterator* AdvanceAppearanceStateIterator(std.AppearanceStateIterator* self, int _Off)
    {
        AdvanceAppearanceStateConstIterator((std.AppearanceStateConstIterator*)self, _Off);
        return self;
    }

    internal static unsafe std.AppearanceStateConstIterator* MakeAppearanceStateConstIterator(std.AppearanceStateConstIterator* self, QUARAVIK.AppearanceStateEnum* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// The counterpart of the not-equal test: the same word 0 check, then address equality.
    /// </summary>
    internal static unsafe bool IsAppearanceStateConstIteratorEqual(std.AppearanceStateConstIterator* self, std.AppearanceStateConstIterator* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
    }

    internal static unsafe std.UIntIterator* AdvanceUIntIterator(std.UIntIterator* self, int _Off)
    {
        AdvanceUIntConstIterator((std.UIntConstIterator*)self, _Off);
        return self;
    }

    /// <summary>
    /// Same construction as MakeFloatConstIterator; a mutable iterator carries the same two words.
    /// </summary>
    internal static unsafe std.FloatIterator* MakeFloatIterator(std.FloatIterator* self, float* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    internal static unsafe std.LineAttrIterator* MakeLineAttrIterator(std.LineAttrIterator* self, QUARAVIK.Graphics.LineAttr* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    internal static unsafe bool IsLineAttrConstIteratorNotEqual(std.LineAttrConstIterator* self, std.LineAttrConstIterator* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) != *(int*)((byte*)_Right + 4);
    }

    /// <summary>
    /// Zeroes word 0 and returns self, like the other Clear functions.
    /// </summary>
    internal static unsafe std.IteratorIx* ClearIx(std.IteratorIx* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.IteratorIy* ClearIy(std.IteratorIy* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe bool IsFloatConstIteratorEqual(std.FloatConstIterator* self, std.FloatConstIterator* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
    }

    internal static unsafe std.LineAttrConstIterator* MakeLineAttrConstIterator(std.LineAttrConstIterator* self, QUARAVIK.Graphics.LineAttr* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    internal static unsafe bool IsLineAttrConstIteratorEqual(std.LineAttrConstIterator* self, std.LineAttrConstIterator* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
    }

    internal static unsafe std.IteratorIz* ClearIz(std.IteratorIz* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.IteratorJa* ClearJa(std.IteratorJa* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Exchanges the aux pointers held in the two slots. When both arguments name the same slot, it
    /// returns before touching it.
    /// </summary>
    internal static unsafe void SwapAuxContainers(std._Aux_cont** _Left, std._Aux_cont** _Right)
    {
        if (_Left == _Right)
            return;
        std._Aux_cont* auxCont = *_Left;
        *_Left = *_Right;
        *_Right = auxCont;
    }

    /// <summary>
    /// Copies a managed string into a native wide string through a temporary unmanaged UTF-16 copy
    /// with a terminating null, which AssignWideString reads.
    /// </summary>
    internal static unsafe void CopyStringToWide(string clrStr, std.wstring* wstr)
    {
        System.IntPtr hglobalUni = Marshal.StringToHGlobalUni(clrStr);
        // The finally block frees the temporary copy even when AssignWideString throws.
        try
        {
            AssignWideString(wstr, (char*)hglobalUni.ToPointer());
        }
        finally
        {
            Marshal.FreeHGlobal(hglobalUni);
        }
    }

    /// <summary>
    /// Stores t's address in the holder's first word and returns the holder. Nothing is copied out
    /// of t itself. SetAnnotTranslateEy below does the same.
    /// </summary>
    internal static unsafe nsPDFEditor_CLR.Paths.AnnotTranslateHolderEx* SetAnnotTranslateEx(nsPDFEditor_CLR.Paths.AnnotTranslateHolderEx* self, QUARAVIK.AnnotTranslate* t)
    {
        *(int*)self = (int)t;
        return self;
    }

    internal static unsafe nsPDFEditor_CLR.Paths.AnnotTranslateHolderEy* SetAnnotTranslateEy(nsPDFEditor_CLR.Paths.AnnotTranslateHolderEy* self, QUARAVIK.AnnotTranslate* t)
    {
        *(int*)self = (int)t;
        return self;
    }

    /// <summary>
    /// Points the inserter at _Cont by storing the vector's address in its first word.
    /// </summary>
    internal static unsafe std.LineAttrBackInserter* SetHolderFromSource(std.LineAttrBackInserter* self, std.LineAttrVector* _Cont)
    {
        *(int*)self = (int)_Cont;
        return self;
    }

    /// <summary>
    /// Copies [_First, _Last) to _Dest and returns the address just past the last int written. The
    /// byte count is rounded down to whole ints, so a 12-byte range copies 3 ints and returns _Dest
    /// + 12.
    /// </summary>
    internal static unsafe int* MoveIntRangeForward(int* _First, int* _Last, int* _Dest)
    {
        int byteCount = 4 * (int)((byte*)_Last - (byte*)_First >> 2);
        int* end = (int*)((byte*)_Dest + byteCount);
        // memmove_s copies correctly even when the source and destination overlap. An empty range
        // copies nothing and returns _Dest.
        if (byteCount > 0)
            memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
        return end;
    }

    /// <summary>
    /// Same copy as MoveIntRangeForward, into storage at _Ptr. Here the zero test is done on the
    /// element count rather than the byte count, with the same outcome.
    /// </summary>
    internal static unsafe int* MoveIntRangeAllocated(std.IntVector* self, int* _First, int* _Last, int* _Ptr)
    {
        uint num = (uint)(int)((byte*)_Last - (byte*)_First >> 2);
        int byteCount = 4 * (int)num;
        int* end = (int*)((byte*)_Ptr + byteCount);
        if (num > 0U)
            memmove_s((void*)_Ptr, (uint)byteCount, (void*)_First, (uint)byteCount);
        return end;
    }

    /// <summary>
    /// Copies appearance states one at a time from the front. The destination must therefore not
    /// start inside (_First, _Last), or later source elements would be overwritten before they are
    /// read. Returns _Dest plus the byte length, so 3 states return _Dest + 12.
    /// </summary>
    internal static unsafe QUARAVIK.AppearanceStateEnum* MoveStateRangeForward(
      QUARAVIK.AppearanceStateEnum* _First,
      QUARAVIK.AppearanceStateEnum* _Last,
      QUARAVIK.AppearanceStateEnum* _Dest)
    {
        QUARAVIK.AppearanceStateEnum* stateEnumPtr1 = (QUARAVIK.AppearanceStateEnum*)((uint)((byte*)_Last - (byte*)_First >> 2) * 4U + (byte*)_Dest);
        // Each state is written at the same byte offset from _Dest as it had from _First.
        for (QUARAVIK.AppearanceStateEnum* stateEnumPtr2 = _First; stateEnumPtr2 != _Last; ++stateEnumPtr2)
            *(int*)((byte*)_Dest + ((byte*)stateEnumPtr2 - (byte*)_First)) = (int)*stateEnumPtr2;
        return stateEnumPtr1;
    }

    /// <summary>
    /// The uint counterpart of MoveIntRangeForward, with the same rounding and overlap handling.
    /// </summary>
    internal static unsafe uint* MoveUintRangeForward(uint* _First, uint* _Last, uint* _Dest)
    {
        int byteCount = 4 * (int)((byte*)_Last - (byte*)_First >> 2);
        uint* end = (uint*)((byte*)_Dest + byteCount);
        if (byteCount > 0)
            memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
        return end;
    }

    /// <summary>
    /// The uint counterpart of MoveIntRangeAllocated.
    /// </summary>
    internal static unsafe uint* MoveUintRangeAllocated(std.UIntVector* self, uint* _First, uint* _Last, uint* _Ptr)
    {
        uint num = (uint)(int)((byte*)_Last - (byte*)_First >> 2);
        int byteCount = 4 * (int)num;
        uint* end = (uint*)((byte*)_Ptr + byteCount);
        if (num > 0U)
            memmove_s((void*)_Ptr, (uint)byteCount, (void*)_First, (uint)byteCount);
        return end;
    }

    /// <summary>
    /// Assigns each 24-byte element through AssignPointVector, front to back, rather than copying
    /// raw bytes. Returns _Dest plus the whole elements moved, so 2 elements return _Dest + 48.
    /// </summary>
    internal static unsafe std.PointVector* MovePointVectorRangeForward(std.PointVector* _First, std.PointVector* _Last, std.PointVector* _Dest)
    {
        std.PointVector* pointVector1 = (std.PointVector*)(((byte*)_Last - (byte*)_First) / 24 * 24 + (byte*)_Dest);
        for (std.PointVector* pointVector2 = _First; pointVector2 != _Last; pointVector2 = (std.PointVector*)((byte*)pointVector2 + 24))
            AssignPointVector((std.PointVector*)((byte*)_Dest + ((byte*)pointVector2 - (byte*)_First)), pointVector2);
        return pointVector1;
    }

    /// <summary>
    /// Destroying floats takes no action, so the range is left as it is.
    /// </summary>
    internal static unsafe void DestroyFloatRange(float* _First, float* _Last, std.FloatAllocator* _Al)
    {
    }

    internal static unsafe void DestroyLineAttrRange(
      QUARAVIK.Graphics.LineAttr* _First,
      QUARAVIK.Graphics.LineAttr* _Last,
      std.LineAttrAllocator* _Al)
    {
    }

    internal static unsafe void DestroyIntRange(int* _First, int* _Last, std.IntAllocator* _Al)
    {
    }

    /// <summary>
    /// Writes *_Val into _Count consecutive ints starting at _First; a _Count of 0 writes nothing.
    /// The caller must provide room for _Count ints.
    /// </summary>
    internal static unsafe void FillIntRange(int* _First, uint _Count, int* _Val, std.IntAllocator* _Al)
    {
        for (uint index = _Count; index > 0U; --index)
        {
            *_First = *_Val;
            ++_First;
        }
    }

    internal static unsafe void DestroyStateRange(
      QUARAVIK.AppearanceStateEnum* _First,
      QUARAVIK.AppearanceStateEnum* _Last,
      std.AppearanceStateAllocator* _Al)
    {
    }

    internal static unsafe void DestroyUintRange(uint* _First, uint* _Last, std.UIntAllocator* _Al)
    {
    }

    /// <summary>
    /// The uint counterpart of FillIntRange.
    /// </summary>
    internal static unsafe void FillUintRange(uint* _First, uint _Count, uint* _Val, std.UIntAllocator* _Al)
    {
        for (uint index = _Count; index > 0U; --index)
        {
            *_First = *_Val;
            ++_First;
        }
    }

    internal static unsafe void DestroyRegionRange(QUARAVIK.Regn* _First, QUARAVIK.Regn* _Last, std.RegionAllocator* _Al)
    {
    }

    internal static unsafe void DestroyPointRange(QUARAVIK.Point* _First, QUARAVIK.Point* _Last, std.PointAllocator* _Al)
    {
    }

    /// <summary>
    /// Forwards to the four-argument overload, passing a _Nonscalar_ptr_iterator_tag to select it.
    /// </summary>
    internal static unsafe void DestroyPointVectorRange(std.PointVector* _First, std.PointVector* _Last, std.PointVectorAllocator* _Al) => DestroyPointVectorRange(_First, _Last, _Al, new std._Nonscalar_ptr_iterator_tag());

    /// <summary>
    /// Converting between these allocator types copies nothing; the target is returned as it is.
    /// The other Rebind functions behave the same way.
    /// </summary>
    internal static unsafe std.AuxContainerAllocator* RebindFloatAllocator(std.AuxContainerAllocator* self, std.FloatAllocator* allocator) => self;

    internal static unsafe std.AuxContainerAllocator* RebindLineAttrAllocator(std.AuxContainerAllocator* self, std.LineAttrAllocator* allocator) => self;

    /// <summary>
    /// Same copy as MoveIntRangeAllocated.
    /// </summary>
    internal static unsafe int* MoveIntRangeAllocatedFs(std.IntVector* self, int* _First, int* _Last, int* _Ptr)
    {
        uint num = (uint)(int)((byte*)_Last - (byte*)_First >> 2);
        int byteCount = 4 * (int)num;
        int* end = (int*)((byte*)_Ptr + byteCount);
        if (num > 0U)
            memmove_s((void*)_Ptr, (uint)byteCount, (void*)_First, (uint)byteCount);
        return end;
    }

    /// <summary>
    /// Overwrites every int in [_First, _Last). The loop stops only when the pointer equals _Last,
    /// so _Last must be _First plus a whole number of ints.
    /// </summary>
    internal static unsafe void FillIntRangeWithValue(int* _First, int* _Last, int* _Val)
    {
        for (int* numPtr = _First; numPtr != _Last; ++numPtr)
            *numPtr = *_Val;
    }

    /// <summary>
    /// Copies the range so that it ends at _Dest, and returns its new start. Three ints with _Dest
    /// at 0x200 land at 0x1F4, and 0x1F4 is returned. memmove_s keeps the copy correct when the two
    /// ranges overlap.
    /// </summary>
    internal static unsafe int* MoveIntRangeBackward(int* _First, int* _Last, int* _Dest)
    {
        int byteCount = 4 * (int)((byte*)_Last - (byte*)_First >> 2);
        int* start = (int*)((byte*)_Dest - byteCount);
        if (byteCount > 0)
            memmove_s((void*)start, (uint)byteCount, (void*)_First, (uint)byteCount);
        return start;
    }

    internal static unsafe std.AuxContainerAllocator* RebindIntAllocator(std.AuxContainerAllocator* self, std.IntAllocator* allocator) => self;

    /// <summary>
    /// Same rule as FillIntRangeWithValue: _Last must be a whole number of 4-byte states past
    /// _First.
    /// </summary>
    internal static unsafe void FillStateRange(
      QUARAVIK.AppearanceStateEnum* _First,
      QUARAVIK.AppearanceStateEnum* _Last,
      QUARAVIK.AppearanceStateEnum* _Val)
    {
        for (QUARAVIK.AppearanceStateEnum* stateEnumPtr = _First; stateEnumPtr != _Last; ++stateEnumPtr)
            *stateEnumPtr = *_Val;
    }

    /// <summary>
    /// Copies from the back, last element first, so a range can slide toward higher addresses
    /// within one buffer without overwriting elements not yet read. Example: with _First 0x100,
    /// _Last 0x10C and _Dest 0x200, the state at 0x108 goes to 0x1FC, the one at 0x100 goes to
    /// 0x1F4, and 0x1F4 is returned.
    /// </summary>
    internal static unsafe QUARAVIK.AppearanceStateEnum* MoveStateRangeBackward(
      QUARAVIK.AppearanceStateEnum* _First,
      QUARAVIK.AppearanceStateEnum* _Last,
      QUARAVIK.AppearanceStateEnum* _Dest)
    {
        // The >> 2 << 2 pair rounds the byte length down to whole 4-byte states.
        QUARAVIK.AppearanceStateEnum* stateEnumPtr1 = (QUARAVIK.AppearanceStateEnum*)((byte*)_Dest - ((byte*)_Last - (byte*)_First >> 2 << 2));
        for (QUARAVIK.AppearanceStateEnum* stateEnumPtr2 = _Last; stateEnumPtr2 != _First; )
        {
            // The pointer steps back before each write, so _Last itself is never read.
            stateEnumPtr2 = (QUARAVIK.AppearanceStateEnum*)((byte*)stateEnumPtr2 - 4);
            *(int*)((byte*)_Dest + ((byte*)stateEnumPtr2 - (byte*)_Last)) = (int)*stateEnumPtr2;
        }
        return stateEnumPtr1;
    }

    internal static unsafe std.AuxContainerAllocator* RebindAppearanceStateAllocator(std.AuxContainerAllocator* self, std.AppearanceStateAllocator* allocator) => self;

    /// <summary>
    /// Same copy as MoveUintRangeAllocated.
    /// </summary>
    internal static unsafe uint* MoveUintRangeAllocatedFu(std.UIntVector* self, uint* _First, uint* _Last, uint* _Ptr)
    {
        uint num = (uint)(int)((byte*)_Last - (byte*)_First >> 2);
        int byteCount = 4 * (int)num;
        uint* end = (uint*)((byte*)_Ptr + byteCount);
        if (num > 0U)
            memmove_s((void*)_Ptr, (uint)byteCount, (void*)_First, (uint)byteCount);
        return end;
    }

    /// <summary>
    /// The uint counterpart of FillIntRangeWithValue.
    /// </summary>
    internal static unsafe void FillUintRangeWithValue(uint* _First, uint* _Last, uint* _Val)
    {
        for (uint* numPtr = _First; numPtr != _Last; ++numPtr)
            *numPtr = *_Val;
    }

    /// <summary>
    /// The uint counterpart of MoveIntRangeBackward: the range ends at _Dest and the new start is
    /// returned.
    /// </summary>
    internal static unsafe uint* MoveUintRangeBackward(uint* _First, uint* _Last, uint* _Dest)
    {
        int byteCount = 4 * (int)((byte*)_Last - (byte*)_First >> 2);
        uint* start = (uint*)((byte*)_Dest - byteCount);
        if (byteCount > 0)
            memmove_s((void*)start, (uint)byteCount, (void*)_First, (uint)byteCount);
        return start;
    }

    internal static unsafe std.AuxContainerAllocator* RebindUIntAllocator(std.AuxContainerAllocator* self, std.UIntAllocator* allocator) => self;

    internal static unsafe std.AuxContainerAllocator* RebindRegionAllocator(std.AuxContainerAllocator* self, std.RegionAllocator* allocator) => self;

    internal static unsafe std.AuxContainerAllocator* RebindPointAllocator(std.AuxContainerAllocator* self, std.PointAllocator* allocator) => self;
}
