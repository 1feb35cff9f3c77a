/*
 * Managed enumerations for elements, annotations, watermarks, fonts, bookmarks and images, plus a
 * plain RGB colour struct. Every member has an explicit number, and several enums list members out
 * of numeric order, so the values, not the order, define each member. An uninitialized field of
 * any of these enums holds 0, which names a different member from enum to enum.
 */
namespace nsPDFEditor_CLR
{
    public enum ClrElementType
    {
        /// <summary>
        /// 0 is the default value of the enum, so an unset element type reads as Null.
        /// </summary>
        Null = 0,
        Text = 1,
        Path = 2,
        Image = 3,
        Shading = 4
    }

    public enum ClrPosKind
    {
        Center = 0,
        Top = 1,
        Bottom = 2,
        Left = 3,
        Right = 4
    }

    public enum ClrDeleteCharType
    {
        BackSpace = 0,
        Del = 1,
    }

    public enum ClrSearchCharType
    {
        /// <summary>
        /// 1 and 0x10 are separate bits.
        /// </summary>
        CaseLow = 1,
        NoCaseLow = 0x10
    }

    public enum ClrColorSpecification
    {
        Gray = 0,
        RGB = 1,
        CMYK = 2,
        Unknown = 3
    }

    public enum ClrMoveCaretType
    {
        MoveLeft = 0,
        MoveRight = 1,
        MoveUp = 2,
        MoveDown = 3,
        MoveHome = 4,
        MoveEnd = 5
    }

    public enum ClrAnnotTypesEnum
    {
        Highlight = 0,
        Underline = 1,
        StrikeOut = 2,
        Text = 3,
        FreeText = 4,
        Link = 5,
        Line = 6,
        Square = 7,
        Circle = 8,
        Polygon = 9,
        PolyLine = 10,
        Ink = 11,
        Popup = 12,
        Stamp = 13,
        Watermark = 14, 
        /// <summary>
        /// Declared before Squiggly but numbered 17; 15 and 26 to 29 belong to no member, so
        /// casting those numbers gives an unnamed value.
        /// </summary>
        Caret = 17,
        Squiggly = 16, 
        FileAttachement = 18,
        Sound = 19,
        Movie = 20, 
        Widget = 21, 
        Screen = 22, 
        Printermark = 23, 
        Trapnet = 24, 
        Type3D = 25, 
        Unknown = 30
    }

    public enum ClrAnnotFlagsEnum
    {
        /// <summary>
        /// Every member is a distinct power of two, so flags can be OR-ed into one mask, e.g. Print
        /// | NoZoom = 12; with no [Flags] attribute, ToString on such a mask prints the number 12.
        /// </summary>
        Invisibe = 1,
        Hidden = 2,
        Print = 4,
        NoZoom = 8,
        NoRotate = 0x10,
        NoView = 0x20, 
        ReadOnly = 0x40,
        Locked = 0x80,
        ToggleNoView = 0x100,
        LockedContents = 0x200,
        Unknown = 0x400
    }

    public enum ClrAppearanceStateEnum
    {
        /// <summary>
        /// Powers of two like the annotation flags, starting at 1, so no member equals the default
        /// 0.
        /// </summary>
        Normal = 1,
        Down = 2,
        Rollover = 4,
        Unknown = 8 
    }

    public enum ClrFreeTextQuaddingEnum
    {
        LeftJustified = 0,
        Centered = 1,
        RightJustified = 2, 
        Unknown = 3 
    }

    public enum ClrFreeTextStyle
    {
        Left = 0,
        Center = 1,
        Right = 2
    }

    public enum ClrAddKind
    {
        All = 0,
        Odd = 1,
        Even = 2
    }

    public enum ClrLinkHighlightingModeEnum
    {
        Invert = 0,
        Outline = 1,
        Push = 2,
        None = 3,
        Unknown = 4 
    }

    public enum ClrBorderStylesEnum
    {
        /// <summary>
        /// Solid is declared first but is 3; Beveled, numbered 0, is the default.
        /// </summary>
        Solid = 3,
        Dashed = 1,
        Beveled = 0, 
        Inset = 2, 
        Underline = 4, 
        Unknown = 5
    };

    public enum ClrLineEndingStylesEnum
    {
        /// <summary>
        /// Values run 0 to 10 without gaps but out of declaration order; Butt, 0, is the default.
        /// </summary>
        Butt = 0,
        CloseArrow = 2,
        Circle = 1,
        OpenArrow = 4,
        Diamond = 3,
        Square = 8, 
        ROpenArrow = 6, 
        RClosedArrow = 5, 
        Slash = 7, 
        None = 9, 
        Unknown = 10
    }

    public enum ClrBorderEffectEnum
    {
        /// <summary>
        /// Cloudy, not NoEffect, is 0 and so the default value.
        /// </summary>
        Unknown = 2,
        NoEffect = 1,
        Cloudy = 0,
    }


    public enum ClrFreeTextIntentEnum
    {
        Unknown = 3,
        FreeText = 0,
        FreeTextCallout = 1,
        FreeTextWriter = 2,
    }

    public enum ClrLineCapPosEnum
    {
        Inline = 0, 
        Top = 1, 
        Unknown = 2,
    }

    public enum ClrLineIntentEnum
    {
        Unknown = 2,
        LineDimension = 1,
        /// <summary>
        /// LineArrow is 0, hence the default.
        /// </summary>
        LineArrow = 0,
    }

    public enum ClrLinkTypeEnum
    {
        Target = 0,
        URI = 1,
        EndFlag = 2
    };

    public enum ClrPolyIntentEnum
    {
        Unknown = 3,
        PolyLineDimension = 2,
        PolygonCloud = 1,
        /// <summary>
        /// Listed last but numbered 0, so PolygonDimension is the default.
        /// </summary>
        PolygonDimension = 0,
    }

    public enum ClrReviewStateEnum
    {
        None = 0,
        Accepted = 1,
        Cancelled = 2,
        Completed = 3,
        Rejected = 4,
        Unknown = 5,
    }

    public enum ClrTextNameEnum
    {
        Comment = 0,
        Help = 1,
        Insert = 2,
        Key = 3,
        NewParagraph = 4,
        Note = 5,
        Paragraph = 6,
        Unknown = 7
    }

    public enum ClrMeasureTypeEnum
    {
        RL = 0,
        None = 1,
        Unknown = 2,
    }

    public enum ClrStateModelEnum
    {
        Marked = 0,
        Review = 1,
        MigarationStatus = 2,
        Unknown = 3
    }

    public enum ClrMarkStateEnum
    {
        Marked = 0,
        Unmarked = 1,
        Unknown = 2
    }

    public enum ClrMarkupExDataEnum
    {
        Markup3D = 0,
        Unknown = 1
    }

    public enum ClrMigarationStateEnum
    {
        Confirmed = 0,
        NotConfirmed = 1,
        None = 2,
        Unknown = 3
    }

    public enum ClrRTRelationshipEnum
    {
        Group = 0,
        Reply = 1,
        Unknown = 2
    }

    public enum ClrTaggedType
    {
        Header = 1,
        BackGround = 2,
        /// <summary>
        /// Watermark is 0 and therefore the default, though Header and BackGround are listed first.
        /// </summary>
        Watermark = 0
    }

    public enum ClrWaterElementType
    {
        Text = 0,
        File = 1,
        Image = 2,
        Unknown = 3
    }

    public enum ClrWaterTextStyleType
    {
        Left = 1,
        /// <summary>
        /// Center, not Left, is 0 here, while ClrFreeTextStyle numbers Left as 0; converting
        /// between the two by number would swap Left and Center.
        /// </summary>
        Center = 0,
        Right = 2
    }

    public enum ClrWaterImageType
    {
        Jpeg = 0,
        BitmapRGB = 1,
        BitmapGrey = 2
    }

    public enum ClrWaterFileType
    {
        PDF = 0,
        Unknown = 1
    }

    public enum ClrMarqueeType
    {
        OnlyString = 0,
        OnlyRegn = 1,
        StringAndRegn = 2
    }

    public enum ClrFontStyle
    {
        Regular = 0,
        Bold = 1,
        Italic = 2
    }

    public enum ClrBookmarkStyle
    {
        Regular = 0,
        Italic = 1,
        /// <summary>
        /// Italic is 1 and Bold 2, so BoldItalic, 3, is their bitwise OR; ClrFontStyle swaps them,
        /// with Bold 1 and Italic 2.
        /// </summary>
        Bold = 2,
        BoldItalic = 3
    }

    /// <summary>
    /// Holds three double channels; the code here sets no range on them.
    /// </summary>
    public struct ClrBookmarkColor
    {
        public double R;
        public double G;
        public double B;
    }

    public enum ClrImageType
    {
        /// <summary>
        /// Unknown is 0 here, while in ClrWaterImageType 0 is Jpeg.
        /// </summary>
        Unknown = 0,
        BitmapRGB = 1,
        BitmapGray = 2
    }
}
