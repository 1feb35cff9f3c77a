// Native C++ types of the engine and its C++ library, declared the way a mixed-mode assembly
// carries them: opaque blocks with the size that the code's byte offsets imply, fields only
// where the code reads them by name.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace std
{
    /// <summary>
    /// A TextAttr pointer cast to wstring* and passed to Module1.WideStringData yields the font
    /// name, so the string's characters are reached through this block. Its byte count must equal
    /// the C++ object's, because that count sets where any field after an embedded wstring starts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28), NativeCppClass]
    public unsafe struct wstring
    {
    }
    /// <summary>
    /// With no Size, an empty sequential struct takes one byte, the same as an empty C++ class. The
    /// type can therefore name its C++ counterpart in signatures and pointers, but it holds none of
    /// a native object's data.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct AuxContainerAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct LineAttrAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct IntAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct AppearanceStateAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct UIntAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct RegionAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct PointAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct PointVectorAllocator
    {
    }
    /// <summary>
    /// Whenever an iterator is passed or stored by value, exactly the declared bytes are copied.
    /// Too few would drop part of the C++ iterator, and too many would read past it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct AnnotationIterator
    {
    }
    /// <summary>
    /// A container's byte count sets the offset of whatever follows it inside an enclosing native
    /// struct, so a wrong size here would shift every later field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    public unsafe struct AnnotationVector
    {
    }
    /// <summary>
    /// Unlike AnnotationVector, this vector has no size. It is sound only behind a pointer, because
    /// embedding it by value would reserve one byte where the C++ container needs many.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct AppearanceStateVector
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct FloatAuxAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct LineAttrAuxAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct IntAuxAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct AppearanceStateAuxAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct UIntAuxAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct RegionAuxAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct PointAuxAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct PointVectorAuxAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct PointVectorConstIterator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    public unsafe struct LineAttrVector
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct PointIterator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct RegionIterator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct PointVectorIterator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct ExceptionList
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct RegionConstIterator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct FloatAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct FloatConstIterator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct FloatIterator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct FloatVector
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct FontDataEmptyIterator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct FontDataHolder
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct FontDataIterator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct FontDataIteratorBase
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct FontDataPointerHolder
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct FontDataSentinel
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    public unsafe struct FontDataVector
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct GcHandleRef
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct GcHandleSlot
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct HandleGl
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct HandleGp
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct HandleGt
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct HandleGx
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct HandleHb
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct HandleHf
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct HandleHj
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct HandleHn
    {
    }
    /// <summary>
    /// Only the total of sixteen bytes is fixed here; nothing in the declaration says how those
    /// bytes are divided.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
    public unsafe struct HandleHolder
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct IndexHeaderII
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct IndexHeaderIJ
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct IndexHeaderIK
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct IndexHeaderIL
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct IntConstIterator
    {
    }
    /// <summary>
    /// IntVector, FloatVector, UIntVector, RangeVector and SearchDataVector follow the same
    /// pointer-only rule as AppearanceStateVector, since none of them declares a size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct IntVector
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct PointConstIterator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct AppearanceStateConstIterator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct UIntConstIterator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct LineAttrConstIterator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct LineAttrBackInserter
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct IntIterator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct AppearanceStateIterator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct UIntIterator
    {
    }
    /// <summary>
    /// The ten four-byte iterator types from here on share one layout. Each is still a distinct
    /// struct, so a pointer to one cannot be passed where another is expected without an explicit
    /// cast, even though their bytes match.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct IteratorIp
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct IteratorIq
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct IteratorIr
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct IteratorIu
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct IteratorIv
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct IteratorIw
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct IteratorIx
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct IteratorIy
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct IteratorIz
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct IteratorJa
    {
    }
    /// <summary>
    /// These allocator types are sizeless, like the earlier ones, and stand only for the C++ type
    /// in signatures.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct PageRangeAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct MergeFileInfoAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct SearchDataAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct ByteAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct FontDataAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct PageAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct WatermarkAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct PointAccessor
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct PointBuffer2
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct PointReader
    {
    }
    /// <summary>
    /// PointVector and PointVectorList have the same 24-byte size as the other sized vectors, so
    /// swapping one for the other inside an enclosing struct would not move later offsets.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    public unsafe struct PointVector
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    public unsafe struct PointVectorList
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct PointWriter
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct RangeIterator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct RangeVector
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    public unsafe struct RegionVector
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct LineAttrIterator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct UIntVector
    {
    }
    /// <summary>
    /// The stream, locale-marker and string-buffer types declare no size. Any instance must live in
    /// native memory and be reached by pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct StreamBuffer
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct StreamIterator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct StreamLocale
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct StreamMarker
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct StringBuffer
    {
    }
    /// <summary>
    /// The leading underscore and capital keep the spelling of the C++ library's internal helper
    /// classes rather than a managed naming style.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct _Aux_cont
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 20), NativeCppClass]
    public unsafe struct _Container_base_aux
    {
    }
    /// <summary>
    /// An empty tag type carries no value; C++ picks an overload by the tag's type alone, so no
    /// size is needed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct _Different_checked_iterator_base_type_tag
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct _Fac_node
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct _Iterator_base_aux
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct _Nonscalar_ptr_iterator_tag
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct _Range_checked_iterator_tag
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct _Scalar_ptr_iterator_tag
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct _Swap_move_tag
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct _Unchanged_checked_iterator_base_type_tag
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct _Undefined_move_tag
    {
    }
    /// <summary>
    /// The sentry is nested so that its name resolves as ostream.sentry, mirroring its C++ scope
    /// inside the output stream class.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct ostream
    {
        [StructLayout(LayoutKind.Sequential), NativeCppClass]
        public unsafe struct sentry
        {
        }
    }
    /// <summary>
    /// In C++, logic_error and runtime_error derive from exception, and those two are given full
    /// sizes below. Exception itself stays opaque and can only be handled through a pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct exception
    {
    }
    /// <summary>
    /// This is a standard iterator category tag: algorithms choose their overload by this type, so
    /// the struct never needs any data.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct forward_iterator_tag
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct ios_base
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct GraphicsPathPointAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct ClrPathPointAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct jx
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct jy
    {
    }
    /// <summary>
    /// The facet gets its own four-byte size while the enclosing locale stays sizeless; a nested
    /// struct's layout does not depend on its outer type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct locale
    {
        [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
        public unsafe struct facet
        {
        }
    }
    /// <summary>
    /// Forty bytes let an error object be copied as one block; runtime_error below keeps the same
    /// count.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    public unsafe struct logic_error
    {
    }
    /// <summary>
    /// This vector is twenty bytes, four fewer than the other sized vectors. Offsets after an
    /// embedded ByteVector therefore differ from those after a PointVector, so the two sizes are
    /// not interchangeable.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 20), NativeCppClass]
    public unsafe struct ByteVector
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct me
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct mi
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct mr
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct ByteIterator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct SearchDataIterator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct SearchDataVector
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct SearchDataAuxAllocator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct pm
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct pn
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct WatermarkConstIterator
    {
    }
    /// <summary>
    /// WatermarkVector keeps the 24-byte container size shared by AnnotationVector, LineAttrVector,
    /// RegionVector and FontDataVector.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    public unsafe struct WatermarkVector
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct pq
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct pv
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public unsafe struct WatermarkIterator
    {
    }
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct px
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct py
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct pz
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    public unsafe struct qd
    {
    }
    /// <summary>
    /// Random-access algorithms are chosen by this tag's type, just as with forward_iterator_tag.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), NativeCppClass]
    public unsafe struct random_access_iterator_tag
    {
    }
    /// <summary>
    /// This error type matches logic_error's forty bytes, so either can sit in the same space of an
    /// enclosing block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    public unsafe struct runtime_error
    {
    }
}
