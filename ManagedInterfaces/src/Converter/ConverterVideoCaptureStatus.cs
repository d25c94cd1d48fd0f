/*
 * A plain snapshot of video capture buffer and frame counters, frame rate, stall flag and quality;
 * every field starts at zero or false.
 */
namespace Converter
{
    public class ConverterVideoCaptureStatus
    {
        public int allBuffers;
        public int freeBuffers;
        public double frameRate;
        public int insertedFrames;
        public int missedFrames;
        public int droppedFrames;
        public bool isStalled;
        public double currentQuality;

        public ConverterVideoCaptureStatus()
        {
        }
    };
}
