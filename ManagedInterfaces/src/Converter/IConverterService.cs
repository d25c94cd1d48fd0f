/*
 * Converter service contract: the root interface gathers config, environment, track collection,
 * progress formatting, conversion progress, preview and Vcdw sub-interfaces, starts and stops
 * conversion and raises session events. Tracks enter through the collection, whose TrackAdded
 * event passes an IConverterTrack, and later status, progress, assembling and preview events refer
 * to a track only by its file path string, so listeners key their per-track state by that path.
 */
using System.Collections.Generic;
using System;

namespace Converter {
    public enum ConverterPlayer {
        ConverterPlayer_iTunes,
        ConverterPlayer_QuickTime,
    }

    /// <summary>
    /// Begin and end differ: the start reports an int id and a Vcd flag, the end reports shutdown
    /// and useVcdInstead flags but no id.
    /// </summary>
    public delegate void SessionBeginDelegate (int sessionId, bool isVcdSession);

    public delegate void SessionEndDelegate (bool shutdown, bool useVcdInstead);

    public delegate void SessionStatusTextUpdateDelegate (string statusText);

    /// <summary>
    /// Sets up session progress with the track count, the total duration paired with the
    /// hasAllTracksDuration flag, and a protected-tracks flag.
    /// </summary>
    public delegate void SessionProgressInitDelegate (int trackCount, bool hasAllTracksDuration, int allTracksDuration, bool hasProtectedTracks);

    /// <summary>
    /// Updates resend the total together with recorded and estimated left values, all as ints.
    /// </summary>
    public delegate void SessionProgressUpdateDurationDelegate (int allTracksDuration, int recordedDuration, int estimatedLeftTime);

    public delegate void SessionProgressUpdateCaptureSpeedDelegate (double captureSpeed);

    /// <summary>
    /// Reports recorded, skipped, in-progress and corrupt track counts together, as uints that
    /// cannot go negative.
    /// </summary>
    public delegate void SessionProgressUpdateTracksCountDelegate (uint recordedTracksCount, uint skippedTracksCount, uint inprogressTracksCount, uint corruptTracksCount);

    /// <summary>
    /// The only track event that passes an IConverterTrack; the track events below identify tracks
    /// by filePath alone.
    /// </summary>
    public delegate void TrackAddedDelegate (IConverterTrack track);

    public delegate void TrackRemovedDelegate (string filePath);

    public delegate void AllTracksRemovedDelegate ();

    /// <summary>
    /// Sets a status string with an isError flag for the track at filePath;
    /// TrackStatusResetDelegate takes only the path.
    /// </summary>
    public delegate void TrackStatusSetDelegate (string filePath, bool isError, string status);

    public delegate void TrackStatusResetDelegate (string filePath);
    public delegate void TrackProcessingStateChangedDelegate (string filePath, SolneTor.ProcessingStateType processingState);
    public delegate void AllTracksProcessingStateResetDelegate ();

    /// <summary>
    /// The parameters after filePath match IConverterTrackProgressFormatter.GetTrackProgressFormat
    /// one for one, so a listener can pass them through to build the format string that
    /// FormatTrackProgress then fills with each TrackProgressUpdate convertedDuration.
    /// </summary>
    public delegate void TrackProgressBeginDelegate (string filePath, bool hasTrackDuration, int trackDuration, double captureSpeed, bool isProtected, bool isPerfectAudio, int retryCount);

    public delegate void TrackProgressUpdateDelegate (string filePath, int convertedDuration);

    public delegate void TrackProgressEndDelegate (string filePath, bool isCanceled);

    public delegate void TrackPreviewBeginDelegate (string trackFilePath, bool isCapturingVideo, bool isProtected);

    /// <summary>
    /// Preview end reports cancellation, recorded-file corruption and protection but no file path,
    /// so a listener keeps the path from TrackPreviewBeginDelegate to know which track ended.
    /// </summary>
    public delegate void TrackPreviewEndDelegate(bool wasCancelled, bool isRecordedFileCorrupt, bool isProtected);
    public delegate void TrackPreviewVideoCaptureStatusUpdateDelegate(ConverterVideoCaptureStatus videoCaptureStatus);

    public delegate void TrackFramePreviewPropertiesDelegate (FrameDesc frameDesc);
    /// <summary>
    /// The frame comes as an IntPtr with an int size, not as a managed array; its layout is
    /// described separately by the FrameDesc of TrackFramePreviewPropertiesDelegate.
    /// </summary>
    public delegate void TrackVideoFramePreviewDelegate(IntPtr pBuffer, int bufferSize);

    public delegate void TrackAssemblingPreviewBeginDelegate ();
    public delegate void TrackAssemblingPreviewEndDelegate ();

    /// <summary>
    /// duration lines up with the trackDuration of GetTrackAssemblingProgressFormat, and each
    /// assembledDuration update can be fed to FormatTrackProgress with that format.
    /// </summary>
    public delegate void TrackAssemblingProgressBeginDelegate (string filePath, int duration);

    public delegate void TrackAssemblingProgressUpdateDelegate (string filePath, int assembledDuration);

    public delegate void TrackAssemblingProgressEndDelegate (string filePath);

    /// <summary>
    /// The Vcd delegates take no arguments; they only mark ripping and burning starting and ending,
    /// and files being added.
    /// </summary>
    public delegate void VcdRippingStartedDelegate ();

    public delegate void VcdRippingEndedDelegate ();

    public delegate void VcdBurningStartedDelegate ();

    public delegate void VcdBurningEndedDelegate ();

    public delegate void VcdFilesAddedDelegate ();

    /// <summary>
    /// Reports the two settings as plain bools, although
    /// IConverterServiceConfig.SearchCoverId3TagsAndLyrics is a nullable bool.
    /// </summary>
    public delegate void SearchCoverId3TagsAndLyricsChangedDelegate (bool id3Tags, bool lyrics);

    // IConverterService = Interface to access converter service attributes
    public interface IConverterService {
        IConverterServiceConfig Config { get; }
        IConverterServiceEnvironment Environment { get; }
        IConverterTrackCollection TrackCollection { get; }
        IConverterTrackProgressFormatter TrackProgressFormatter { get; }
        IConverterTrackConversionProgress TrackConversionProgress { get; }
        IConverterTrackConversionPreview TrackConversionPreview { get; }
        IConverterVcdw Vcdw { get; }

        /// <summary>
        /// All five service methods return void, so callers learn outcomes from the events declared
        /// below.
        /// </summary>
        void AddFolder();

        void FindDrm();

        void ShutdownPc ();

        void StartConversion (bool isVcdSession);

        void StopConversion ();

        event SessionBeginDelegate SessionBegin;
        event SessionEndDelegate SessionEnd;
        event SessionProgressInitDelegate SessionProgressInit;
        event SessionProgressUpdateDurationDelegate SessionProgressUpdateDuration;
        event SessionProgressUpdateCaptureSpeedDelegate SessionProgressUpdateCaptureSpeed;
        event SessionProgressUpdateTracksCountDelegate SessionProgressUpdateTracksCount;
        event SessionStatusTextUpdateDelegate SessionStatusTextUpdate;
    }

    // IConverterService config subinterface
    public interface IConverterServiceConfig {
        bool ShutdowdPcWhenFinished { get; set; }
        /// <summary>
        /// bool? gives this setting a third, null state besides true and false.
        /// </summary>
        bool? SearchCoverId3TagsAndLyrics { get; set; }
        bool IsHighSpeedConversion { get; set; }
        bool IsPerfectAudio { get; }
        bool IsPerfectVideo { get; }
        bool IsSaveToOriginalFolder { get; set; }
        string AddFilesFilter { get; }
        string AddFilesInitialFolder { get; set; }
        ConverterPlayer ProtectedVideoPlayer { get; set; }

        event SearchCoverId3TagsAndLyricsChangedDelegate SearchCoverId3TagsAndLyricsChanged;
    }

    // IConverterService environment subinterface
    public interface IConverterServiceEnvironment {
        /// <summary>
        /// A caller can compare GetInstalledMajorVersionNumber with GetRequiredMajorVersionNumber
        /// for the same ConverterPlayer, both being uint.
        /// </summary>
        bool IsPlayerInstalled(ConverterPlayer player);
        uint GetInstalledMajorVersionNumber(ConverterPlayer player);
        uint GetRequiredMajorVersionNumber(ConverterPlayer player);
    }

    // IConverterService track collection subinterface
    public interface IConverterTrack {
        string FilePath { get; set; }
        bool HasVideo { get; set; }
        bool IsProtected { get; set; }
        bool IsAudioBook { get; set; }
    }

    // IConverterService track conversion progress subinterface
    public interface IConverterTrackConversionProgress {
        /// <summary>
        /// Status set and reset plus begin, update and end events for conversion, and again for
        /// assembling, all keyed by filePath.
        /// </summary>
        event TrackStatusSetDelegate TrackStatusSet;
        event TrackStatusResetDelegate TrackStatusReset;
        event TrackProgressBeginDelegate TrackProgressBegin;
        event TrackProgressUpdateDelegate TrackProgressUpdate;
        event TrackProgressEndDelegate TrackProgressEnd;

        event TrackAssemblingProgressBeginDelegate TrackAssemblingProgressBegin;
        event TrackAssemblingProgressUpdateDelegate TrackAssemblingProgressUpdate;
        event TrackAssemblingProgressEndDelegate TrackAssemblingProgressEnd;
    }

    // IConverterService track collection subinterface
    public interface IConverterTrackCollectionAdder {
        void AddFiles (List<string> filePaths);
    }

    /// <summary>
    /// Extends IConverterTrackCollectionAdder, so any collection can be handed to code that needs
    /// only AddFiles.
    /// </summary>
    public interface IConverterTrackCollection: IConverterTrackCollectionAdder {
        void AddFilesOrFolders(List <string > filePaths);
        void CancelFileAddition ();
        void RemoveTracks(List <string> tracks);
        void RemoveAllTracks ();

        uint TrackCount { get; }
        uint ProtectedVideoTrackCount { get; }
        uint ProtectedVideoTrackRequiringItunes { get; }

        /// <summary>
        /// FileAdditionStarted hands listeners an IConverterFileAdditionProgress whose counters
        /// split files into added, duplicate, not protected, not supported and already copied.
        /// </summary>
        event FileAdditionStartedDelegate FileAdditionStarted;
        event FileAdditionFinishedDelegate FileAdditionFinished;

        event TrackAddedDelegate TrackAdded;
        event TrackRemovedDelegate TrackRemoved;
        event AllTracksRemovedDelegate AllTracksRemoved;
        event TrackProcessingStateChangedDelegate TrackProcessingStateChanged;
        event AllTracksProcessingStateResetDelegate AllTracksProcessingStateReset;
    }

    // IConverterService track progress formatter subinterface
    public interface IConverterTrackProgressFormatter {
        /// <summary>
        /// GetTrackLabel turns a filePath, the key the progress events carry, into a string.
        /// </summary>
        string GetTrackLabel(string filePath);
        string GetTrackProgressFormat(bool hasTrackDuration, int trackDuration, double captureSpeed, bool isProtected, bool isPerfectAudio, int retryCount);
        string GetTrackAssemblingProgressFormat(int trackDuration);
        /// <summary>
        /// Takes a format string, such as one from GetTrackProgressFormat or
        /// GetTrackAssemblingProgressFormat, plus one int duration.
        /// </summary>
        string FormatTrackProgress(string format, int recordedDuration);
        string FormatDuration(int duration);
        string FormatCaptureSpeed(double captureSpeed);
    }

    // IConverterService track conversion preview subinterface
    public interface IConverterTrackConversionPreview {
        event TrackPreviewBeginDelegate TrackPreviewBegin;
        event TrackPreviewEndDelegate TrackPreviewEnd;
        event TrackPreviewVideoCaptureStatusUpdateDelegate TrackPreviewVideoCaptureStatusUpdate;

        event TrackAssemblingPreviewBeginDelegate TrackAssemblingPreviewBegin;
        event TrackAssemblingPreviewEndDelegate TrackAssemblingPreviewEnd;
        
        event TrackFramePreviewPropertiesDelegate TrackFramePreviewProperties;
        event TrackVideoFramePreviewDelegate TrackVideoFramePreview;
    }

    // IConverterService virtual CD writer subinterface
    public interface IConverterVcdw {
        /// <summary>
        /// Its only feedback in this interface is the parameterless events below.
        /// </summary>
        void BurnAudiobooks();

        event VcdBurningStartedDelegate VcdBurningStarted;
        event VcdBurningEndedDelegate VcdBurningEnded;
        event VcdRippingStartedDelegate VcdRippingStarted;
        event VcdRippingEndedDelegate VcdRippingEnded;
        event VcdFilesAddedDelegate VcdFilesAdded;
    }
}
