/*
 * Mirrors a native QUARAVIK.Color in managed code: a pattern type plus R, G, B and Alpha floats on
 * a 0..1 scale. An instance is filled either by copying the fields from a native pointer or by
 * defaulting to opaque black. The Color property converts to and from System.Drawing.Color by
 * scaling with 255, and the implicit operator copies the fields back into a new native struct.
 */
using System;
using System.Drawing;

namespace nsPDFEditor_CLR
{
    public class ClrColor
    {
        public enum ClrPatternType
        {
            PatternNone = 0, ColouredTiling = 1, UncolouredTiling = 2, Shading = 3
        }
        public ClrPatternType Type;
        public float R;
        public float G;
        public float B;
        public float Alpha;

        public unsafe ClrColor(QUARAVIK.Color* color)
        {
            Type = (ClrPatternType)((*color).Type);
            R = (*color).R;
            G = (*color).G;
            B = (*color).B;
            Alpha = (*color).Alpha;
        }

        public ClrColor()
        {
            Type = ClrPatternType.PatternNone;
            R = 0.0f;
            G = 0.0f;
            B = 0.0f;
            Alpha = 1.0f;
        }

        public System.Drawing.Color Color
        {
            get
            {
                // Each channel is truncated, then masked to its low 8 bits: for example R = 0.5
                // gives 127.5, the cast makes 127, and the mask keeps 127.
                int r = (int)(uint)(R * 255d) & 0xff;
                int g = (int)(uint)(G * 255d) & 0xff;
                int b = (int)(uint)(B * 255d) & 0xff;
                int a = (int)(uint)(Alpha * 255d) & 0xff;
                return System.Drawing.Color.FromArgb(a, r, g, b);
            }
            set
            {
                // A System.Drawing.Color has no pattern, so assigning one resets Type to
                // PatternNone; a byte of 128 becomes 128/255 ≈ 0.502.
                Type = ClrPatternType.PatternNone;
                R = (float)(((int)value.R) / 255d);
                G = (float)(((int)value.G) / 255d);
                B = (float)(((int)value.B) / 255d);
                Alpha = (float)(((int)value.A) / 255d);
            }
        }
        /// <summary>
        /// Type is converted by its numeric value, so ClrPatternType's values 0..3 must line up
        /// with QUARAVIK.Color.ColorType.
        /// </summary>
        public static implicit operator QUARAVIK.Color(ClrColor a)
        {
            QUARAVIK.Color c = new QUARAVIK.Color();
            c.R = a.R;
            c.G = a.G;
            c.B = a.B;
            c.Alpha = a.Alpha;
            c.Type = (QUARAVIK.Color.ColorType)a.Type;
            return c;
        }
        /// <summary>
        /// Uses the same truncate-and-mask conversion as the Color getter.
        /// </summary>
        private byte ColorComponentToByte(float c)
        {
            return (byte)(((uint)(c * 255d)) & 0xff);
        }
        private float ByteToColorComponent(byte b)
        {
            return (float)(b / 255d);
        }
        private byte AlphaToByte(float c)
        {
            return (byte)(((uint)(c * 255d)) & 0xff);
        }
        private float ByteToAlpha(byte b)
        {
            return (float)(b / 255d);
        }
    }
}
