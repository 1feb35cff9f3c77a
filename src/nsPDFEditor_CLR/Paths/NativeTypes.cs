// Native C++ types of the engine and its C++ library, declared the way a mixed-mode assembly
// carries them: opaque blocks with the size that the code's byte offsets imply, fields only
// where the code reads them by name.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace nsPDFEditor_CLR.Paths
{
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct AnnotTranslateHolderEx
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct AnnotTranslateHolderEy
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
    public unsafe struct ClrPathPoint
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct ClrPathPointAccessor
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass]
    public unsafe struct ClrPathPointList
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct ClrPathPointReader
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct ClrPathPointWriter
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
    public unsafe struct GraphicsPathPointData
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct GraphicsPathPointDataAccessor
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass]
    public unsafe struct GraphicsPathPointList
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct GraphicsPathPointReader
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct GraphicsPathPointWriter
    {
    }
}
