using System;
using System.Runtime.InteropServices;

namespace nsPDFEditor_CLR
{
	internal partial class InterNotificaion
	{
		/// <summary>
		/// Makes the native notification that the engine calls back through: its two function
		/// pointers lead to Notify below and to Release, and the delegates behind them are kept
		/// in fields so they live as long as this object.
		/// </summary>
		public unsafe InterNotificaion()
		{
			notify = new delegateNotify(Notify);
			release = new delegateRelease(Release);
			mipNotify = Marshal.GetFunctionPointerForDelegate(notify);
			mipRelease = Marshal.GetFunctionPointerForDelegate(release);
			mIns = (QUARAVIK.Notification*)Module1.@new((uint)sizeof(QUARAVIK.Notification));
			mIns->notify = mipNotify;
			mIns->release = mipRelease;
		}

		~InterNotificaion()
		{
			Dispose(false);
		}

		/// <summary>
		/// info is the event's number, or for Save, the watermark events and MergeDocumentsError the
		/// address of its data.
		/// </summary>
		private unsafe void Notify(uint ID, uint info)
		{
			ClrNotification.ClrTNotifyID id = (ClrNotification.ClrTNotifyID)ID;
			object data;
			switch (id)
			{
				case ClrNotification.ClrTNotifyID.Save:
					data = new ClrSaveNotifyData(*(double*)info);
					break;
				case ClrNotification.ClrTNotifyID.WatermarkAdded:
				case ClrNotification.ClrTNotifyID.WatermarkDeleted:
				case ClrNotification.ClrTNotifyID.WatermarkModified:
					data = new ClrWatermarksNotifyData(*(float*)info);
					break;
				case ClrNotification.ClrTNotifyID.MergeDocumentsError:
					data = new ClrMergeDocumentError(*(uint*)info, (ClrMergeDocumentError.ClrErrorType)(*(int*)((byte*)info + 4)));
					break;
				default:
					data = info;
					break;
			}
			clrNotify(id, data);
		}

		protected virtual unsafe void Dispose(bool b)
		{
			if (mIns != null)
			{
				Module1.delete(mIns);
				mIns = null;
			}
		}
	}
}
