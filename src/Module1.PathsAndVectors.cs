/*
 * Low-level helpers that work on raw 32-bit memory layouts by fixed byte offsets: path point
 * records, a point accumulator that feeds System.Drawing GraphicsPath objects through GCHandles,
 * and several vector-like containers. Path points hold a PointF at offset 0 and a type byte at
 * offset 8. The low three bits of that byte select start, line or Bézier, and its 128 bit closes
 * the figure. AppendPathPoint reads these records and turns them into StartFigure, AddLine,
 * AddBezier and CloseFigure calls on the path whose handle InitGraphicsPathHolder stored at offset
 * 28; ReleasePathHandle later frees that handle and zeroes the slot. The vector helpers read a
 * container tag at offset 0, the storage begin at 12, the end of the elements at 16 and, where
 * used, the end of capacity at 20. Iterators copy the tag and a pointer, and range or mismatch
 * errors go to _invalid_parameter_noinfo.
 */
using nsPDFEditor_CLR;
using nsPDFEditor_CLR.Paths;
using std;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QUARAVIK;

internal partial class Module1
{
  /// <summary>
  /// Writes only the Y coordinate, which sits 4 bytes into the record after the X float, and
  /// returns a pointer to that Y field rather than to the record; the accessor argument is not
  /// read.
  /// </summary>
  internal static unsafe float* SetPointY(GraphicsPathPointDataAccessor* b, GraphicsPathPointData* pt, float* y)
  {
    float* numPtr = (float*) ((IntPtr) pt + 4);
    *numPtr = *y;
    return numPtr;
  }

  /// <summary>
  /// The mask 248 keeps the upper five bits of the type byte, such as the 128 close flag, and
  /// zeroes the low three type bits, which leaves type 0; for example 0x81 becomes 0x80.
  /// </summary>
  internal static unsafe GraphicsPathPointData* ClearPointType(
    GraphicsPathPointDataAccessor* b,
    GraphicsPathPointData* pt)
  {
    *((sbyte*) pt + 8) = (sbyte) (*((byte*) pt + 8) & 248);
    return pt;
  }

  /// <summary>
  /// Replaces the low three type bits with 3 and keeps the flag bits, so a point flagged 0x81
  /// becomes 0x83 and still closes its figure.
  /// </summary>
  internal static unsafe GraphicsPathPointData* SetPointTypeBezier(
    GraphicsPathPointDataAccessor* b,
    GraphicsPathPointData* pt)
  {
    *((sbyte*) pt + 8) = (sbyte) ((int) *((byte*) pt + 8) & 248 | 3);
    return pt;
  }

  /// <summary>
  /// Zeroes the whole type byte, close flag included, and leaves the coordinates as they were.
  /// </summary>
  internal static unsafe ClrPathPoint* ResetPathPoint(ClrPathPoint* b)
  {
    *((sbyte*) b + 8) = (sbyte) 0;
    return b;
  }

  /// <summary>
  /// Sets the point as a plain type-0 record with no flags and copies the location into offset 0;
  /// the flags are cleared before the coordinates are written.
  /// </summary>
  internal static unsafe ClrPathPoint* InitPathPoint(ClrPathPoint* b, PointF* pt)
  {
    *((sbyte*) b + 8) = (sbyte) 0;
    *(PointF*) b = *pt;
    return b;
  }

  /// <summary>
  /// Replaces only the coordinates; the type byte at offset 8 keeps its value.
  /// </summary>
  internal static unsafe ClrPathPoint* SetPathPointLocation(ClrPathPoint* b, PointF* pt)
  {
    *(PointF*) b = *pt;
    return b;
  }

  /// <summary>
  /// Holds up to three pending points at offsets 0, 8 and 16 of the list, with the pending count at
  /// 24, and emits a path segment once enough points have arrived. Trace for a Bézier: a start at
  /// (0,0) sets the count to 1; the control points c1 and c2 go to slots 1 and 2, bringing the
  /// count to 3; the end point e then produces AddBezier((0,0), c1, c2, e), and e becomes the new
  /// slot 0 with a count of 1.
  /// </summary>
  internal static unsafe void AppendPathPoint(ClrPathPointList* b, ClrPathPoint* val)
  {
    // Only the low three bits select the case; types 2 and 4 to 7 match no case and add nothing,
    // but their close flag is still honoured below.
    int pointType = (int) *((byte*) val + 8) & 7;
    int count;
    IntPtr ptr;
    GCHandle gcHandle1;
    GCHandle gcHandle2;
    PointF pointF1;
    switch (pointType)
    {
      // A start point resets the accumulator to this single point and begins a new figure on the
      // GraphicsPath held by the handle at offset 28.
      case 0:
        *(int*) ((IntPtr) b + 24) = 1;
        *(PointF*) b = *(PointF*) val;
        ptr = new IntPtr(*(int*) ((IntPtr) b + 28));
        gcHandle2 = (GCHandle) ptr;
        ((GraphicsPath) gcHandle2.Target).StartFigure();
        break;
      case 1:
        // A line is drawn only from exactly one pending point. With a count of 0, before any
        // start, or with a partly collected Bézier, the count is reset to 1 and nothing is drawn.
        if (*(int*) ((IntPtr) b + 24) == 1)
        {
          PointF point = *(PointF*) b;
          ptr = new IntPtr(*(int*) ((IntPtr) b + 28));
          gcHandle1 = (GCHandle) ptr;
          ((GraphicsPath) gcHandle1.Target).AddLine(point, *(PointF*) val);
        }
        else
          *(int*) ((IntPtr) b + 24) = 1;
        // In both branches the line's end point becomes slot 0, so the next segment continues from
        // it.
        PointF pointF = *(PointF*) val;
        *(PointF*) b = pointF;
        break;
      case 3:
        // Bézier points are collected until the start point and two control points are pending;
        // the fourth point then completes the curve.
        switch (*(int*) ((IntPtr) b + 24))
        {
          case 3:
            PointF pointF2 = *(PointF*) ((IntPtr) b + 16);
            PointF pointF3 = *(PointF*) ((IntPtr) b + 8);
            pointF1 = *(PointF*) b;
            ptr = new IntPtr(*(int*) ((IntPtr) b + 28));
            GCHandle gcHandle3 = (GCHandle) ptr;
            ((GraphicsPath) gcHandle3.Target).AddBezier(pointF1, pointF3, pointF2, *(PointF*) val);
            *(int*) ((IntPtr) b + 24) = 1;
            PointF pointF4 = *(PointF*) val;
            *(PointF*) b = pointF4;
            break;
          default:
            PointF val1 = *(PointF*) val;
            // The current count is also the slot index: with a count of 1 the point goes to offset
            // 8, with 2 it goes to offset 16.
            count = *(int*) ((IntPtr) b + 24);
            *(PointF*) ((IntPtr) b + count * 8) = val1;
            *(int*) ((IntPtr) b + 24) = count + 1;
            break;
        }
        break;
    }
    // The 128 bit is checked after the point has been handled, so a closing point's own segment is
    // added before CloseFigure.
    if (((int) *((byte*) val + 8) & 128) == 0)
      return;
    ptr = new IntPtr(*(int*) ((IntPtr) b + 28));
    gcHandle2 = (GCHandle) ptr;
    ((GraphicsPath) gcHandle2.Target).CloseFigure();
  }

  internal static unsafe ClrPathPoint* SetPathPointCoords(
    ClrPathPointAccessor* b,
    ClrPathPoint* ptOut,
    PointF* ptIn)
  {
    PointF pointF = *ptIn;
    *(PointF*) ptOut = pointF;
    return ptOut;
  }

  internal static unsafe ClrPathPoint* ClearPathPointType(ClrPathPointAccessor* b, ClrPathPoint* pt)
  {
    *((sbyte*) pt + 8) = (sbyte) (*((byte*) pt + 8) & 248);
    return pt;
  }

  internal static unsafe ClrPathPoint* SetClrPathPointBezier(ClrPathPointAccessor* b, ClrPathPoint* pt)
  {
    *((sbyte*) pt + 8) = (sbyte) ((int) *((byte*) pt + 8) & 248 | 3);
    return pt;
  }

  /// <summary>
  /// Frees the GCHandle that InitPathBuilderHolder stored at offset 28 and zeroes the slot, which
  /// marks the holder as no longer owning a handle.
  /// </summary>
  internal static unsafe void FreePathBuilderHandle(GraphicsPathPointList* b)
  {
    GcHandleRef* numPtr = (GcHandleRef*) ((IntPtr) b + 28);
    IntPtr ptr = new IntPtr(*(int*) numPtr);
    GCHandle gcHandle = (GCHandle) ptr;
    gcHandle.Free();
    *(int*) numPtr = 0;
  }

  /// <summary>
  /// Counterpart of InitGraphicsPathHolder: frees the path handle at offset 28 and zeroes it. After
  /// this, AppendPathPoint on the same list has no path to draw on.
  /// </summary>
  internal static unsafe void ReleasePathHandle(ClrPathPointList* b)
  {
    GcHandleRef* numPtr = (GcHandleRef*) ((IntPtr) b + 28);
    IntPtr ptr = new IntPtr(*(int*) numPtr);
    GCHandle gcHandle = (GCHandle) ptr;
    gcHandle.Free();
    *(int*) numPtr = 0;
  }

  /// <summary>
  /// Treats the first 4 bytes of the holder as a GCHandle value, frees it and zeroes that slot.
  /// </summary>
  internal static unsafe void FreeHandleAt(HandleHolder* b)
  {
    IntPtr ptr = new IntPtr(*(int*) b);
    GCHandle gcHandle = (GCHandle) ptr;
    gcHandle.Free();
    *(int*) b = 0;
  }

  internal static unsafe uint GetLineAttrVectorSize(LineAttrVector* b)
  {
    // The element size is 32 bytes (shift of 5). For example, a span of 96 bytes between begin and
    // end holds 3 line attributes.
    return (uint) (*(int*) ((IntPtr) b + 16) - *(int*) ((IntPtr) b + 12) >> 5);
  }

  /// <summary>
  /// Copies the elements of _Right into b, reusing b's storage where possible. Self-assignment is a
  /// no-op and an empty source clears b. If the source is no longer than b's size, it is copied
  /// over the existing elements. If it fits the capacity, the copy is split, and otherwise b's
  /// storage is freed and a new block sized to the source is reserved.
  /// </summary>
  internal static unsafe IntVector* AssignIntVector(IntVector* b, IntVector* _Right)
  {
    if ((IntPtr) b != (IntPtr) _Right)
    {
      int rightLast = *(int*) ((IntPtr) _Right + 16);
      int rightFirst = *(int*) ((IntPtr) _Right + 12);
      // Element counts come from the byte span shifted by 2, since ints are 4 bytes; a span of 16
      // bytes is 4 elements.
      int count = rightLast - rightFirst >> 2;
      if (count == 0)
      {
        Module1.ClearIntVector(b);
      }
      else
      {
        int begin = *(int*) ((IntPtr) b + 12);
        int size = *(int*) ((IntPtr) b + 16) - begin >> 2;
        // Example: b holds 5 ints and _Right holds 3, so all 3 are copied to the front and the end
        // pointer becomes begin + 12, dropping the last two.
        if ((uint) count <= (uint) size)
        {
          Module1.MoveIntRangeForward((int*) rightFirst, (int*) rightLast, (int*) begin);
          *(int*) ((IntPtr) b + 16) = (*(int*) ((IntPtr) _Right + 16) - *(int*) ((IntPtr) _Right + 12) >> 2) * 4 + *(int*) ((IntPtr) b + 12);
        }
        else
        {
          int capacity;
          // A null begin means b has no storage yet, so its capacity counts as zero and the full
          // reallocation path is taken.
          if (begin == 0)
            capacity = 0;
          else
            capacity = *(int*) ((IntPtr) b + 20) - begin >> 2;
          // The source fits within the capacity but is longer than the current size. The first
          // size elements are copied over the existing ones, and the rest are appended after the
          // old end.
          if ((uint) count <= (uint) capacity)
          {
            int first = *(int*) ((IntPtr) _Right + 12);
            int* middle = (int*) (size * 4 + first);
            // middle marks the end of the part that overwrites existing elements. With size 2 and
            // a source of 4, middle is first + 8 and the remaining 2 ints are placed from the old
            // end onward.
            Module1.MoveIntRangeForward((int*) first, middle, (int*) begin);
            *(int*) ((IntPtr) b + 16) = (int) Module1.MoveIntRangeAllocated(b, middle, (int*) *(int*) ((IntPtr) _Right + 16), (int*) *(int*) ((IntPtr) b + 16));
          }
          else
          {
            // The old block is released before the new reservation; b's pointers are then reset by
            // ReserveIntVector.
            if (begin != 0)
              Module1.delete((void*) (int*) begin);
            uint _Capacity = (uint) (*(int*) ((IntPtr) _Right + 16) - *(int*) ((IntPtr) _Right + 12) >> 2);
            // The end pointer is updated only when the reservation reports success.
            if (Module1.ReserveIntVector(b, _Capacity))
              *(int*) ((IntPtr) b + 16) = (int) Module1.MoveIntRangeAllocated(b, (int*) *(int*) ((IntPtr) _Right + 12), (int*) *(int*) ((IntPtr) _Right + 16), (int*) *(int*) ((IntPtr) b + 12));
          }
        }
      }
    }
    return b;
  }

  /// <summary>
  /// The begin iterator gets the vector's tag at offset 0 and its first pointer. The tag is written
  /// as 0 first, so the iterator stays untagged until the begin and end pointers have been checked
  /// to be in order.
  /// </summary>
  internal static unsafe IntConstIterator* GetIntVectorBegin(IntVector* b, IntConstIterator* c)
  {
    int* numPtr = (int*) *(int*) ((IntPtr) b + 12);
    *(int*) c = 0;
    if ((uint) numPtr > (uint) *(int*) ((IntPtr) b + 16))
      Module1._invalid_parameter_noinfo();
    *(int*) c = *(int*) b;
    *(int*) ((IntPtr) c + 4) = (int) numPtr;
    return c;
  }

  /// <summary>
  /// Same as GetIntVectorBegin but points the iterator at the end of the elements; it fails through
  /// _invalid_parameter_noinfo when begin lies past end.
  /// </summary>
  internal static unsafe IntConstIterator* GetIntVectorEnd(IntVector* b, IntConstIterator* c)
  {
    int* last = (int*) *(int*) ((IntPtr) b + 16);
    *(int*) c = 0;
    if ((uint) *(int*) ((IntPtr) b + 12) > (uint) last)
      Module1._invalid_parameter_noinfo();
    *(int*) c = *(int*) b;
    *(int*) ((IntPtr) c + 4) = (int) last;
    return c;
  }

  internal static unsafe uint GetIntVectorSize(IntVector* b)
  {
    return (uint) (*(int*) ((IntPtr) b + 16) - *(int*) ((IntPtr) b + 12) >> 2);
  }

  /// <summary>
  /// The position is checked against the element count, not the capacity; position 3 returns begin
  /// + 12.
  /// </summary>
  internal static unsafe int* GetIntVectorItemAt(IntVector* b, uint _Pos)
  {
    if (_Pos >= (uint) (*(int*) ((IntPtr) b + 16) - *(int*) ((IntPtr) b + 12) >> 2))
      Module1._invalid_parameter_noinfo();
    return (int*) ((int) (_Pos * 4U) + *(int*) ((IntPtr) b + 12));
  }

  /// <summary>
  /// Follows the same three-way copy as AssignIntVector, with 4-byte AppearanceStateEnum elements
  /// and the state-specific move, clear and reserve helpers.
  /// </summary>
  internal static unsafe AppearanceStateVector* AssignAppearanceStateVector(AppearanceStateVector* b, AppearanceStateVector* _Right)
  {
    if ((IntPtr) b != (IntPtr) _Right)
    {
      int rightLast = *(int*) ((IntPtr) _Right + 16);
      int rightFirst = *(int*) ((IntPtr) _Right + 12);
      int count = rightLast - rightFirst >> 2;
      if (count == 0)
      {
        Module1.ClearAppearanceStateVector(b);
      }
      else
      {
        int begin = *(int*) ((IntPtr) b + 12);
        int size = *(int*) ((IntPtr) b + 16) - begin >> 2;
        if ((uint) count <= (uint) size)
        {
          Module1.MoveStateRangeForward((AppearanceStateEnum*) rightFirst, (AppearanceStateEnum*) rightLast, (AppearanceStateEnum*) begin);
          *(int*) ((IntPtr) b + 16) = (*(int*) ((IntPtr) _Right + 16) - *(int*) ((IntPtr) _Right + 12) >> 2) * 4 + *(int*) ((IntPtr) b + 12);
        }
        else
        {
          int capacity;
          if (begin == 0)
            capacity = 0;
          else
            capacity = *(int*) ((IntPtr) b + 20) - begin >> 2;
          if ((uint) count <= (uint) capacity)
          {
            int first = *(int*) ((IntPtr) _Right + 12);
            AppearanceStateEnum* middle = (AppearanceStateEnum*) (size * 4 + first);
            Module1.MoveStateRangeForward((AppearanceStateEnum*) first, middle, (AppearanceStateEnum*) begin);
            *(int*) ((IntPtr) b + 16) = (int) Module1.MoveStateRangeAllocated(b, middle, (AppearanceStateEnum*) *(int*) ((IntPtr) _Right + 16), (AppearanceStateEnum*) *(int*) ((IntPtr) b + 16));
          }
          else
          {
            // The existing state storage is freed before ReserveAppearanceStateVector sets up a
            // block of exactly the source's count.
            if (begin != 0)
              Module1.delete((void*) begin);
            uint _Capacity = (uint) (*(int*) ((IntPtr) _Right + 16) - *(int*) ((IntPtr) _Right + 12) >> 2);
            if (Module1.ReserveAppearanceStateVector(b, _Capacity))
              *(int*) ((IntPtr) b + 16) = (int) Module1.MoveStateRangeAllocated(b, (AppearanceStateEnum*) *(int*) ((IntPtr) _Right + 12), (AppearanceStateEnum*) *(int*) ((IntPtr) _Right + 16), (AppearanceStateEnum*) *(int*) ((IntPtr) b + 12));
          }
        }
      }
    }
    return b;
  }

  internal static unsafe uint GetAppearanceStateCount(AppearanceStateVector* b)
  {
    return (uint) (*(int*) ((IntPtr) b + 16) - *(int*) ((IntPtr) b + 12) >> 2);
  }

  /// <summary>
  /// Bounds-checked access by position; position 2 maps to begin + 8 because each state takes 4
  /// bytes.
  /// </summary>
  internal static unsafe AppearanceStateEnum* GetAppearanceStateAt(AppearanceStateVector* b, uint _Pos)
  {
    if (_Pos >= (uint) (*(int*) ((IntPtr) b + 16) - *(int*) ((IntPtr) b + 12) >> 2))
      Module1._invalid_parameter_noinfo();
    return (AppearanceStateEnum*) ((int) (_Pos * 4U) + *(int*) ((IntPtr) b + 12));
  }

  /// <summary>
  /// Same copy strategy as AssignIntVector for 4-byte unsigned elements, using the uint move, clear
  /// and reserve helpers.
  /// </summary>
  internal static unsafe UIntVector* AssignUIntVector(UIntVector* b, UIntVector* _Right)
  {
    if ((IntPtr) b != (IntPtr) _Right)
    {
      int rightLast = *(int*) ((IntPtr) _Right + 16);
      int rightFirst = *(int*) ((IntPtr) _Right + 12);
      int count = rightLast - rightFirst >> 2;
      if (count == 0)
      {
        Module1.ClearUIntVector(b);
      }
      else
      {
        int begin = *(int*) ((IntPtr) b + 12);
        int size = *(int*) ((IntPtr) b + 16) - begin >> 2;
        if ((uint) count <= (uint) size)
        {
          Module1.MoveUintRangeForward((uint*) rightFirst, (uint*) rightLast, (uint*) begin);
          *(int*) ((IntPtr) b + 16) = (*(int*) ((IntPtr) _Right + 16) - *(int*) ((IntPtr) _Right + 12) >> 2) * 4 + *(int*) ((IntPtr) b + 12);
        }
        else
        {
          int capacity;
          if (begin == 0)
            capacity = 0;
          else
            capacity = *(int*) ((IntPtr) b + 20) - begin >> 2;
          if ((uint) count <= (uint) capacity)
          {
            int first = *(int*) ((IntPtr) _Right + 12);
            uint* middle = (uint*) (size * 4 + first);
            Module1.MoveUintRangeForward((uint*) first, middle, (uint*) begin);
            *(int*) ((IntPtr) b + 16) = (int) Module1.MoveUintRangeAllocated(b, middle, (uint*) *(int*) ((IntPtr) _Right + 16), (uint*) *(int*) ((IntPtr) b + 16));
          }
          else
          {
            if (begin != 0)
              Module1.delete((void*) (uint*) begin);
            uint _Capacity = (uint) (*(int*) ((IntPtr) _Right + 16) - *(int*) ((IntPtr) _Right + 12) >> 2);
            if (Module1.ReserveUIntVector(b, _Capacity))
              *(int*) ((IntPtr) b + 16) = (int) Module1.MoveUintRangeAllocated(b, (uint*) *(int*) ((IntPtr) _Right + 12), (uint*) *(int*) ((IntPtr) _Right + 16), (uint*) *(int*) ((IntPtr) b + 12));
          }
        }
      }
    }
    return b;
  }

  /// <summary>
  /// Produces a begin iterator tagged with the vector's offset-0 value so that later comparisons
  /// can check both iterators come from the same container.
  /// </summary>
  internal static unsafe UIntConstIterator* GetUIntVectorBegin(UIntVector* b, UIntConstIterator* c)
  {
    uint* numPtr = (uint*) *(int*) ((IntPtr) b + 12);
    *(int*) c = 0;
    if ((uint) numPtr > (uint) *(int*) ((IntPtr) b + 16))
      Module1._invalid_parameter_noinfo();
    *(int*) c = *(int*) b;
    *(int*) ((IntPtr) c + 4) = (int) numPtr;
    return c;
  }

  internal static unsafe UIntConstIterator* GetUIntVectorEnd(UIntVector* b, UIntConstIterator* c)
  {
    uint* last = (uint*) *(int*) ((IntPtr) b + 16);
    *(int*) c = 0;
    if ((uint) *(int*) ((IntPtr) b + 12) > (uint) last)
      Module1._invalid_parameter_noinfo();
    *(int*) c = *(int*) b;
    *(int*) ((IntPtr) c + 4) = (int) last;
    return c;
  }

  internal static unsafe uint GetUIntVectorSize(UIntVector* b)
  {
    return (uint) (*(int*) ((IntPtr) b + 16) - *(int*) ((IntPtr) b + 12) >> 2);
  }

  /// <summary>
  /// Checks the position against the count of 4-byte elements before returning begin + _Pos * 4.
  /// </summary>
  internal static unsafe uint* GetUIntVectorItemAt(UIntVector* b, uint _Pos)
  {
    if (_Pos >= (uint) (*(int*) ((IntPtr) b + 16) - *(int*) ((IntPtr) b + 12) >> 2))
      Module1._invalid_parameter_noinfo();
    return (uint*) ((int) (_Pos * 4U) + *(int*) ((IntPtr) b + 12));
  }

  /// <summary>
  /// Region iterators use the same tag-plus-pointer form; only begin and end are provided here, and
  /// each verifies that begin does not exceed end.
  /// </summary>
  internal static unsafe RegionIterator* GetRegionVectorBegin(RegionVector* b, RegionIterator* c)
  {
    Regn* reg = (Regn*) *(int*) ((IntPtr) b + 12);
    *(int*) c = 0;
    if ((uint) reg > (uint) *(int*) ((IntPtr) b + 16))
      Module1._invalid_parameter_noinfo();
    *(int*) c = *(int*) b;
    *(int*) ((IntPtr) c + 4) = (int) reg;
    return c;
  }

  internal static unsafe RegionIterator* GetRegionVectorEnd(RegionVector* b, RegionIterator* c)
  {
    Regn* reg = (Regn*) *(int*) ((IntPtr) b + 16);
    *(int*) c = 0;
    if ((uint) *(int*) ((IntPtr) b + 12) > (uint) reg)
      Module1._invalid_parameter_noinfo();
    *(int*) c = *(int*) b;
    *(int*) ((IntPtr) c + 4) = (int) reg;
    return c;
  }

  /// <summary>
  /// Same copy strategy as AssignIntVector, but points are 8 bytes, so every count uses a shift of
  /// 3 and every offset multiplies by 8.
  /// </summary>
  internal static unsafe PointVector* AssignPointVector(PointVector* b, PointVector* _Right)
  {
    if ((IntPtr) b != (IntPtr) _Right)
    {
      int rightLast = *(int*) ((IntPtr) _Right + 16);
      int rightFirst = *(int*) ((IntPtr) _Right + 12);
      int count = rightLast - rightFirst >> 3;
      if (count == 0)
      {
        Module1.ClearPointVector(b);
      }
      else
      {
        int begin = *(int*) ((IntPtr) b + 12);
        int size = *(int*) ((IntPtr) b + 16) - begin >> 3;
        if ((uint) count <= (uint) size)
        {
          Module1.MovePointRangeForward((QUARAVIK.Point*) rightFirst, (QUARAVIK.Point*) rightLast, (QUARAVIK.Point*) begin);
          *(int*) ((IntPtr) b + 16) = (*(int*) ((IntPtr) _Right + 16) - *(int*) ((IntPtr) _Right + 12) >> 3) * 8 + *(int*) ((IntPtr) b + 12);
        }
        else
        {
          int capacity;
          if (begin == 0)
            capacity = 0;
          else
            capacity = *(int*) ((IntPtr) b + 20) - begin >> 3;
          if ((uint) count <= (uint) capacity)
          {
            int first = *(int*) ((IntPtr) _Right + 12);
            // With size 3, middle is first + 24: three points overwrite b's elements and the rest
            // are placed after b's old end.
            QUARAVIK.Point* middle = (QUARAVIK.Point*) (size * 8 + first);
            Module1.MovePointRangeForward((QUARAVIK.Point*) first, middle, (QUARAVIK.Point*) begin);
            *(int*) ((IntPtr) b + 16) = (int) Module1.MovePointRangeAllocated(b, middle, (QUARAVIK.Point*) *(int*) ((IntPtr) _Right + 16), (QUARAVIK.Point*) *(int*) ((IntPtr) b + 16));
          }
          else
          {
            if (begin != 0)
              Module1.delete((void*) begin);
            uint _Capacity = (uint) (*(int*) ((IntPtr) _Right + 16) - *(int*) ((IntPtr) _Right + 12) >> 3);
            if (Module1.ReservePointVector(b, _Capacity))
              *(int*) ((IntPtr) b + 16) = (int) Module1.MovePointRangeAllocated(b, (QUARAVIK.Point*) *(int*) ((IntPtr) _Right + 12), (QUARAVIK.Point*) *(int*) ((IntPtr) _Right + 16), (QUARAVIK.Point*) *(int*) ((IntPtr) b + 12));
          }
        }
      }
    }
    return b;
  }

  /// <summary>
  /// The mutable and const begin and end overloads below build identical tag-and-pointer pairs and
  /// differ only in the iterator type they fill.
  /// </summary>
  internal static unsafe PointIterator* GetPointVectorBegin(PointVector* b, PointIterator* c)
  {
    QUARAVIK.Point* first = (QUARAVIK.Point*) *(int*) ((IntPtr) b + 12);
    *(int*) c = 0;
    if ((uint) first > (uint) *(int*) ((IntPtr) b + 16))
      Module1._invalid_parameter_noinfo();
    *(int*) c = *(int*) b;
    *(int*) ((IntPtr) c + 4) = (int) first;
    return c;
  }

  internal static unsafe PointConstIterator* GetPointVectorBegin(PointVector* b, PointConstIterator* c)
  {
    QUARAVIK.Point* first = (QUARAVIK.Point*) *(int*) ((IntPtr) b + 12);
    *(int*) c = 0;
    if ((uint) first > (uint) *(int*) ((IntPtr) b + 16))
      Module1._invalid_parameter_noinfo();
    *(int*) c = *(int*) b;
    *(int*) ((IntPtr) c + 4) = (int) first;
    return c;
  }

  internal static unsafe PointIterator* GetPointVectorEnd(PointVector* b, PointIterator* c)
  {
    QUARAVIK.Point* last = (QUARAVIK.Point*) *(int*) ((IntPtr) b + 16);
    *(int*) c = 0;
    if ((uint) *(int*) ((IntPtr) b + 12) > (uint) last)
      Module1._invalid_parameter_noinfo();
    *(int*) c = *(int*) b;
    *(int*) ((IntPtr) c + 4) = (int) last;
    return c;
  }

  internal static unsafe PointConstIterator* GetPointVectorEnd(PointVector* b, PointConstIterator* c)
  {
    QUARAVIK.Point* last = (QUARAVIK.Point*) *(int*) ((IntPtr) b + 16);
    *(int*) c = 0;
    if ((uint) *(int*) ((IntPtr) b + 12) > (uint) last)
      Module1._invalid_parameter_noinfo();
    *(int*) c = *(int*) b;
    *(int*) ((IntPtr) c + 4) = (int) last;
    return c;
  }

  internal static unsafe uint GetPointVectorSize(PointVector* b)
  {
    return (uint) (*(int*) ((IntPtr) b + 16) - *(int*) ((IntPtr) b + 12) >> 3);
  }

  /// <summary>
  /// Position 4 returns begin + 32; the check uses the count of 8-byte points.
  /// </summary>
  internal static unsafe QUARAVIK.Point* GetPointVectorItemAt(PointVector* b, uint _Pos)
  {
    if (_Pos >= (uint) (*(int*) ((IntPtr) b + 16) - *(int*) ((IntPtr) b + 12) >> 3))
      Module1._invalid_parameter_noinfo();
    return (QUARAVIK.Point*) ((int) (_Pos * 8U) + *(int*) ((IntPtr) b + 12));
  }

  /// <summary>
  /// Walks a list whose elements are whole PointVector records, each 24 bytes long, rather than
  /// points.
  /// </summary>
  internal static unsafe PointVectorIterator* GetSubvectorBegin(PointVectorList* b, PointVectorIterator* c)
  {
    PointVector* pointVector = (PointVector*) *(int*) ((IntPtr) b + 12);
    *(int*) c = 0;
    if ((uint) pointVector > (uint) *(int*) ((IntPtr) b + 16))
      Module1._invalid_parameter_noinfo();
    *(int*) c = *(int*) b;
    *(int*) ((IntPtr) c + 4) = (int) pointVector;
    return c;
  }

  internal static unsafe PointVectorIterator* GetSubvectorEnd(PointVectorList* b, PointVectorIterator* c)
  {
    PointVector* pointVector = (PointVector*) *(int*) ((IntPtr) b + 16);
    *(int*) c = 0;
    if ((uint) *(int*) ((IntPtr) b + 12) > (uint) pointVector)
      Module1._invalid_parameter_noinfo();
    *(int*) c = *(int*) b;
    *(int*) ((IntPtr) c + 4) = (int) pointVector;
    return c;
  }

  /// <summary>
  /// Twenty-four is not a power of two, so the element count is found by division; with a 72-byte
  /// span there are 3 vectors and position 2 returns begin + 48.
  /// </summary>
  internal static unsafe PointVector* GetSubvectorItemAt(PointVectorList* b, uint _Pos)
  {
    if (_Pos >= (uint) ((*(int*) ((IntPtr) b + 16) - *(int*) ((IntPtr) b + 12)) / 24))
      Module1._invalid_parameter_noinfo();
    return (PointVector*) ((int) (_Pos * 24U) + *(int*) ((IntPtr) b + 12));
  }

  /// <summary>
  /// Both iterators must carry the same nonzero container tag, otherwise _invalid_parameter_noinfo
  /// is called; only then are their element pointers compared.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsIntConstIteratorNotEqual(IntConstIterator* b, IntConstIterator* _Right)
  {
    if (*(int*) b == 0 || *(int*) b != *(int*) _Right)
      Module1._invalid_parameter_noinfo();
    return *(int*) ((IntPtr) b + 4) != *(int*) ((IntPtr) _Right + 4);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsUIntConstIteratorNotEqual(UIntConstIterator* b, UIntConstIterator* _Right)
  {
    if (*(int*) b == 0 || *(int*) b != *(int*) _Right)
      Module1._invalid_parameter_noinfo();
    return *(int*) ((IntPtr) b + 4) != *(int*) ((IntPtr) _Right + 4);
  }

  [SpecialName]
  internal static unsafe AnnotTranslateHolderEx* AssignIndexValue(AnnotTranslateHolderEx* b, AnnotTranslateHolderEx* ins)
  {
    *(int*) b = *(int*) ins;
    return b;
  }

  [SpecialName]
  internal static unsafe AnnotTranslateHolderEy* AssignIndexPair(AnnotTranslateHolderEy* b, AnnotTranslateHolderEy* ins)
  {
    *(int*) b = *(int*) ins;
    return b;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsRegionConstIteratorNotEqual(RegionConstIterator* b, RegionConstIterator* _Right)
  {
    if (*(int*) b == 0 || *(int*) b != *(int*) _Right)
      Module1._invalid_parameter_noinfo();
    return *(int*) ((IntPtr) b + 4) != *(int*) ((IntPtr) _Right + 4);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsPointVectorConstIteratorNotEqual(PointVectorConstIterator* b, PointVectorConstIterator* _Right)
  {
    if (*(int*) b == 0 || *(int*) b != *(int*) _Right)
      Module1._invalid_parameter_noinfo();
    return *(int*) ((IntPtr) b + 4) != *(int*) ((IntPtr) _Right + 4);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsPointConstIteratorNotEqual(PointConstIterator* b, PointConstIterator* _Right)
  {
    if (*(int*) b == 0 || *(int*) b != *(int*) _Right)
      Module1._invalid_parameter_noinfo();
    return *(int*) ((IntPtr) b + 4) != *(int*) ((IntPtr) _Right + 4);
  }

  /// <summary>
  /// Allocates a new, separate GCHandle to the same target instead of copying the handle value, so
  /// source and destination can each be freed once on their own. The destination's previous slot
  /// value is overwritten without being read.
  /// </summary>
  [SpecialName]
  internal static unsafe GcHandleRef* AssignHandleCopy(GcHandleRef* b, GcHandleRef* r)
  {
    IntPtr ptr = new IntPtr(*(int*) r);
    GCHandle gcHandle = (GCHandle) ptr;
    GCHandle copy = GCHandle.Alloc(gcHandle.Target);
    *(int*) b = (int) (IntPtr) copy;
    return b;
  }

  [DebuggerStepThrough]
  internal static unsafe void FreeGcHandleRef(GcHandleRef* b)
  {
    IntPtr ptr = new IntPtr(*(int*) b);
    GCHandle gcHandle = (GCHandle) ptr;
    gcHandle.Free();
    *(int*) b = 0;
  }

  /// <summary>
  /// Resolves the stored handle to its target and casts it; an entry that does not hold a
  /// GraphicsPath makes the cast fail.
  /// </summary>
  internal static unsafe GraphicsPath GetPathFromHandle(GcHandleRef* b)
  {
    IntPtr ptr = new IntPtr(*(int*) b);
    GCHandle gcHandle = (GCHandle) ptr;
    return (GraphicsPath) gcHandle.Target;
  }

  /// <summary>
  /// A pending count of 0 means a line point is not drawn until a start point has arrived.
  /// GCHandle.Alloc keeps the path reachable until ReleasePathHandle frees the handle, and the
  /// handle is stored as a 32-bit value.
  /// </summary>
  internal static unsafe ClrPathPointList* InitGraphicsPathHolder(ClrPathPointList* b, GraphicsPath path)
  {
    *(int*) ((IntPtr) b + 24) = 0;
    IntPtr slot = (IntPtr) b + 28;
    IntPtr handle = (IntPtr) GCHandle.Alloc(path);
    *(int*) slot = (int) handle;
    return b;
  }

  /// <summary>
  /// Writes at an 8-byte stride, one PointF per index; the index is not checked, so the caller must
  /// keep it within the buffer.
  /// </summary>
  internal static unsafe void SetPointAt(a.PointBuffer* arr, int index, PointF* val)
  {
    PointF pointF = *val;
    *(PointF*) ((IntPtr) arr + index * 8) = pointF;
  }

  internal static unsafe PointF GetPointAt(a.PointBufferConst* arr, int index)
  {
    return *(PointF*) ((IntPtr) arr + index * 8);
  }

  /// <summary>
  /// Sets up the same layout as InitGraphicsPathHolder, with a zero count at 24 and a new handle at
  /// 28; FreePathBuilderHandle releases it.
  /// </summary>
  internal static unsafe GraphicsPathPointList* InitPathBuilderHolder(GraphicsPathPointList* b, GraphicsPath path)
  {
    *(int*) ((IntPtr) b + 24) = 0;
    IntPtr slot = (IntPtr) b + 28;
    IntPtr handle = (IntPtr) GCHandle.Alloc(path);
    *(int*) slot = (int) handle;
    return b;
  }

  /// <summary>
  /// Frees the handle in the slot's first 4 bytes and zeroes it, so an owner can tell that the slot
  /// no longer holds a live handle.
  /// </summary>
  [DebuggerStepThrough]
  internal static unsafe void FreeGcHandleSlot(GcHandleSlot* b)
  {
    IntPtr ptr = new IntPtr(*(int*) b);
    GCHandle gcHandle = (GCHandle) ptr;
    gcHandle.Free();
    *(int*) b = 0;
  }

  /// <summary>
  /// The elements are Annotation pointers, so the iterator walks pointer slots and does not touch
  /// the annotations themselves.
  /// </summary>
  internal static unsafe AnnotationIterator* GetAnnotationVectorBegin(AnnotationVector* b, AnnotationIterator* c)
  {
    Annotation** first = (Annotation**) *(int*) ((IntPtr) b + 12);
    *(int*) c = 0;
    if ((uint) first > (uint) *(int*) ((IntPtr) b + 16))
      Module1._invalid_parameter_noinfo();
    *(int*) c = *(int*) b;
    *(int*) ((IntPtr) c + 4) = (int) first;
    return c;
  }

  internal static unsafe AnnotationIterator* GetAnnotationVectorEnd(AnnotationVector* b, AnnotationIterator* c)
  {
    Annotation** annotationPtr = (Annotation**) *(int*) ((IntPtr) b + 16);
    *(int*) c = 0;
    if ((uint) *(int*) ((IntPtr) b + 12) > (uint) annotationPtr)
      Module1._invalid_parameter_noinfo();
    *(int*) c = *(int*) b;
    *(int*) ((IntPtr) c + 4) = (int) annotationPtr;
    return c;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsAnnotationIteratorNotEqual(AnnotationIterator* b, AnnotationIterator* _Right)
  {
    if (*(int*) b == 0 || *(int*) b != *(int*) _Right)
      Module1._invalid_parameter_noinfo();
    return *(int*) ((IntPtr) b + 4) != *(int*) ((IntPtr) _Right + 4);
  }

  /// <summary>
  /// Each of these releases the object whose pointer is stored in the holder's first 4 bytes; the
  /// slot keeps its old value afterwards.
  /// </summary>
  internal static unsafe void ReleaseGl(HandleGl* b) => Module1.delete((void*) *(int*) b);

  internal static unsafe void ReleaseGp(HandleGp* b) => Module1.delete((void*) *(int*) b);

  internal static unsafe void ReleaseGt(HandleGt* b) => Module1.delete((void*) *(int*) b);

  internal static unsafe void ReleaseGx(HandleGx* b) => Module1.delete((void*) *(int*) b);

  internal static unsafe void ReleaseHb(HandleHb* b) => Module1.delete((void*) *(int*) b);

  internal static unsafe void ReleaseHf(HandleHf* b) => Module1.delete((void*) *(int*) b);

  internal static unsafe void ReleaseHj(HandleHj* b) => Module1.delete((void*) *(int*) b);

  internal static unsafe void ReleaseHn(HandleHn* b) => Module1.delete((void*) *(int*) b);

  /// <summary>
  /// Float iterators follow the same tag-and-pointer form as the int and point iterators, with the
  /// same begin-not-after-end check.
  /// </summary>
  internal static unsafe FloatConstIterator* GetFloatVectorBegin(FloatVector* b, FloatConstIterator* c)
  {
    float* numPtr = (float*) *(int*) ((IntPtr) b + 12);
    *(int*) c = 0;
    if ((uint) numPtr > (uint) *(int*) ((IntPtr) b + 16))
      Module1._invalid_parameter_noinfo();
    *(int*) c = *(int*) b;
    *(int*) ((IntPtr) c + 4) = (int) numPtr;
    return c;
  }

  internal static unsafe FloatConstIterator* GetFloatVectorEnd(FloatVector* b, FloatConstIterator* c)
  {
    float* numPtr = (float*) *(int*) ((IntPtr) b + 16);
    *(int*) c = 0;
    if ((uint) *(int*) ((IntPtr) b + 12) > (uint) numPtr)
      Module1._invalid_parameter_noinfo();
    *(int*) c = *(int*) b;
    *(int*) ((IntPtr) c + 4) = (int) numPtr;
    return c;
  }

  internal static unsafe uint GetFloatVectorSize(FloatVector* b)
  {
    return (uint) (*(int*) ((IntPtr) b + 16) - *(int*) ((IntPtr) b + 12) >> 2);
  }

  /// <summary>
  /// All three pointers are zeroed first, so a zero capacity returns false and leaves an empty
  /// vector with no storage. A capacity above 1073741823 floats would need more bytes than 32 bits
  /// can count, so it throws a length error. Otherwise the block is allocated through the allocator
  /// at offset 8, begin and end both point to it, and capacity end is storage + capacity * 4, for
  /// example storage + 40 for 10 floats.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ReserveFloatVector(FloatVector* b, uint _Capacity)
  {
    *(int*) ((IntPtr) b + 12) = 0;
    *(int*) ((IntPtr) b + 16) = 0;
    *(int*) ((IntPtr) b + 20) = 0;
    if (_Capacity == 0U)
      return false;
    if (1073741823U < _Capacity)
      Module1.ThrowLengthError("vector<T> too long");
    float* storage = Module1.AllocateFloats((FloatAllocator*) ((IntPtr) b + 8), _Capacity);
    *(int*) ((IntPtr) b + 12) = (int) storage;
    *(int*) ((IntPtr) b + 16) = (int) storage;
    *(int*) ((IntPtr) b + 20) = (int) _Capacity * 4 + (int) storage;
    return true;
  }

  internal static unsafe void AssignFloatRange(FloatVector* b, float* _First, float* _Last)
  {
  }

  /// <summary>
  /// Frees the storage only when it is non-null and then zeroes all three pointers, so a second
  /// call finds begin at 0 and frees nothing.
  /// </summary>
  internal static unsafe void ReleaseFloatVector(FloatVector* b)
  {
    int begin = *(int*) ((IntPtr) b + 12);
    if (begin != 0)
      Module1.delete((void*) begin);
    *(int*) ((IntPtr) b + 12) = 0;
    *(int*) ((IntPtr) b + 16) = 0;
    *(int*) ((IntPtr) b + 20) = 0;
  }
}
