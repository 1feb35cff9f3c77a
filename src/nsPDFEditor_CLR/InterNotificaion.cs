/*
 * Holds the native notification pointer and the managed callbacks for one ClrNotification.
 * setDelegate binds that object's Notify and Release, and Release forwards to the bound callback,
 * so setDelegate must run before Release.
 */
using System;

namespace nsPDFEditor_CLR
{
	using System;		
	internal partial class InterNotificaion : IDisposable
	{
		private unsafe QUARAVIK.Notification* mIns;
		private IntPtr mipNotify;
		private IntPtr mipRelease;
		private nsPDFEditor_CLR.InterNotificaion.delegateNotify notify;
		private nsPDFEditor_CLR.InterNotificaion.delegateRelease release;
		private nsPDFEditor_CLR.InterNotificaion.clrdelegateNotify clrNotify;
		private nsPDFEditor_CLR.InterNotificaion.clrdelegateRelease clrRelease;
		public void Release()
		{
			clrRelease.Invoke();
		}

		public void setDelegate(ClrNotification ins)
		{
			clrNotify = new clrdelegateNotify(ins.Notify);
			clrRelease = new clrdelegateRelease(ins.Release);
		}

		public unsafe QUARAVIK.Notification* GetIns()
		{
			return mIns;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private delegate void clrdelegateNotify(ClrNotification.ClrTNotifyID ID, object info);

		private delegate void clrdelegateRelease();

		/// <summary>
		/// The native-facing signature takes the ID and info as uint, whereas the managed one takes
		/// the enum and an object.
		/// </summary>
		private delegate void delegateNotify(uint ID, uint info);

		private delegate void delegateRelease();
	}
}
