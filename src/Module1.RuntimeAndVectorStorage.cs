using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using std;

internal partial class Module1
{
  // ---------------------------------------------------------------------------------------------
  // The C runtime's start-up and exit lists. Compiled in, never started in a managed rebuild.
  // ---------------------------------------------------------------------------------------------

  /// <summary>
  /// The reason of the DllMain call in progress (0 detach, 1 attach); all bits set while none is
  /// recorded. The same for the reason recorded by the module's own entry point.
  /// </summary>
  internal static uint __native_dllmain_reason = uint.MaxValue;

  internal static uint __native_vcclrit_reason = uint.MaxValue;

  internal static __enative_startup_state __native_startup_state;

  /// <summary>
  /// The fiber that runs the native start-up, so a second thread waits and the same fiber may
  /// nest; zero when nobody holds it.
  /// </summary>
  internal static IntPtr __native_startup_lock;

  /// <summary>
  /// The default domain's start-up flags, one set per process: its per-process initialisers ran,
  /// it was entered, the native start-up was asked for, and that start-up ran here (so the exit
  /// cleanup also shuts the C runtime down).
  /// </summary>
  internal static bool PerProcessInitialized;

  internal static bool DefaultDomainEntered;

  internal static bool NativeInitialized;

  internal static bool NativeInitializedHere;

  /// <summary>
  /// How many domains have this module initialised; the last one to unload cleans up the
  /// default domain.
  /// </summary>
  internal static int InitializedDomainCount;

  /// <summary>
  /// The process-wide exit list that _initatexit_m sets up: encoded bounds of a block of 4-byte
  /// encoded entries, and its size in entries.
  /// </summary>
  internal unsafe static delegate*<void>* __onexitbegin_m;

  internal unsafe static delegate*<void>* __onexitend_m;

  internal static uint __exit_list_size;

  /// <summary>
  /// The head of the list of locale facets that _Fac_tidy_m releases (8-byte nodes: next, facet).
  /// </summary>
  internal unsafe static std._Fac_node* _Fac_head;

  /// <summary>
  /// The image's initialiser tables (vtables, native, per process, per application domain), each
  /// entry a method token that ResolveModuleFunctionPointer turns into the initialiser. A managed
  /// rebuild carries none, so they stay null.
  /// </summary>
  internal unsafe static delegate*<void*>[] VtableInitializers;

  internal unsafe static delegate*<void*>[] NativeInitializers;

  internal unsafe static delegate*<void*>[] PerProcessInitializers;

  internal unsafe static delegate*<void*>[] PerAppDomainInitializers;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool HasInitializers(delegate*<void*>[] table)
  {
    if (table != null)
    {
      for (int index = 0; index < table.Length; ++index)
      {
        if (table[index] != null)
          return true;
      }
    }
    return false;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool HasPerProcessInitializers() => Module1.HasInitializers(Module1.PerProcessInitializers);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool HasNativeInitializers() => Module1.HasInitializers(Module1.NativeInitializers);

  /// <summary>
  /// _initterm_m: calls each initialiser of the table in order, skipping empty entries.
  /// </summary>
  internal static unsafe void _initterm_m(delegate*<void*>[] table)
  {
    if (table == null)
      return;
    for (int index = 0; index < table.Length; ++index)
    {
      if (table[index] != null)
        Module1.ResolveModuleFunctionPointer(table[index])();
    }
  }

  /// <summary>
  /// Makes sure the default domain holds this module: runs KeepAliveCallback there.
  /// </summary>
  internal static unsafe void EnterDefaultDomain()
  {
    Module1.DoCallBackInDefaultDomain(&KeepAliveCallback, null);
  }

  /// <summary>
  /// Runs the default domain's exit cleanup there, if it was entered.
  /// </summary>
  internal static unsafe void UninitializeDefaultDomain()
  {
    if (Module1.IsDefaultDomainEntered())
      Module1.DoCallBackInDefaultDomain(&ExitCallbackCleanup, null);
  }

  internal static unsafe void InitializeVtables(CrtImplementationDetails.LanguageSupport* support)
  {
    Module1.SetNativeHandleMessage((NativeHandle*) support, "The C++ module failed to load during vtable initialization.\n");
    Module1.InitializedVtables = CrtImplementationDetails.Progress.State.Started;
    Module1._initterm_m(Module1.VtableInitializers);
    Module1.InitializedVtables = CrtImplementationDetails.Progress.State.Finished;
  }

  /// <summary>
  /// The native start-up runs once per process; starting it while it runs, or from inside
  /// DllMain's attach or detach, is the runtime error R6031.
  /// </summary>
  internal static unsafe void InitializeNative(CrtImplementationDetails.LanguageSupport* support)
  {
    Module1.SetNativeHandleMessage((NativeHandle*) support, "The C++ module failed to load during native initialization.\n");
    Module1.__security_init_cookie();
    Module1.NativeInitialized = true;
    if (!Module1.IsSafeForManagedCode() || Module1.__native_startup_state == __enative_startup_state.__initializing)
      Module1._amsg_exit(31);
    if (Module1.__native_startup_state != __enative_startup_state.__uninitialized)
      return;
    Module1.InitializedNative = CrtImplementationDetails.Progress.State.Started;
    Module1.__native_startup_state = __enative_startup_state.__initializing;
    Module1._initterm_m(Module1.NativeInitializers);
    Module1.__native_startup_state = __enative_startup_state.__initialized;
    Module1.NativeInitializedHere = true;
    Module1.InitializedNative = CrtImplementationDetails.Progress.State.Finished;
  }

  internal static unsafe void InitializePerProcess(CrtImplementationDetails.LanguageSupport* support)
  {
    Module1.SetNativeHandleMessage((NativeHandle*) support, "The C++ module failed to load during process initialization.\n");
    Module1.InitializedPerProcess = CrtImplementationDetails.Progress.State.Started;
    Module1._initatexit_m();
    Module1._initterm_m(Module1.PerProcessInitializers);
    Module1.InitializedPerProcess = CrtImplementationDetails.Progress.State.Finished;
    Module1.PerProcessInitialized = true;
  }

  internal static unsafe void InitializePerAppDomain(CrtImplementationDetails.LanguageSupport* support)
  {
    Module1.SetNativeHandleMessage((NativeHandle*) support, "The C++ module failed to load during appdomain initialization.\n");
    Module1.InitializedPerAppDomain = CrtImplementationDetails.Progress.State.Started;
    Module1._initatexit_app_domain();
    Module1._initterm_m(Module1.PerAppDomainInitializers);
    Module1.InitializedPerAppDomain = CrtImplementationDetails.Progress.State.Finished;
  }

  /// <summary>
  /// The module's start-up in this domain. The default domain runs the native and per-process
  /// stages under the start-up lock; another domain first makes the default domain start the
  /// module if it still needs to. Every domain then runs its own stage, counts as initialised and
  /// registers for its unload.
  /// </summary>
  internal static unsafe void InitializeLanguageSupport(CrtImplementationDetails.LanguageSupport* support)
  {
    Module1.IsDefaultDomain = AppDomain.CurrentDomain.IsDefaultAppDomain();
    if (Module1.IsDefaultDomain)
      Module1.DefaultDomainEntered = true;
    IntPtr fiber = new IntPtr(Module1._getFiberPtrId());
    bool nested = false;
    try
    {
      while (true)
      {
        IntPtr owner = Interlocked.CompareExchange(ref Module1.__native_startup_lock, fiber, IntPtr.Zero);
        if (owner == IntPtr.Zero)
          break;
        if (owner == fiber)
        {
          nested = true;
          break;
        }
        Module1.Sleep(1000U);
      }
      Module1.InitializeVtables(support);
      if (Module1.IsDefaultDomain)
      {
        Module1.InitializeNative(support);
        Module1.InitializePerProcess(support);
      }
      else if (Module1.ShouldRunNativeStartup())
        Module1.OnDefaultAppDomainLoadFailed(support);
    }
    finally
    {
      if (!nested)
        Interlocked.Exchange(ref Module1.__native_startup_lock, IntPtr.Zero);
    }
    Module1.InitializePerAppDomain(support);
    Module1.Initialized = 1;
    Module1.OnUnloadRegistrationFailed(support);
  }

  /// <summary>
  /// The lock object of the exit lists sits behind a GCHandle whose value LockHandle keeps: the
  /// first set allocates the handle, later ones retarget it.
  /// </summary>
  internal static unsafe void SetLockObject(object value)
  {
    ValueType handle = Module1.GetLockHandle();
    if (handle == null)
      Module1.LockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
    else
    {
      GCHandle allocated = (GCHandle) handle;
      allocated.Target = value;
    }
  }

  internal static object GetLockObject()
  {
    ValueType handle = Module1.GetLockHandle();
    return handle != null ? ((GCHandle) handle).Target : null;
  }

  internal static unsafe void FreeLockObject()
  {
    ValueType handle = Module1.GetLockHandle();
    if (handle == null)
      return;
    ((GCHandle) handle).Free();
    Module1.LockHandle = null;
  }

  /// <summary>
  /// Registers an exit function with this domain's list.
  /// </summary>
  internal static unsafe int _atexit_m_appdomain(delegate*<void> function)
  {
    return Module1.AddToExitList(Module1._encode_pointer((void*) function), ref Module1.__exit_list_size_app_domain, ref Module1.__onexitbegin_app_domain, ref Module1.__onexitend_app_domain);
  }

  /// <summary>
  /// Appends an encoded function to an exit list under the lock: 0 on success, -1 when the
  /// function is null or the lock was never set up. A full list grows by its own size, by at most
  /// 512 entries.
  /// </summary>
  internal static unsafe int AddToExitList(void* function, ref uint size, ref delegate*<void>* beginSlot, ref delegate*<void>* endSlot)
  {
    if (function == null)
      return -1;
    bool registered = false;
    if (Module1.TryEnterLock())
    {
      try
      {
        int begin = (int) Module1._decode_pointer((void*) beginSlot);
        int end = (int) Module1._decode_pointer((void*) endSlot);
        if (size - 1U < (uint) (end - begin) / 4U)
        {
          uint bytes = size * 4U;
          uint grown = bytes + Math.Min(bytes, 2048U);
          int newBegin = (int) Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr(grown)).ToPointer();
          end = newBegin + (end - begin);
          begin = newBegin;
          size = grown / 4U;
          beginSlot = (delegate*<void>*) Module1._encode_pointer((void*) begin);
        }
        *(int*) end = (int) function;
        endSlot = (delegate*<void>*) Module1._encode_pointer((void*) (end + 4));
        registered = true;
      }
      finally
      {
        Module1.TryExitLock();
      }
    }
    return registered ? 0 : -1;
  }

  /// <summary>
  /// Runs this domain's exit list, then frees it.
  /// </summary>
  internal static unsafe void _app_exit_callback()
  {
    Module1.RunExitList(Module1.__exit_list_size_app_domain, ref Module1.__onexitbegin_app_domain, ref Module1.__onexitend_app_domain);
  }

  /// <summary>
  /// Runs the process-wide exit list, then frees it.
  /// </summary>
  internal static unsafe void _exit_callback()
  {
    Module1.RunExitList(Module1.__exit_list_size, ref Module1.__onexitbegin_m, ref Module1.__onexitend_m);
  }

  /// <summary>
  /// Calls the entries from the last registered back to the first. Each slot is cleared (to the
  /// encoded null) before its call, so nothing runs twice; if a call registers more functions,
  /// the walk restarts from the new end of the list. Afterwards the block is freed and the lock
  /// reference that set the list up is dropped. A list that was never set up (size 0) is left
  /// alone.
  /// </summary>
  internal static unsafe void RunExitList(uint size, ref delegate*<void>* beginSlot, ref delegate*<void>* endSlot)
  {
    if (size == 0U)
      return;
    int begin = (int) Module1._decode_pointer((void*) beginSlot);
    int end = (int) Module1._decode_pointer((void*) endSlot);
    try
    {
      if (begin == -1 || begin == 0 || end == 0)
        return;
      int savedBegin = begin;
      int savedEnd = end;
      while ((uint) (end -= 4) >= (uint) begin)
      {
        if ((void*) *(int*) end == Module1._encoded_null())
          continue;
        delegate*<void> function = (delegate*<void>) Module1._decode_pointer((void*) *(int*) end);
        *(int*) end = (int) Module1._encoded_null();
        function();
        int newBegin = (int) Module1._decode_pointer((void*) beginSlot);
        int newEnd = (int) Module1._decode_pointer((void*) endSlot);
        if (newBegin != savedBegin || newEnd != savedEnd)
        {
          begin = savedBegin = newBegin;
          end = savedEnd = newEnd;
        }
      }
    }
    finally
    {
      Marshal.FreeHGlobal(new IntPtr(begin));
      Module1.DecrementLockScope();
    }
  }

  /// <summary>
  /// A facet node's destructor: drops the node's reference on its facet, and deletes the facet
  /// (through its virtual deleting destructor, slot 0) when that was the last one.
  /// </summary>
  internal static unsafe void DestroyFacNodeNoFree(std._Fac_node* node)
  {
    std.locale.facet* facet = Module1.ReleaseFacet((std.locale.facet*) *(int*) ((IntPtr) node + 4));
    if (facet != null)
      ((delegate* unmanaged[Thiscall]<std.locale.facet*, uint, void*>) (void*) *(int*) *(int*) facet)(facet, 1U);
  }

  // ---------------------------------------------------------------------------------------------
  // Vectors: 24 bytes, the aux block at 0 (4 bytes that point back at the vector, which checked
  // iterators copy), the allocator at 8, begin at 12, end at 16, capacity end at 20.
  // ---------------------------------------------------------------------------------------------

  /// <summary>
  /// allocator::allocate: count elements of size bytes through operator new. A count whose byte
  /// size does not fit in 32 bits is refused with bad_alloc before anything is allocated.
  /// </summary>
  internal static unsafe void* AllocateElements(uint count, uint size)
  {
    if (count != 0U && uint.MaxValue / count < size)
      Module1.ThrowBadAlloc();
    return Module1.@new(count * size);
  }

  internal static unsafe float* AllocateFloats(FloatAllocator* allocator, uint _Count)
  {
    return (float*) Module1.AllocateElements(_Count, 4U);
  }

  internal static unsafe QUARAVIK.FontData** AllocateFontDataPointers(FontDataAllocator* allocator, uint _Count)
  {
    return (QUARAVIK.FontData**) Module1.AllocateElements(_Count, 4U);
  }

  internal static unsafe QUARAVIK.Watermark** AllocateWatermarkPointers(WatermarkAllocator* allocator, uint _Count)
  {
    return (QUARAVIK.Watermark**) Module1.AllocateElements(_Count, 4U);
  }

  /// <summary>
  /// The storage step of every reserve below (vector::_Buy): empties the three pointers, then for
  /// a non-zero capacity allocates it and sets begin = end = the block, capacity end past it. A
  /// capacity beyond maxSize is a length error.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ReserveVector(void* vector, uint _Capacity, uint maxSize, uint elementSize)
  {
    *(int*) ((IntPtr) vector + 12) = 0;
    *(int*) ((IntPtr) vector + 16) = 0;
    *(int*) ((IntPtr) vector + 20) = 0;
    if (_Capacity == 0U)
      return false;
    if (maxSize < _Capacity)
      Module1.ThrowLengthError("vector<T> too long");
    int storage = (int) Module1.AllocateElements(_Capacity, elementSize);
    *(int*) ((IntPtr) vector + 12) = storage;
    *(int*) ((IntPtr) vector + 16) = storage;
    *(int*) ((IntPtr) vector + 20) = (int) (_Capacity * elementSize) + storage;
    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ReserveIntVector(IntVector* b, uint _Capacity)
  {
    return Module1.ReserveVector((void*) b, _Capacity, Module1.GetIntVectorMaxSize(b), 4U);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ReserveAppearanceStateVector(AppearanceStateVector* b, uint _Capacity)
  {
    return Module1.ReserveVector((void*) b, _Capacity, Module1.GetAppearanceStateVectorMaxSize(b), 4U);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ReserveUIntVector(UIntVector* b, uint _Capacity)
  {
    return Module1.ReserveVector((void*) b, _Capacity, Module1.GetUIntVectorMaxSize(b), 4U);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ReservePointVector(PointVector* b, uint _Capacity)
  {
    return Module1.ReserveVector((void*) b, _Capacity, Module1.GetPointAllocatorMaxSize((PointAllocator*) ((IntPtr) b + 8)), 8U);
  }

  /// <summary>
  /// Page ranges are 8 bytes, so at most 536870911 fit in a 32-bit byte size.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ReserveRangeVector(RangeVector* b, uint _Capacity)
  {
    return Module1.ReserveVector((void*) b, _Capacity, 536870911U, 8U);
  }

  /// <summary>
  /// vector::clear: nothing lies past the end to move down, so the elements are destroyed (they
  /// own nothing) and the end moves back to the begin. The storage is kept.
  /// </summary>
  internal static unsafe void ClearIntVector(IntVector* b)
  {
    int* first = (int*) *(int*) ((IntPtr) b + 12);
    Module1.DestroyIntRange(first, (int*) *(int*) ((IntPtr) b + 16), (IntAllocator*) ((IntPtr) b + 8));
    *(int*) ((IntPtr) b + 16) = (int) first;
  }

  internal static unsafe void ClearAppearanceStateVector(AppearanceStateVector* b)
  {
    QUARAVIK.AppearanceStateEnum* first = (QUARAVIK.AppearanceStateEnum*) *(int*) ((IntPtr) b + 12);
    Module1.DestroyStateRange(first, (QUARAVIK.AppearanceStateEnum*) *(int*) ((IntPtr) b + 16), (AppearanceStateAllocator*) ((IntPtr) b + 8));
    *(int*) ((IntPtr) b + 16) = (int) first;
  }

  internal static unsafe void ClearUIntVector(UIntVector* b)
  {
    uint* first = (uint*) *(int*) ((IntPtr) b + 12);
    Module1.DestroyUintRange(first, (uint*) *(int*) ((IntPtr) b + 16), (UIntAllocator*) ((IntPtr) b + 8));
    *(int*) ((IntPtr) b + 16) = (int) first;
  }

  internal static unsafe void ClearPointVector(PointVector* b)
  {
    QUARAVIK.Point* first = (QUARAVIK.Point*) *(int*) ((IntPtr) b + 12);
    Module1.DestroyPointRange(first, (QUARAVIK.Point*) *(int*) ((IntPtr) b + 16), (PointAllocator*) ((IntPtr) b + 8));
    *(int*) ((IntPtr) b + 16) = (int) first;
  }

  internal static unsafe void ClearRangeVector(RangeVector* b)
  {
    *(int*) ((IntPtr) b + 16) = *(int*) ((IntPtr) b + 12);
  }

  /// <summary>
  /// The uninitialised copy of the appearance-state vector (its _Ucopy): element by element, as
  /// CopyAppearanceStatesForward does; returns the end of the copy.
  /// </summary>
  internal static unsafe QUARAVIK.AppearanceStateEnum* MoveStateRangeAllocated(AppearanceStateVector* b, QUARAVIK.AppearanceStateEnum* _First, QUARAVIK.AppearanceStateEnum* _Last, QUARAVIK.AppearanceStateEnum* _Ptr)
  {
    return Module1.CopyAppearanceStatesForward(_First, _Last, _Ptr, new forward_iterator_tag(), new _Nonscalar_ptr_iterator_tag(), new _Range_checked_iterator_tag());
  }

  /// <summary>
  /// Copies the 8-byte elements of [_First, _Last) to _Dest one by one, front to back, and returns
  /// the end of the copy.
  /// </summary>
  internal static unsafe void* Copy8ByteElements(void* _First, void* _Last, void* _Dest)
  {
    byte* source = (byte*) _First;
    byte* target = (byte*) _Dest;
    for (; source != (byte*) _Last; source += 8, target += 8)
      *(long*) target = *(long*) source;
    return target;
  }

  internal static unsafe QUARAVIK.Point* MovePointRangeForward(QUARAVIK.Point* _First, QUARAVIK.Point* _Last, QUARAVIK.Point* _Dest)
  {
    return (QUARAVIK.Point*) Module1.Copy8ByteElements((void*) _First, (void*) _Last, (void*) _Dest);
  }

  internal static unsafe QUARAVIK.Point* MovePointRangeAllocated(PointVector* b, QUARAVIK.Point* _First, QUARAVIK.Point* _Last, QUARAVIK.Point* _Ptr)
  {
    return (QUARAVIK.Point*) Module1.Copy8ByteElements((void*) _First, (void*) _Last, (void*) _Ptr);
  }

  internal static unsafe QUARAVIK.Document.PageRange* MovePageRangeForward(QUARAVIK.Document.PageRange* _First, QUARAVIK.Document.PageRange* _Last, QUARAVIK.Document.PageRange* _Dest)
  {
    return (QUARAVIK.Document.PageRange*) Module1.Copy8ByteElements((void*) _First, (void*) _Last, (void*) _Dest);
  }

  internal static unsafe QUARAVIK.Document.PageRange* MovePageRangeAllocated(RangeVector* b, QUARAVIK.Document.PageRange* _First, QUARAVIK.Document.PageRange* _Last, QUARAVIK.Document.PageRange* _Ptr)
  {
    return (QUARAVIK.Document.PageRange*) Module1.Copy8ByteElements((void*) _First, (void*) _Last, (void*) _Ptr);
  }

  /// <summary>
  /// The point vector's copy constructor: its own aux block, storage for _Right's size, then the
  /// points copied in.
  /// </summary>
  internal static unsafe PointVector* ConstructPointVectorCopy(PointVector* b, PointVector* _Right)
  {
    Module1.AllocatePointAux((PointAuxAllocator*) b, (PointAllocator*) ((IntPtr) _Right + 8));
    if (Module1.ReservePointVector(b, Module1.GetPointVectorSize(_Right)))
      *(int*) ((IntPtr) b + 16) = (int) Module1.MovePointRangeAllocated(b, (QUARAVIK.Point*) *(int*) ((IntPtr) _Right + 12), (QUARAVIK.Point*) *(int*) ((IntPtr) _Right + 16), (QUARAVIK.Point*) *(int*) ((IntPtr) b + 12));
    return b;
  }

  /// <summary>
  /// The destructor of a vector whose elements own nothing: ReleaseFloatVector frees the storage
  /// and zeroes the three pointers (the same for every such vector), then the aux block at 0 is
  /// freed.
  /// </summary>
  internal static unsafe void DestroyVector(void* vector)
  {
    Module1.ReleaseFloatVector((FloatVector*) vector);
    Module1.delete((void*) *(int*) vector);
  }

  internal static unsafe void DestroyPointVector(PointVector* b)
  {
    Module1.DestroyVector((void*) b);
  }

  /// <summary>
  /// The border entry's destructor: its int vector at 12 is the only member that owns memory.
  /// </summary>
  internal static unsafe void DestroyBorderEntryNoFree(QUARAVIK.BorderEntry* entry)
  {
    Module1.DestroyVector((void*) ((IntPtr) entry + 12));
  }

  /// <summary>
  /// The border style's destructor: its unsigned vector at 8 is the only member that owns memory.
  /// </summary>
  internal static unsafe void DestroyBorderStyleNoFree(QUARAVIK.BorderStyle* style)
  {
    Module1.DestroyVector((void*) ((IntPtr) style + 8));
  }

  /// <summary>
  /// The implement properties' destructor: the appearance-state vector at 0.
  /// </summary>
  internal static unsafe void DestroyImplementPropertiesNoFree(QUARAVIK.AnnotImplementProperties* properties)
  {
    Module1.DestroyVector((void*) properties);
  }

  /// <summary>
  /// Destroys the 24-byte point vectors of [_First, _Last) in order.
  /// </summary>
  internal static unsafe void DestroyPointVectorRange(PointVector* _First, PointVector* _Last, PointVectorAllocator* _Al, _Nonscalar_ptr_iterator_tag tag)
  {
    for (; _First != _Last; _First = (PointVector*) ((IntPtr) _First + 24))
      Module1.DestroyPointVector(_First);
  }

  /// <summary>
  /// vector::swap of two point vectors. The aux blocks are traded and their back pointers swapped
  /// too, so each still points at its own vector. With equal allocators (AlwaysEqual: all are) the
  /// begin, end and capacity end are traded; otherwise the contents go through a copy.
  /// </summary>
  internal static unsafe void SwapPointVectors(PointVector* _Left, PointVector* _Right)
  {
    if (_Left == _Right)
      return;
    Module1.SwapAuxContainers((_Aux_cont**) _Left, (_Aux_cont**) _Right);
    int* leftAux = (int*) *(int*) _Left;
    int* rightAux = (int*) *(int*) _Right;
    int container = *leftAux;
    *leftAux = *rightAux;
    *rightAux = container;
    if (Module1.AlwaysEqual((PointAllocator*) ((IntPtr) _Left + 8), (PointAllocator*) ((IntPtr) _Right + 8)))
    {
      Module1.SwapPointPointers((QUARAVIK.Point**) ((IntPtr) _Left + 12), (QUARAVIK.Point**) ((IntPtr) _Right + 12));
      Module1.SwapPointPointers((QUARAVIK.Point**) ((IntPtr) _Left + 16), (QUARAVIK.Point**) ((IntPtr) _Right + 16));
      Module1.SwapPointPointers((QUARAVIK.Point**) ((IntPtr) _Left + 20), (QUARAVIK.Point**) ((IntPtr) _Right + 20));
    }
    else
    {
      PointVector* copy = (PointVector*) Module1.@new(24U);
      Module1.ConstructPointVectorCopy(copy, _Left);
      Module1.AssignPointVector(_Left, _Right);
      Module1.AssignPointVector(_Right, copy);
      Module1.DestroyPointVector(copy);
      Module1.delete((void*) copy);
    }
  }

  /// <summary>
  /// The page-range vector's aux block: 4 bytes pointing back at the vector, kept in its first
  /// word (as AllocatePointAux and its siblings do for the other vectors).
  /// </summary>
  internal static unsafe void AllocateRangeVectorAux(RangeVector* b)
  {
    void* aux = Module1.@new(4U);
    if (aux != null)
      *(int*) aux = (int) b;
    *(int*) b = (int) aux;
  }

  /// <summary>
  /// The page-range vector's default constructor: an aux block and no storage.
  /// </summary>
  internal static unsafe RangeVector* ConstructRangeVector(RangeVector* b)
  {
    Module1.AllocateRangeVectorAux(b);
    Module1.ReserveRangeVector(b, 0U);
    return b;
  }

  internal static unsafe RangeVector* ConstructRangeVectorCopy(RangeVector* b, RangeVector* _Right)
  {
    Module1.AllocateRangeVectorAux(b);
    QUARAVIK.Document.PageRange* first = (QUARAVIK.Document.PageRange*) *(int*) ((IntPtr) _Right + 12);
    QUARAVIK.Document.PageRange* last = (QUARAVIK.Document.PageRange*) *(int*) ((IntPtr) _Right + 16);
    if (Module1.ReserveRangeVector(b, (uint) ((int) last - (int) first >> 3)))
      *(int*) ((IntPtr) b + 16) = (int) Module1.MovePageRangeAllocated(b, first, last, (QUARAVIK.Document.PageRange*) *(int*) ((IntPtr) b + 12));
    return b;
  }

  /// <summary>
  /// The 80-byte merge entry's copy constructor, part by part as CopyBackwardMergeInfos assigns
  /// it: the file name at 0, the page ranges at 28, the string at 52.
  /// </summary>
  internal static unsafe QUARAVIK.Document.MergeFileInfoW* ConstructMergeFileInfoCopy(QUARAVIK.Document.MergeFileInfoW* b, QUARAVIK.Document.MergeFileInfoW* _Right)
  {
    Module1.ConstructWideString((wstring*) b, (wstring*) _Right);
    Module1.ConstructRangeVectorCopy((RangeVector*) ((IntPtr) b + 28), (RangeVector*) ((IntPtr) _Right + 28));
    Module1.ConstructWideString((wstring*) ((IntPtr) b + 52), (wstring*) ((IntPtr) _Right + 52));
    return b;
  }

  /// <summary>
  /// vector::push_back for the 32-byte line attributes. With room left the value is copied to the
  /// end. Otherwise the storage grows by half (at least to one more element, at most to
  /// GetLineAttrVectorMaxSize), the old elements and then the value are copied over, and the old block is freed.
  /// The value is copied first in case it lies in the vector.
  /// </summary>
  internal static unsafe void PushBackLineAttr(LineAttrVector* b, QUARAVIK.Graphics.LineAttr* _Val)
  {
    int first = *(int*) ((IntPtr) b + 12);
    int last = *(int*) ((IntPtr) b + 16);
    uint size = Module1.GetLineAttrVectorSize(b);
    uint capacity = first == 0 ? 0U : (uint) (*(int*) ((IntPtr) b + 20) - first >> 5);
    if (size < capacity)
    {
      Module1.memmove_s((void*) last, 32U, (void*) _Val, 32U);
      *(int*) ((IntPtr) b + 16) = last + 32;
      return;
    }
    byte* value = stackalloc byte[32];
    Module1.memmove_s((void*) value, 32U, (void*) _Val, 32U);
    uint maxSize = Module1.GetLineAttrVectorMaxSize(b);
    if (maxSize - size < 1U)
      Module1.ThrowLengthError("vector<T> too long");
    capacity = maxSize - capacity / 2U < capacity ? 0U : capacity + capacity / 2U;
    if (capacity < size + 1U)
      capacity = size + 1U;
    int storage = (int) Module1.AllocateElements(capacity, 32U);
    if (size > 0U)
      Module1.memmove_s((void*) storage, size * 32U, (void*) first, size * 32U);
    Module1.memmove_s((void*) (storage + (int) size * 32), 32U, (void*) value, 32U);
    if (first != 0)
    {
      Module1.DestroyLineAttrRange((QUARAVIK.Graphics.LineAttr*) first, (QUARAVIK.Graphics.LineAttr*) last, (LineAttrAllocator*) ((IntPtr) b + 8));
      Module1.delete((void*) first);
    }
    *(int*) ((IntPtr) b + 20) = storage + (int) capacity * 32;
    *(int*) ((IntPtr) b + 16) = storage + (int) (size + 1U) * 32;
    *(int*) ((IntPtr) b + 12) = storage;
  }

  /// <summary>
  /// The default constructor of the stroke attributes: a 1-unit line with the page's default cap
  /// and join, the PDF default miter limit of 10 and a solid dash pattern (an empty dash vector
  /// with its aux block, phase 0).
  /// </summary>
  internal static unsafe QUARAVIK.GenericAttributes* ConstructGenericAttributes(QUARAVIK.GenericAttributes* attributes)
  {
    *(float*) attributes = 1f;
    *(int*) ((IntPtr) attributes + 4) = (int) QUARAVIK.Page.DefaultLineCapStyle;
    *(int*) ((IntPtr) attributes + 8) = (int) QUARAVIK.Page.DefaultLineJoinStyle;
    *(float*) ((IntPtr) attributes + 12) = 10f;
    FloatVector* dashes = (FloatVector*) ((IntPtr) attributes + 16);
    Module1.AllocateFloatAux((FloatAuxAllocator*) dashes, (FloatAllocator*) ((IntPtr) dashes + 8));
    Module1.ReserveFloatVector(dashes, 0U);
    *(float*) ((IntPtr) attributes + 40) = 0f;
    return attributes;
  }

  // ---------------------------------------------------------------------------------------------
  // Checked vector iterators: the vector's aux block at 0 (zero when the iterator has no vector),
  // the element pointer at 4.
  // ---------------------------------------------------------------------------------------------

  /// <summary>
  /// operator+= of a checked vector iterator: it must belong to a vector, and the new position
  /// must stay within that vector's begin and end, or the invalid-parameter handler runs; then the
  /// position moves by _Off elements of elementSize bytes.
  /// </summary>
  internal static unsafe void AdvanceCheckedIterator(void* iterator, int _Off, int elementSize)
  {
    int aux = *(int*) iterator;
    if (aux == 0)
      Module1._invalid_parameter_noinfo();
    _Container_base_aux* vector = Module1.GetAuxContainer((_Aux_cont*) aux);
    uint position = (uint) (*(int*) ((IntPtr) iterator + 4) + _Off * elementSize);
    if (position > *(uint*) ((IntPtr) vector + 16) || position < *(uint*) ((IntPtr) vector + 12))
      Module1._invalid_parameter_noinfo();
    *(int*) ((IntPtr) iterator + 4) = (int) position;
  }

  internal static unsafe RegionConstIterator* AdvanceRegionConstIterator(RegionConstIterator* self, int _Off)
  {
    Module1.AdvanceCheckedIterator((void*) self, _Off, 32);
    return self;
  }

  internal static unsafe PointVectorConstIterator* AdvancePointVectorConstIterator(PointVectorConstIterator* self, int _Off)
  {
    Module1.AdvanceCheckedIterator((void*) self, _Off, 24);
    return self;
  }

  internal static unsafe PointConstIterator* AdvancePointConstIterator(PointConstIterator* self, int _Off)
  {
    Module1.AdvanceCheckedIterator((void*) self, _Off, 8);
    return self;
  }

  internal static unsafe IntConstIterator* AdvanceIntConstIterator(IntConstIterator* self, int _Off)
  {
    Module1.AdvanceCheckedIterator((void*) self, _Off, 4);
    return self;
  }

  internal static unsafe AppearanceStateConstIterator* AdvanceAppearanceStateConstIterator(AppearanceStateConstIterator* self, int _Off)
  {
    Module1.AdvanceCheckedIterator((void*) self, _Off, 4);
    return self;
  }

  internal static unsafe UIntConstIterator* AdvanceUIntConstIterator(UIntConstIterator* self, int _Off)
  {
    Module1.AdvanceCheckedIterator((void*) self, _Off, 4);
    return self;
  }

  internal static unsafe FloatConstIterator* AdvanceFloatConstIterator(FloatConstIterator* self, int _Off)
  {
    Module1.AdvanceCheckedIterator((void*) self, _Off, 4);
    return self;
  }

  internal static unsafe WatermarkConstIterator* AdvanceWatermarkConstIterator(WatermarkConstIterator* self, int _Off)
  {
    Module1.AdvanceCheckedIterator((void*) self, _Off, 4);
    return self;
  }

  // ---------------------------------------------------------------------------------------------
  // The dash pattern and the base annotation.
  // ---------------------------------------------------------------------------------------------

  /// <summary>
  /// The pattern's destructor: the dash floats are the vector at offset 0, the only member that
  /// owns memory.
  /// </summary>
  internal static unsafe void DestroyLineDashPattern(QUARAVIK.GenericAttributes.LineDashPattern* pattern)
  {
    Module1.DestroyVector((void*) pattern);
  }

  /// <summary>
  /// Same three-way copy as AssignIntVector, for the 4-byte dash floats; an empty source clears
  /// the target and keeps its storage, as ClearIntVector does.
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
        *(int*) ((IntPtr) b + 16) = (int) begin;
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
  internal static unsafe nsPDFEditor_CLR.ClrGenericAttributes.ClrLineDashPattern ToClrLineDashPattern(QUARAVIK.GenericAttributes.LineDashPattern* pattern)
  {
    nsPDFEditor_CLR.ClrGenericAttributes.ClrLineDashPattern result = new nsPDFEditor_CLR.ClrGenericAttributes.ClrLineDashPattern();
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
  internal static unsafe QUARAVIK.Annotation* AssignAnnotation(QUARAVIK.Annotation* annotation, QUARAVIK.Annotation* _Right)
  {
    Module1.memmove_s((void*) annotation, (uint) sizeof(QUARAVIK.Annotation), (void*) _Right, (uint) sizeof(QUARAVIK.Annotation));
    return annotation;
  }

  /// <summary>
  /// The base annotation's destructor: its plain-valued record owns no memory of its own.
  /// </summary>
  internal static unsafe void DestroyAnnotation(QUARAVIK.Annotation* annotation)
  {
  }
}
