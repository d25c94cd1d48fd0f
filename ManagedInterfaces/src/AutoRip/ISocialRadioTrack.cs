namespace AutoRip {
    // Interface to provide additional data for the SocialRadioTrack class
    public partial interface ISocialRadioTrack {
        /// <summary>
        /// Metadata and download progress for a single social radio track.
        /// </summary>
        string Name { get; set; }
        string ArtistTitle { get; set; }
        int Id { get; set; }
        int DownloadedSize { get; set; }
        int TotalSize { get; set; }
    }
}
