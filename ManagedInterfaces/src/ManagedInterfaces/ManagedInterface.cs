/*
 * Declares kernel-side enums and the aggregate service locator. ETormeraNotifications lists the
 * values components receive in onNotificationFromKernel, and EnumTormeraFeatures names the
 * features the features validator is queried with. ITormeraInterfaces is the object components
 * receive in initializeBussinessLogic to fetch each published service.
 */
using System;
using System.Windows;

namespace ManagedInterfaces
{
    public enum EGuiState
    {
        mvsTabsAndMP = 0,
        mvsTabsOnly,
        mvsMPOnly,
        mvsFakeMPOnly
    };
    
    /// <summary>
    /// Values are implicit, so TormeraIsOperational is 0 and TormeraIsClosing is 6; a member added
    /// anywhere but the end renumbers the ones after it.
    /// </summary>
    public enum ETormeraNotifications : int
    {
        TormeraIsOperational,
        LicenseWasChanged,
        LowHDSpaceDetected,
        StopUsingBandwidth,
        StopAllActivities,
        ResumeActivities,
        TormeraIsClosing        
    }

    /// <summary>
    /// All values are implicit, so each member's number is its position counting from None as 0:
    /// RadioRipping is 1 and RadioRipMoreThanSevenStations is 2. The grouping comments do not
    /// affect numbering, and inserting a member shifts every later value wherever these numbers are
    /// stored or passed as int.
    /// </summary>
    public enum EnumTormeraFeatures
    {
        None,

        // Audio - Radio
        RadioRipping,
        RadioRipMoreThanSevenStations,

        // Search
        SearchDownloadAudio,
        SearchDownloadVideo,

        // Audio - Wishlist
        WishlistHunting,
        WishlistAutoload,

        // Audio - Searching for streaming sites only
        WebCatchAudioSites,

        // Video - Searching for streaming sites 
        WebCatchFreeVideoSites,
        WebCatchOtherVideoSites,
        WebUnprotectCapturedVideoCheckBox,
        WebRedirectRTMPELinksToScreenCapture,

        // Audio - Web capture audio
        WebAudioStreamRecorder,
        WebScreenCapture,

        // Video - Web capture audio and video
        WebScreenCaptureLight,
        WebCatchVideoSites,
        WebCaptureVideo,

        // Audio - Convert
        ConvertAudioUnprotectedLicensed,
        ConvertAudioUnprotectedLicenseFree,
        ConvertAudioProtected,

        // Video - Convert
        ConvertVideoUnprotectedLicensed,
        ConvertVideoUnprotectedLicenseFree,
        ConvertVideoProtected,
        ConvertFindDRM,

        // Video - Convert CD/DVD
        ConvertVCDWriter,
        ConvertDVDRipping,

        // Audio - licensed MPEG4
        CodecSelectLicensedMPEG4Audio,
        CodecUseLicensedMPEG4AudioEncoder,
        CodecUseLicensedMPEG4AudioDecoder,

        // Video - licensed MPEG4
        CodecSelectLicensedMPEG4Video,
        CodecUseLicensedMPEG4VideoEncoder,

        // Video - licensed H264
        CodecSelectLicensedH264Video,
        CodecUseLicensedH264VideoEncoder,

        // Video - Meta profiles restrictions
        CodecRestrictedMetaProfiles,

        // Audio - licensed MPEG4 6 channels
        CodecSelectLicensedMPEG4Audio6Channels,
        CodecUseLicensedMPEG4AudioEncoder6Channels,

        // Licensed Lasso fingerprint
        LassoFingerprint_Restricted,
        LassoFingerprint_Full,

        // Music Organizer
        MOTagging,
        MOReorganize,
        MODevice_CloudStorage,
        MODevice_USBGadget,

        // Converter
        ConvertAllowBigVideoFiles,
    };

    public enum EnumLoginState
    {
        LoggedOut,
        LoggedIn
    };

    public interface ITormeraInterfaces
    {
        /// <summary>
        /// Returns an opaque IntPtr rather than a managed interface.
        /// </summary>
        IntPtr getTormeraManager();
        ITormeraKernel getTormeraKernel();
        ITormeraConfig getTormeraConfig();
        ITormeraActionsMaster getTormeraActionsMaster();
        PostProcessing.IPostProcessing getPostProcessing();
        AutoTag.IAutoTagger getAutoTagger();
        MetaWeb.IMetaWebWrapperManaged getMetaWebWrapperManaged();
        Wishlist.WishlistBusinessLogicInterface getWishlistBussinessLogic();
        BelsaTra.ArtistBrowser.ArtistViewControlDataModel getMiniArtistBrowserDataModel();
        IMusicOrganizerManaged getMusicOrganizerManaged();
        IFeaturesValidator getFeaturesValidator();
        ILicenseManager getLicenseManager();
        IGlobalPlayerCLIHelper getGlobalPlayerCLIHelper();
        ITormeraLogin getTormeraLogin();
        ITormeraOptionsDialog getTormeraOptionsDialog();
        IMediaDetector getMediaDetector();
        ISearchStarter getSearchStarter();
        ISearchResultDownloader getSearchResultDownloader();
        Wishlist.WishlistChangesNotifier getWishlistChangesNotifier();

        Converter.IConverterTrackCollectionAdder getConverterTrackCollectionAdder();
        SearchMusic.IAmazonPurchase getAmazonPurchase();
        /// <summary>
        /// The Amazon purchase service is the only one set directly on this aggregate rather than
        /// through InterfacesCollector.
        /// </summary>
        void setAmazonPurchase(SearchMusic.IAmazonPurchase amazonPurchase);
    };
}
