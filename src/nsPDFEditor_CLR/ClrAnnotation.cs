using System;
using QUARAVIK;

namespace nsPDFEditor_CLR
{
    /// <summary>
    /// Base of the annotation wrappers. Holds a native annotation pointer without owning it, like
    /// ClrElement: disposing only clears the pointer.
    /// </summary>
    public class ClrAnnotation : IDisposable
    {
        protected internal unsafe Annotation* mIns;

        public unsafe ClrAnnotation(Annotation* ins)
        {
            mIns = ins;
        }

        ~ClrAnnotation()
        {
            Dispose(false);
        }

        /// <summary>
        /// The page the annotation belongs to; wrappers built from a raw pointer get it by hand.
        /// </summary>
        public ClrPage ParentPage { get; set; }

        protected virtual unsafe void Dispose(bool b)
        {
            mIns = null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public class ClrBorderEffect
    {
        private bool mValid;

        public ClrBorderEffect(bool valid)
        {
            mValid = valid;
        }
    }

    /// <summary>
    /// The wrappers below point into the annotation that handed them out, and live no longer than
    /// its memory.
    /// </summary>
    public class ClrAnnotColor
    {
        private unsafe AnnotColor* mIns;

        public unsafe ClrAnnotColor(AnnotColor* ins)
        {
            mIns = ins;
        }
    }

    public class ClrAnnotStates
    {
        private unsafe AnnotStates* mIns;

        public unsafe ClrAnnotStates(AnnotStates* ins)
        {
            mIns = ins;
        }
    }

    public class ClrLineCap
    {
        private unsafe QUARAVIK.LineCap* mIns;

        public unsafe ClrLineCap(QUARAVIK.LineCap* ins)
        {
            mIns = ins;
        }
    }

    public class ClrMeasure
    {
        private unsafe Measure* mIns;

        public unsafe ClrMeasure(Measure* ins)
        {
            mIns = ins;
        }
    }

    public class ClrExData
    {
        private unsafe ExData* mIns;

        public unsafe ClrExData(ExData* ins)
        {
            mIns = ins;
        }
    }

    public class ClrActionURI
    {
        private unsafe ActionURI* mIns;

        public unsafe ClrActionURI(ActionURI* ins)
        {
            mIns = ins;
        }

        public unsafe ActionURI* op_Implicit()
        {
            return mIns;
        }
    }
}
