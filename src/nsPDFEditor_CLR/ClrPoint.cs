/*
 * A mutable managed point backed by a System.Drawing.PointF. It offers X/Y accessors, cloning and
 * an implicit conversion to a native QUARAVIK.Point. Because PointF is a struct, each ClrPoint
 * holds its own coordinates.
 */
using System;
using System.Drawing;

namespace nsPDFEditor_CLR
{
    public partial class ClrPoint : ICloneable
    {
        private PointF mIns;

        public float X
        {
            set
            {
                mIns.X = value;
            }
            get
            {
                return mIns.X;
            }
        }

        public float Y
        {
            set
            {
                mIns.Y = value;
            }
            get
            {
                return mIns.Y;
            }
        }

        public PointF PointF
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

        public ClrPoint(PointF pt)
        {
            mIns = pt;
        }

        public ClrPoint(float x, float y)
        {
            mIns = new PointF(x, y);
        }

        public ClrPoint()
        {
            mIns = new PointF();
        }

        /// <summary>
        /// MemberwiseClone copies the PointF struct, so changing the clone's X or Y leaves the
        /// original untouched.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Copies X and Y into a new native point; later changes to this object do not reach that
        /// struct.
        /// </summary>
        public static implicit operator QUARAVIK.Point(ClrPoint point)
        {
            QUARAVIK.Point pt = new QUARAVIK.Point();
            pt.X = point.X;
            pt.Y = point.Y;
            return pt;
        }
    }

}
