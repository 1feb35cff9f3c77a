// Native C++ types of the engine and its C++ library, declared the way a mixed-mode assembly
// carries them: opaque blocks with the size that the code's byte offsets imply, fields only
// where the code reads them by name.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace QUARAVIK
{
    /// <summary>
    /// 20 bytes: the 4-byte Type enum followed by the four 4-byte floats. Program sets R, G, B and
    /// Alpha and leaves Type at 0, which is PatternNone.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 20), NativeCppClass]
    public unsafe struct Color
    {
        public Color.ColorType Type;
        public float R;
        public float G;
        public float B;
        public float Alpha;
        public enum ColorType
        {
            PatternNone = 0, ColouredTiling = 1, UncolouredTiling = 2, Shading = 3
        }
    }
    /// <summary>
    /// Four floats, 16 bytes, in left, bottom, right, top order. Any code that fills the block as
    /// four raw floats must follow that order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
    public unsafe struct Rect
    {
        public float left;
        public float bottom;
        public float right;
        public float top;
    }
    /// <summary>
    /// 8 bytes, the element size that CountBetweenPointConstIterators divides by with &gt;&gt; 3.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct Point
    {
        public float X;
        public float Y;
    }
    /// <summary>
    /// 32 bytes of four x/y pairs, the size that CountBetweenRegionConstIterators divides by with
    /// &gt;&gt; 5.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass]
    public unsafe struct Regn
    {
        public float x1;
        public float y1;
        public float x2;
        public float y2;
        public float x3;
        public float y3;
        public float x4;
        public float y4;
    }
    /// <summary>
    /// No Size is given, so the layout is just the four floats. FontStyle values are plain numbers,
    /// not bit flags, so Bold and Italic together (3) is not a named member.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct Element
    {
        public float left;
        public float bottom;
        public float right;
        public float top;
        public enum FontStyle
        {
            Regular = 0, Bold = 1, Italic = 2
        }
    }
    /// <summary>
    /// 44 bytes: lineWidth, lineCap, lineJoin and miterLimit take 4 bytes each, and the 28-byte
    /// LineDashPattern fills the rest.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 44), NativeCppClass]
    public unsafe struct GenericAttributes
    {
        public float lineWidth;
        public GenericAttributes.LineCapStyle lineCap;
        public GenericAttributes.LineJoinStyle lineJoin;
        public float miterLimit;
        public GenericAttributes.LineDashPattern lineDashPattern;
        public enum LineCapStyle
        {
            lcButtCap = 0, lcRoundCap = 1, lcSquareCap = 2
        }
        public enum LineJoinStyle
        {
            ljMiterJoin = 0, ljRoundJoin = 1, ljBevelJoin = 2
        }
        /// <summary>
        /// 28 bytes: the 24 opaque bytes of dashArray followed by the 4-byte mDashPhase.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 28), NativeCppClass]
        public unsafe struct LineDashPattern
        {
            /// <summary>
            /// Kept as raw bytes. isSolid reads them as a std.FloatVector, which works because
            /// dashArray is the first field, so the pattern's address is also the vector's. The end
            /// address at offset 16 falls inside these 24 bytes.
            /// </summary>
            private fixed byte dashArray[24];
            public float mDashPhase;

            /// <summary>
            /// A pattern with no dashes draws a solid line.
            /// </summary>
            public static bool isSolid(LineDashPattern* pattern)
            {
                // Only the vector's emptiness decides the result; mDashPhase plays no part.
                return Module1.IsFloatVectorEmpty((std.FloatVector*)pattern);
            }
        }
    }
    /// <summary>
    /// 56 bytes. After fontStyle (4), fontSize (4) and the 20-byte Color, 28 bytes remain for
    /// fontName. The std.wstring must therefore take exactly 28 bytes for color to sit at offset
    /// 36.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 56), NativeCppClass]
    public unsafe struct TextAttr
    {
        public std.wstring fontName;
        public Element.FontStyle fontStyle;
        public float fontSize;
        public Color color;
    }
    /// <summary>
    /// Only the size is declared, so no field can be read by name from managed code.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    public unsafe struct DateTime
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
    public unsafe struct ModuleVersion
    {
    }
    /// <summary>
    /// No Size is given: two pointer-sized fields make the block 8 bytes in a 32-bit process and 16
    /// in a 64-bit one. Program hands a pointer to one of these to DeliverNotification.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct Notification
    {
        public System.IntPtr notify;
        public System.IntPtr release;
    }
    /// <summary>
    /// Program passes 0, the warning type, to ReportErrorMessage.
    /// </summary>
    public enum ErrorMessageType
    {
        ErrorMessageType_Warning = 0, ErrorMessageType_Error = 1, ErrorMessageType_CriticalError = 2, ErrorMessageType_FatalError = 3
    }
    /// <summary>
    /// Opaque 272-byte block. Like the annotation structs below, it carries a size but no named
    /// fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 272), NativeCppClass]
    public unsafe struct Annotation
    {
    }
    /// <summary>
    /// Values are explicit and not in declaration order: Squiggly is 16, Caret is 17, no member has
    /// 15, and Unknown is 30. Raw values must be converted by number, never by position.
    /// </summary>
    public enum AnnotTypesEnum
    {
        Highlight = 0, Underline = 1, StrikeOut = 2, Text = 3, FreeText = 4, Link = 5, Line = 6, Square = 7, Circle = 8, Polygon = 9, PolyLine = 10, Ink = 11, Popup = 12, Stamp = 13, Watermark = 14, Caret = 17, Squiggly = 16, FileAttachement = 18, Sound = 19, Movie = 20, Widget = 21, Screen = 22, Printermark = 23, Trapnet = 24, Type3D = 25, Unknown = 30
    }
    /// <summary>
    /// Single-bit values meant to be combined: Print | ReadOnly is 0x44. Without a Flags attribute,
    /// ToString on such a combination gives the number 68 rather than the names.
    /// </summary>
    public enum AnnotFlagsEnum
    {
        Invisibe = 1, Hidden = 2, Print = 4, NoZoom = 8, NoRotate = 0x10, NoView = 0x20, ReadOnly = 0x40, Locked = 0x80, ToggleNoView = 0x100, LockedContents = 0x200, Unknown = 0x400
    }
    /// <summary>
    /// This and the next two enums each end with an Unknown member one past the last real value.
    /// </summary>
    public enum ColorSpecification
    {
        Gray = 0, RGB = 1, CMYK = 2, Unknown = 3
    }
    public enum StateModelEnum
    {
        Marked = 0, Review = 1, MigarationStatus = 2, Unknown = 3
    }
    public enum LineCapPosEnum
    {
        Inline = 0, Top = 1, Unknown = 2
    }
    /// <summary>
    /// Also single-bit values, from 1 to 8. Zero, the default of a new field, matches no member.
    /// The appearance state iterators count these in 4-byte steps.
    /// </summary>
    public enum AppearanceStateEnum
    {
        Normal = 1, Down = 2, Rollover = 4, Unknown = 8
    }
    public enum WaterElementType
    {
        Text = 0, File = 1, Image = 2, Unknown = 3
    }
    /// <summary>
    /// Null is 0, so a zeroed element reads as Null.
    /// </summary>
    public enum _ElementType
    {
        Null = 0, Text = 1, Path = 2, Image = 3, Shading = 4
    }
    /// <summary>
    /// Opaque like Annotation. Only its 472-byte size is fixed here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 472), NativeCppClass]
    public unsafe struct MarkupAnnot
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 280), NativeCppClass]
    public unsafe struct PopupAnnot
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 904), NativeCppClass]
    public unsafe struct MarkupAnnotWithPopup
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 920), NativeCppClass]
    public unsafe struct TextAnnot
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 968), NativeCppClass]
    public unsafe struct LineAnnot
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 920), NativeCppClass]
    public unsafe struct SquareCircleAnnot
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 948), NativeCppClass]
    public unsafe struct PolyAnnot
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 584), NativeCppClass]
    public unsafe struct FreeTextAnnot
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 352), NativeCppClass]
    public unsafe struct LinkAnnot
    {
        [StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
        public unsafe struct _Target
        {
        }
    }
    [StructLayout(LayoutKind.Sequential, Size = 64), NativeCppClass]
    public unsafe struct AnnotColor
    {
        [StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
        public unsafe struct Alpha
        {
        }
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct AnnotStates
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass]
    public unsafe struct ActionURI
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct ExData
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct Measure
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
    public unsafe struct LineCap
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
    public unsafe struct BorderEffect
    {
    }
    public enum OptionalModuleID
    {
        Converter = 0, OCR = 1
    }
    [StructLayout(LayoutKind.Sequential, Size = 28), NativeCppClass]
    public unsafe struct AnnotImplementProperties
    {
    }
    /// <summary>
    /// No Size and no fields. It is handled through pointers, as SetAnnotTranslateEx shows by
    /// storing one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct AnnotTranslate
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct AnnotationContext
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct AnnotationValidator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 56), NativeCppClass]
    public unsafe struct BookmarkAttributes
    {
        [StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
        public unsafe struct TPoint
        {
        }
        [StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
        public unsafe struct Target
        {
        }
    }
    [StructLayout(LayoutKind.Sequential, Size = 56), NativeCppClass]
    public unsafe struct BookmarkContent
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    public unsafe struct BorderEntry
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 36), NativeCppClass]
    public unsafe struct BorderStyle
    {
    }
    /// <summary>
    /// Document and several of its nested types have no Size, so they can only be handled through
    /// pointers, not copied by value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct Document
    {
        [StructLayout(LayoutKind.Sequential), NativeCppClass]
        public unsafe struct Information
        {
        }
        [StructLayout(LayoutKind.Sequential, Size = 80), NativeCppClass]
        public unsafe struct MergeFileInfoW
        {
        }
        [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
        public unsafe struct PageRange
        {
        }
        [StructLayout(LayoutKind.Sequential), NativeCppClass]
        public unsafe struct PageRanges
        {
        }
        [StructLayout(LayoutKind.Sequential, Size = 28), NativeCppClass]
        public unsafe struct _MergeFileNameW
        {
        }
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct FileInformation
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct FontData
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct FreeTextLayout
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct FunctionNotImplementedException
    {
    }
    /// <summary>
    /// Graphics itself is empty; its nested types carry the sizes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct Graphics
    {
        [StructLayout(LayoutKind.Sequential, Size = 44), NativeCppClass]
        public unsafe struct Attributes
        {
            public enum FillType
            {
                NonZero = 0, EvenOdd = 1
            }
        }
        /// <summary>
        /// The 32-byte element of the LineAttr vectors: 134217727 of them take 4294967264 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass]
        public unsafe struct LineAttr
        {
        }
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct ImageElement
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
    public unsafe struct LineLeader
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct LogObject
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct OperationStack
    {
        [StructLayout(LayoutKind.Sequential), NativeCppClass]
        public unsafe struct Operation
        {
        }
        [StructLayout(LayoutKind.Sequential), NativeCppClass]
        public unsafe struct DataObject
        {
        }
    }
    /// <summary>
    /// The two defaults are static, so they add nothing to the native layout of Page.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct Page
    {
        /// <summary>
        /// The PDF defaults for a new page's stroke: butt caps and miter joins.
        /// </summary>
        public static readonly GenericAttributes.LineCapStyle DefaultLineCapStyle = GenericAttributes.LineCapStyle.lcButtCap;
        public static readonly GenericAttributes.LineJoinStyle DefaultLineJoinStyle = GenericAttributes.LineJoinStyle.ljMiterJoin;
    }
    [StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass]
    public unsafe struct PagesProgressData
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct Path
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct ProgressData
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 64), NativeCppClass]
    public unsafe struct SearchData
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct ShadingElement
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct TextElement
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct TextLayout
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct TextReader
    {
    }
    /// <summary>
    /// A 16-byte opaque block; the watermark structs around it have no size and are reached only
    /// through pointers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
    public unsafe struct WaterColor
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct WaterFile
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 36), NativeCppClass]
    public unsafe struct WaterFont
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct WaterImage
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct WaterText
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct Watermark
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct Watermarks
    {
    }
}
