/*
 * Wraps a native QUARAVIK.TextAttr pointer and exposes its font name, style, size and colour. The
 * needRelease flag passed to the constructor decides ownership: only when it is true does Release
 * destroy the font-name string and delete the struct. FontName reads and writes through a wstring*
 * taken at the struct's own address, so the name is expected at the start of the native TextAttr.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices.ComTypes;
using std;

namespace nsPDFEditor_CLR
{
    public class ClrTextAttr: IDisposable
    {
        private unsafe QUARAVIK.TextAttr* mTextAttr;
        private bool mNeedRelease;

        public unsafe string FontName
        {
            set
            {
                Module1.CopyStringToWide(value, (wstring*)mTextAttr);
            }
            get
            {
                wstring* str = (wstring*)mTextAttr;
                return new string(Module1.WideStringData(str));
            }
        }

        /// <summary>
        /// Converted by numeric value, so ClrFontStyle must share its numbering with
        /// QUARAVIK.Element.FontStyle.
        /// </summary>
        public unsafe ClrFontStyle Style
        {
            set { mTextAttr->fontStyle = (QUARAVIK.Element.FontStyle)value; }
            get { return (ClrFontStyle)(mTextAttr->fontStyle); }
        }

        public unsafe float FontSize
        {
            set { mTextAttr->fontSize = value; }
            get { return mTextAttr->fontSize; }
        }

        /// <summary>
        /// The ClrColor constructor copies the fields, so changes to the returned object are not
        /// written back to the native colour.
        /// </summary>
        public unsafe ClrColor Color
        {
            get
            {
                return new ClrColor(&mTextAttr->color);
            }
        }

        /// <summary>
        /// Pass needRelease as true only when this wrapper is to free the native struct on
        /// disposal.
        /// </summary>
        public unsafe ClrTextAttr(QUARAVIK.TextAttr* textAttr, bool needRelease)
        {
            mTextAttr = textAttr;
            mNeedRelease = needRelease;
        }

        ~ClrTextAttr()
        {
            Dispose(false);
        }

        /// <summary>
        /// The embedded wide string is destroyed before the struct is deleted. Resetting
        /// mNeedRelease makes a second call free nothing.
        /// </summary>
        private unsafe void Release()
        {
            if (mNeedRelease)
            {
                QUARAVIK.TextAttr* attr = mTextAttr;
                if (attr != null)
                {
                    Module1.DestroyWideString((wstring*)attr);
                    Module1.delete(attr);
                }
                    
                mTextAttr = null;
                mNeedRelease = false;
            }
        }

        private void Destroy()
        {
            Release();
        }

        public unsafe static implicit operator QUARAVIK.TextAttr*(ClrTextAttr a)
        {
            return a.mTextAttr;
        }

        #region IDisposable Members
        protected virtual void Dispose(bool b)
        {
            if (b)
            {
                Release();
            }
            else
            {
                Release();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
