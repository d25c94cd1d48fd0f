/*
 * Holds a file's metadata tags as bindable properties and copies each changed tag into an attached
 * ItemDisplayData when one is set. Each setter does nothing when the value is unchanged; otherwise
 * it stores the value, raises PropertyChanged through BindableObject.Notify, then writes the same
 * value to the display data. The bulk setters go through the properties, so they keep that
 * compare, notify and copy order.
 */
using ManagedInterfaces;
using MetaWeb;
using SolneTor;

namespace MetaWeb
{
    public class MWFileInfo : BindableObject
    {
        private bool _isTagged;

        private string _artist;
        private string _title;
        private string _album;
        private int _trackNumber;
        private string _genre;
        private int _year;

        /// <summary>
        /// Stays null unless a derived class sets it; while it is null, tag changes still notify
        /// but are copied nowhere. IsTagged is never copied to it.
        /// </summary>
        protected ItemDisplayData attachedItemDisplayData = null;

        public MWFileInfo()
        {
        }


		#region Metatagging support
        public bool IsTagged
        {
            get { return _isTagged; }
            set
            {
                if (_isTagged != value)
                {
                    _isTagged = value;
                    Notify("IsTagged");
                }
            }
        }

        public string tag_artist
        {
            get { return _artist; }
            set
            {
                // String != compares contents, so assigning an equal string raises no event and
                // leaves the display data untouched; null and empty differ, so switching between
                // them counts as a change.
                if (_artist != value)
                {
                    _artist = value;
                    Notify("tag_artist");
                    // The copy comes after Notify, so a PropertyChanged handler that reads the
                    // display data still sees the old artist.
                    if (attachedItemDisplayData != null)
                    {
                        attachedItemDisplayData.Artist = _artist;
                    }
                }
            }
        }

        public string tag_title
        {
            get { return _title; }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    Notify("tag_title");
                    if (attachedItemDisplayData != null)
                    {
                        attachedItemDisplayData.Title = _title;
                    }
                }
            }
        }

        public string tag_album
        {
            get { return _album; }
            set
            {
                if (_album != value)
                {
                    _album = value;
                    Notify("tag_album");
                    if (attachedItemDisplayData != null)
                    {
                        attachedItemDisplayData.Album = _album;
                    }
                }
            }
        }

        /// <summary>
        /// The field starts at 0, so a track number that was never set and a track number of zero
        /// look the same.
        /// </summary>
        public int tag_trackNumber
        {
            get { return _trackNumber; }
            set
            {
                if (_trackNumber != value)
                {
                    _trackNumber = value;
                    Notify("tag_trackNumber");
                    if (attachedItemDisplayData != null)
                    {
                        attachedItemDisplayData.TrackNumber = _trackNumber;
                    }
                }
            }
        }

        public string tag_genre
        {
            get { return _genre; }
            set
            {
                if (_genre != value)
                {
                    _genre = value;
                    Notify("tag_genre");
                    if (attachedItemDisplayData != null)
                    {
                        attachedItemDisplayData.Genre = _genre;
                    }
                }
            }
        }

        public int tag_year
        {
            get { return _year; }
            set
            {
                if (_year != value)
                {
                    _year = value;
                    Notify("tag_year");
                    if (attachedItemDisplayData != null)
                    {
                        attachedItemDisplayData.Year = _year;
                    }
                }
            }
        }

        /// <summary>
        /// sets all tags through their properties, raising the change notifications
        /// </summary>
        public void setTags(bool isTagged, string artist, string title, string album, int trackNumber, string genre, int year)
        {
            // Each assignment notifies only if that tag really changes, so calling with the
            // current values raises nothing and a single change raises one event.
            IsTagged = isTagged;
            tag_artist = artist;
            tag_title = title;
            tag_album = album;
            tag_trackNumber = trackNumber;
            tag_genre = genre;
            tag_year = year;
        }

        /// <summary>
        /// Updates a subset; album, genre and year keep their present values.
        /// </summary>
        public void setArtistTitleTrackNo(bool isTagged, string artist, string title, int track)
        {
            IsTagged = isTagged;
            tag_artist = artist;
            tag_title = title;
            tag_trackNumber = track;
        }

        public bool hasArtistOrTitle()
        {
            // Null and empty both count as missing, so a file with only an album or a track number
            // yields false.
            return (!string.IsNullOrEmpty(tag_artist) || !string.IsNullOrEmpty(tag_title));
        }
        #endregion
    }
}
