/*
 * Declares IRadioBussinessLogic, the central radio logic surface. As properties it exposes the
 * data model, favorites logic, limitation logic, failed-server set, managed logic link and
 * restrictions model. Its methods cover favorite lists, starting and stopping ripping and wish
 * hunting, callbacks from the ripper and the social radio handler, and reports of connect, play,
 * record and track-end events. UI messages go out through three events.
 * IRadioFavoritesBusinessLogic only exposes two warning-message events.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using ManagedInterfaces;
using PluginsManager;
using MetaWeb;
using Capture;
using Wishlist;

namespace AutoRip
{
    public interface IRadioBussinessLogic
    {
        IRadioDataModel DataModel { get; }
        IRadioFavoritesBusinessLogic RadioFavBsLogic { get; }
        RippingLimitationBusinessLogicInterface LimitationBusinessLogic { get; }
        IFailedServerManager FailedSrvManager { get; }
        /// <summary>
        /// The only settable property among these six, so the managed logic link can be assigned or
        /// replaced after the object exists.
        /// </summary>
        IManagedRadioBussinessLogic ManagedRadioBussinessLogic { get; set; }
        IRadioStationsRestrictionsDataModel StationsRestrictionsDataModel { get; }
        
        void MoveFavoriteStation(int index, int newIndex);
        void AddFavoriteList(string name);
        /// <summary>
        /// These take no source list, so they act on state held by the implementation, such as the
        /// list picked through SelectFavoriteList.
        /// </summary>
        void RenameCurrentFavoriteListName(string newName);
        void DeleteFavoriteList();
        void SelectFavoriteList(string name);
        void RefreshFavorites();
        void ForceNavigateFavoriteContext();

        void OnSetCurrentFavoriteList();
        void AddManualFavoriteStation(IManualAddedStation ms);

        void OnStartStopRippingButton();
        void OnStartStopRipSelectionButton();       
        void ListSelectionChanged();
        /// <summary>
        /// Takes a whole list of items and one continous flag that applies to all of them.
        /// </summary>
        void StartRTListItemRipping(System.Collections.Generic.List<IRTListServerItem> listItems, bool continous);
        bool StartAutomatic();
        void StopAutomatic();
        void StopAll();
        void StopAllRipping();
        void StartRTItemRippingFromObserver(String url, int streamID, String artistName, String trackTitle,
                               String wishedTrack);

        event showSoftStopMessageDelegate showSoftStopFinnishMessageEvent;
        event showRadioRestrictionsWishHuntingWarningMessage_Delegate showRadioRestrictionsWishHuntingWarningMessage;
        event showRecordingJobFailedMessage_Delegate showRecordingJobFailedMessageEvent;
        /// <summary>
        /// Paired with showSoftStopFinnishMessageEvent; bForceStop is passed in by the caller.
        /// </summary>
        void ShowSoftStopFinnishMessage(bool bForceStop);
        void OnPlayStarted(int serverD);
        void OnPlayStopped(int serverD);
        void UpdateTrackName(int serverID, string trackName, eTracknameFlag flg);                
        void OnLicenseChanged();
        void setArtistBrowserOpener(IArtistBrowserOpener artistBrowserOpener);
        void SetRipManagerWrapper(IRipManagerWrapper r);       
        void UpdateHistoryButton(int serverID, bool hasHistory);
        void UpdateServerStatus(int id, int status);
        void InitMainView();
        void StartWishHunting();
        void StopWishHunting();
        bool ShowRadioRestrictionsHuntingWarningMessage(Window parrent);
        void UnSubscribeTCEvents();
        /// <summary>
        /// CriticalOperationState is a settable flag, while IsCriticalOperationActive is declared
        /// as a separate query method.
        /// </summary>
        bool CriticalOperationState { get; set; }
        bool IsCriticalOperationActive();
        void SetTrackId(int streamID, String trackId);
        void OnRipperStopped(int streamID, int stopCode);
        void OnRipperStarted(int streamID);
        void OnTrackDone(int serverID);
        void OnExit();
        void LoadRecordingJobs();
        void OnSocialRadiosToggled();
        void OnSocialRadioTrackStarted(ISocialRadioTrack track);
        void OnSocialRadioTrackEnded(ISocialRadioTrack track);
        void OnSocialRadioTrackDownloadedSizeChanged(ISocialRadioTrack track);
        void AddFavoriteStationFromMiniPlay(List<int> lst);
        void DeleteFavoriteStationFromMiniPlay(List<int> lst);
        List<string> GetMirrorList(int streamId);
        void ShowFailedRecordingJobMessage();
        /// <summary>
        /// Connect, disconnect, play and record reports all identify the stream by streamId; the
        /// play and record calls take a start flag for start versus stop.
        /// </summary>
        void ReportConnectState(int streamId, int stationId, String mirrorUrl, bool connectOk, bool useFPLib, eRecordRipType recType, bool isPlay);
        void ReportDisconnectState(int streamId, eRecordRipType recType, bool isPlay, string stopCode);
        void ReportPlayState(int streamId, bool start);
        void ReportRecordState(int streamId, eRecordRipType recType, bool start);
        /// <summary>
        /// Track length is in seconds, and missing begin and end are in milliseconds, as the
        /// parameter names mark, so keep the units apart when filling these.
        /// </summary>
        void ReportTrackEndEvent(string uid, int streamId, bool fpCut, int lengthSec, string trackName, string origTrackName, bool bSuccess, int missingBeginMs, int missingEndMs, string separationQuality, int ripMode);
    }

    public interface IRadioFavoritesBusinessLogic
    {
        event showFavWarningMessage_1Delegate showFavWarningMessage_1MessageEvent;
        event showFavWarningMessage_2Delegate showFavWarningMessage_2MessageEvent;
    }
}
