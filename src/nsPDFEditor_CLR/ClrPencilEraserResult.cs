/*
 * An empty managed result type with no state and only a parameterless constructor.
 */
namespace nsPDFEditor_CLR
{
    public class ClrPencilEraserResult
    {
        public ClrPencilEraserResult()
        {
        }
    }
}
