// Native C++ types of the engine and its C++ library, declared the way a mixed-mode assembly
// carries them: opaque blocks with the size that the code's byte offsets imply, fields only
// where the code reads them by name.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential), NativeCppClass]
public unsafe struct HINSTANCE__
{
}
[StructLayout(LayoutKind.Sequential), NativeCppClass]
public unsafe struct _s__ThrowInfo
{
}
[StructLayout(LayoutKind.Sequential), NativeCppClass]
public unsafe struct _EXCEPTION_POINTERS
{
}
[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
public unsafe struct _AppPath
{
}
public enum __enative_startup_state
{
    __uninitialized = 0, __initializing = 1, __initialized = 2
}

namespace nsUtility
{
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct CAppPath
    {
    }
}

namespace a
{
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct PointBuffer
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct PointBufferConst
    {
    }
}
