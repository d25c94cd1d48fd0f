/*
 * Named string keys for group resources, kept as static readonly fields in a struct so callers
 * read them as GroupResNames.Capture and the like without an instance.
 */
namespace ManagedInterfaces
{
    public struct GroupResNames
    {
        public static readonly string Music_More = "MUSIC_MORE";
        public static readonly string Capture = "CAPTURE";
        public static readonly string Convert = "CONVERT";
        public static readonly string Convert4Cobi = "CONVERT4COBI";
        public static readonly string Media_Center = "MEDIA_CENTER";
        public static readonly string Web_Recorder = "WEB_RECORDER";
        public static readonly string Youtube_Downloader = "YOUTUBE_DOWNLOADER";
        public static readonly string DvdRip = "DVDRIP";
    }
}
