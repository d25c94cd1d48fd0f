namespace AutoTag {
    /// <summary>
    /// Called with the path of the fetched cover bitmap.
    /// </summary>
    public delegate void CoverResultDelegate (string bitmapPath);
    // Interface to provide functionality for the AutoTag class
    public interface IAutoTagger {
        /// <summary>
        /// Returns at once; the result arrives later through the delegate.
        /// </summary>
        void GetCoverAsynchronously (string amazonID, CoverResultDelegate deleg);
    }
}
