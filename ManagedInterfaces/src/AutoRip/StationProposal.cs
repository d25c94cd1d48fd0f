/*
 * Holds one proposed station for display. Public fields carry the ids and social-radio data, and
 * private fields behind plain get/set properties carry what a view shows: logo, name, genre,
 * country, bitrate, license icon and two percentages. The class raises no change notification, so
 * a view bound to it sees values set before binding but not later changes.
 */
using System.Windows;
using System.Windows.Controls;

namespace AutoRip
{
    public class StationProposal
    {
        public int serverID;
        public int stationCategory;
        public bool isSocialRadio;
        public string socialRadioUrl;

        private System.Windows.Media.ImageSource bitmapLogo;
        private string serverDisplayName;
        private string stationGenreDescription;
		private string countryCode;
		private string rippBitrate;
        private string streamType;
        private int iconIndexLicense;
        private string iconLicenseToolTip;
        /// <summary>
        /// No setter clamps the percentages, so any int, including values outside 0 to 100, is
        /// stored as given.
        /// </summary>
        private int rankPercentage;
        private int cutQualityPercentage;

	    /// <summary>
	    /// Sets only isSocialRadio, serverID, the logo and the three integers. The string fields
	    /// and stationCategory keep their defaults of null and zero.
	    /// </summary>
	    public StationProposal()
        {
			isSocialRadio = false;
			serverID = 0;
			bitmapLogo = null;
			iconIndexLicense = rankPercentage = cutQualityPercentage = 0;
        }
        //propertyProvider funcs
        public System.Windows.Media.ImageSource BitmapLogo
        {
            get { return bitmapLogo; }
            set { bitmapLogo = value; }
        }

        public string ServerDisplayName
        {
            get { return serverDisplayName; }
            set { serverDisplayName = value; }
        }

        public string StationGenreDescription
        {
            get { return stationGenreDescription; }
            set { stationGenreDescription = value; }
        }
        public string CountryCode
        {
            get { return countryCode; }
            set { countryCode = value; }
        }
        public string RippBitrate
        {
            get { return rippBitrate; }
            set { rippBitrate = value; }
        }
        public string StreamType
        {
            get { return streamType; }
            set { streamType = value; }
        }

        public int IconIndexLicense
        {
            get { return iconIndexLicense; }
            set { iconIndexLicense = value; }
        }
        public string IconLicenseToolTip
        {
            get { return iconLicenseToolTip; }
            set { iconLicenseToolTip = value; }
        }
        public int RankPercentage
        {
            get { return rankPercentage; }
            set { rankPercentage = value; }
        }
        public int CutQualityPercentage
        {
            get { return cutQualityPercentage; }
            set { cutQualityPercentage = value; }
        }
    }

}
