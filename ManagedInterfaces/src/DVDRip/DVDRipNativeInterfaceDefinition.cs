namespace DVDRip
{
    // Interface to provide functionality for the DVDRip
    public interface IDvdRecorder
    {
        // Pre-Condition: You have to call Initialize first to register/bind the dvd recording context
        // The called function will block until the dvd recording has been started/stopped
        bool Start( string dvdDrive, string volumeName );
        /// <summary>
        /// cancel stops the recording without finishing it, which WasCanceled then reports.
        /// </summary>
        bool Stop( bool cancel );

        // Pre-Condition: You have to call Initialize first to register/bind the dvd recording context
        // These functions could be called while the recording is in progress 
        bool   IsRunning();
        bool   WasCanceled();
        bool   IsTrackInProgress();
        /// <summary>
        /// Percent, so the range is 0 to 100.
        /// </summary>
        double GetProgressInPercent();

        /// <summary>
        /// Listeners receive the native callbacks; remove them before calling Uninitialize.
        /// </summary>
        void AddListener( IDvdRecorderListener listener );
        void RemoveListener( IDvdRecorderListener listener );
        /// <summary>
        /// Releases the context bound by Initialize; the calls above require Initialize again
        /// afterwards.
        /// </summary>
        void Uninitialize();
    }

    // Interface to provide functionality for the DVDRip
    public interface IDvdRecorderListener
    {
        /// +++ For internal usage only (C++ to .NET world) +++
        void OnStartConfiguration();
        /// <summary>
        /// Start and finish callbacks come in pairs; the finish side reports cancellation and
        /// damage.
        /// </summary>
        void OnStopConfiguration( bool wasCanceled );
        void OnStartRecording();
        void OnFinishedRecording( bool wasCanceled, bool isDamaged );
        void OnStartPostProcessing();
        void OnFinishedPostProcessing();
        void OnBeginTrackProgress();
        void OnEndTrackProgress( bool wasCanceled, bool isDamaged );
        /// +++ END: For internal usage only (C++ to .NET world) END+++
    }


    /// <summary>
    /// Reads disc and title data and drives ripping of a single title.
    /// </summary>
    public interface IManagedDvdRipper
    {   
        /// <summary>
        /// Check this before ripping.
        /// </summary>
        bool IsSupportedByLicense();
        
        bool IsDiscProtected( );
        
        string GetDiscId( );
        
        string GetVolumeId( );
        int GetNumberOfTitles( );
        /// <summary>
        /// Titles and chapters are addressed by int index.
        /// </summary>
        int GetNumberOfChapters( int title );
        int GetNumberOfAngles( int title );
        /// <summary>
        /// Durations are uint, so they are never negative.
        /// </summary>
        uint GetTitleDuration( int title );
		
        string GetTitleDurationAsString(int title );
        
        uint GetChapterDuration( int title, int chapter );
        int GetNumberOfAudioStreams( int title );
        /// <summary>
        /// Returns false on failure; language and id are only written through the ref parameters.
        /// </summary>
        bool GetAudioStreamProperties( int title, int audioStream, ref string language, ref int audioStreamId );
        int GetNumberOfSubtitleStreams( int title );
        bool GetSubtitleStreamProperties( int title, int subtitleStream, ref string language, ref int subtitleStreamId );
        /// <summary>
        /// Returns false when the size could not be read; width and height come back by ref.
        /// </summary>
        bool GetVideoSize( int title, ref int width, ref int height );
		
        string GetVideoSizeAsString(int title);
		
        /// <summary>
        /// Yields the aspect ratio as an X to Y pair, for example 16 and 9.
        /// </summary>
        bool GetAspectRatio( int title, ref int aspectX, ref int aspectY );
        string GetAspectRatioAsString( int title );

        /// <summary>
        /// titleFilePath is written by ref with the output file; the interval caps ripping in demo
        /// mode.
        /// </summary>
        bool StartDvdRipping( int title, ref string titleFilePath, int demoLimitationIntervalSeconds );
        bool StopDvdRipping();
        /// <summary>
        /// Poll while ripping; exitCode is written by ref once ripping ends.
        /// </summary>
        bool IsDvdRipping( ref uint exitCode );
        /// <summary>
        /// Progress of the ongoing rip.
        /// </summary>
        double GetDvdRippingProgress();
    }
}
