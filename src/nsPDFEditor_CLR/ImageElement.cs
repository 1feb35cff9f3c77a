/*
 * ClrImageAttr is a plain holder for image dimensions and bit depths, which default to BitmapRGB
 * and zero. ClrImageElement adds a natively allocated dataBuffer to the element wrapper. It frees
 * the buffer with Module1.FreeMemory during disposal and then hands off to the base Dispose, which
 * clears the element pointer.
 */
using System.Drawing.Imaging;


namespace nsPDFEditor_CLR
{
    public class ClrImageAttr
    {
        public ClrImageType ImageType;
        public uint Width;
        public uint Height;
        public uint BitsPerPixel;
        public uint BitsPerComponent;
        public uint BytesPerRow;

        public ClrImageAttr()
        {
            ImageType = ClrImageType.BitmapRGB;
            Width = 0;
            Height = 0;
            BitsPerPixel = 0;
            BitsPerComponent = 0;
            BytesPerRow = 0;
        }
    }
    public class ClrImageElement : ClrElement
    {
        private unsafe sbyte* dataBuffer;

        /// <summary>
        /// The flag is set only after initialisation succeeds, so if anything before it throws, the
        /// finally block disposes the base wrapper.
        /// </summary>
        public unsafe ClrImageElement(QUARAVIK.ImageElement* ins):base((QUARAVIK.Element*)ins)
        {
            bool b = false;
            try
            {
                dataBuffer = null;
                b = true;
            }
            finally
            {
                if (!b)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// dataBuffer is cleared after it is freed, so a repeated call does not free it twice.
        /// </summary>
        private unsafe void Release()
        {
            if (null != dataBuffer)
            {
                Module1.FreeMemory(dataBuffer);
                dataBuffer = null;
            }
        }

        private unsafe void Destroy()
        {
            if (null != dataBuffer)
            {
                Module1.FreeMemory(dataBuffer);
                dataBuffer = null;
            }
        }
        /// <summary>
        /// The public Dispose() on ClrElement reaches this override. The buffer is freed first, and
        /// the finally block still runs the base Dispose with the same flag if freeing throws.
        /// </summary>
        protected override void Dispose(bool b)
        {
            if (b)
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Release();
                }
                finally
                {
                    base.Dispose(false);
                }

            }
        }


    }
}
