/*
 * Reads and writes a native progress record through the pointer kept by ProgressDataHandle: the
 * first 32-bit int is the permille progress and the byte right after it is the cancel flag. The
 * pages variant adds a count of target pages taken from a uint vector stored further in.
 */
using System;
using QUARAVIK;
using QUARAVIK.nsPdfEditor.Interop.detail;

namespace nsPDFEditor_CLR
{
    public class ClrProgressData : ProgressDataHandle
    {
        unsafe public ClrProgressData(ProgressData* ins) : base(ins) 
        {
        }
        //进度条的进度
        public unsafe int Permill
        {
            get
            {	
				return *(int*)GetReference();
			}
			
        }

        //取消进度
        public unsafe bool Cancel
        {
            get
            {		
                // Cancel is read as one byte at offset 4, so any nonzero byte counts as true.
                return *((byte*)GetReference() + sizeof(int)) != 0;	
            }
			set
			{
				*((bool*)((IntPtr)GetReference()+sizeof(int))) = value;
			}
        }

        private unsafe ProgressData* mProgressData
        {
            get
            {
                return GetReference();
            }
        }
    }

    public class ClrPagesProgressData : ClrProgressData
    {
        unsafe public ClrPagesProgressData(PagesProgressData* ins) : base((ProgressData*)ins)
        {
        }
		//目标页码
		public unsafe int Count
		{
			get
            {
            	// The page vector sits 8 bytes into the record. The 32-bit words at +12 and +16 of
            	// it are subtracted and shifted right by 2, which divides the byte distance by 4,
            	// the size of one uint; words 24 apart give 6 pages.
            	std.UIntVector* pPages = (std.UIntVector*)((byte*)GetReference() + 8);
				return (*(int*)((byte*)pPages + 16) - *(int*)((byte*)pPages + 12)) >> 2;
            }	
		}

        private unsafe PagesProgressData* mPagesProgressData
        {
            get
            {
                return (PagesProgressData*)GetReference();
            }
        }
    }


}
