namespace AutoRip {
    // Interface to provide additional data for the SocialRadioLink class
    public partial interface ISocialRadioLink {

        /// <summary>
        /// A named link for a social radio, used as a name and URL pair.
        /// </summary>
        string Name { get; set; }
        string Url { get; set; }
    }
}
