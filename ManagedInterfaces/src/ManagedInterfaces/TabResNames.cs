/*
 * Named string keys for tab resources, kept as static readonly fields in a struct so they are read
 * as TabResNames.Radio and the like without an instance. Some texts, such as CONVERT and DVDRIP,
 * match those in GroupResNames, so a tab key and a group key can be the same string.
 */
namespace ManagedInterfaces
{
    public struct TabResNames
    {

        public static readonly string Radio = "RADIO";
        public static readonly string Search = "SEARCH";
        public static readonly string Wishes = "WISHES";
        public static readonly string Podcasts = "PODCASTS";
        public static readonly string Music = "MUSIC";
        public static readonly string Movies_Entertainment = "MOVIES_ENTERTAINMENT";
        public static readonly string Media_Files = "MEDIA_FILES";
        public static readonly string Capture_Video = "CAPTURE_VIDEO";
        public static readonly string Capture_Audio= "CAPTURE_AUDIO";
        public static readonly string Convert = "CONVERT";
        public static readonly string MusicTelevision = "MUSIC_TELEVISION";
        public static readonly string DVDRip = "DVDRIP";
        public static readonly string Youtube_Music = "YOUTUBE_MUSIC";
        public static readonly string Capture_Youtube = "CAPTURE_YOUTUBE";
        public static readonly string Playlist = "PLAYLIST";
        public static readonly string TormeraToGo = "TORMERATOGO";
    }
}
