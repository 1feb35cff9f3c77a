using System.Runtime.InteropServices;

namespace nsPDFEditor_CLR.Tests
{
    /// <summary>
    /// Native memory as the engine hands it over: zeroed blocks from the stand-in's heap, and the
    /// stand-in engine's entries that the tests use to make the engine act.
    /// </summary>
    internal static unsafe class Native
    {
        public static byte* Alloc(uint size)
        {
            byte* p = (byte*)Module1.@new(size);
            for (uint i = 0; i < size; i++)
                p[i] = 0;
            return p;
        }

        public static std.wstring* Text(byte* at, string value)
        {
            std.wstring* s = Module1.ConstructWideString((std.wstring*)at);
            Module1.CopyStringToWide(value, s);
            return s;
        }

        /// <summary>
        /// Fills the dash vector at offset 0 of a pattern the way the engine does.
        /// </summary>
        public static void Dashes(QUARAVIK.GenericAttributes.LineDashPattern* pattern, params float[] dashes)
        {
            std.FloatVector* vector = (std.FloatVector*)pattern;
            Module1.ReserveFloatVector(vector, (uint)dashes.Length);
            float* begin = (float*)*(int*)((byte*)vector + 12);
            for (int i = 0; i < dashes.Length; i++)
                begin[i] = dashes[i];
            *(int*)((byte*)vector + 16) = (int)(begin + dashes.Length);
        }

        [DllImport("nsPDFEditor", CharSet = CharSet.Unicode)]
        public static extern void ReportErrorMessage(int type, int code, string text);

        [DllImport("nsPDFEditor")]
        public static extern void DeliverNotification(QUARAVIK.Notification* n, uint id, uint info);

        [DllImport("nsPDFEditor")]
        public static extern void ReleaseNotification(QUARAVIK.Notification* n);
    }
}
