/*
 * Declares the configuration surface: one root object hands out separate sections for common
 * settings, music television, job limits, auto-rip and podcasts, plus two IntPtr handles. Most
 * sections are getter and setter pairs over strings, ints and bools. The auto-rip section in turn
 * hands out a ripping-threshold section and a radio-station restriction section, so callers reach
 * those settings in two steps.
 */
using System;

namespace ManagedInterfaces
{
    public interface ITormeraConfig
    {
        ICommonConfig getCommonConfig();
        IMusicTelevisionConfig getMusicTelevisionConfig();
        IJobLimitConfig getJobLimitConfig();
        IAutoRipConfig getAutoRipConfig();
        IPodcastConfig getPodcastConfig();

        /// <summary>
        /// Returned as IntPtr rather than a managed interface, so the value is opaque here;
        /// ITormeraSettings exposes getters with these same two names.
        /// </summary>
        IntPtr getUnmanagedRSConfig();                  
        IntPtr getUnmanagedModuleInfo();
    };

    /// <summary>
    /// Mixes read-only values with get/set pairs; country, latitude and longitude all travel as
    /// strings, so any numeric parsing of coordinates is left to the caller.
    /// </summary>
    public interface ICommonConfig
    {
        string getRtdbFilePath();
        string getMusicBrainzWebServiceUrl();
        string getArtistQueryWebServiceUrl();

        string getTormeraHttpProxy();
        string getLanguage();
        string getTempFolder();

        string getCountryCodeFromServer();
        void setCountryCodeFromServer(string code);
        string getCountryNameFromServer();
        void setCountryNameFromServer(string name);
        string getLatitudeFromServer();
        void setLatitudeFromServer(string lat);
        string getLongitudeFromServer();
        void setLongitudeFromServer(string longitude);
        int getDebugSkipCountryUpdateFromServer();

        string getLocalSyncDataPath();
        string getDefaultTormeraViewServer();
        void setDefaultTormeraViewServer(string server);
        string getTormeraViewServersPath();
        DateTime getTormeraViewServersDiscoveryTime();
        void setTormeraViewServersDiscoveryTime(DateTime dateTime);
        string getTormeraEventsServer();
        string getAnonymousTormeraEventsServer();
        bool getXmppEncriptionEnabled();
        bool getValidateServerCertificate();
        bool getShowPinCategoriesWarningMessage();
        void setShowPinCategoriesWarningMessage(bool b);
        string getCurrentSkin();
        void setCurrentSkin(string skinName);
        string getUDETestServer();
        string getAnonymousLoginUsername();
    };

    public interface IMusicTelevisionConfig
    {
        string LastUpdate { get; set; }
        int UpdateDelay { get; }
        string UpdateURL { get; }
        string VersionURL { get; }
        int MyFileVersion { get; set; }
        int MinimumSecondsToReport { get; }
        string ReportURLSkeleton { get; }
        string BaseURLonCDN { get; }
        string BaseURLIdentifier { get; }

        int FirstTimeTop5Added { get; set; }
        string MusicTelevisionUserFolderPath { get; set; }

        string CurrentCountry { get; set; }
        /// <summary>
        /// SortedList keeps entries ordered by their string key during enumeration, and adding a
        /// key that is already present throws ArgumentException.
        /// </summary>
        System.Collections.Generic.SortedList<string, string> CountryDictionary { get; set; }
    };

    /// <summary>
    /// Every member is a plain int with getter and setter, so the job type and its values persist
    /// as numbers, and a time of day is split into separate hour and minute fields.
    /// </summary>
    public interface IJobLimitConfig
    {
        int JobType { get; set; }
        int JobData { get; set; }
        int JobTimeHour { get; set; }
        int JobTimeMinutes { get; set; }
        int JobEndTime { get; set; }        
        int JobTrackCount { get; set; }
    }

    /// <summary>
    /// IsSecondaryLanguageActive and SecondaryLanguage are set independently, so a secondary
    /// language value can stay stored while the flag is off; PodcastFolder is read-only.
    /// </summary>
    public interface IPodcastConfig
    {
        string PodcastFolder { get; }
        string PrimaryLanguage { get; set; }
        bool IsSecondaryLanguageActive { get; set; }
        string SecondaryLanguage { get; set;}
    };

    /// <summary>
    /// Holds two parallel groups, browsing and mass ripping, each with a minimum bitrate int and an
    /// enable bool for MP3, AAC and WMA, plus separate minimum recodability values. The setter
    /// order (MP3, WMA, AAC) differs from the bitrate getter order (MP3, AAC, WMA), so match calls
    /// by format name, not by position.
    /// </summary>
    public interface IRadioStationsRestrictionsCfg
    {
        int getCurrentSettingsView();
        void setCurrentSettingsView(int settings);
        int getSimpleSettingsValidStreamType();
        void setSimpleSettingsValidStreamType(int streamType);
        int getMinRecodability();
        void setMinRecodability(int recordability);

        int getMinMP3BrowseBitrate();	
        int getMinAACBrowseBitrate();	
        int getMinWMABrowseBitrate();	

        void setMinMP3BrowseBitrate(int bitrate);
        void setMinWMABrowseBitrate(int bitrate);
        void setMinAACBrowseBitrate(int bitrate);

        bool getEnableMP3Browse();
        bool getEnableWMABrowse();
        bool getEnableAACBrowse();

        void setEnableMP3Browse(bool b);
        void setEnableWMABrowse(bool b);
        void setEnableAACBrowse(bool b);

        int getMinMP3MassRippingBitrate();	
        int getMinAACMassRippingBitrate();	
        int getMinWMAMassRippingBitrate();	

        void setMinMP3MassRippingBitrate(int bitrate);
        void setMinWMAMassRippingBitrate(int bitrate);
        void setMinAACMassRippingBitrate(int bitrate);	

        bool getEnableMP3MassRipping();
        bool getEnableWMAMassRipping();
        bool getEnableAACMassRipping();

        void setEnableMP3MassRipping(bool b);	
        void setEnableWMAMassRipping(bool b);	
        void setEnableAACMassRipping(bool b);	

        int getShowMultiStreamsFilter();
        void setShowMultiStreamsFilter(int multi);

        int getBrowsingMinRecodability();
        void setBrowsingMinRecodability(int recordability);

        int getMassRippingMinRecodability();
        void setMassRippingMinRecodability(int recordability);
    };	

    /// <summary>
    /// All six values are read-only ints; UnitTime, BadLimit and GoodLimit each have a companion
    /// with a Rel suffix, and none can be changed through this contract.
    /// </summary>
    public interface IRippingThresholdConfig
    {	
        int UnitTime { get; }
        int UnitTimeRel { get; }	

        int BadLimit { get; }
        int GoodLimit { get; }
        int BadLimitThresholdRel { get; }
        int GoodLimitThresholdRel { get; }		
    }		

    public interface IAutoRipConfig
    {
        IRippingThresholdConfig getRippingThresholdConfig();
        IRadioStationsRestrictionsCfg getRadioStationsRestrictionsCfg();

        int getSoftStopTimeOut();

        bool isUserInGemaRestrictedCountry();
        string getActiveFavoriteListName();	
        void setActiveFavoriteListName(string favName);	
        
        bool getHideUnlicensedStations();
        bool getDontBotherQualityWarning();

        /// <summary>
        /// getListServersCount returns a string while getMaxNrOfServers returns an int, and
        /// getBandwidthLimits is likewise a string beside the int getUserBandwidth, so these pairs
        /// are not interchangeable.
        /// </summary>
        string getListServersCount();
        int getMaxNrOfServers();
        void setMaxNrOfServers(int n);	

        /// <summary>
        /// Each limit has an on/off flag kept apart from its number (LimitServers with
        /// MaxNrOfServers, LimitBandwidth with UserBandwidth), so both must be read to know whether
        /// a limit applies.
        /// </summary>
        bool getLimitServers();
        void setLimitServers(bool blimit);		

        int getUserBandwidth();
        void setUserBandwidth(int band);		

        bool getLimitBandwidth();
        void setLimitBandwidth(bool v);		

        string getBandwidthLimits();
        
        int getPreviewFavoriteServers();
        
        bool getDebugShowRipCutSDK();
        string getAutoRipLocalAppDataFolder();

        int getSortType();
        void setSortType(int sortType);
    }                                   		
}
