/*
 * Describes a raw frame and derives its row stride, byte size and matching WPF pixel format from
 * width, height and bits per pixel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Converter
{
    public class FrameDesc
    {
        public UInt32 fourCC;
        public Int32 width, height;
        public Int32 bitsPerPixel;
        public bool isUpsideDown;

        public Int32 Stride
        {
            // The + binds tighter than &, so the row byte count is rounded up to a multiple of 4:
            // width 101 at 24 bits gives 303, plus 3 is 306, masked to 304.
            get { return width * (bitsPerPixel / 8) + 3 & ~3; }
        }

        public Int32 Size
        {
            get { return Stride * height; }
        }

        public PixelFormat PixelFormat
        {
            get
            {
                // Every depth but 32, not only 24, is reported as Bgr24.
                if (bitsPerPixel != 32)
                {
                    return PixelFormats.Bgr24;
                }
                return PixelFormats.Bgr32;
            }
        }

        public FrameDesc(UInt32 fourCC, Int32 width, Int32 height, Int32 bitsPerPixel, bool isUpsideDown)
        {
            this.fourCC = fourCC;
            this.width = width;
            this.height = height;
            this.bitsPerPixel = bitsPerPixel;
            this.isUpsideDown = isUpsideDown;
        }
    }
}
