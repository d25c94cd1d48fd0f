/*
 * Holds the criteria for filtering search results, mostly settable text, match, bitrate and media
 * options. FilterItem accepts any object and returns a bool.
 */
using System;
using System.Runtime.CompilerServices;

namespace SearchMusic
{
    public interface ISearchResultFilter
    {
        string Text { get; set; }
        bool MatchOnlyTitle { get; set; }
        bool IsAudioAllowed { get; }
        bool IsVideoAllowed { get; }
        bool ExactMatch { get; set; }
        ushort MinBitrate { get; set; }
        string ExactText { get; set; }
        bool ShowTracksFromMusicCollection { get; set; }
        ushort Media { get; set; }
        bool FilterItem(Object item);
        bool ShowOnlyTopHits { get; set; }
        bool HideRareMatches { get; set; }
    }
}
