/*
 * Carries the tags applied to a capture session; Reset puts every tag back to empty or zero,
 * except the track number, which restarts at 1.
 */
namespace Capture
{
    public class SessionTags
    {
        public string Artist { get; set; }
        public string Album { get; set; }
        public int Year { get; set; }
        public int TrackNumber { get; set; }
        public string Genre { get; set; }
        public bool AutoIncrementTrackNumber { get; set; }

        public void Reset()
        {
            Artist = "";
            Album = "";
            Year = 0;
            TrackNumber = 1;
            Genre = "";
            AutoIncrementTrackNumber = false;
        }
    }
}
