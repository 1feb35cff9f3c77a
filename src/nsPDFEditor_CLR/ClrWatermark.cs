namespace nsPDFEditor_CLR
{
    /// <summary>
    /// One watermark made by ClrWatermarks.CreateWatermark; it keeps its collection reachable.
    /// </summary>
    public class ClrWatermark
    {
        private ClrWatermarks mWatermarks;

        public ClrWatermark(ClrWatermarks watermarks)
        {
            mWatermarks = watermarks;
        }
    }
}
