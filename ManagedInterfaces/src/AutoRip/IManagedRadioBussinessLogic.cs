/*
 * Declares a radio logic surface keyed mostly by integer server ids. It covers play start, stop
 * and pause, song history per server, social radio start and stop with their track and
 * download-size callbacks, stopping all ripping, track name parsing and filtering, wake-up times,
 * and adding or removing stations as favorites. It also declares ManualRippingType, the
 * IManualAddedStation record passed to AddManualStationLocaly, and IRTListServerItem, a station
 * row whose many settable flags and WPF ImageSource properties are meant for binding.
 */
using System.Windows;
using System.Collections.Generic;
using System;
using ManagedInterfaces;
using PluginsManager;
using SolneTor; 
using Capture;
using Wishlist;

namespace AutoRip
{  
   public interface IManagedRadioBussinessLogic
    {
       IUnmanagedDialogWrapper getRipperDlgWrapper();

       void OnPlayStarted(int serverD);
       void OnPlayStopped(int serverD);
       void OnPlayPause();
       List<string> GetSongHistory(int serverid);
       void OnTabActivated();
       bool IsSocialRadioDriverInstalled();
       void SendHistorySongToPPQ(int serverID, int songIndex);
       bool StartSocialRadios();
       void StopSocialRadios();
       void OnLicenseChanged();
       int GetRadioRipCount();
       /// <summary>
       /// Returns a bool alongside two out strings; check the result before using artst and trck,
       /// since their values on false are whatever the implementation assigned.
       /// </summary>
       bool ParseTrackname(string trckName, out string artst, out string trck);
       bool CheckNegativeFilter(string art, string trck);
       bool CheckGemaWishHunting(eColorLicense clr);
       bool CheckGemaAutoRip();
       void DestroyHelpers();
       void OnTormeraIsClosing();
       void OnTormeraIsOperational(ITormeraActionsMaster act);
       void StopAllRipping();
       /// <summary>
       /// Both calls receive a raw IntPtr, so the caller must keep the memory it points to alive at
       /// least until the call returns.
       /// </summary>
       void PlayMp3Buffer(IntPtr mp3Buffer);
       void ProcessTrackDone(IntPtr autoRipFilePtr);
       eStopAutomaticDialogReturnCode ShowStopAllDialog(int runningServers);
       void StartReporter();
       void StopReporter();
       void UploadCutStatistics();
       void UpdateWishObserverBitrates(int mp3MinBitrate, int mp3MaxBitrate, int aacMinBitrate, int aacMaxBitrate,bool enableAac);
       List<int> GetServerListWithHistory();
       void AddWakeupTime(DateTime dt);
       void RemoveWakeupTime(DateTime dt);
       /// <summary>
       /// InitCO and EndCO are declared as a pair, with IsCOInit to query it;
       /// IsCriticalOperationActive is a separate query.
       /// </summary>
       void InitCO();
       void EndCO();
       bool IsCOInit();
       bool IsCriticalOperationActive();
       void OnSocialRadionInternetMediaChangeState(bool bStarted);
       void OnSocialRadioUpdateFinished();
       void OnSocialRadioTrackEnded(ISocialRadioTrack track);
       void OnSocialRadioTrackStarted(ISocialRadioTrack track);
       void OnSocialRadioTrackDownloadedSizeChanged(ISocialRadioTrack track);
       void OnSocialRadioDownloadedBytes(Int64 bytes);
       void OnSocialRadiosAutoDownloadChanged();
       void StopSocialRadioTrack(int downalodID);
       /// <summary>
       /// AddStationsToFav and RemoveStationsToFav take lists of integer ids;
       /// UpdateMiniPlayStationsFavState takes a list plus a flag choosing add or remove.
       /// </summary>
       void AddStationsToFav(List<int> ids);
       void RemoveStationsToFav(List<int> ids);
       void UpdateMiniPlayStationsFavState(List<int> ids, bool addToFav);
       void ClearMiniPlayStationsFavState();
       int GetNumberOfActiveAutoRipsFromPPQ();
       void OpenAddManuallyStationMFCDialog();
       void AddManualStationLocaly(IManualAddedStation st);
    }

    /// <summary>
    /// Uninitialized is -1, so a field of this type left at its default 0 reads as
    /// ManualRippingTimer, not Uninitialized.
    /// </summary>
    public enum ManualRippingType
    {
        Uninitialized = -1,
        ManualRippingTimer = 0
    }

    /// <summary>
    /// Every member has a setter, so an instance can be filled field by field before it is handed
    /// to AddManualStationLocaly.
    /// </summary>
    public interface IManualAddedStation {
        int     StreamId    { get; set; }
        int     StationId   { get; set; }
        String  Name        { get; set; }
        String  MirrorUrl   { get; set; }
        int     Bitrate     { get; set; }
        eStreamType StreamType  { get; set; }
        String      CountryCode { get; set; }
    }

    public interface IRTListServerItem
    {
        string Name { get; }
        string Country { get; }
        string StreamUrl { get; }
        int getBitrateKbps();
        int Id { get; }
        int StreamId { get; }
        bool Tags { get; }
        eStreamType StreamType { get; }
        /// <summary>
        /// Write-only: a track time can be pushed into an item, but it cannot be read back through
        /// this interface.
        /// </summary>
        int TrackTimeSeconds { set; }       
        bool IsActive { get; }
        bool IsListening { get; set; }
        bool IsFavorite { get; set; }
        bool IsDownloading { get; set; }
        bool IsWishHunting { get; set; }
        bool IsContinous { get; set; }
        bool IsRecordingTimer { get; set; }
        bool HasSongHistory { get; set; }
        int CutInfo { get; set; }
        int IconIndexStationType { get; }
        RecordingStateType RecordingState { get; set; }
        int CutQualityPercentage { get; }
        string DisplayedStreamType { get; }
        string LogoFileName { get; }      
        System.Windows.Media.ImageSource StationLogo { get; }
        string ArtistName { get; set; }
        string TitleName { get; set; }
        eTracknameFlag TracknameFlag { get; set; }
        eServerStatus ServerStatus { get; set; }
        eColorLicense ColorLicense { get; set; }
        System.Windows.Media.ImageSource AlbumCover { get; }
    }
}
