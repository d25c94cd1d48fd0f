/*
 * Declares the component contract and the services that components exchange. A component receives
 * ITormeraSettings in initializeComponent, publishes services through InterfacesCollector setters,
 * and gets the aggregate ITormeraInterfaces in initializeBussinessLogic. Kernel notifications and
 * uninitializeComponent arrive on the same component object. The remaining interfaces are the
 * services themselves: options dialog, feature and license checks, a TV player helper, music
 * organizer, media detection with listeners, search starting and search-result downloading.
 */
using System;
using ManagedInterfaces;
using System.Collections.Generic;

namespace ManagedInterfaces
{
    public interface ITormeraComponent
    {
        void initializeComponent(ITormeraSettings tormeraSettings);
        /// <summary>
        /// Each component publishes its services here; ITormeraInterfaces later hands them back.
        /// </summary>
        void getInterfaces(InterfacesCollector collector);
        /// <summary>
        /// Returning bool lets a component signal whether its business logic came up.
        /// </summary>
        bool initializeBussinessLogic(ITormeraInterfaces tormeraInterfaces, bool appWasStartedByICE);
        void onNotificationFromKernel(ETormeraNotifications notification);
        void uninitializeComponent();
        IComponentThreadSafeOperations getComponentThreadSafeOperations();
    };

    /// <summary>
    /// Holds the single entry point for initializing or refreshing component data; the thread it
    /// runs on is left to the caller, as the signature cannot enforce it.
    /// </summary>
    public interface IComponentThreadSafeOperations
    {
        void InitOrUpdateComponentDataOnMyThread();
    };

    /// <summary>
    /// Each of the fourteen setters has a matching getter on ITormeraInterfaces. Config, the
    /// actions master, the CLI helper, the search starter and the wishlist notifier have getters
    /// there but no setter here, so they are not published through this collector.
    /// </summary>
    public interface InterfacesCollector
    {
        void setTormeraKernel(ITormeraKernel kernel);
        void setPostProcessing(PostProcessing.IPostProcessing postProcessing);
        void setAutoTagger(AutoTag.IAutoTagger autoTagger);
        void setMetaWebWrapperManaged(MetaWeb.IMetaWebWrapperManaged metaWebWrapperManaged);
        void setMiniArtistBrowserDataModel( BelsaTra.ArtistBrowser.ArtistViewControlDataModel artistBrowserDataModel );
        void setMusicOrganizerManaged(IMusicOrganizerManaged mobl);
        void setWishlistBussinessLogic(Wishlist.WishlistBusinessLogicInterface wishlistBussinessLogic);
        void setFeaturesValidator(IFeaturesValidator featuresValidator);
        void setLicenseManager(ILicenseManager lm);
        void setTormeraLogin(ITormeraLogin al);
        void setTormeraOptionsDialog(ITormeraOptionsDialog aod);
        void setMediaDetector(IMediaDetector mediaDetector);
        void setConverterTrackCollectionAdder(Converter.IConverterTrackCollectionAdder trackCollectionAdder);
        void setSearchResultDownloader(ISearchResultDownloader srd);
    };

    public interface ITormeraOptionsDialog
    {
        void ShowDlg(EOptionsPages firstVisiblePage);
        void CloseDlg();
    }

    public interface IFeaturesValidator
    {
        /// <summary>
        /// Only isFeatureAllowed and reportFinishedTrack take a showLicenseDlg flag; the visibility
        /// and limitation queries have none.
        /// </summary>
        bool isFeatureAllowed(EnumTormeraFeatures feature, bool showLicenseDlg);
        bool isFeatureVisible(EnumTormeraFeatures feature);
        bool isFeatureLimited(EnumTormeraFeatures feature);
        void reportFinishedTrack(EnumTormeraFeatures feature, bool showLicenseDlg);
        
        int getFeatureTimeLimit(EnumTormeraFeatures feature);
        int getFeatureSizeLimit(EnumTormeraFeatures feature);
        void onLimitExceeded(EnumTormeraFeatures feature);

        /// <summary>
        /// Takes a list so that several features can be reported in one call.
        /// </summary>
        void onLimitedMedia(List<EnumTormeraFeatures> featuresList);
    }

    public interface ILicenseManager
    {
        BuyNowButtonData getBuyNowButtonData();
        void openEditLicenseDlg();
        void removeLicense(int serialNumberIndex);
        List<LicenseData> getLicensesDisplayList();
        string CurrentLicenseKey { get; }
        void openBuyNowDialog();
    }

    public interface IGlobalPlayerCLIHelper
    {
        /// <summary>
        /// playScrollInfo is a nullable Int32Rect, so callers may pass null to leave it out.
        /// </summary>
        bool PlayTV(string stationURL, bool isFlash, string stationName, System.Nullable<System.Windows.Int32Rect> playScrollInfo);
        bool TestTV(string stationURL);
        /// <summary>
        /// Completion is the return value and the WMV result comes back through the out parameter,
        /// which C# requires the method to assign on every return.
        /// </summary>
        bool IsTestDone(out bool isWMV);
        void CancelTest();
    }

    public interface IMusicOrganizerManaged
    {
        void setGroupTabMoDataModel(IGroupTabMoDataModel dataModel);
        bool hasUnsavedTags();
        void setTab(ETabButtonsSelection tab);
        void onActiveTabStateChanged(ETabButtonsSelection tabSelection);
        void onTabFileDblClicked(string tormeraId);
        ETypeOfMODraggedFiles_SecondDeviceActivated GetTypeOfDraggedFiles_SecondDeviceActivated(string[] dragFilePaths);
        void Drop_SecondDeviceActivated(string[] dragFilePaths, bool copyToSecondDevice);
        bool SecondDeviceIsEjected();
        void DropToMOTab(ETabButtonsSelection tab, string[] dragFilePaths);
        void LoadSkin();
        void setActiveDevice(char drive);
        bool scanMusicCollection( string installerMusicCollectionFolder );
        TagsMenuActionsState getTagsMenuActionsState();
        void onTagsMenuAction(TagsMenuActions action);
    }

    public interface IMediaDetector
    {
        /// <summary>
        /// Both parameters are IntPtr, the shape of a window message's wParam and lParam.
        /// </summary>
        void deviceChanged(IntPtr wParam, IntPtr lParam);
        void addListener(IMediaDetectorListener listener);
        void removeListener(IMediaDetectorListener listener);
    }

    public interface IMediaDetectorListener
    {
        /// <summary>
        /// Insertion reports the drive letter and volume name as strings, while removal reports
        /// only the drive letter; setActiveDevice takes a drive as a char instead.
        /// </summary>
        void onMediaInserted( string driveLetter, string volumeName );
        void onMediaRemoved(string driveLetter);
    }

    public interface ISearchStarter
    {
        void startSearchForArtist(string artist);
        void startSearchForTrack(string track);
    }

    public interface ISearchResultDownloader
    {
        /// <summary>
        /// The bool is passed by ref, so the downloader can both read and change whether a license
        /// dialog should be shown, while the return value carries the download's state object.
        /// </summary>
        SolneTor.ManagedSolneTortate start_Download(string resultXml, ref bool showLicenseDialog);
    }
}
