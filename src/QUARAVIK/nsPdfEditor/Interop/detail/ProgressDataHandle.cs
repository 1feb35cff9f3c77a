/*
 * Holds a raw pointer to a native ProgressData record and hands it to subclasses through
 * GetReference, which they use to read and write fields at fixed byte offsets. Dispose() calls
 * Dispose(true) and then suppresses finalization. Both Dispose branches only clear the stored
 * pointer, so this wrapper never releases the native record itself.
 */
using System;
	
namespace QUARAVIK.nsPdfEditor.Interop.detail
{
	public abstract class ProgressDataHandle : IDisposable
    {
          //原触发对象
        unsafe public ProgressDataHandle(ProgressData* nativeObject)
        {
            mNativeObject = nativeObject;
        }
        
		
        unsafe private void ProgressDataHandle_FREE()
        {
           mNativeObject = null;
        }
		
		
        unsafe private void ProgressDataHandle_FREEINT()
        {
			mNativeObject = null;
        }
		
		 private unsafe ProgressData *mNativeObject;
        

        unsafe protected ProgressData * GetReference()
        {
            return mNativeObject;
        }        
		
       

        unsafe virtual protected void Dispose(bool b)
        {
            if (b)
            {
                
                ProgressDataHandle_FREE();
            }
            else
            {
                ProgressDataHandle_FREEINT();
            }
        }
        //Dispose(true)执行后的手动资源回收工作
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }	
        
        
    }
}
