namespace nsPDFEditor_CLR
{
    /// <summary>
    /// The document a page belongs to; ClrPage only keeps it reachable.
    /// </summary>
    public class ClrDocument
    {
    }
}
