using System;

namespace QUARAVIK.nsPdfEditor.Interop.detail
{
	/// <summary>
	/// Holds a raw pointer to a native watermark collection that it does not own, as
	/// ProgressDataHandle does for progress data; disposing only clears the pointer.
	/// </summary>
	public abstract class NativeWrapperBase : IDisposable
	{
		private unsafe Watermarks* mNativeObject;

		unsafe public NativeWrapperBase(Watermarks* nativeObject)
		{
			mNativeObject = nativeObject;
		}

		unsafe protected Watermarks* GetReference()
		{
			return mNativeObject;
		}

		unsafe virtual protected void Dispose(bool b)
		{
			mNativeObject = null;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
