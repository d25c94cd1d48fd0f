using System;

using ManagedInterfaces;


namespace DVDRip
{
    /// <summary>
    /// A DVD title entry whose Title and Style can be bound and are notified on change.
    /// </summary>
    public class DVDTitle  : BindableObject
    {
        private string title;               // title of video (calculated e.g. actor name)
        private int style;                  // how video is designed

        public DVDTitle(string title, int style)
        {
            this.title = title;
            this.style = style;
        }

        public string Title
        {
            get
            {
                return title;
            }            
            set
            {
                // The compare skips needless notifications when the same text is set again.
                if (title != value)
                {
                    title = value;
                    this.Notify("Title");
                }
            }
        }

        public int Style
        {
            get { return style; }            
            set
            {
                if (style != value)
                {
                    style = value;
                    this.Notify("Style");
                }
            }
        }

        /// <summary>
        /// Invokes only Title.Equals().
        /// </summary>
        /// <param name="dvdTitle"></param>
        /// <returns></returns>
        /// <remarks>Does not declare "public override bool Equals(...)" to avoid apparently-nonsense exception "Object reference not set..." in DVDTitlesListBrowserModel... :( Whatever, it reaches the "IsListedAlready" function and "Title" under WPF. </remarks>
        public bool Equals(DVDTitle dvdTitle)
        {
            if (dvdTitle == null)
                throw new NullReferenceException();

            // An ordinal, culture-aware compare of titles only, where null equals null; Style is
            // ignored.
            return 0 == string.Compare(title, dvdTitle.Title);
        }
    }
}
