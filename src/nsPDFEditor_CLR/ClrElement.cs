/*
 * Wraps a native QUARAVIK.Element pointer without owning it: Dispose and the finalizer only clear
 * the pointer and never free native memory. Identity is the pointer address, so ==, !=,
 * IsSameElement and GetHashCode all treat two wrappers around the same native element as equal.
 * Rect and RectangleF read the native edges on every call, so they reflect the element's current
 * state and must not be used after Dispose clears the pointer.
 */
using System;
using System.Drawing;

namespace nsPDFEditor_CLR
{
    public class ClrElement : IDisposable
    {
        protected unsafe QUARAVIK.Element* mIns;

        public unsafe ClrElement(QUARAVIK.Element* ins)
        {
            mIns = null;
            mIns = ins;
        }

        ~ClrElement()
        {
            Dispose(false);
        }

        private unsafe void Release()
        {
            mIns = null;
        }

        private unsafe void Destroy()
        {
            if (null != mIns)
            {
                mIns = null;
            }
        }

        public unsafe ClrRect Rect
        {
            get
            {
                return new ClrRect(mIns->left, mIns->bottom, mIns->right, mIns->top);
            }
        }

        public unsafe RectangleF RectangleF
        {
            get
            {
                return new ClrRect(mIns->left, mIns->bottom, mIns->right, mIns->top).RectangleF;
            }
        }

        public unsafe static implicit operator QUARAVIK.Element*(ClrElement a)
        {
            return a.mIns;
        }
        /// <summary>
        /// The casts to object stop this operator from calling itself; two nulls compare equal, and
        /// one null compares unequal.
        /// </summary>
        public static unsafe bool operator ==(ClrElement lins, ClrElement rins)
        {
            if ((null == (object)lins) || (null == (object)rins))
                return (null == (object)lins) && (null == (object)rins);
            return lins.mIns == rins.mIns;
        }
        public override unsafe int GetHashCode()
        {
            // The hash is the native address cut to int, so wrappers that are equal under == get
            // the same hash.
            return (int)mIns;
        }
        public static bool operator !=(ClrElement lins, ClrElement rins)
        {
            return !((lins == rins));
        }
        public static unsafe bool IsSameElement(ClrElement e1, ClrElement e2)
        {
            if ((null != e1) && (null != e2))
                return e1.mIns == e2.mIns;
            else
                return (null == e1) && (null == e2);

        }

        #region IDisposable Members
        /// <summary>
        /// Both branches only clear the pointer, because this wrapper does not own the native
        /// element.
        /// </summary>
        protected virtual unsafe void Dispose(bool b)
        {
            if (b)
            {
                if (null != mIns)
                {
                    mIns = null;
                }
            }
            else
            {
                if (null != mIns)
                {
                    mIns = null;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
