/*
 * Wraps a native watermark collection in NativeWrapperBase; CreateWatermark returns a ClrWatermark
 * built from this wrapper, and mWatermarks reads the pointer back through GetReference.
 */
using QUARAVIK;
using QUARAVIK.nsPdfEditor.Interop.detail;

namespace nsPDFEditor_CLR
{
    public class ClrWatermarks : NativeWrapperBase
    {
        unsafe public ClrWatermarks(QUARAVIK.Watermarks* ins) 
	        : base(ins)
        {
        }
        public ClrWatermark CreateWatermark()
        {
            return new ClrWatermark(this);
        }
        unsafe private QUARAVIK.Watermarks* mWatermarks { get { return base.GetReference(); } }
    }
}
