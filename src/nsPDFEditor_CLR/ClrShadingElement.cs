/*
 * Wraps a native shading element by handing its pointer, cast to Element*, to ClrElement.
 */
using QUARAVIK.nsPdfEditor.Interop.detail;
using QUARAVIK;

namespace nsPDFEditor_CLR
{
    unsafe public class ClrShadingElement : ClrElement
    {
        public ClrShadingElement(QUARAVIK.ShadingElement* ins)
		    : base((QUARAVIK.Element*)(ins))
        {
        }
    }
}
