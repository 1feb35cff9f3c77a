/*
 * Pairs a native QUARAVIK.Page pointer with the ClrDocument it came from. Dispose and the
 * finalizer clear both references without freeing native memory. After that, Document returns null
 * and the implicit conversion yields a null pointer.
 */
using System;
using System.Drawing.Imaging;

namespace nsPDFEditor_CLR
{
    public partial class ClrPage : IDisposable
	{
        private ClrDocument clrDoc;
		private unsafe QUARAVIK.Page* mIns;

		public unsafe ClrPage(ClrDocument doc, QUARAVIK.Page* ins)
		{
            clrDoc = doc;
            mIns = ins;
		}

        ~ClrPage()
        {
            Dispose(false);
        }

        /// <summary>
        /// clrDoc is cleared here as well, so the page no longer keeps its document reachable once
        /// it is disposed.
        /// </summary>
        private unsafe void Release()
        {
            if (null != mIns)
            {
                mIns = null;
            }
            clrDoc = null;
        }

        private void Destroy()
        {
            Release();
        }

        public ClrDocument Document
        {
            get
            {
                return clrDoc;
            }
        }
		public unsafe static implicit operator QUARAVIK.Page*(ClrPage a)
		{
			return a.mIns;
		}
		#region IDisposable

		/// <summary>
		/// Destroy only forwards to Release, so both branches do the same work.
		/// </summary>
		protected virtual void Dispose(bool b)
		{
			if (b)
			{
				Destroy();
			}
			else
			{
				Release();
			}
		}

		public void Dispose()
		{
			// Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
			Dispose(true);
			GC.SuppressFinalize(this);

        }

		#endregion
	}
}
