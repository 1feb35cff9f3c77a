/*
 * Holds a four-corner region as an array of four ClrPoints. It can be built from eight
 * coordinates, from a native QUARAVIK.Regn, as four origin points, or from caller points that are
 * cloned first. Clone copies the array but shares the ClrPoint objects.
 */
using System;


namespace nsPDFEditor_CLR
{
    public class ClrRegn : ICloneable
    {
        public ClrPoint[] RegnPoints;
        public ClrRegn(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
        {
            RegnPoints = new ClrPoint[4];
            RegnPoints[0] = new ClrPoint(x1, y1);
            RegnPoints[1] = new ClrPoint(x2, y2);
            RegnPoints[2] = new ClrPoint(x3, y3);
            RegnPoints[3] = new ClrPoint(x4, y4);
        }
        public unsafe ClrRegn(QUARAVIK.Regn* regn)
        {
            RegnPoints = new ClrPoint[4];
            RegnPoints[0] = new ClrPoint(regn->x1, regn->y1);
            RegnPoints[1] = new ClrPoint(regn->x2, regn->y2);
            RegnPoints[2] = new ClrPoint(regn->x3, regn->y3);
            RegnPoints[3] = new ClrPoint(regn->x4, regn->y4);
        }

        public ClrRegn()
        {
            RegnPoints = new ClrPoint[4];
            RegnPoints[0] = new ClrPoint();
            RegnPoints[1] = new ClrPoint();
            RegnPoints[2] = new ClrPoint();
            RegnPoints[3] = new ClrPoint();
        }
        /// <summary>
        /// Each point is cloned, so later changes to the caller's points do not move this region.
        /// </summary>
        public ClrRegn(ClrPoint p1, ClrPoint p2, ClrPoint p3, ClrPoint p4)
        {
            RegnPoints = new ClrPoint[4];
            RegnPoints[0] = (ClrPoint)p1.Clone();
            RegnPoints[1] = (ClrPoint)p2.Clone();
            RegnPoints[2] = (ClrPoint)p3.Clone();
            RegnPoints[3] = (ClrPoint)p4.Clone();
        }

        /// <summary>
        /// Array.Clone is a shallow copy. Replacing a slot in the clone's array does not affect the
        /// original, but changing the X of a shared ClrPoint shows in both.
        /// </summary>
        public virtual object Clone()
        {
            ClrRegn Clone = (nsPDFEditor_CLR.ClrRegn)MemberwiseClone();
            Clone.RegnPoints = (nsPDFEditor_CLR.ClrPoint[])RegnPoints.Clone();
            return Clone;
        }
    }
}
