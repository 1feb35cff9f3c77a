using System;
using System.Runtime.InteropServices;
using nsPDFEditor_CLR;
using QUARAVIK;

internal partial class Module1
{
  /// <summary>
  /// The pattern's destructor: the dash floats are the vector at offset 0, so tidying that vector
  /// releases everything the pattern owns.
  /// </summary>
  internal static unsafe void DestroyLineDashPattern(GenericAttributes.LineDashPattern* pattern)
  {
    Module1.ReleaseFloatVector((std.FloatVector*) pattern);
  }

  /// <summary>
  /// Same three-way copy as AssignIntVector, for the 4-byte dash floats.
  /// </summary>
  internal static unsafe std.FloatVector* AssignFloatVector(std.FloatVector* b, std.FloatVector* _Right)
  {
    if ((IntPtr) b != (IntPtr) _Right)
    {
      float* first = (float*) *(int*) ((IntPtr) _Right + 12);
      float* last = (float*) *(int*) ((IntPtr) _Right + 16);
      uint count = Module1.GetFloatVectorSize(_Right);
      uint size = Module1.GetFloatVectorSize(b);
      float* begin = (float*) *(int*) ((IntPtr) b + 12);
      if (count == 0U)
        Module1.ReleaseFloatVector(b);
      else if (count <= size)
        *(int*) ((IntPtr) b + 16) = (int) Module1.MoveFloatsForward(first, last, begin);
      else if (count <= Module1.GetFloatVectorCapacity(b))
      {
        Module1.MoveFloatsForward(first, first + size, begin);
        *(int*) ((IntPtr) b + 16) = (int) Module1.MoveFloatsAllocated(b, first + size, last, (float*) *(int*) ((IntPtr) b + 16));
      }
      else
      {
        if (begin != null)
          Module1.delete((void*) begin);
        if (Module1.ReserveFloatVector(b, count))
          *(int*) ((IntPtr) b + 16) = (int) Module1.MoveFloatsAllocated(b, first, last, (float*) *(int*) ((IntPtr) b + 12));
      }
    }
    return b;
  }

  /// <summary>
  /// Copies the phase and the dash floats into a managed pattern; an empty vector leaves the
  /// managed dash array empty.
  /// </summary>
  internal static unsafe ClrGenericAttributes.ClrLineDashPattern ToClrLineDashPattern(GenericAttributes.LineDashPattern* pattern)
  {
    ClrGenericAttributes.ClrLineDashPattern result = new ClrGenericAttributes.ClrLineDashPattern();
    result.DashOffset = pattern->mDashPhase;
    uint count = Module1.GetFloatVectorSize((std.FloatVector*) pattern);
    if (count != 0U)
    {
      float[] dashes = new float[count];
      for (uint i = 0; i < count; i++)
        dashes[i] = *Module1.GetFloatVectorAt((std.FloatVector*) pattern, i);
      result.DashArray = dashes;
    }
    return result;
  }

  /// <summary>
  /// The base annotation's assignment. The base record, as this code reads it (the colour at 56,
  /// the type at 264), holds plain values, so it is copied whole.
  /// </summary>
  internal static unsafe Annotation* AssignAnnotation(Annotation* annotation, Annotation* _Right)
  {
    Module1.memmove_s((void*) annotation, (uint) sizeof(Annotation), (void*) _Right, (uint) sizeof(Annotation));
    return annotation;
  }

  /// <summary>
  /// The base annotation's destructor: its plain-valued record owns no memory of its own.
  /// </summary>
  internal static unsafe void DestroyAnnotation(Annotation* annotation)
  {
  }
}
