/*
 * Owns a native date-time value allocated through Module1 and exposes its second, minute, hour,
 * day, month and year as int properties that read and write that native memory directly. The block
 * is freed once, by Dispose or by the finalizer, and the pointer is then set to null.
 */
using System;
using System.Runtime.InteropServices;

namespace nsPDFEditor_CLR
{
	using System;		
	public class ClrDateTime : IDisposable
	{
	/// <summary>
	/// The native value is treated as six consecutive 32-bit ints, and each property reads or
	/// writes one of them at a fixed byte offset.
	/// </summary>
	private unsafe QUARAVIK.DateTime* mIns;

		/// <summary>
		/// Allocates the native value, all six fields zero; Dispose deletes it.
		/// </summary>
		public unsafe ClrDateTime()
		{
			mIns = (QUARAVIK.DateTime*)Module1.@new((uint)sizeof(QUARAVIK.DateTime));
			for (int i = 0; i < 6; i++)
				((int*)mIns)[i] = 0;
		}

		
		public int Second
		{
			get
			{
				unsafe
				{
					return *(int*)mIns;
				}
			}
			set
			{
				unsafe
				{
					*(int*)mIns = value;
				}
			}
		}

		public int Minute
		{
			get
			{
				unsafe
				{
					// Minute is the second int, 4 bytes past the start; Hour, Day, Month and Year
					// follow at offsets 8, 12, 16 and 20.
					return *(int*)((byte*)mIns + 4);
				}
			}
			set
			{
				unsafe
				{
					*(int*)((byte*)mIns + 4) = value;
				}
			}
		}

		public int Hour
		{
			get
			{
				unsafe
				{
					return *(int*)((byte*)mIns + 8);
				}
			}
			set
			{
				unsafe
				{
					*(int*)((byte*)mIns + 8) = value;
				}
			}
		}

		public int Day
		{
			get
			{
				unsafe
				{
					return *(int*)((byte*)mIns + 12);
				}
			}
			set
			{
				unsafe
				{
					*(int*)((byte*)mIns + 12) = value;
				}
			}
		}

		public int Month
		{
			get
			{
				unsafe
				{
					return *(int*)((byte*)mIns + 16);
				}
			}
			set
			{
				unsafe
				{
					*(int*)((byte*)mIns + 16) = value;
				}
			}
		}

		public int Year
		{
			get
			{
				unsafe
				{
					return *(int*)((byte*)mIns + 20);
				}
			}
			set
			{
				unsafe
				{
					*(int*)((byte*)mIns + 20) = value;
				}
			}
		}

		~ClrDateTime()
		{
			Dispose(false);
		}

		private void FreeInstance()
		{
			unsafe
			{
				QUARAVIK.DateTime* ptr = mIns;
				// The null check and the reset below mean a second call does nothing instead of
				// deleting the block again.
				if (ptr != null)
				{
					unsafe
					{
						Module1.delete(ptr);						
					}
					mIns = null;
				}
			}
		}

		/// <summary>
		/// Hands out the raw pointer for native calls while this object keeps ownership; it is null
		/// once disposed.
		/// </summary>
		public unsafe QUARAVIK.DateTime* op_Implicit()
		{
			return mIns;
		}

		/// <summary>
		/// Both branches free the block the same way; only the caller differs.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
		{
			if (b)
			{
				unsafe
				{
					QUARAVIK.DateTime* ptr = mIns;
					if (ptr != null)
					{
						unsafe
						{
							Module1.delete(ptr);							
						}
						mIns = null;
					}
				}
			}
			else
			{
				FreeInstance();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
