/*
 * Wraps a native operation stack, and its nested operation and data-object types, each as a raw
 * pointer given to the constructor and returned by an implicit conversion. Disposal, on either
 * branch, only sets the pointer to null and calls nothing native. After Dispose the implicit
 * conversion returns null.
 */
using System;


using System.Runtime.InteropServices;
using QUARAVIK.nsPdfEditor.Interop.detail;

namespace nsPDFEditor_CLR
{
    unsafe public partial class ClrOperationStack : IDisposable
    {
        private QUARAVIK.OperationStack* mIns;
        unsafe public ClrOperationStack(QUARAVIK.OperationStack* ins) 
        {
            mIns = ins;
        }
        unsafe private void DestroyInstance()
        {
            mIns = null;
        }
        unsafe private void FinalizeInstance()
        {
            mIns = null;
        }
        /// <summary>
        /// Converting a null ClrOperationStack reference throws NullReferenceException, since
        /// ins.mIns is read without a check.
        /// </summary>
        unsafe public static implicit operator QUARAVIK.OperationStack*(ClrOperationStack ins)
        {
            return ins.mIns;
        }
        unsafe protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            if (b)
            {
                mIns = null;
            }
            else
            {
                mIns = null;
            }
        }
        public partial class ClrOperation : IDisposable
        {
            unsafe public ClrOperation(QUARAVIK.OperationStack.Operation* ins)
            {
                mIns = ins;
            }
            unsafe public static implicit operator QUARAVIK.OperationStack.Operation*(ClrOperation ins)
            {
                return ins.mIns;
            }
            public void Dispose()
            {
                // Dispose(true) runs before SuppressFinalize; calling Dispose twice is harmless
                // here because it only assigns null again.
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            private QUARAVIK.OperationStack.Operation* mIns;
            unsafe protected virtual void Dispose(bool b)
            {
                mIns = null;
            }
        }
        public partial class ClrDataObject : IDisposable
        {
            /// <summary>
            /// Same pointer-holding pattern as ClrOperation, for a native DataObject.
            /// </summary>
            unsafe public ClrDataObject(QUARAVIK.OperationStack.DataObject* ins)
            {
                mIns = ins;
            }
            unsafe public static implicit operator QUARAVIK.OperationStack.DataObject*(ClrDataObject ins)
            {
                return ins.mIns;
            }
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            private QUARAVIK.OperationStack.DataObject* mIns;
            unsafe protected virtual void Dispose(bool b)
            {
                mIns = null;
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
