// Native C++ types of the C runtime's start-up code (its <CrtImplementationDetails>), declared
// the way a mixed-mode assembly carries them: opaque blocks with the size that the code's byte
// offsets imply, fields only where the code reads them by name.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace CrtImplementationDetails
{
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct Progress
    {
        public enum State
        {
            Uninitialized = 0, Started = 1, Finished = 2
        }
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct LanguageSupport
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct ThisModule
    {
    }
}
