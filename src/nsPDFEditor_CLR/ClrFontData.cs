/*
 * Carries a font name and four flags telling which style combinations the font supports.
 */
using System.Runtime.InteropServices;
namespace nsPDFEditor_CLR
{
    public class ClrFontData
    {
        public string FontName;
        public bool CanNormal;
        public bool CanItalic;
        public bool CanBold;
        public bool CanItalicBold;
        /// <summary>
        /// Each bool parameter is marshalled as one byte; the parameterless constructor leaves
        /// FontName null and all four flags false.
        /// </summary>
        public ClrFontData(string fontName, [MarshalAs(UnmanagedType.U1)]  bool canNormal, [MarshalAs(UnmanagedType.U1)]  bool canItalic, [MarshalAs(UnmanagedType.U1)]  bool canBold, [MarshalAs(UnmanagedType.U1)] bool canItalicBold)
	    {
            this.FontName = fontName;
		    this.CanNormal = canNormal;
		    this.CanItalic = canItalic;
		    this.CanBold = canBold;
		    this.CanItalicBold = canItalicBold;
	    }
        public ClrFontData() { }
    }
    public class ClrFontMgr
    {
        public ClrFontMgr()
        {
        }
    }
}
