/*
 * Handles start-up and shutdown bookkeeping for this module, and provides low-level helpers for
 * annotation records held in unmanaged memory. Start-up state lives in static fields of Module1:
 * reason codes, progress flags, a domain counter, and a reference-counted lock object.
 * TryInitializeNativeModule increments the domain counter before InitializeLanguageSupport, and
 * the unload paths decrement it, so only the caller that brings it to zero runs
 * UninitializeDefaultDomain. A language-support record keeps a GCHandle in its first 32-bit field,
 * which carries the current failure message. The remaining helpers read and write record fields at
 * fixed byte offsets, and free a record only when bit 0 of a flags argument is set.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;
using std;

internal partial class Module1 {
  /// <summary>
  /// Each reason-code check reads a value recorded elsewhere; a fresh field holding uint.MaxValue
  /// makes every "is set" query return false.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsDllMainReasonSet() {
    // The reason value uint.MaxValue (all bits set) marks "not yet recorded".
    return Module1.__native_dllmain_reason != uint.MaxValue;
  }

  /// <summary>
  /// Reason code 1 is treated as the attach case and 0, below, as the detach case;
  /// IsSafeForManagedCode tests the same two values.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsDllMainProcessAttach() {
    return Module1.__native_dllmain_reason == 1U;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsDllMainProcessDetach() {
    return Module1.__native_dllmain_reason == 0U;
  }

  /// <summary>
  /// Uses the same uint.MaxValue sentinel as the DllMain reason, but for a second, separately
  /// recorded reason code.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsVcclritReasonSet() {
    return Module1.__native_vcclrit_reason != uint.MaxValue;
  }

  /// <summary>
  /// Returns true unless a DllMain reason of attach (1) or detach (0) is recorded while the second
  /// reason is still unset. Example: DllMain reason 1 with the second reason at uint.MaxValue fails
  /// both early tests, and the last test yields false. DllMain reason 2 yields true.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsSafeForManagedCode() {
    if (Module1.__native_dllmain_reason == uint.MaxValue)
      return true;
    if (Module1.__native_vcclrit_reason != uint.MaxValue)
      return true;
    return Module1.__native_dllmain_reason != 1U && Module1.__native_dllmain_reason != 0U;
  }

  /// <summary>
  /// Ignores its cookie and always returns 0.
  /// </summary>
  internal static unsafe int KeepAliveCallback(void* cookie) {
    GC.KeepAlive(int.MaxValue);
    return 0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool ShouldRunNativeStartup() {
    // Start-up is needed when the first condition holds and PerProcessInitialized is not yet set, or when the second
    // holds, NativeInitialized is not yet set and native start-up has not begun.
    return Module1.HasPerProcessInitializers() && !Module1.PerProcessInitialized || Module1.HasNativeInitializers() && !Module1.NativeInitialized && Module1.__native_startup_state == __enative_startup_state.__uninitialized;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsDefaultDomainEntered() {
    return Module1.DefaultDomainEntered;
  }

  /// <summary>
  /// Each reset helper returns one start-up field to its initial value (0, false or
  /// Progress.State.Uninitialized) and does nothing else, so the order of calls is up to the
  /// caller.
  /// </summary>
  internal static void ClearInitialized() {
    Module1.Initialized = 0;
  }

  internal static void ClearExitGuard() {
    Module1.ExitGuard = 0;
  }

  internal static void ClearIsDefaultDomain() {
    Module1.IsDefaultDomain = false;
  }

  internal static void ResetInitializedNative() {
    Module1.InitializedNative = CrtImplementationDetails.Progress.State.Uninitialized;
  }

  internal static void ResetInitializedVtables() {
    Module1.InitializedVtables = CrtImplementationDetails.Progress.State.Uninitialized;
  }

  internal static void ResetInitializedPerProcess() {
    Module1.InitializedPerProcess = CrtImplementationDetails.Progress.State.Uninitialized;
  }

  internal static void ResetInitializedPerAppDomain() {
    Module1.InitializedPerAppDomain = CrtImplementationDetails.Progress.State.Uninitialized;
  }

  /// <summary>
  /// The failure message is stored before EnterDefaultDomain runs. A catch that reads
  /// GetNativeHandleMessage, as TryInitializeNativeModule does, then reports this step if entering
  /// the domain throws.
  /// </summary>
  internal static unsafe void OnDefaultAppDomainLoadFailed(CrtImplementationDetails.LanguageSupport* support) {
    Module1.SetNativeHandleMessage((NativeHandle*) support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
    Module1.EnterDefaultDomain();
  }

  /// <summary>
  /// Follows the same pattern: the message is stored first, then OnDomainUnload is registered as
  /// the module uninitialiser, so a failure there is reported with this text.
  /// </summary>
  [DebuggerStepThrough]
  internal static unsafe void OnUnloadRegistrationFailed(CrtImplementationDetails.LanguageSupport* support) {
    Module1.SetNativeHandleMessage((NativeHandle*) support, "The C++ module failed to load during registration for the unload events.\n");
    Module1.RegisterModuleUninitializer(new EventHandler(Module1.OnDomainUnload));
  }

  internal static void InvokeAppExitCallback() {
    Module1._app_exit_callback();
  }

  /// <summary>
  /// Runs the exit callback, then clears PerProcessInitialized before any runtime shutdown.
  /// NativeInitialized is cleared last in every case, and the cookie is ignored.
  /// </summary>
  internal static unsafe int ExitCallbackCleanup(void* cookie) {
    Module1._exit_callback();
    Module1.PerProcessInitialized = false;
    // The C runtime is shut down only if NativeInitializedHere shows it was started here; afterwards the startup
    // state is reset so a later load can start it again.
    if (Module1.NativeInitializedHere) {
      Module1._cexit();
      Module1.__native_startup_state = __enative_startup_state.__uninitialized;
      Module1.NativeInitializedHere = false;
    }
    Module1.NativeInitialized = false;
    return 0;
  }

  /// <summary>
  /// This is the handler that OnUnloadRegistrationFailed registers through
  /// RegisterModuleUninitializer.
  /// </summary>
  [PrePrepareMethod]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  internal static void OnDomainUnload(object source, EventArgs arguments) {
    // Runs only when the module finished initialising here, and only once: the exchange sets the
    // guard to 1, so a second unload event returns without running the exit callbacks again.
    if (Module1.Initialized == 0 || Interlocked.Exchange(ref Module1.ExitGuard, 1) != 0)
      return;
    // The counter is decremented before the callback so the last owner is known even if the
    // callback throws; UninitializeDefaultDomain runs only when this call brought the count to zero.
    bool flag = Interlocked.Decrement(ref Module1.InitializedDomainCount) == 0;
    Module1._app_exit_callback();
    if (!flag)
      return;
    Module1.UninitializeDefaultDomain();
  }

  [DebuggerStepThrough]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  internal static unsafe void HandleUnloadException(CrtImplementationDetails.LanguageSupport* support, Exception innerException) {
    try {
      bool flag = Interlocked.Decrement(ref Module1.InitializedDomainCount) == 0;
      Module1.InvokeAppExitCallback();
      if (!flag)
        return;
      Module1.UninitializeDefaultDomain();
    } catch (Exception ex1) {
      // Exceptions from cleanup are passed to ThrowNestedModuleLoadException together with the start-up exception, so neither
      // is lost.
      Module1.ThrowNestedModuleLoadException(innerException, ex1);
    } catch {
      // A non-Exception throw carries no object, so null is passed as the cleanup exception.
      Module1.ThrowNestedModuleLoadException(innerException, null);
    }
  }

  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [DebuggerStepThrough]
  internal static unsafe void TryInitializeNativeModule(CrtImplementationDetails.LanguageSupport* support) {
    // The flag records whether the domain counter was incremented, so the catch blocks undo the
    // increment through HandleUnloadException only in that case.
    bool flag = false;
    RuntimeHelpers.PrepareConstrainedRegions();
    try {
      // This generic message is stored first. Later steps such as OnDefaultAppDomainLoadFailed
      // overwrite it, so the thrown exception names the step that failed.
      Module1.SetNativeHandleMessage((NativeHandle*) support, "The C++ module failed to load.\n");
      RuntimeHelpers.PrepareConstrainedRegions();
      // The empty try with its work in finally keeps the increment and the flag update together,
      // because a thread abort does not interrupt a finally block.
      try {
      } finally {
        Interlocked.Increment(ref Module1.InitializedDomainCount);
        flag = true;
      }
      Module1.InitializeLanguageSupport(support);
    } catch (Exception ex1) {
      if (flag)
        Module1.HandleUnloadException(support, ex1);
      // If HandleUnloadException throws its own nested exception, this line is not reached.
      // Otherwise the load exception is thrown with the most recently stored message.
      Module1.ThrowModuleLoadException(Module1.GetNativeHandleMessage((NativeHandle*) support), ex1);
    } catch {
      if (flag)
        Module1.HandleUnloadException(support, null);
      Module1.ThrowModuleLoadException(Module1.GetNativeHandleMessage((NativeHandle*) support), null);
    }
  }

  /// <summary>
  /// Allocates the message handle so later SetNativeHandleMessage calls have a target;
  /// DestroyLanguageSupport frees it again.
  /// </summary>
  internal static unsafe CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(CrtImplementationDetails.LanguageSupport* support) {
    Module1.AllocNativeHandle((NativeHandle*) support);
    return support;
  }

  internal static unsafe void DestroyLanguageSupport(CrtImplementationDetails.LanguageSupport* support) {
    Module1.FreeNativeHandle((NativeHandle*) support);
  }

  [DebuggerStepThrough]
  internal static unsafe NativeHandle* AllocNativeHandle(NativeHandle* handle) {
    // Creates an empty normal GCHandle, casts its IntPtr to int, and stores it in the record's
    // first field, where the other handle helpers read it back.
    IntPtr intPtr = (IntPtr) GCHandle.Alloc(null);
    *(int*) handle = (int) intPtr.ToPointer();
    return handle;
  }

  /// <summary>
  /// Frees the handle read from the first field, then zeroes the field so the record no longer
  /// refers to it.
  /// </summary>
  [DebuggerStepThrough]
  internal static unsafe void FreeNativeHandle(NativeHandle* handle) {
    ((GCHandle) new IntPtr(*(int*) handle)).Free();
    *(int*) handle = 0;
  }

  [DebuggerStepThrough]
  internal static unsafe NativeHandle* SetNativeHandleMessage(NativeHandle* handle, string t) {
    // Rebuilds the GCHandle from the stored 32-bit value and replaces its target. Every message
    // goes through this one handle, so only the latest is kept.
    GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
    gcHandle.Target = (object) t;
    return handle;
  }

  /// <summary>
  /// Returns the string most recently stored by SetNativeHandleMessage.
  /// </summary>
  internal static unsafe string GetNativeHandleMessage(NativeHandle* handle) {
    return (string) ((GCHandle) new IntPtr(*(int*) handle)).Target;
  }

  /// <summary>
  /// Returns the destination unchanged; nothing is copied from _Pcont.
  /// </summary>
  [SpecialName]
  internal static unsafe std._Container_base_aux* ContainerBaseAuxAssign(
    std._Container_base_aux* container,
    std._Container_base_aux* _Pcont)
  {
    return container;
  }

  /// <summary>
  /// The what text is read from a string buffer at byte offset 12 in the error record;
  /// GetRuntimeErrorWhat uses the same offset.
  /// </summary>
  internal static unsafe sbyte* GetLogicErrorWhat(std.logic_error* error) {
    return Module1.StringData((std.StringBuffer*) ((IntPtr) error + 12));
  }

  internal static unsafe sbyte* GetRuntimeErrorWhat(std.runtime_error* error) {
    return Module1.StringData((std.StringBuffer*) ((IntPtr) error + 12));
  }

  /// <summary>
  /// Registers pf with the per-domain exit list; any nonzero result from registration ends the
  /// process through abort.
  /// </summary>
  internal static unsafe void _AtModuleExit_m(delegate*<void> pf) {
    if (Module1._atexit_m_appdomain(pf) != 0)
      Module1.abort();
  }

  /// <summary>
  /// A facet node is two 32-bit fields: the next-node pointer at offset 0 and the facet pointer at
  /// offset 4.
  /// </summary>
  internal static unsafe std._Fac_node* InitFacNode(
    std._Fac_node* node,
    std._Fac_node* _Nextarg,
    std.locale.facet* _Facptrarg)
  {
    *(int*) node = (int) _Nextarg;
    *(int*) ((IntPtr) node + 4) = (int) _Facptrarg;
    return node;
  }

  internal static unsafe void _Fac_tidy_m() {
    // num is the lock index passed to both AcquireLibraryLock and ReleaseLibraryLock, so the two
    // calls must use the same value.
    int num = 0;
    bool flag = false;
    RuntimeHelpers.PrepareConstrainedRegions();
    try {
      // The lock taken by AcquireLibraryLock is only released if the finally block above completed,
      // tracked by the flag.
      RuntimeHelpers.PrepareConstrainedRegions();
      try {
      } finally {
        Module1.AcquireLibraryLock(num);
        flag = true;
      }
      // Each node's next pointer at offset 0 is read into the head before DestroyFacNode frees
      // that node. An empty list skips the loop entirely.
      while (Module1._Fac_head != null) {
        std._Fac_node* ti = Module1._Fac_head;
        Module1._Fac_head = (std._Fac_node*) *(int*) Module1._Fac_head;
        // Flag 1 makes DestroyFacNode release the node's memory as well as destroy it.
        Module1.DestroyFacNode(ti, 1U);
      }
    } finally {
      if (flag)
        Module1.ReleaseLibraryLock(num);
    }
  }

  /// <summary>
  /// Bit 0 of flags decides whether the memory is released after the node is destroyed. The same
  /// pointer is returned either way, and it must not be used after a call with bit 0 set.
  /// </summary>
  internal static unsafe void* DestroyFacNode(std._Fac_node* node, uint flags) {
    Module1.DestroyFacNodeNoFree(node);
    if (((int) flags & 1) != 0)
      Module1.delete((void*) node);
    return (void*) node;
  }

  internal static unsafe void RegisterFacet(std.locale.facet* facet) {
    // The cleanup callback is registered when a facet enters an empty list: on the first call, and
    // again after _Fac_tidy_m has emptied the list.
    if (Module1._Fac_head == null)
      Module1._AtModuleExit_m(&_Fac_tidy_m);
    // The 8 bytes hold a node's two 32-bit fields. The new node links to the current head and is
    // pushed at the front. Example: registering A then B gives the list B, A.
    std._Fac_node* node = (std._Fac_node*) Module1.@new(8U);
    bool constructed = false;
    std._Fac_node* pointer;
    try {
      if (node != null) {
        *(int*) node = (int) Module1._Fac_head;
        *(int*) ((IntPtr) node + 4) = (int) facet;
        pointer = node;
      } else
        pointer = (std._Fac_node*) null;
      // If the writes above throw, constructed stays false and the finally releases the memory. On
      // success, the head is replaced only after this block.
      constructed = true;
    } finally {
      if (!constructed)
        Module1.delete((void*) node);
    }
    Module1._Fac_head = pointer;
  }

  [SpecialName]
  internal static unsafe std.NativeHandle* AssignNativeHandle(std.NativeHandle* node, std.NativeHandle* _Rhs) {
    return node;
  }

  /// <summary>
  /// Converts the stored LockHandle pointer back into a GCHandle and returns it boxed; it returns
  /// null when no handle is stored.
  /// </summary>
  [DebuggerStepThrough]
  internal static unsafe ValueType GetLockHandle() {
    if (Module1.LockHandle != null) {
      IntPtr handle = new IntPtr((void*) Module1.LockHandle);
      return (ValueType) GCHandle.FromIntPtr(handle);
    }
    return null;
  }

  [DebuggerStepThrough]
  internal static unsafe void ResetLockObject(object value) {
    Module1.LockHandle = null;
    Module1.SetLockObject(value);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  [DebuggerStepThrough]
  internal static bool HasLockObject() {
    return Module1.GetLockObject() != null;
  }

  /// <summary>
  /// The lock is reference-counted. The first call creates the lock object and sets LockCount to 0
  /// before the increment, leaving 1; each later call only increments. Pair every call with
  /// ReleaseLockScope or DecrementLockScope.
  /// </summary>
  [DebuggerStepThrough]
  internal static unsafe void AcquireLockScope() {
    if (!Module1.HasLockObject()) {
      object lockObject = new object();
      Module1.LockHandle = null;
      Module1.SetLockObject(lockObject);
      Module1.LockCount = 0;
    }
    ++Module1.LockCount;
  }

  /// <summary>
  /// When the decrement reaches zero, the lock object is freed, and the next AcquireLockScope
  /// creates a new one. Example: two acquires give 2, and two releases give 1 and then 0, which
  /// frees the object.
  /// </summary>
  [DebuggerStepThrough]
  internal static void ReleaseLockScope() {
    --Module1.LockCount;
    if (Module1.LockCount != 0)
      return;
    Module1.FreeLockObject();
  }

  /// <summary>
  /// If no lock object is stored, Monitor.Enter receives null and throws ArgumentNullException;
  /// TryEnterLock is the variant that checks first.
  /// </summary>
  [DebuggerStepThrough]
  internal static void EnterLock() {
    Monitor.Enter(Module1.GetLockObject());
  }

  [DebuggerStepThrough]
  internal static void ExitLock() {
    Monitor.Exit(Module1.GetLockObject());
  }

  [return: MarshalAs(UnmanagedType.U1)]
  [DebuggerStepThrough]
  internal static bool TryEnterLock() {
    bool flag = false;
    // Does nothing and returns false when no lock object exists, so callers must pair it with
    // TryExitLock using the returned flag.
    if (Module1.HasLockObject()) {
      Monitor.Enter(Module1.GetLockObject());
      flag = true;
    }
    return flag;
  }

  /// <summary>
  /// Mirrors TryEnterLock. Monitor.Exit throws if the current thread does not hold the lock, so
  /// call this only after a successful enter.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  [DebuggerStepThrough]
  internal static bool TryExitLock() {
    bool flag = false;
    if (Module1.HasLockObject()) {
      Monitor.Exit(Module1.GetLockObject());
      flag = true;
    }
    return flag;
  }

  [DebuggerStepThrough]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool EnsureLockInitialized() {
    Module1.AcquireLockScope();
    return Module1.HasLockObject();
  }

  /// <summary>
  /// Follows the same steps as ReleaseLockScope: a decrement, then the lock object is freed at
  /// zero.
  /// </summary>
  [DebuggerStepThrough]
  internal static void DecrementLockScope() {
    --Module1.LockCount;
    if (Module1.LockCount != 0)
      return;
    Module1.FreeLockObject();
  }

  [DebuggerStepThrough]
  internal static unsafe int _initatexit_m() {
    bool flag = true;
    int num = 0;
    // Comparing with the local true is the same as testing the result directly. The list is set up
    // only if a lock object exists, and 0 is returned otherwise.
    if (Module1.EnsureLockInitialized() == flag) {
      // The 128-byte block holds 32 entries of 4 bytes, matching __exit_list_size. The begin
      // pointer is stored in encoded form, and an end equal to begin marks an empty list.
      IntPtr hglobal = Marshal.AllocHGlobal(128);
      Module1.__onexitbegin_m = (delegate*<void>*) Module1._encode_pointer(hglobal.ToPointer());
      Module1.__onexitend_m = Module1.__onexitbegin_m;
      Module1.__exit_list_size = 32U;
      num = 1;
    }
    return num;
  }

  /// <summary>
  /// Does the same set-up for the per-domain list, but returns 1 even when no lock object exists
  /// and the list is left unset.
  /// </summary>
  [DebuggerStepThrough]
  internal static unsafe int _initatexit_app_domain() {
    bool flag = true;
    if (Module1.EnsureLockInitialized() == flag) {
      IntPtr hglobal = Marshal.AllocHGlobal(128);
      Module1.__onexitbegin_app_domain = (delegate*<void>*) Module1._encode_pointer(hglobal.ToPointer());
      Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
      Module1.__exit_list_size_app_domain = 32U;
    }
    return 1;
  }

  /// <summary>
  /// Takes the handle of the module that contains ThisModule, so the tokens resolved below are
  /// looked up in this module.
  /// </summary>
  [DebuggerStepThrough]
  internal static ModuleHandle GetThisModuleHandle() {
    return typeof (CrtImplementationDetails.ThisModule).Module.ModuleHandle;
  }

  /// <summary>
  /// The pointer value passed in is treated as a metadata method token. It is cast to int, resolved
  /// in this module, and replaced by the method's callable function pointer.
  /// </summary>
  [DebuggerStepThrough]
  internal static unsafe delegate*<void*> ResolveModuleFunctionPointer(delegate*<void*> methodToken) {
    RuntimeMethodHandle methodHandle = Module1.GetThisModuleHandle().ResolveMethodHandle((int) methodToken);
    IntPtr functionPointer = methodHandle.GetFunctionPointer();
    return (delegate*<void*>) functionPointer.ToPointer();
  }

  /// <summary>
  /// Passes straight through to _time64, handing on _Time unchanged.
  /// </summary>
  internal static unsafe long GetTime64(long* _Time) {
    return Module1._time64(_Time);
  }

  /// <summary>
  /// This placement form allocates nothing and returns _Where, ignoring size; the matching delete
  /// below does nothing.
  /// </summary>
  internal static unsafe void* PlacementNew(uint size, void* _Where) {
    return _Where;
  }

  internal static unsafe void delete(void* pointer, void* place) {
  }

  /// <summary>
  /// Stores the container pointer in the first 32-bit field, where GetAuxContainer reads it back.
  /// </summary>
  internal static unsafe std._Aux_cont* InitAuxContainer(
    std._Aux_cont* aux,
    std._Container_base_aux* _Pcont)
  {
    *(int*) aux = (int) _Pcont;
    return aux;
  }

  internal static unsafe std._Container_base_aux* GetAuxContainer(std._Aux_cont* aux) {
    return (std._Container_base_aux*) *(int*) aux;
  }

  internal static unsafe std._Container_base_aux* ContainerBaseAuxSelf(std._Container_base_aux* container) {
    return container;
  }

  internal static unsafe void DestroyContainerBaseAux(std._Container_base_aux* container) {
  }

  /// <summary>
  /// A zero first field marks an iterator with no container, and IteratorBaseAuxIsValid tests for a
  /// nonzero value.
  /// </summary>
  internal static unsafe std._Iterator_base_aux* InitIteratorBaseAux(std._Iterator_base_aux* iterator) {
    *(int*) iterator = 0;
    return iterator;
  }

  /// <summary>
  /// Copies the container's first field into the iterator, not the container's address; the
  /// equality check below compares those same values.
  /// </summary>
  internal static unsafe void AssignIteratorBaseAux(std._Iterator_base_aux* iterator, std._Container_base_aux* _Pcont) {
    *(int*) iterator = *(int*) _Pcont;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IteratorBaseAuxEquals(std._Iterator_base_aux* iterator, std._Iterator_base_aux* _Other) {
    return *(int*) iterator == *(int*) _Other;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IteratorBaseAuxIsValid(std._Iterator_base_aux* iterator) {
    return *(int*) iterator != 0;
  }

  /// <summary>
  /// Both attribute kinds keep their dash pattern at byte offset 16, so one destroy call serves
  /// both.
  /// </summary>
  internal static unsafe void ClearAttributesDashPattern(QUARAVIK.Graphics.Attributes* attributes) {
    Module1.DestroyLineDashPattern((QUARAVIK.GenericAttributes.LineDashPattern*) ((IntPtr) attributes + 16));
  }

  internal static unsafe void ClearGenericDashPattern(QUARAVIK.GenericAttributes* attributes) {
    Module1.DestroyLineDashPattern((QUARAVIK.GenericAttributes.LineDashPattern*) ((IntPtr) attributes + 16));
  }

  /// <summary>
  /// Always returns Path without reading the record.
  /// </summary>
  internal static unsafe QUARAVIK._ElementType GetPathElementKind(QUARAVIK.Path* path) {
    return QUARAVIK._ElementType.Path;
  }

  /// <summary>
  /// Combines the two flag sets with bitwise OR; a bit set in both stays set once.
  /// </summary>
  internal static QUARAVIK.AnnotFlagsEnum CombineAnnotFlags(QUARAVIK.AnnotFlagsEnum _a, QUARAVIK.AnnotFlagsEnum _b) {
    return _a | _b;
  }

  /// <summary>
  /// The alpha layout is a valid byte at offset 0 and the alpha value as a double at offset 8.
  /// </summary>
  internal static unsafe QUARAVIK.AnnotColor.Alpha* InitAlphaColor(
    QUARAVIK.AnnotColor.Alpha* alpha,
    double _a,
    [MarshalAs(UnmanagedType.U1)] bool valid)
  {
    *((bool*) alpha) = valid;
    *(double*) ((IntPtr) alpha + 8) = _a;
    return alpha;
  }

  internal static unsafe double GetAlphaValue(QUARAVIK.AnnotColor.Alpha* alpha) {
    return *(double*) ((IntPtr) alpha + 8);
  }

  /// <summary>
  /// Visible means the valid byte is set and the absolute alpha is at least 0.00001. Example: a
  /// valid alpha of 0.000005 gives false, and 0.5 gives true. NaN also gives true, because NaN &lt;
  /// 0.00001 is false.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsAlphaVisible(QUARAVIK.AnnotColor.Alpha* alpha) {
    return *((sbyte*) alpha) != (sbyte) 0 && !(Math.Abs(*(double*) ((IntPtr) alpha + 8)) < 0.00001);
  }

  internal static unsafe void SetAlphaValid(QUARAVIK.AnnotColor.Alpha* alpha) {
    *((sbyte*) alpha) = (sbyte) 1;
  }

  internal static unsafe void ClearAlphaValid(QUARAVIK.AnnotColor.Alpha* alpha) {
    *((sbyte*) alpha) = (sbyte) 0;
  }

  /// <summary>
  /// Writes the color specification at offset 0, then an embedded alpha at offset 40 (valid, value
  /// 1.0, same layout as InitAlphaColor). The record's own valid byte goes at offset 56, and the
  /// component doubles at offsets 8, 16 and 24 get 1.0, 0.0 and 0.0.
  /// </summary>
  internal static unsafe QUARAVIK.AnnotColor* InitAnnotColor(
    QUARAVIK.AnnotColor* color,
    QUARAVIK.ColorSpecification _cs,
    [MarshalAs(UnmanagedType.U1)] bool valid)
  {
    *(int*) color = (int) _cs;
    *((sbyte*) ((int) color + 40)) = (sbyte) 1;
    *(double*) ((IntPtr) color + 40 + 8) = 1.0;
    *((bool*) ((int) color + 56)) = valid;
    *(double*) ((IntPtr) color + 8) = 1.0;
    *(double*) ((IntPtr) color + 16) = 0.0;
    *(double*) ((IntPtr) color + 24) = 0.0;
    return color;
  }

  /// <summary>
  /// Requires both the record's valid byte at 56 and the embedded alpha's valid byte, with the same
  /// 0.00001 tolerance as IsAlphaVisible. A freshly initialised color is therefore visible only if
  /// it was created with valid set to true.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsAnnotColorVisible(QUARAVIK.AnnotColor* color) {
    return *((sbyte*) ((int) color + 56)) != (sbyte) 0
      && *((sbyte*) ((int) color + 40)) != (sbyte) 0 && !(Math.Abs(*(double*) ((IntPtr) color + 40 + 8)) < 0.00001);
  }

  internal static unsafe void EnableAnnotColorValid(QUARAVIK.AnnotColor* color) {
    *((sbyte*) ((int) color + 56)) = (sbyte) 1;
  }

  internal static unsafe void ClearAnnotColorValid(QUARAVIK.AnnotColor* color) {
    *((sbyte*) ((int) color + 56)) = (sbyte) 0;
  }

  /// <summary>
  /// BorderEntry keeps its flag byte at offset 36, after the three ints and the int vector that
  /// AssignBorderEntry copies.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsBorderEntryFlagSet(QUARAVIK.BorderEntry* entry) {
    return *((sbyte*) ((int) entry + 36)) != (sbyte) 0;
  }

  internal static unsafe void SetBorderEntryFlag(QUARAVIK.BorderEntry* entry) {
    *((sbyte*) ((int) entry + 36)) = (sbyte) 1;
  }

  internal static unsafe void ClearBorderEntryFlag(QUARAVIK.BorderEntry* entry) {
    *((sbyte*) ((int) entry + 36)) = (sbyte) 0;
  }

  /// <summary>
  /// The flag byte is at offset 24, just after the vector that AssignImplementProperties copies.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsImplementFlagSet(QUARAVIK.AnnotImplementProperties* properties) {
    return *((sbyte*) ((int) properties + 24)) != (sbyte) 0;
  }

  internal static unsafe void SetImplementFlag(QUARAVIK.AnnotImplementProperties* properties) {
    *((sbyte*) ((int) properties + 24)) = (sbyte) 1;
  }

  internal static unsafe void ClearImplementFlag(QUARAVIK.AnnotImplementProperties* properties) {
    *((sbyte*) ((int) properties + 24)) = (sbyte) 0;
  }

  /// <summary>
  /// The flag byte is at offset 32, after the vector at offset 8 that AssignBorderStyle copies.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsBorderStyleFlagSet(QUARAVIK.BorderStyle* style) {
    return *((sbyte*) ((int) style + 32)) != (sbyte) 0;
  }

  internal static unsafe void SetBorderStyleFlag(QUARAVIK.BorderStyle* style) {
    *((sbyte*) ((int) style + 32)) = (sbyte) 1;
  }

  internal static unsafe void ClearBorderStyleFlag(QUARAVIK.BorderStyle* style) {
    *((sbyte*) ((int) style + 32)) = (sbyte) 0;
  }

  internal static unsafe QUARAVIK.AnnotStates* InitAnnotStates(
    QUARAVIK.AnnotStates* states,
    QUARAVIK.StateModelEnum sm)
  {
    *(int*) states = (int) sm;
    return states;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsAnnotStatesValid(QUARAVIK.AnnotStates* states) {
    // Returns false when the state model is Unknown and true for every other value.
    return *(QUARAVIK.StateModelEnum*) states != QUARAVIK.StateModelEnum.Unknown;
  }

  /// <summary>
  /// Performs the same test as IsAnnotStatesValid.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsAnnotStatesValidAlt(QUARAVIK.AnnotStates* states) {
    return *(QUARAVIK.StateModelEnum*) states != QUARAVIK.StateModelEnum.Unknown;
  }

  /// <summary>
  /// Sets the first field to 1 and the second to 0, and writes the valid byte at offset 8;
  /// IsBorderEffectValid reads only that byte.
  /// </summary>
  internal static unsafe QUARAVIK.BorderEffect* InitBorderEffect(
    QUARAVIK.BorderEffect* effect,
    [MarshalAs(UnmanagedType.U1)] bool valid)
  {
    *(int*) effect = 1;
    *(int*) ((IntPtr) effect + 4) = 0;
    *((bool*) ((IntPtr) effect + 8)) = valid;
    return effect;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsBorderEffectValid(QUARAVIK.BorderEffect* effect) {
    return *((sbyte*) ((IntPtr) effect + 8)) != (sbyte) 0;
  }

  internal static unsafe void SetBorderEffectValid(QUARAVIK.BorderEffect* effect) {
    *((sbyte*) ((IntPtr) effect + 8)) = (sbyte) 1;
  }

  internal static unsafe void ClearBorderEffectValid(QUARAVIK.BorderEffect* effect) {
    *((sbyte*) ((IntPtr) effect + 8)) = (sbyte) 0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsExDataValid(QUARAVIK.ExData* exData) {
    return *((sbyte*) ((IntPtr) exData + 4)) != (sbyte) 0;
  }

  internal static unsafe void SetExDataValid(QUARAVIK.ExData* exData) {
    *((sbyte*) ((IntPtr) exData + 4)) = (sbyte) 1;
  }

  internal static unsafe void ClearExDataValid(QUARAVIK.ExData* exData) {
    *((sbyte*) ((IntPtr) exData + 4)) = (sbyte) 0;
  }

  /// <summary>
  /// The ExData layout is an int at offset 0, reset to 0, and the valid byte at offset 4 that the
  /// three helpers above read and write.
  /// </summary>
  internal static unsafe QUARAVIK.ExData* InitExData(
    QUARAVIK.ExData* exData,
    [MarshalAs(UnmanagedType.U1)] bool valid)
  {
    *(int*) exData = 0;
    *((bool*) ((IntPtr) exData + 4)) = valid;
    return exData;
  }

  /// <summary>
  /// Writes the cap flag byte at offset 0, the position enum at 4, and a double at 8 reset to 0.0;
  /// IsLineCapStart reads only the flag byte.
  /// </summary>
  internal static unsafe QUARAVIK.LineCap* InitLineCap(
    QUARAVIK.LineCap* lineCap,
    [MarshalAs(UnmanagedType.U1)] bool bCap,
    QUARAVIK.LineCapPosEnum lcp)
  {
    *((bool*) lineCap) = bCap;
    *(int*) ((IntPtr) lineCap + 4) = (int) lcp;
    *(double*) ((IntPtr) lineCap + 8) = 0.0;
    return lineCap;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsLineCapStart(QUARAVIK.LineCap* lineCap) {
    return *((sbyte*) lineCap) != (sbyte) 0;
  }

  /// <summary>
  /// All three 32-bit fields start at zero.
  /// </summary>
  internal static unsafe QUARAVIK.LineLeader* InitLineLeader(QUARAVIK.LineLeader* leader) {
    *(int*) leader = 0;
    *(int*) ((IntPtr) leader + 4) = 0;
    *(int*) ((IntPtr) leader + 8) = 0;
    return leader;
  }

  /// <summary>
  /// The valid byte sits at offset 4, after the first 32-bit field.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsMeasureValid(QUARAVIK.Measure* measure) {
    return *((sbyte*) ((IntPtr) measure + 4)) != (sbyte) 0;
  }

  internal static unsafe void SetMeasureValid(QUARAVIK.Measure* measure) {
    *((sbyte*) ((IntPtr) measure + 4)) = (sbyte) 1;
  }

  internal static unsafe void ClearMeasureValid(QUARAVIK.Measure* measure) {
    *((sbyte*) ((IntPtr) measure + 4)) = (sbyte) 0;
  }

  internal static unsafe QUARAVIK.AnnotTypesEnum GetAnnotationType(QUARAVIK.Annotation* annotation) {
    // The annotation type is read from offset 264; ValidateAnnotSubtype accepts only Popup
    // there.
    return (QUARAVIK.AnnotTypesEnum) (*(int*) ((IntPtr) annotation + 264));
  }

  /// <summary>
  /// Copies field by field, so the vector at offset 12 is assigned through AssignIntVector rather
  /// than by copying its raw bytes; the flag byte at 36 is copied last.
  /// </summary>
  internal static unsafe QUARAVIK.BorderEntry* AssignBorderEntry(
    QUARAVIK.BorderEntry* entry,
    QUARAVIK.BorderEntry* _Right)
  {
    *(int*) entry = *(int*) _Right;
    *(int*) ((IntPtr) entry + 4) = *(int*) ((IntPtr) _Right + 4);
    *(int*) ((IntPtr) entry + 8) = *(int*) ((IntPtr) _Right + 8);
    Module1.AssignIntVector((std.IntVector*) ((IntPtr) entry + 12), (std.IntVector*) ((IntPtr) _Right + 12));
    *((sbyte*) ((int) entry + 36)) = *((sbyte*) ((int) _Right + 36));
    return entry;
  }

  /// <summary>
  /// Copies two ints, assigns the vector at offset 8 through AssignUIntVector, then copies the flag
  /// byte at 32.
  /// </summary>
  internal static unsafe QUARAVIK.BorderStyle* AssignBorderStyle(
    QUARAVIK.BorderStyle* style,
    QUARAVIK.BorderStyle* _Right)
  {
    *(int*) style = *(int*) _Right;
    *(int*) ((IntPtr) style + 4) = *(int*) ((IntPtr) _Right + 4);
    Module1.AssignUIntVector((std.UIntVector*) ((IntPtr) style + 8), (std.UIntVector*) ((IntPtr) _Right + 8));
    *((sbyte*) ((int) style + 32)) = *((sbyte*) ((int) _Right + 32));
    return style;
  }

  /// <summary>
  /// The appearance-state vector occupies the start of the record, so the record pointer itself is
  /// passed to the vector assignment.
  /// </summary>
  internal static unsafe QUARAVIK.AnnotImplementProperties* AssignImplementProperties(
    QUARAVIK.AnnotImplementProperties* properties,
    QUARAVIK.AnnotImplementProperties* _Right)
  {
    Module1.AssignAppearanceStateVector((std.AppearanceStateVector*) properties, (std.AppearanceStateVector*) _Right);
    *((sbyte*) ((int) properties + 24)) = *((sbyte*) ((int) _Right + 24));
    return properties;
  }

  /// <summary>
  /// The open flag is the byte at offset 273, just past the base annotation fields.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsPopupOpen(QUARAVIK.PopupAnnot* popup) {
    return *((sbyte*) ((int) popup + 273)) != (sbyte) 0;
  }

  internal static unsafe void SetPopupOpen(QUARAVIK.PopupAnnot* popup) {
    *((sbyte*) ((int) popup + 273)) = (sbyte) 1;
  }

  internal static unsafe void ClearPopupOpen(QUARAVIK.PopupAnnot* popup) {
    *((sbyte*) ((int) popup + 273)) = (sbyte) 0;
  }

  internal static unsafe QUARAVIK.PopupAnnot* AssignPopupAnnot(
    QUARAVIK.PopupAnnot* popup,
    QUARAVIK.PopupAnnot* other)
  {
    // Self-assignment is skipped so the base copy in AssignAnnotation never reads from the record it is
    // overwriting.
    if ((IntPtr) other != (IntPtr) popup) {
      // After the base part is copied, bytes 272 and 273 are copied from other; byte 273 is the
      // open flag that IsPopupOpen reads.
      Module1.AssignAnnotation((QUARAVIK.Annotation*) popup, (QUARAVIK.Annotation*) other);
      *((sbyte*) ((int) popup + 272)) = *((sbyte*) ((int) other + 272));
      *((sbyte*) ((int) popup + 273)) = *((sbyte*) ((int) other + 273));
    }
    return popup;
  }

  /// <summary>
  /// Only the base annotation part is destroyed; the popup's own two bytes are plain values.
  /// </summary>
  internal static unsafe void DestroyPopupAnnot(QUARAVIK.PopupAnnot* popup) {
    Module1.DestroyAnnotation((QUARAVIK.Annotation*) popup);
  }

  /// <summary>
  /// Reads no source record: it constructs generic attributes in place and returns the same
  /// pointer.
  /// </summary>
  internal static unsafe QUARAVIK.Graphics.Attributes* CopyGraphicsAttributes(QUARAVIK.Graphics.Attributes* attributes) {
    Module1.ConstructGenericAttributes((QUARAVIK.GenericAttributes*) attributes);
    return attributes;
  }

  /// <summary>
  /// Sets the first field to 1 and both float coordinates, at offsets 4 and 8, to 0.
  /// </summary>
  internal static unsafe QUARAVIK.LinkAnnot._Target* InitLinkTarget(QUARAVIK.LinkAnnot._Target* target) {
    *(int*) target = 1;
    *(float*) ((IntPtr) target + 4) = 0.0f;
    *(float*) ((IntPtr) target + 8) = 0.0f;
    return target;
  }

  internal static unsafe void DestroyActionUri(QUARAVIK.ActionURI* action) {
    Module1.DestroyWideString((std.wstring*) action);
  }

  /// <summary>
  /// The URI string occupies the start of the record; the byte at offset 28 follows it and is
  /// copied separately.
  /// </summary>
  internal static unsafe QUARAVIK.ActionURI* AssignActionUri(QUARAVIK.ActionURI* action, QUARAVIK.ActionURI* _Right) {
    Module1.AssignWideString((std.wstring*) action, (std.wstring*) _Right);
    *((sbyte*) ((int) action + 28)) = *((sbyte*) ((int) _Right + 28));
    return action;
  }

  /// <summary>
  /// Allocates 352 bytes and constructs a link annotation in them. If the constructor throws,
  /// constructed stays false and the finally frees the memory before the exception propagates. The
  /// defaults written afterwards match InitAnnotDefaults: byte 112 becomes 1, and the doubles at
  /// 64, 72 and 80 become 1.0.
  /// </summary>
  internal static unsafe QUARAVIK.Annotation* CreateLinkAnnot(QUARAVIK.AnnotationContext* context) {
    QUARAVIK.LinkAnnot* pointer1;
    QUARAVIK.LinkAnnot* memory = (QUARAVIK.LinkAnnot*) Module1.@new(352U);
    bool constructed = false;
    try {
      if (memory != null)
        pointer1 = Module1.ConstructLinkAnnot(memory);
      else
        pointer1 = (QUARAVIK.LinkAnnot*) null;
      constructed = true;
    } finally {
      if (!constructed)
        Module1.delete((void*) memory);
    }
    *((sbyte*) ((IntPtr) pointer1 + 112)) = (sbyte) 1;
    *(double*) ((IntPtr) pointer1 + 64) = 1.0;
    *(double*) ((IntPtr) pointer1 + 72) = 1.0;
    *(double*) ((IntPtr) pointer1 + 80) = 1.0;
    QUARAVIK.LinkAnnot* pointer2 = pointer1;
    return (QUARAVIK.Annotation*) pointer2;
  }

  /// <summary>
  /// Writes the same defaults as CreateLinkAnnot into an existing annotation and always returns 0.
  /// </summary>
  internal static unsafe int InitAnnotDefaults(QUARAVIK.AnnotationContext* context, QUARAVIK.Annotation* pAnnot) {
    *((sbyte*) ((int) pAnnot + 112)) = (sbyte) 1;
    *(double*) ((IntPtr) pAnnot + 64) = 1.0;
    *(double*) ((IntPtr) pAnnot + 72) = 1.0;
    *(double*) ((IntPtr) pAnnot + 80) = 1.0;
    return 0;
  }

  /// <summary>
  /// Returns 0 for a non-null Popup annotation, and -1 for null or for any other type stored at
  /// offset 264.
  /// </summary>
  internal static unsafe int ValidateAnnotSubtype(QUARAVIK.AnnotationValidator* validator, QUARAVIK.Annotation* pAnnot) {
    return pAnnot != null && *(QUARAVIK.AnnotTypesEnum*) ((IntPtr) pAnnot + 264) == QUARAVIK.AnnotTypesEnum.Popup ? 0 : -1;
  }

  /// <summary>
  /// The text string sits at the start of the record, and bit 0 of flags also releases the record,
  /// as in DestroyFacNode.
  /// </summary>
  internal static unsafe void* DestroyTextAttr(QUARAVIK.TextAttr* textAttr, uint flags) {
    Module1.DestroyWideString((std.wstring*) textAttr);
    if (((int) flags & 1) != 0)
      Module1.delete((void*) textAttr);
    return (void*) textAttr;
  }

  /// <summary>
  /// Variant without freeing: it destroys only the string and leaves the record's memory to the
  /// caller.
  /// </summary>
  internal static unsafe void DestroyTextAttrNoFree(QUARAVIK.TextAttr* textAttr) {
    Module1.DestroyWideString((std.wstring*) textAttr);
  }

  /// <summary>
  /// The exception's base part is at the start of the record, so it is destroyed as a plain
  /// exception.
  /// </summary>
  internal static unsafe void DestroyNotImplemented(QUARAVIK.FunctionNotImplementedException* exception) {
    Module1.DestroyException((std.exception*) exception);
  }

  /// <summary>
  /// These destroy helpers share one rule: they destroy the contents, release the memory only when
  /// bit 0 of flags is set, and return the original pointer either way.
  /// </summary>
  internal static unsafe void* DestroyBorderEntry(QUARAVIK.BorderEntry* entry, uint flags) {
    Module1.DestroyBorderEntryNoFree(entry);
    if (((int) flags & 1) != 0)
      Module1.delete((void*) entry);
    return (void*) entry;
  }

  internal static unsafe void* DestroyImplementProperties(QUARAVIK.AnnotImplementProperties* properties, uint flags) {
    Module1.DestroyImplementPropertiesNoFree(properties);
    if (((int) flags & 1) != 0)
      Module1.delete((void*) properties);
    return (void*) properties;
  }

  internal static unsafe void* DestroyBorderStyle(QUARAVIK.BorderStyle* style, uint flags) {
    Module1.DestroyBorderStyleNoFree(style);
    if (((int) flags & 1) != 0)
      Module1.delete((void*) style);
    return (void*) style;
  }

  internal static unsafe void* DestroyActionUriAndFree(QUARAVIK.ActionURI* action, uint flags) {
    Module1.DestroyWideString((std.wstring*) action);
    if (((int) flags & 1) != 0)
      Module1.delete((void*) action);
    return (void*) action;
  }

  /// <summary>
  /// X is the first float of the point data and Y is the float at offset 4. These return addresses
  /// into the point, so writes through them change the point itself.
  /// </summary>
  internal static unsafe float* GetPointXAddress(
    nsPDFEditor_CLR.Paths.GraphicsPathPointDataAccessor* accessor,
    nsPDFEditor_CLR.Paths.GraphicsPathPointData* pt)
  {
    return (float*) pt;
  }

  internal static unsafe float* GetPointYAddress(
    nsPDFEditor_CLR.Paths.GraphicsPathPointDataAccessor* accessor,
    nsPDFEditor_CLR.Paths.GraphicsPathPointData* pt)
  {
    return (float*) ((IntPtr) pt + 4);
  }

  /// <summary>
  /// Copies *x into the point's X field and returns that field's address, leaving Y untouched.
  /// </summary>
  internal static unsafe float* SetPointX(
    nsPDFEditor_CLR.Paths.GraphicsPathPointDataAccessor* accessor,
    nsPDFEditor_CLR.Paths.GraphicsPathPointData* pt,
    float* x)
  {
    *(float*) pt = *x;
    return (float*) pt;
  }
}
