using System.Collections.Generic;

namespace Capture
{
    /// <summary>
    /// Represents a method to get the site hints (suitable capturing URLs) for MetaWeb.
    /// </summary>
    public class SiteHintsMethod
    {
        /// <summary>
        /// Both members are bare read/write storage with no checks.
        /// </summary>
        public string Prefix
        {
            get { return this._prefix; }
            set { this._prefix = value; }
        }

        public List<string> Urls
        {
            get { return this._urls; }
            set { this._urls = value; }
        }

        private string _prefix = string.Empty;
        /// <summary>
        /// The list starts empty rather than null, but the setter still accepts null.
        /// </summary>
        private List<string> _urls = new List<string>();

    }
}
