/*
 * Wraps a native QUARAVIK.TextReader pointer without owning it; disposal only clears the pointer.
 * ClrTextLayout stores its layout pointer as a TextReader* in the base class and casts it back to
 * TextLayout* in its implicit conversion.
 */
using System;

namespace nsPDFEditor_CLR
{
    public class ClrTextReader : IDisposable
    {
        protected unsafe QUARAVIK.TextReader* mIns;
        public unsafe ClrTextReader(QUARAVIK.TextReader* ins)
        {
            mIns = ins;
        }

        ~ClrTextReader()
        {
            Dispose(false);
        }

        private unsafe void Release()
        {
            mIns = null;
        }

        private unsafe void Destroy()
        {
            mIns = null;
        }

        #region IDisposable Members
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected virtual unsafe void Dispose(bool b)
        {
            // Both branches only clear the pointer; no native memory is freed.
            if (b)
            {
                mIns = null;
            }
            else
            {
                mIns = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }

    public partial class ClrTextLayout : ClrTextReader
    {
        /// <summary>
        /// The layout pointer is stored as a TextReader* in the base class and cast back to
        /// TextLayout* on conversion.
        /// </summary>
        public unsafe ClrTextLayout(QUARAVIK.TextLayout* ins) : base((QUARAVIK.TextReader*)ins)
        {
        }
        public unsafe static implicit operator QUARAVIK.TextLayout*(ClrTextLayout a)
        {
            return (QUARAVIK.TextLayout*)a.mIns;
        }
    }
	
}
