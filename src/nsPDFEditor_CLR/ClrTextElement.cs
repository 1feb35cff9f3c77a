/*
 * A text-element wrapper that stores its native pointer as the base Element pointer and casts it
 * back to QUARAVIK.TextElement* on conversion.
 */
namespace nsPDFEditor_CLR
{
    public class ClrTextElement : ClrElement
    {
        public unsafe ClrTextElement(QUARAVIK.TextElement* ins):base((QUARAVIK.Element*)ins)
        {
        }
        public unsafe static implicit operator QUARAVIK.TextElement*(ClrTextElement a)
        {
            return (QUARAVIK.TextElement*)a.mIns;
        }
    }
}
