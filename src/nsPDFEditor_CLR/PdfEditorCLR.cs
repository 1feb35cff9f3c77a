/*
 * Wraps native annotation structs for managed callers by reading and writing their fields at fixed
 * byte offsets from the inherited mIns pointer, so every offset must match the native layout
 * exactly. The classes stack the way the layouts do: markup fields start at 272 past the base
 * annotation, a whole popup annotation is embedded at 472, and text, line, square/circle and
 * polygon fields begin at 904. Scalar getters copy values out, strings are copied into new managed
 * strings, and struct-valued getters pass an address inside the same native object to another
 * wrapper. Plain holders for progress notifications and merge errors follow.
 */
using System;
using System.Text;
using QUARAVIK;


namespace nsPDFEditor_CLR
{
    public class ClrMarkupAnnot : ClrAnnotation
    {
        public unsafe string Author
        {
            get
            {
                // new string(char*) copies characters up to the first null, so the result does not
                // follow later changes to the native string; Author, Subj and RichTextPopup have
                // no setters.
                return new string(Module1.WideStringData((std.wstring*)((byte*)mIns + 272)));
            }
        }
        public unsafe long CreateDate
        {
            get
            {
                // CreateDate is a raw 64-bit value read and written as is, with no conversion to a
                // managed date type.
                return *(long*)((byte*)mIns + 304);
            }
            set
            {
                *(long*)((byte*)mIns + 304) = value;
            }
        }
        public unsafe string Subj
        {
            get
            {
                return new string(Module1.WideStringData((std.wstring*)((byte*)mIns + 312)));
            }
        }
        public unsafe float Opacity
        {
            get
            {
                // Opacity is a float at 340, written without clamping, so values outside 0 to 1
                // pass straight through.
                return *(float*)((byte*)mIns + 340);
            }
            set
            {
                *(float*)((byte*)mIns + 340) = value;
            }
        }
        public unsafe ClrBorderEffect BorderEffect
        {
            get
            {
                // The border-effect wrapper is built from a bool, and any nonzero byte at 352
                // becomes true.
                return new ClrBorderEffect(*((byte*)mIns + 352) != 0);
            }
        }
        public unsafe ClrAnnotColor InnerColor
        {
            get
            {
                // Passes the address at 360 to the color wrapper instead of reading the color
                // values here.
                return new ClrAnnotColor((AnnotColor*)((byte*)mIns + 360));
            }
        }
        //标注关系
        public unsafe ClrRTRelationshipEnum ReplyType
        {
            get
            {
                // The stored int is cast to the enum without a range check, so an unlisted native
                // value comes back as a number outside the named members.
                return (ClrRTRelationshipEnum)(*(int*)((byte*)mIns + 424));
            }
            set
            {
                *(int*)((byte*)mIns + 424) = (int)value;
            }
        }
        //RichText弹出框文本
        public unsafe string RichTextPopup
        {
            get
            {
                return new string(Module1.WideStringData((std.wstring*)((byte*)mIns + 428)));
            }
        }
        //标注关系
        public unsafe ClrAnnotation InReplyTo
        {
            get
            {
                // The field at 456 holds a pointer to another annotation, which is dereferenced
                // once and wrapped, so the result refers to that other native annotation, not to
                // this one.
                return new ClrAnnotation(*(Annotation**)((byte*)mIns + 456));
            }
        }
        //扩充数据
        public unsafe ClrExData ExData
        {
            get
            {
                return new ClrExData((QUARAVIK.ExData*)((byte*)mIns + 460));
            }
        }


        public unsafe ClrMarkupAnnot(MarkupAnnot* ins) : base((Annotation*)ins) 
        {

        }

    }
    public class ClrPopupAnnot : ClrAnnotation
    {
        public unsafe ClrPopupAnnot(PopupAnnot* ins)
            : base((Annotation*)ins)
        {
        }

        public unsafe static implicit operator bool(ClrPopupAnnot ins)
        {
            // Converts to true when the valid byte at 273 is nonzero; Valid and InValid set that
            // byte to 1 or 0, and the Popup setter copies it across.
            return *((byte*)ins.mIns + 273) != 0;
        }

        //内部调用，有效数据
        public unsafe void Valid()
        {
            *((sbyte*)mIns + 273) = 1;
        }

        //内部调用，无效数据
        public unsafe void InValid()
        {
            *((sbyte*)mIns + 273) = 0;
        }

        //在阅读器中是否打开
        public unsafe bool IsOpen
        {
            get
            {
                // Offset 272 is the popup's own open flag; inside a ClrMarkupAnnotWithPopup the
                // popup starts at 472, so this byte sits at 744 of the enclosing annotation.
                return *((byte*)mIns + 272) != 0;
            }
            set
            {
                *(bool*)((byte*)mIns + 272) = value;
            }
        }




    }
    //弹框标注
    public class ClrMarkupAnnotWithPopup : ClrMarkupAnnot
    {
        public unsafe ClrMarkupAnnotWithPopup(MarkupAnnotWithPopup* ins) : base((MarkupAnnot*)ins)
        {
        }
        private unsafe void ClrMarkupAnnotWithPopup_FREE()
        {
            mIns = null;
        }
        //析构
        private unsafe void ClrMarkupAnnotWithPopup_FREEINT()
        {
            mIns = null;
        }

        //弹出框
        public unsafe ClrPopupAnnot Popup
        {

            get
            {
                // Each read builds a new wrapper over the popup embedded at 472 and copies
                // ParentPage onto it, so the popup reports the same page as its parent annotation.
                ClrPopupAnnot pAnnot = new ClrPopupAnnot((PopupAnnot*)((byte*)mIns + 472));
                pAnnot.ParentPage = ParentPage;
                return pAnnot;
            }

            set
            {
                Annotation* source = value.mIns;
                PopupAnnot* target = (PopupAnnot*)((byte*)mIns + 472);
                // Self-assignment is skipped by comparing addresses. Otherwise AssignAnnotation
                // copies the base annotation part, and the open byte (272) and valid byte (273)
                // are copied by hand.
                if ((IntPtr)source != (IntPtr)target)
                {
                    Module1.AssignAnnotation((Annotation*)target, source);
                    *((byte*)target + 272) = *((byte*)source + 272);
                    *((byte*)target + 273) = *((byte*)source + 273);
                }
            }
        }

        protected unsafe MarkupAnnotWithPopup *mMarkupWithPopup
        {
            get
            {
                return (MarkupAnnotWithPopup*)mIns;
            }
        }
        /// <summary>
        /// Clears the pointer first, then runs the base disposal in finally with the same flag, so
        /// the base class is disposed even if clearing throws and already sees mIns as null.
        /// </summary>
        protected override unsafe void Dispose(bool b)
        {
            if (b)
            {
                try
                {
                    ClrMarkupAnnotWithPopup_FREE();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ClrMarkupAnnotWithPopup_FREEINT();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    //注释标注
    public class ClrTextAnnot : ClrMarkupAnnotWithPopup
    {
        public unsafe ClrTextAnnot(TextAnnot* ins) : base((MarkupAnnotWithPopup*)ins)
        {
        }
        //注释图标
        public unsafe ClrTextNameEnum TextName
        {
            get
            {
                // Text-annotation fields start at 904, past the popup embedded at 472 in the
                // inherited layout.
                return (ClrTextNameEnum)(*(int*)((byte*)mIns + 904));
            }
            set
            {
                *(int*)((byte*)mIns + 904) = (int)value;
            }
        }
        //注释状态
        public unsafe ClrAnnotStates AnnotState
        {
            get
            {
                return new ClrAnnotStates((AnnotStates*)((byte*)mIns + 908));
            }
        }
        //是否打开
        public unsafe bool IsOpen
        {
            get
            {
                // This open flag at 916 belongs to the text annotation itself and is separate from
                // Popup.IsOpen, which lives at 744.
                return *((byte*)mIns + 916) != 0;
            }
            set
            {
                *(bool*)((byte*)mIns + 916) = value;
            }
        }
    }
    //线头
    public class ClrLineLeader
    {
        /// <summary>
        /// LineLeaderAttr copies these three numbers to and from offsets 948, 952 and 956.
        /// </summary>
        public int LeaderLength = 0;
        public uint LeaderExtension = 0;
        public uint LeaderOffset = 0;
        //构造
        public ClrLineLeader(int ll, uint lle, uint llo)
        { LeaderLength = ll; LeaderExtension = lle; LeaderOffset = llo; }
		public ClrLineLeader()
        {
            LeaderLength = 0;
            LeaderExtension = 0;
            LeaderOffset = 0;
        }
    }
    //线段标注
    public class ClrLineAnnot : ClrMarkupAnnotWithPopup
    {
        public unsafe ClrLineAnnot(LineAnnot* ins) : base((MarkupAnnotWithPopup*)ins)
        {
        }
        //短线
        public unsafe ClrLineCap Cap
        {
            get
            {
                return new ClrLineCap((LineCap*)((byte*)mIns + 920));
            }
        }
        //意图
        public unsafe ClrLineIntentEnum Intent
        {
            get
            {
                return (ClrLineIntentEnum)(*(int*)((byte*)mIns + 936));
            }
            set
            {
                *(int*)((byte*)mIns + 936) = (int)value;
            }
        }
        //结束样式
        public unsafe ClrLineEndingStylesEnum[] EndingStyle
        {
            get
            {
                // Builds a fresh array from the two ints at 940 and 944, so editing the returned
                // array changes nothing until it is assigned back.
                ClrLineEndingStylesEnum[] vs = new ClrLineEndingStylesEnum[2];
                int* styles = (int*)((byte*)mIns + 940);
                for (int i = 0; i < vs.Length; i++)
                {
                    vs[i] = (ClrLineEndingStylesEnum)(styles[i]);
                }
                return vs;
            }
            set
            {
                // The setter needs at least two elements; only the first two are written, and any
                // extra ones are ignored.
                int* styles = (int*)((byte*)mIns + 940);
                for (int i = 0; i < 2; i++)
                {
                    styles[i] = (int)(value[i]);
                }
            }
        }
        //线头属性
        public unsafe ClrLineLeader LineLeaderAttr
        {
            get
            {
                // The getter copies into a new ClrLineLeader, so changing its fields has no effect
                // unless the object is assigned back through the setter.
                return new ClrLineLeader(*(int*)((byte*)mIns + 948),
                    *(uint*)((byte*)mIns + 952),
                    *(uint*)((byte*)mIns + 956));
            }
            set
            {
                *(int*)((byte*)mIns + 948) = value.LeaderLength;
                *(uint*)((byte*)mIns + 952) = value.LeaderExtension;
                *(uint*)((byte*)mIns + 956) = value.LeaderOffset;
            }
        }
        //测量字典
        public unsafe ClrMeasure Measure
        {
            get
            {
                return new ClrMeasure((QUARAVIK.Measure*)((byte*)mIns + 960));
            }
        }
    }
    //矩形和圆形标注
    public class ClrSquareCircleAnnot : ClrMarkupAnnotWithPopup
    {
        public unsafe ClrSquareCircleAnnot(SquareCircleAnnot* ins) : base((MarkupAnnotWithPopup*)ins)
        {
        }
        //间距
        public unsafe float[] Rectanglesdiff
        {
            get
            {
                // Copies the four floats from 904 to 916 into a new array; the setter writes
                // value[0] to value[3] back and needs at least four elements.
                float[] vs = new float[4];
                float* diffs = (float*)((byte*)mIns + 904);
                for (int i = 0; i < vs.Length; i++)
                {
                    vs[i] = diffs[i];
                }
                return vs;
            }
            set
            {
                float* diffs = (float*)((byte*)mIns + 904);
                for (int i = 0; i < 4; i++)
                {
                    diffs[i] = value[i];
                }
            }
        }
    }
    //多边形、折线标注
    public class ClrPolyAnnot : ClrMarkupAnnotWithPopup
    {
        public unsafe ClrPolyAnnot(PolyAnnot* ins) : base((MarkupAnnotWithPopup*)ins)
        {
        }
        //意图
        public unsafe ClrPolyIntentEnum PolyIntent
        {
            get
            {
                return (ClrPolyIntentEnum)(*(int*)((byte*)mIns + 904));
            }
            set
            {
                *(int*)((byte*)mIns + 904) = (int)value;
            }
        }
        //线注释结束样式样式
        public unsafe ClrLineEndingStylesEnum[] LineEndingStyle
        {
            get
            {
                ClrLineEndingStylesEnum[] vs = new ClrLineEndingStylesEnum[2];
                // Same two-int layout as the line annotation, but at 908 here because PolyIntent
                // takes 904.
                int* styles = (int*)((byte*)mIns + 908);
                for (int i = 0; i < vs.Length; i++)
                {
                    vs[i] = (ClrLineEndingStylesEnum)styles[i];
                }
                return vs;
            }
            set
            {
                int* styles = (int*)((byte*)mIns + 908);
                for (int i = 0; i < 2; i++)
                {
                    styles[i] = (int)(value[i]);
                }
            }
        }
        //测量字典
        public unsafe ClrMeasure Measure
        {
            get
            {
                return new ClrMeasure((QUARAVIK.Measure*)((byte*)mIns + 940));
            }
        }
        //强制类型转换
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe PolyAnnot* op_Implicit()
        {
            // An instance method with the op_Implicit special name that hands out the raw native
            // pointer for interop callers.
            return (PolyAnnot*)mIns;
        }
    }

    //链接标注
    public class ClrLinkAnnot : ClrAnnotation
    {
        //构造
        public unsafe ClrLinkAnnot(LinkAnnot* ins) : base((Annotation*)ins) 
        {

        }
        //链接类型
        public unsafe ClrLinkTypeEnum LinkType
        {
            get
            {
                // Link fields start at 272, directly after the base annotation, since this class
                // derives from ClrAnnotation and not from a markup wrapper.
                return (ClrLinkTypeEnum)(*(int*)((byte*)mIns + 272));
            }
            set
            {
                *(int*)((byte*)mIns + 272) = (int)value;
            }
        }
        //强调模式
        public unsafe ClrLinkHighlightingModeEnum HighlightMode
        {
            get
            {
                return (ClrLinkHighlightingModeEnum)(*(int*)((byte*)mIns + 276));
            }
            set
            {
                *(int*)((byte*)mIns + 276) = (int)value;
            }
        }
        //内部类
        public class ClrTarget
        {
            public unsafe ClrTarget(LinkAnnot._Target* ins)
            {
                // Copies the native target into managed fields: the page number from the first
                // uint and the point from the floats at 4 and 8. Later native changes are not
                // seen.
                mPage = *(uint*)ins;
                position = new ClrPoint(*(float*)((byte*)ins + 4), *(float*)((byte*)ins + 8));
            }
            public ClrTarget()
            {
                mPage = 0;
                position = new ClrPoint();
            }
            /// <summary>
            /// Writes the page, x and y of ins into the native target b in place and returns b; ins
            /// must not be null.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            public static unsafe LinkAnnot._Target* op_Implicit(LinkAnnot._Target* b, ClrTarget ins)
            {
                *(float*)((byte*)b + 4) = 0; *(float*)((byte*)b + 8) = 0;
                *(uint*)b = ins.mPage;
                *(float*)((byte*)b + 4) = ins.position.X;
                *(float*)((byte*)b + 8) = ins.position.Y;
                return b;
            }
            //页码
            public uint mPage;
            //坐标
            public ClrPoint position;
        }

        public unsafe ClrTarget Target
        {
            get
            {
                // Returns a detached copy, and the property has no setter, so a link target cannot
                // be changed through Target.
                return new ClrTarget((LinkAnnot._Target*)((byte*)mIns + 304)); 
            }
        }

        public unsafe ClrActionURI ActionURI
        {
            get
            {
                return new ClrActionURI((QUARAVIK.ActionURI*)((byte*)mIns + 316));
            }
            set
            {
                QUARAVIK.ActionURI* source = value.op_Implicit();
                QUARAVIK.ActionURI* target = (QUARAVIK.ActionURI*)((byte*)mIns + 316);
                // Copies the wide string at the start of the ActionURI struct with
                // AssignWideString, then copies the single byte at offset 28 by hand; no other
                // bytes of the struct are copied.
                Module1.AssignWideString((std.wstring*)target, (std.wstring*)source);
                *((byte*)target + 28) = *((byte*)source + 28);
            }
        }


    }

    //自由文本标注
    public class ClrFreeTextAnnot : ClrMarkupAnnot
    {
        public unsafe ClrFreeTextAnnot(FreeTextAnnot* ins) : base((MarkupAnnot*)ins)
        {
        }
        //默认外观样式
        public unsafe string DefaultAppearanceStr
        {
            get
            {
                // Free-text fields start at 472 because this class derives from ClrMarkupAnnot,
                // not ClrMarkupAnnotWithPopup, so no popup sits there.
                return new string(Module1.WideStringData((std.wstring*)((byte*)mIns + 472)));
            }
        }
        //文本的对齐方式
        //默认左对齐0，居中对齐1，右对齐2
        public unsafe ClrFreeTextQuaddingEnum Quarding
        {
            get
            {
                return (ClrFreeTextQuaddingEnum)(*(int*)((byte*)mIns + 500));
            }
            set
            {
                *(int*)((byte*)mIns + 500) = (int)value;
            }
        }
        //意图
        public unsafe ClrFreeTextIntentEnum FreeTextIntent
        {
            get
            {
                return (ClrFreeTextIntentEnum)(*(int*)((byte*)mIns + 504));
            }
            set
            {
                *(int*)((byte*)mIns + 504) = (int)value;
            }
        }
        //默认样式字符串
        public unsafe string DefaultStyleStr
        {
            get
            {
                return new string(Module1.WideStringData((std.wstring*)((byte*)mIns + 508)));
            }
        }
        //色线末端线条符号
        public unsafe ClrLineEndingStylesEnum LineEndings
        {
            get
            {
                return (ClrLineEndingStylesEnum)(*(int*)((byte*)mIns + 576));
            }
            set
            {
            }
        }
        //强制类型转换
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe FreeTextAnnot* op_Implicit()
        {
            return (FreeTextAnnot*)mIns;
        }

    }

    //自由文本格式标注
    public class ClrFreeTextLayout : ClrTextLayout
    {
        public unsafe ClrFreeTextLayout(QUARAVIK.FreeTextLayout* ins) : base((TextLayout*)ins) 
        {

        }

        //析构
        private unsafe void ClrFreeTextLayout_FREE()
        {
            mIns = null;
        }

        //析构
        private unsafe void ClrFreeTextLayout_FREEINT()
        {
            mIns = null;
        }
        //析构
        protected override unsafe void Dispose(bool b)
        {
            // Uses the same order as the markup-with-popup disposal: clear the pointer, then
            // always dispose the base with the same flag.
            if (b == true)
            {
                try
                {
                    ClrFreeTextLayout_FREE();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ClrFreeTextLayout_FREEINT();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        //强制类型转换
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe QUARAVIK.FreeTextLayout* op_Implicit()
        {
            return (QUARAVIK.FreeTextLayout*)mIns;
        }
        private unsafe QUARAVIK.FreeTextLayout* FreeTextLayout
        {
            get
            {
                return (QUARAVIK.FreeTextLayout*)mIns;
            }
        }
    }
        
    public class ClrAnnotFactory
    {
        public ClrAnnotFactory() { }
    }






    public class ClrWatermarksNotifyData
    {
        public ClrWatermarksNotifyData(float dValue)
        {
            // Percent keeps the value as given, with no scaling or range check.
            this.Percent = dValue;
        }
        public ClrWatermarksNotifyData() { Percent = 0; }

        public float Percent;
    }


    public class ClrSaveNotifyData
    {
        public ClrSaveNotifyData(double dValue)
        {
            // Same shape as the watermark data, but with double precision.
            this.Percent = dValue;
        }
        public ClrSaveNotifyData() { Percent = 0; }

        public double Percent;
    }



    //向目标文档追加指定的原文档指定页码出错信息
    public class ClrMergeDocumentError
    {
        //错误类型
        public enum ClrErrorType
        {
            //原文档
            errorInputFile = 0,
            //目标文档
            errorTargetFile = 1,
            //其他错误
            errorUnknown = 2
        }


        //构造函数
        public ClrMergeDocumentError(uint errorData, ClrErrorType errorType)
        {
            // Both values are stored unchanged for the caller to inspect.
            this.errorData = errorData;
            this.errorType = errorType;
        }

        public uint errorData;
        public ClrErrorType errorType;
    }
}
