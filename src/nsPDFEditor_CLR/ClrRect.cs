/*
 * A managed rectangle backed by a RectangleF, with edge setters and an implicit conversion to the
 * native QUARAVIK.Rect. The native bottom and top are swapped with the managed Top and Bottom in
 * both directions, so a round trip keeps the native edges.
 */
using System.Drawing;

namespace nsPDFEditor_CLR
{
    public partial class ClrRect
    {
        private RectangleF mIns;

        /// <summary>
        /// Setting Left moves X but keeps Width, so Right moves along with it.
        /// </summary>
        public float Left
        {
            set { mIns.X = value; }
            get { return mIns.Left; }
        }

        public float Top
        {
            set { mIns.Y = value; }
            get { return mIns.Top; }
        }

        /// <summary>
        /// Width is worked out from the current Left, so Left must be set first: with Left = 10,
        /// setting Right = 50 gives Width = 40.
        /// </summary>
        public float Right
        {
            set
            {
                mIns.Width = value - mIns.Left;
            }
            get { return mIns.Right; }
        }

        public float Bottom
        {
            // Height is worked out from the current Top, so Top must be set before Bottom, just as
            // Left before Right.
            set
            {
                mIns.Height = value - mIns.Top;
            }
            get { return mIns.Bottom; }
        }

        public RectangleF RectangleF
        {
            set
            {
                mIns = value;
            }
            get
            {
                return mIns;
            }
        }
        /// <summary>
        /// RectangleF is a struct, so the copy is independent of the source.
        /// </summary>
        public ClrRect(ClrRect rect)
        {
            mIns = rect.mIns;
        }

        /// <summary>
        /// Takes the native edges. The native bottom becomes the managed Top and the native top the
        /// managed Bottom, the inverse of the conversion to QUARAVIK.Rect below.
        /// </summary>
        public ClrRect(float left, float bottom, float right, float top)
        {
            mIns = RectangleF.FromLTRB(left, bottom, right, top);
        }

        /// <summary>
        /// Example: native left 0, bottom 100, right 50, top 200 gives X 0, Y 100, Width 50, Height
        /// 100, and converting back restores bottom 100 and top 200.
        /// </summary>
        public static implicit operator QUARAVIK.Rect(ClrRect rect)
        {
            QUARAVIK.Rect rc = new QUARAVIK.Rect();
            rc.left = rect.Left;
            rc.bottom = rect.Top;
            rc.right = rect.Right;
            rc.top = rect.Bottom;
            return rc;
        }

    }
}
