using System;

using QUARAVIK;
using QUARAVIK.nsPdfEditor.Interop.detail;

namespace nsPDFEditor_CLR
{
    public partial class ClrLogObject : IDisposable
    {
        /// <summary>
        /// Stores the native log pointer as given. This wrapper never frees it.
        /// </summary>
        unsafe public ClrLogObject(QUARAVIK.LogObject* ins) 
        {
            mIns = ins;
        }
        /// <summary>
        /// The conversion hands back the stored pointer directly, so a null wrapper throws.
        /// </summary>
        unsafe public static implicit operator QUARAVIK.LogObject*(ClrLogObject ins)
        {
            return ins.mIns;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        unsafe private QUARAVIK.LogObject* mIns;
        /// <summary>
        /// Both paths only drop the pointer, as the other wrappers of engine objects do.
        /// </summary>
        unsafe protected virtual void Dispose(bool b)
        {
            mIns = null;
        }
    }
}
