/*
 * Exposes native line-drawing attributes (width, caps, joins, miter limit and dash pattern) as
 * System.Drawing.Drawing2D pen types, reading and writing the native struct in place through mIns.
 * Cap and join values are translated in both directions. On write, values with no native match
 * fall back to the page defaults; on read, they fall back to Flat or Miter. Native memory is freed
 * only when mNeedRelease is set, and the constructor leaves it false, so freeing happens only if a
 * derived class sets it. The nested ClrLineDashPattern keeps a dash description purely in managed
 * memory.
 */
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace nsPDFEditor_CLR
{
    public unsafe class ClrGenericAttributes : System.IDisposable
    {
        /// <summary>
        /// An empty dash list stands for a solid line, and DashStyle and DashArray both report that
        /// case.
        /// </summary>
        public class ClrLineDashPattern
        {
            private float mDashPhase;
            private List<float> mDashArray;
            public ClrLineDashPattern()
            {
                mDashPhase = 0;
                mDashArray = new List<float>();
            }

            public float DashOffset { set { mDashPhase = value; } get { return mDashPhase; } }
            /// <summary>
            /// Gives Solid when there are no dash entries and Custom otherwise; the array copy is
            /// made only to test that count.
            /// </summary>
            public DashStyle DashStyle { get { float[] mDashArray1; if (mDashArray.Count >= 1) mDashArray1 = mDashArray.ToArray(); else mDashArray1 = null; return ((null == mDashArray1) ? DashStyle.Solid : DashStyle.Custom); } }
            /// <summary>
            /// Alias for DashArray, with the same copy and null behaviour.
            /// </summary>
            public float[] DashPattern
            {
                set
                {
                    DashArray = value;
                }
                get
                {
                    return DashArray;
                }
            }
            /// <summary>
            /// The setter replaces the whole list, and passing null makes AddRange throw
            /// ArgumentNullException. The getter returns a fresh copy, or null when the list is
            /// empty.
            /// </summary>
            public float[] DashArray
            {
                set
                {
                    mDashArray.Clear();
                    mDashArray.AddRange(value);
                }
                get
                {
                    if (mDashArray.Count >= 1)
                        return mDashArray.ToArray();
                    else
                        return null;
                }
            }

        }
        /// <summary>
        /// When true, Release destroys the native dash pattern and deletes the struct; when false,
        /// the struct belongs to someone else.
        /// </summary>
        protected bool mNeedRelease;
        protected unsafe QUARAVIK.GenericAttributes* mIns;
        public unsafe ClrGenericAttributes(QUARAVIK.GenericAttributes* ins)
        {
            mNeedRelease = false;
            mIns = ins;
        }

        ~ClrGenericAttributes()
        {
            Dispose(false);
        }

        /// <summary>
        /// The dash pattern inside the struct is destroyed before the struct is deleted, because
        /// after the delete it can no longer be reached. Clearing mIns afterwards turns any later
        /// call into a no-op.
        /// </summary>
        private unsafe void Release()
        {
            QUARAVIK.GenericAttributes* sins;
            QUARAVIK.GenericAttributes* ins = mIns;
            if (null != ins && mNeedRelease)
            {
                sins = ins;
                Module1.DestroyLineDashPattern(&sins->lineDashPattern);
                Module1.delete(sins);
                mIns = null;
            }
        }

        private void Destroy()
        {
            Release();
        }

        #region IDisposable Members
        /// <summary>
        /// Only round and square caps map directly; a butt cap or any other page default reads as
        /// Flat.
        /// </summary>
        public static LineCap DefaultLineCap
        {
            get
            {
                switch (QUARAVIK.Page.DefaultLineCapStyle)
                {
                    case QUARAVIK.GenericAttributes.LineCapStyle.lcRoundCap:
                        return LineCap.Round;
                    case QUARAVIK.GenericAttributes.LineCapStyle.lcSquareCap:
                        return LineCap.Square;
                    default: return LineCap.Flat;
                }
            }
        }
        public static LineJoin DefaultLineJoin
        {
            get
            {
                switch (QUARAVIK.Page.DefaultLineJoinStyle)
                {
                    case QUARAVIK.GenericAttributes.LineJoinStyle.ljRoundJoin:
                        return LineJoin.Round;
                    case QUARAVIK.GenericAttributes.LineJoinStyle.ljBevelJoin:
                        return LineJoin.Bevel;
                    default: return LineJoin.Miter;
                }
            }
        }

        /// <summary>
        /// Always Center; no native alignment is stored.
        /// </summary>
        public PenAlignment Alignment { get { return PenAlignment.Center; } }
        /// <summary>
        /// Shares the native lineWidth field with Width, so setting either one changes both.
        /// </summary>
        public float LineWidth
        {
            set { mIns->lineWidth = value; }
            get
            {
                return mIns->lineWidth;
            }
        }
        public LineCap LineCap
        {
            set
            {
                // Flat maps to a butt cap. Values with no native counterpart, such as
                // LineCap.Triangle, store the page's default cap style instead.
                mIns->lineCap = (value == LineCap.Flat) ? QUARAVIK.GenericAttributes.LineCapStyle.lcButtCap :
                    ((value == LineCap.Round) ? QUARAVIK.GenericAttributes.LineCapStyle.lcRoundCap :
                    ((value == LineCap.Square) ? QUARAVIK.GenericAttributes.LineCapStyle.lcSquareCap : QUARAVIK.Page.DefaultLineCapStyle));
            }
            get
            {
                switch (mIns->lineCap)
                {
                    case QUARAVIK.GenericAttributes.LineCapStyle.lcRoundCap:
                        return LineCap.Round;
                    case QUARAVIK.GenericAttributes.LineCapStyle.lcSquareCap:
                        return LineCap.Square;
                    default: return LineCap.Flat;
                }
            }
        }
        /// <summary>
        /// Only a round line cap gives round dash ends; square and butt caps both give Flat.
        /// </summary>
        public DashCap DashCap
        {
            get
            {
                {
                    if (mIns->lineCap == QUARAVIK.GenericAttributes.LineCapStyle.lcRoundCap)
                        return DashCap.Round;
                    else
                        return DashCap.Flat;
                }
            }
        }

        public float DashOffset
        {
            set
            {
                // Writes the dash phase straight into the native pattern, with no copy involved.
                mIns->lineDashPattern.mDashPhase = value;
            }
            get
            {
                return mIns->lineDashPattern.mDashPhase;
            }
        }

        public DashStyle DashStyle
        {
            get
            {
                // The native isSolid check decides the style, so any dash pattern it does not
                // treat as solid is reported as Custom.
                return QUARAVIK.GenericAttributes.LineDashPattern.isSolid(&mIns->lineDashPattern) ? DashStyle.Solid : DashStyle.Custom;
            }
        }
        /// <summary>
        /// EndCap, StartCap and LineCap all write the single native lineCap field, so setting any
        /// one of them changes all three.
        /// </summary>
        public LineCap EndCap
        {
            set
            {
                mIns->lineCap = (value == LineCap.Flat) ? QUARAVIK.GenericAttributes.LineCapStyle.lcButtCap :
                    ((value == LineCap.Round) ? QUARAVIK.GenericAttributes.LineCapStyle.lcRoundCap :
                    ((value == LineCap.Square) ? QUARAVIK.GenericAttributes.LineCapStyle.lcSquareCap : QUARAVIK.Page.DefaultLineCapStyle));
            }
            get
            {
                switch (mIns->lineCap)
                {
                    case QUARAVIK.GenericAttributes.LineCapStyle.lcRoundCap:
                        return LineCap.Round;
                    case QUARAVIK.GenericAttributes.LineCapStyle.lcSquareCap:
                        return LineCap.Square;
                    default: return LineCap.Flat;
                }
            }
        }

        public LineCap StartCap
        {
            set
            {
                mIns->lineCap = (value == LineCap.Flat) ? QUARAVIK.GenericAttributes.LineCapStyle.lcButtCap :
                    ((value == LineCap.Round) ? QUARAVIK.GenericAttributes.LineCapStyle.lcRoundCap :
                    ((value == LineCap.Square) ? QUARAVIK.GenericAttributes.LineCapStyle.lcSquareCap : QUARAVIK.Page.DefaultLineCapStyle));
            }
            get
            {
                switch (mIns->lineCap)
                {
                    case QUARAVIK.GenericAttributes.LineCapStyle.lcRoundCap:
                        return LineCap.Round;
                    case QUARAVIK.GenericAttributes.LineCapStyle.lcSquareCap:
                        return LineCap.Square;
                    default: return LineCap.Flat;
                }
            }
        }

        /// <summary>
        /// Returns a new identity matrix on every call; nothing native is read.
        /// </summary>
        public Matrix Transform { get { return new Matrix(); } }

        public float Width
        {
            set
            {
                mIns->lineWidth = value;
            }
            get
            {
                return mIns->lineWidth;
            }
        }
        public LineJoin LineJoin
        {
            set
            {
                // Miter, Round and Bevel map directly; other values, such as MiterClipped, store
                // the page's default join style.
                mIns->lineJoin = (value == LineJoin.Miter) ? QUARAVIK.GenericAttributes.LineJoinStyle.ljMiterJoin :
                    ((value == LineJoin.Round) ? QUARAVIK.GenericAttributes.LineJoinStyle.ljRoundJoin :
                    ((value == LineJoin.Bevel) ? QUARAVIK.GenericAttributes.LineJoinStyle.ljBevelJoin : QUARAVIK.Page.DefaultLineJoinStyle));
            }
            get
            {
                switch (mIns->lineJoin)
                {
                    case QUARAVIK.GenericAttributes.LineJoinStyle.ljRoundJoin:
                        return LineJoin.Round;
                    case QUARAVIK.GenericAttributes.LineJoinStyle.ljBevelJoin:
                        return LineJoin.Bevel;
                    default: return LineJoin.Miter;
                }
            }
        }
        public float MiterLimit
        {
            set
            {
                mIns->miterLimit = value;
            }
            get
            {
                return mIns->miterLimit;
            }
        }

        /// <summary>
        /// Builds the result from the native dash pattern with Module1.ToClrLineDashPattern each
        /// time the property is read.
        /// </summary>
        public ClrLineDashPattern LineDashPattern
        {
            get
            {
                return Module1.ToClrLineDashPattern(&(mIns->lineDashPattern));
            }
        }

        /// <summary>
        /// Both paths call Release, which does nothing unless mNeedRelease is set and mIns is
        /// non-null.
        /// </summary>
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
        /// <summary>
        /// Hands out the raw pointer; ownership stays with this wrapper, and the result is null
        /// after a releasing Dispose.
        /// </summary>
        public static unsafe implicit operator QUARAVIK.GenericAttributes* (ClrGenericAttributes a)
        {
            return a.mIns;
        }
    }
}
