using System;
using System.Runtime.InteropServices;

namespace nsPDFEditor_CLR
{
	using System;		
	/// <summary>
	/// Base for engine event receivers. Derived classes override Notify and get each event with its
	/// ClrTNotifyID.
	/// </summary>
	public  abstract class ClrNotification : IDisposable
	{
	private InterNotificaion notify;
	public ClrNotification()
	{
		notify = null;
		InterNotificaion interNotificaion = new InterNotificaion();
		notify = interNotificaion;
		// Binds the wrapper to this instance's Notify and Release overrides, so a derived class
		// needs no registration of its own.
		interNotificaion.setDelegate(this);
	}

		//
		// Summary:
		//     Class destructor.
		//     
		~ClrNotification()
		{
			Dispose(false);
		}

		private void ReleaseNotify()
		{
			IDisposable iDisposable = notify;
			if (iDisposable != null)
			{
				iDisposable.Dispose();
			}
			notify = null;
		}
		
		protected internal abstract void Notify(ClrTNotifyID ID, object info);
		
		//
		// Summary:
		//     Called when delete object.
		//     
		public virtual void Release()
		{ }

		// Summary:
		//     Notification - object:
		//         o - added bookmark
		//         o - deleted bookmark
		//         o - moved bookmark
		//         o - modified bookmark
		//         o - added annotation
		//         o - deleted annotation
		//         o - modified annotation
		//         o - added content
		//         o - deleted content
		//         o - modified content
		//         o - added watermark
		//         o - deleted watermark
		//         o - modified watermark
		public enum ClrTNotifyID
		{
			BookmarkAdded = 1,
			BookmarkDeleted = 2,
			BookmarkMoved = 3,
			BookmarkModified = 4,
			AnnotationAdded = 5,
			AnnotationDeleted = 6,
			AnnotationModified = 7,
			ContentAdded = 8,
			ContentDeleted = 9,
			ContentModified = 10,
			WatermarkAdded = 11,
			WatermarkDeleted = 12,
			WatermarkModified = 13,
			Save = 14,
			OCR = 15,
			RenderDone = 16,
			TextSearchAll = 17,
			TextSearchNextPage = 18,
			TextSearchPrevPage = 19,
			TextSearchNextResult = 20,
			ExtractPages = 21,
			MergeDocuments = 22,
			DeletePages = 23,
			InsertPages = 24,
			CreatePage = 25,
			CropPage = 26,
			MergeDocumentsError = 27
		}

		
		/// <summary>
		/// Call only before Dispose. Afterwards notify is null and this call throws
		/// NullReferenceException.
		/// </summary>
		public unsafe QUARAVIK.Notification* op_Implicit()
		{
			return notify.GetIns();
		}

		/// <summary>
		/// Both branches dispose the wrapper and null the field, so repeated calls do nothing.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
		{
			if (b)
			{
				IDisposable iDisposable = notify;
				if (iDisposable != null)
				{
					iDisposable.Dispose();
				}
				notify = null;
			}
			else
			{
				ReleaseNotify();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
