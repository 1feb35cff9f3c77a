using System.Runtime.InteropServices;

internal partial class Module1
{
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

    internal static unsafe std.FloatIterator2* BuildFloatSpanFromSource(std.FloatVector* self, std.FloatIterator2* result)
    {
        float* value2 = *(float**)((byte*)self + 12);
        *(int*)result = 0;
        if ((nuint)value2 > *(uint*)((byte*)self + 16))
            _invalid_parameter_noinfo();
        *(int*)result = *(int*)self;
        *(int*)((byte*)result + 4) = (int)value2;
        return result;
    }

    internal static unsafe uint MaxSizeFq(std.FloatVector* self) => 1073741823;

    internal static unsafe std.AuxAllocatorHr* AllocateAuxHr(std.AuxAllocatorHr* self, std.FloatAllocator* _Al)
    {
        void* obj = @new(4U);
        std._Aux_cont* ptr = null;
        if (obj != null)
        {
            *(int*)obj = (int)self;
            ptr = (std._Aux_cont*)obj;
        }
        *(std._Aux_cont**)self = ptr;
        return self;
    }

    internal static unsafe void FreeAuxContainer(std.AllocatorBaseIm* self, std._Aux_cont* _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    internal static unsafe std.SpanLineAttr* BuildLineAttrSpan(std.ChunkVector* self, std.SpanLineAttr* result)
    {
        QUARAVIK.Graphics.LineAttr* value2 = *(QUARAVIK.Graphics.LineAttr**)((byte*)self + 12);
        *(int*)result = 0;
        if ((nuint)value2 > *(uint*)((byte*)self + 16))
            _invalid_parameter_noinfo();
        *(int*)result = *(int*)self;
        *(int*)((byte*)result + 4) = (int)value2;
        return result;
    }

    internal static unsafe std.SpanLineAttr* BuildReversedLineAttrSpan(std.ChunkVector* self, std.SpanLineAttr* result)
    {
        QUARAVIK.Graphics.LineAttr* value2 = *(QUARAVIK.Graphics.LineAttr**)((byte*)self + 16);
        *(int*)result = 0;
        if (*(uint*)((byte*)self + 12) > (nuint)value2)
            _invalid_parameter_noinfo();
        *(int*)result = *(int*)self;
        *(int*)((byte*)result + 4) = (int)value2;
        return result;
    }

    internal static unsafe uint MaxSizeFr(std.ChunkVector* self) => 134217727;

    internal static unsafe std.AuxAllocatorHs* AllocateAuxHs(std.AuxAllocatorHs* self, std.AllocatorGm* _Al)
    {
        void* obj = @new(4U);
        std._Aux_cont* ptr = null;
        if (obj != null)
        {
            *(int*)obj = (int)self;
            ptr = (std._Aux_cont*)obj;
        }
        *(std._Aux_cont**)self = ptr;
        return self;
    }

    internal static unsafe uint MaxSizeFs(std.IntVector* self) => 1073741823;

    internal static unsafe std.AuxAllocatorHu* AllocateAuxHu(std.AuxAllocatorHu* self, std.AllocatorGq* _Al)
    {
        void* obj = @new(4U);
        std._Aux_cont* ptr = null;
        if (obj != null)
        {
            *(int*)obj = (int)self;
            ptr = (std._Aux_cont*)obj;
        }
        *(std._Aux_cont**)self = ptr;
        return self;
    }

    internal static unsafe uint MaxSizeFt(std.AppearanceStateVector* self) => 1073741823;

    internal static unsafe std.AuxAllocatorHw* AllocateAuxHw(std.AuxAllocatorHw* self, std.AllocatorGu* _Al)
    {
        void* obj = @new(4U);
        std._Aux_cont* ptr = null;
        if (obj != null)
        {
            *(int*)obj = (int)self;
            ptr = (std._Aux_cont*)obj;
        }
        *(std._Aux_cont**)self = ptr;
        return self;
    }

    internal static unsafe uint MaxSizeFu(std.SpanSourceFu* self) => 1073741823;

    internal static unsafe std.AuxAllocatorHy* AllocateAuxHy(std.AuxAllocatorHy* self, std.AllocatorGy* _Al)
    {
        void* obj = @new(4U);
        std._Aux_cont* ptr = null;
        if (obj != null)
        {
            *(int*)obj = (int)self;
            ptr = (std._Aux_cont*)obj;
        }
        *(std._Aux_cont**)self = ptr;
        return self;
    }

    internal static unsafe uint MaxSizeFv(std.RegionVector* self) => 134217727;

    internal static unsafe std.AuxAllocatorHz* AllocateAuxHz(std.AuxAllocatorHz* self, std.AllocatorHc* _Al)
    {
        void* obj = @new(4U);
        std._Aux_cont* ptr = null;
        if (obj != null)
        {
            *(int*)obj = (int)self;
            ptr = (std._Aux_cont*)obj;
        }
        *(std._Aux_cont**)self = ptr;
        return self;
    }

    internal static unsafe std.AuxAllocatorIa* AllocateAuxIa(std.AuxAllocatorIa* self, std.AllocatorHg* _Al)
    {
        void* obj = @new(4U);
        std._Aux_cont* ptr = null;
        if (obj != null)
        {
            *(int*)obj = (int)self;
            ptr = (std._Aux_cont*)obj;
        }
        *(std._Aux_cont**)self = ptr;
        return self;
    }

    internal static unsafe uint MaxSizeHg(std.AllocatorHg* self) => 536870911;

    internal static unsafe uint MaxSizeFy(std.PointVectorList* self) => 178956970;

    internal static unsafe std.AuxAllocatorIb* AllocateAuxIb(std.AuxAllocatorIb* self, std.AllocatorHk* _Al)
    {
        void* obj = @new(4U);
        std._Aux_cont* ptr = null;
        if (obj != null)
        {
            *(int*)obj = (int)self;
            ptr = (std._Aux_cont*)obj;
        }
        *(std._Aux_cont**)self = ptr;
        return self;
    }

    internal static unsafe int CountBetweenDn(std.IntIterator* self, std.IntIterator* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4) >> 2;
    }

    internal static unsafe int CountBetweenDq(std.IteratorDq* self, std.IteratorDq* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4) >> 2;
    }

    internal static unsafe std.FlagIterator* MakeRegionIteratorDr(std.FlagIterator* self, QUARAVIK.Regn* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    internal static unsafe int CountBetweenDr(std.FlagIterator* self, std.FlagIterator* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4) >> 5;
    }

    internal static unsafe std.BlockIterator* MakeIteratorDt(std.BlockIterator* self, std.PointVector* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    internal static unsafe int CountBetweenDt(std.BlockIterator* self, std.BlockIterator* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return (*(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4)) / 24;
    }

    internal static unsafe int CountBetweenDf(std.IteratorDf* self, std.IteratorDf* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4) >> 3;
    }

    internal static unsafe std.FloatIterator* MakeFloatIteratorDm(std.FloatIterator* self, float* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    internal static unsafe std.IteratorHt* MakeIntIteratorHt(std.IteratorHt* self, int* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    internal static unsafe std.IteratorHv* MakeStateIteratorHv(std.IteratorHv* self, QUARAVIK.AppearanceStateEnum* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    internal static unsafe int CountBetweenDp(std.IteratorDp* self, std.IteratorDp* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4) >> 2;
    }

    internal static unsafe bool AreIteratorsEqualDp(std.IteratorDp* self, std.IteratorDp* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) != *(int*)((byte*)_Right + 4);
    }

    internal static unsafe std.IteratorHx* MakeUintIteratorHx(std.IteratorHx* self, uint* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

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

    internal static unsafe uint MaxSizeGi(std.FloatAllocator* self) => 1073741823;

    internal static unsafe uint MaxSizeGm(std.AllocatorGm* self) => 134217727;

    internal static unsafe uint MaxSizeGq(std.AllocatorGq* self) => 1073741823;

    internal static unsafe uint MaxSizeGu(std.AllocatorGu* self) => 1073741823;

    internal static unsafe uint MaxSizeGy(std.AllocatorGy* self) => 1073741823;

    internal static unsafe uint MaxSizeHc(std.AllocatorHc* self) => 134217727;

    internal static unsafe uint MaxSizeHk(std.AllocatorHk* self) => 178956970;

    internal static unsafe std.CursorFw* AdvanceCursorFw(std.CursorFw* self, int _Off)
    {
        AdvanceFlagIterator((std.FlagIterator*)self, _Off);
        return self;
    }

    internal static unsafe std.CursorFz* AdvanceCursorFz(std.CursorFz* self, int _Off)
    {
        AdvanceBlockIterator((std.BlockIterator*)self, _Off);
        return self;
    }

    internal static unsafe std.CursorDs* AdvanceCursorDs(std.CursorDs* self, int _Off)
    {
        AdvanceIteratorDf((std.IteratorDf*)self, _Off);
        return self;
    }

    internal static unsafe bool AreIteratorsEqualDm(std.FloatIterator* self, std.FloatIterator* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) != *(int*)((byte*)_Right + 4);
    }

    internal static unsafe std.IteratorHt* AdvanceIteratorHt(std.IteratorHt* self, int _Off)
    {
        AdvanceIntIterator((std.IntIterator*)self, _Off);
        return self;
    }

    internal static unsafe std.IteratorHv* AdvanceIteratorHv(std.IteratorHv* self, int _Off)
    {
        AdvanceIteratorDp((std.IteratorDp*)self, _Off);
        return self;
    }

    internal static unsafe std.IteratorDp* MakeStateIteratorDp(std.IteratorDp* self, QUARAVIK.AppearanceStateEnum* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    internal static unsafe bool IsSameStateDp(std.IteratorDp* self, std.IteratorDp* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
    }

    internal static unsafe std.IteratorHx* AdvanceIteratorHx(std.IteratorHx* self, int _Off)
    {
        AdvanceIteratorDq((std.IteratorDq*)self, _Off);
        return self;
    }

    internal static unsafe std.FloatIterator2* MakeFloatSpanIterator(std.FloatIterator2* self, float* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    internal static unsafe std.SpanLineAttr* MakeLineAttrIterator(std.SpanLineAttr* self, QUARAVIK.Graphics.LineAttr* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    internal static unsafe bool AreIteratorsEqualDv(std.IteratorDv* self, std.IteratorDv* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) != *(int*)((byte*)_Right + 4);
    }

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

    internal static unsafe bool IsSameFloatDm(std.FloatIterator* self, std.FloatIterator* _Right)
    {
        uint num = *(uint*)self;
        if (num == 0U || num != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
    }

    internal static unsafe std.IteratorDv* MakeLineAttrIteratorDv(std.IteratorDv* self, QUARAVIK.Graphics.LineAttr* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > *(uint*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    internal static unsafe bool IsSameLineAttrDv(std.IteratorDv* self, std.IteratorDv* _Right)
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

    internal static unsafe void SwapAuxContainers(std._Aux_cont** _Left, std._Aux_cont** _Right)
    {
        if (_Left == _Right)
            return;
        std._Aux_cont* auxCont = *_Left;
        *_Left = *_Right;
        *_Right = auxCont;
    }

    internal static unsafe void CopyStringToWide(string clrStr, std.NativeFontBuffer* wstr)
    {
        System.IntPtr hglobalUni = Marshal.StringToHGlobalUni(clrStr);
        try
        {
            AssignFontBuffer(wstr, (char*)hglobalUni.ToPointer());
        }
        finally
        {
            Marshal.FreeHGlobal(hglobalUni);
        }
    }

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

    internal static unsafe std.IteratorHolderDe* SetHolderFromSource(std.IteratorHolderDe* self, std.ChunkVector* _Cont)
    {
        *(int*)self = (int)_Cont;
        return self;
    }

    internal static unsafe int* MoveIntRangeForward(int* _First, int* _Last, int* _Dest)
    {
        int n1 = 4 * (int)((byte*)_Last - (byte*)_First >> 2);
        int* d_ptr = (int*)((byte*)_Dest + n1);
        if (n1 > 0)
            memmove_s((void*)_Dest, (uint)n1, (void*)_First, (uint)n1);
        return d_ptr;
    }

    internal static unsafe int* MoveIntRangeAllocated(std.IntVector* self, int* _First, int* _Last, int* _Ptr)
    {
        uint num = (uint)(int)((byte*)_Last - (byte*)_First >> 2);
        int n1 = 4 * (int)num;
        int* d_ptr = (int*)((byte*)_Ptr + n1);
        if (num > 0U)
            memmove_s((void*)_Ptr, (uint)n1, (void*)_First, (uint)n1);
        return d_ptr;
    }

    internal static unsafe QUARAVIK.AppearanceStateEnum* MoveStateRangeForward(
      QUARAVIK.AppearanceStateEnum* _First,
      QUARAVIK.AppearanceStateEnum* _Last,
      QUARAVIK.AppearanceStateEnum* _Dest)
    {
        QUARAVIK.AppearanceStateEnum* stateEnumPtr1 = (QUARAVIK.AppearanceStateEnum*)((uint)((byte*)_Last - (byte*)_First >> 2) * 4U + (byte*)_Dest);
        for (QUARAVIK.AppearanceStateEnum* stateEnumPtr2 = _First; stateEnumPtr2 != _Last; ++stateEnumPtr2)
            *(int*)((byte*)_Dest + ((byte*)stateEnumPtr2 - (byte*)_First)) = (int)*stateEnumPtr2;
        return stateEnumPtr1;
    }

    internal static unsafe uint* MoveUintRangeForward(uint* _First, uint* _Last, uint* _Dest)
    {
        int n1 = 4 * (int)((byte*)_Last - (byte*)_First >> 2);
        uint* numPtr = (uint*)((byte*)_Dest + n1);
        if (n1 > 0)
            memmove_s((void*)_Dest, (uint)n1, (void*)_First, (uint)n1);
        return numPtr;
    }

    internal static unsafe uint* MoveUintRangeAllocated(std.SpanSourceFu* self, uint* _First, uint* _Last, uint* _Ptr)
    {
        uint num = (uint)(int)((byte*)_Last - (byte*)_First >> 2);
        int n1 = 4 * (int)num;
        uint* numPtr = (uint*)((byte*)_Ptr + n1);
        if (num > 0U)
            memmove_s((void*)_Ptr, (uint)n1, (void*)_First, (uint)n1);
        return numPtr;
    }

    internal static unsafe std.PointVector* MoveFxRangeForward(std.PointVector* _First, std.PointVector* _Last, std.PointVector* _Dest)
    {
        std.PointVector* fxPtr1 = (std.PointVector*)(((byte*)_Last - (byte*)_First) / 24 * 24 + (byte*)_Dest);
        for (std.PointVector* fxPtr2 = _First; fxPtr2 != _Last; fxPtr2 = (std.PointVector*)((byte*)fxPtr2 + 24))
            AssignPointVector((std.PointVector*)((byte*)_Dest + ((byte*)fxPtr2 - (byte*)_First)), fxPtr2);
        return fxPtr1;
    }

    internal static unsafe void DestroyFloatRange(float* _First, float* _Last, std.FloatAllocator* _Al)
    {
    }

    internal static unsafe void DestroyLineAttrRange(
      QUARAVIK.Graphics.LineAttr* _First,
      QUARAVIK.Graphics.LineAttr* _Last,
      std.AllocatorGm* _Al)
    {
    }

    internal static unsafe void DestroyIntRange(int* _First, int* _Last, std.AllocatorGq* _Al)
    {
    }

    internal static unsafe void FillIntRange(int* _First, uint _Count, int* _Val, std.AllocatorGq* _Al)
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
      std.AllocatorGu* _Al)
    {
    }

    internal static unsafe void DestroyUintRange(uint* _First, uint* _Last, std.AllocatorGy* _Al)
    {
    }

    internal static unsafe void FillUintRange(uint* _First, uint _Count, uint* _Val, std.AllocatorGy* _Al)
    {
        for (uint index = _Count; index > 0U; --index)
        {
            *_First = *_Val;
            ++_First;
        }
    }

    internal static unsafe void DestroyRegionRange(QUARAVIK.Regn* _First, QUARAVIK.Regn* _Last, std.AllocatorHc* _Al)
    {
    }

    internal static unsafe void DestroyPointRange(QUARAVIK.Point* _First, QUARAVIK.Point* _Last, std.AllocatorHg* _Al)
    {
    }

    internal static unsafe void DestroyFxRange(std.PointVector* _First, std.PointVector* _Last, std.AllocatorHk* _Al) => DestroyFxRange(_First, _Last, _Al, new std._Nonscalar_ptr_iterator_tag());

    internal static unsafe std.AllocatorBaseIm* ReturnAllocatorIm(std.AllocatorBaseIm* self, std.FloatAllocator* allocator) => self;

    internal static unsafe std.AllocatorBaseIm* ReturnAllocatorGmIm(std.AllocatorBaseIm* self, std.AllocatorGm* allocator) => self;

    internal static unsafe int* MoveIntRangeAllocatedFs(std.IntVector* self, int* _First, int* _Last, int* _Ptr)
    {
        uint num = (uint)(int)((byte*)_Last - (byte*)_First >> 2);
        int n1 = 4 * (int)num;
        int* d_ptr = (int*)((byte*)_Ptr + n1);
        if (num > 0U)
            memmove_s((void*)_Ptr, (uint)n1, (void*)_First, (uint)n1);
        return d_ptr;
    }

    internal static unsafe void FillIntRangeWithValue(int* _First, int* _Last, int* _Val)
    {
        for (int* numPtr = _First; numPtr != _Last; ++numPtr)
            *numPtr = *_Val;
    }

    internal static unsafe int* MoveIntRangeBackward(int* _First, int* _Last, int* _Dest)
    {
        int n1 = 4 * (int)((byte*)_Last - (byte*)_First >> 2);
        int* _Dest1 = (int*)((byte*)_Dest - n1);
        if (n1 > 0)
            memmove_s((void*)_Dest1, (uint)n1, (void*)_First, (uint)n1);
        return _Dest1;
    }

    internal static unsafe std.AllocatorBaseIm* ReturnAllocatorGqIm(std.AllocatorBaseIm* self, std.AllocatorGq* allocator) => self;

    internal static unsafe void FillStateRange(
      QUARAVIK.AppearanceStateEnum* _First,
      QUARAVIK.AppearanceStateEnum* _Last,
      QUARAVIK.AppearanceStateEnum* _Val)
    {
        for (QUARAVIK.AppearanceStateEnum* stateEnumPtr = _First; stateEnumPtr != _Last; ++stateEnumPtr)
            *stateEnumPtr = *_Val;
    }

    internal static unsafe QUARAVIK.AppearanceStateEnum* MoveStateRangeBackward(
      QUARAVIK.AppearanceStateEnum* _First,
      QUARAVIK.AppearanceStateEnum* _Last,
      QUARAVIK.AppearanceStateEnum* _Dest)
    {
        QUARAVIK.AppearanceStateEnum* stateEnumPtr1 = (QUARAVIK.AppearanceStateEnum*)((byte*)_Dest - ((byte*)_Last - (byte*)_First >> 2 << 2));
        for (QUARAVIK.AppearanceStateEnum* stateEnumPtr2 = _Last; stateEnumPtr2 != _First; )
        {
            stateEnumPtr2 = (QUARAVIK.AppearanceStateEnum*)((byte*)stateEnumPtr2 - 4);
            *(int*)((byte*)_Dest + ((byte*)stateEnumPtr2 - (byte*)_Last)) = (int)*stateEnumPtr2;
        }
        return stateEnumPtr1;
    }

    internal static unsafe std.AllocatorBaseIm* ReturnAllocatorGuIm(std.AllocatorBaseIm* self, std.AllocatorGu* allocator) => self;

    internal static unsafe uint* MoveUintRangeAllocatedFu(std.SpanSourceFu* self, uint* _First, uint* _Last, uint* _Ptr)
    {
        uint num = (uint)(int)((byte*)_Last - (byte*)_First >> 2);
        int n1 = 4 * (int)num;
        uint* numPtr = (uint*)((byte*)_Ptr + n1);
        if (num > 0U)
            memmove_s((void*)_Ptr, (uint)n1, (void*)_First, (uint)n1);
        return numPtr;
    }

    internal static unsafe void FillUintRangeWithValue(uint* _First, uint* _Last, uint* _Val)
    {
        for (uint* numPtr = _First; numPtr != _Last; ++numPtr)
            *numPtr = *_Val;
    }

    internal static unsafe uint* MoveUintRangeBackward(uint* _First, uint* _Last, uint* _Dest)
    {
        int n1 = 4 * (int)((byte*)_Last - (byte*)_First >> 2);
        uint* _Dest1 = (uint*)((byte*)_Dest - n1);
        if (n1 > 0)
            memmove_s((void*)_Dest1, (uint)n1, (void*)_First, (uint)n1);
        return _Dest1;
    }

    internal static unsafe std.AllocatorBaseIm* ReturnAllocatorGyIm(std.AllocatorBaseIm* self, std.AllocatorGy* allocator) => self;

    internal static unsafe std.AllocatorBaseIm* ReturnAllocatorHcIm(std.AllocatorBaseIm* self, std.AllocatorHc* allocator) => self;

    internal static unsafe std.AllocatorBaseIm* ReturnAllocatorHgIm(std.AllocatorBaseIm* self, std.AllocatorHg* allocator) => self;
}
