/*
 * Stores a disclaimer text together with a TMoreInfo pair of link anchor text and URL; neither
 * class checks or changes what is assigned.
 */
namespace Capture
{
    /// <summary>
    /// A container to keep a disclaimer for MetaWeb's Site Hints. As it is a bare container,
    /// all properties are read/write.
    /// </summary>
    public class SiteHintsDisclaimer
    {
        public class TMoreInfo
        {

            private string _anchor = string.Empty;
            private string _url = string.Empty;
            public TMoreInfo(string anchor, string url)
            {
                this._anchor = anchor;
                this._url = url;
            }
            #region properties

            public string Anchor
            {
                get { return _anchor; }
                set { _anchor = value; }
            }
            public string Url
            {
                get { return _url; }
                set { _url = value; }
            }

            #endregion
        }
        private string _content = string.Empty;
        /// <summary>
        /// Starts as a non-null pair of empty strings, so MoreInfo.Anchor and MoreInfo.Url can be
        /// read before anything is set; assigning null through MoreInfo removes that guarantee.
        /// </summary>
        private TMoreInfo _moreInfo = new TMoreInfo(string.Empty, string.Empty);

        public string Content
        {
            get { return this._content; }
            set { this._content = value; }
        }

        public TMoreInfo MoreInfo
        {
            get { return this._moreInfo; }
            set { this._moreInfo = value; }
        }
    }

}
