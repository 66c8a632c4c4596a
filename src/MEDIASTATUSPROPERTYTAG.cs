#pragma warning disable 1591

namespace evrelin {
    /// <summary>
    /// Values must match the receiver's numbering, since they travel as ints. There are three
    /// blocks: 4096–4112 (0x1000 up) for transport and state flags, 8192–8235 (0x2000 up) for media
    /// and screen properties, and 0xF000 up for private tags.
    /// </summary>
    public enum MEDIASTATUSPROPERTYTAG {
        
        /// <summary>
        /// Zero, the value of a tag that was never set.
        /// </summary>
        MSPROPTAG_Unknown = 0,
        
        MSPROPTAG_Mute = 4096,
        
        MSPROPTAG_Play = 4097,
        
        MSPROPTAG_Pause = 4098,
        
        MSPROPTAG_Stop = 4099,
        
        MSPROPTAG_Shuffle = 4100,
        
        MSPROPTAG_RepeatSet = 4101,
        
        MSPROPTAG_Recording = 4102,
        
        MSPROPTAG_Rewind1 = 4103,
        
        MSPROPTAG_Rewind2 = 4104,
        
        MSPROPTAG_Rewind3 = 4105,
        
        MSPROPTAG_FF1 = 4106,
        
        MSPROPTAG_FF2 = 4107,
        
        MSPROPTAG_FF3 = 4108,
        
        MSPROPTAG_Next = 4109,
        
        MSPROPTAG_Prev = 4110,
        
        MSPROPTAG_Error = 4111,
        
        MSPROPTAG_Ejecting = 4112,
        
        /// <summary>
        /// MediaTypes opens the 0x2000 block. DVD, CD, PVR and the streaming tags follow it.
        /// </summary>
        MSPROPTAG_MediaTypes = 8192,
        
        MSPROPTAG_DVD = 8193,
        
        MSPROPTAG_CD = 8194,
        
        MSPROPTAG_PVR = 8195,
        
        MSPROPTAG_StreamingContentAudio = 8196,
        
        MSPROPTAG_StreamingContentVideo = 8197,
        /// <summary>
        /// Tuner is in use.  Cannot change channels
        /// </summary>
        MSPROPTAG_TVTuner = 8198,
        
        MSPROPTAG_MediaTime = 8199,
        
        MSPROPTAG_TrackNumber = 8200,
        
        MSPROPTAG_TotalTracks = 8201,
        
        MSPROPTAG_TrackDuration = 8202,
        /// <summary>
        /// The is actually a MediaTimeSpanStruct.
        /// </summary>
        MSPROPTAG_TrackTime = 8203,
        
        MSPROPTAG_TitleNumber = 8204,
        
        MSPROPTAG_Volume = 8205,
        
        /// <summary>
        /// FS_Radio sits at 8229, outside the 8206–8214 run. When adding tags, take a free value so
        /// that existing numbers stay fixed.
        /// </summary>
        MSPROPTAG_FS_Home = 8206,
        
        MSPROPTAG_FS_TV = 8207,
        
        MSPROPTAG_FS_DVD = 8208,
        
        MSPROPTAG_FS_Guide = 8209,
        
        MSPROPTAG_FS_Music = 8210,
        
        MSPROPTAG_FS_Photos = 8211,
        
        MSPROPTAG_FS_Videos = 8212,
        
        MSPROPTAG_FS_RecordedShows = 8213,
        
        MSPROPTAG_FS_Unknown = 8214,
        /// <summary>
        /// The name of the current media, often the name of the Album.
        /// </summary>
        MSPROPTAG_MediaName = 8215,
        /// <summary>
        /// The name of the artist for the current track.
        /// </summary>
        MSPROPTAG_ArtistName = 8216,
        /// <summary>
        /// The name of the current track.
        /// </summary>
        MSPROPTAG_TrackName = 8217,
        /// <summary>
        /// Photo Album object (U4).
        /// </summary>
        MSPROPTAG_Photos = 8218,
        /// <summary>
        /// Currently displayed photo object, always inside a Photos album (U4).
        /// </summary>
        MSPROPTAG_CurrentPicture = 8219,
        /// <summary>
        /// Time it took to show the previous content (U4).
        /// </summary>
        MSPROPTAG_TransitionTime = 8220,
        /// <summary>
        /// Guide data is loaded (U4).
        /// </summary>
        MSPROPTAG_GuideLoaded = 8221,
        
        MSPROPTAG_SlowMotion1 = 8222,
        
        MSPROPTAG_SlowMotion2 = 8223,
        
        MSPROPTAG_SlowMotion3 = 8224,
        
        MSPROPTAG_NextFrame = 8225,
        
        MSPROPTAG_PrevFrame = 8226,
        /// <summary>
        /// The use is listening to the radio
        /// </summary>
        MSPROPTAG_Radio = 8227,
        /// <summary>
        /// The frequency of the current radio station.  Type VT_R4 (float)
        /// </summary>
        MSPROPTAG_RadioFrequency = 8228,
        /// <summary>
        /// User has browsed to the Radio file system.
        /// </summary>
        MSPROPTAG_FS_Radio = 8229,
        /// <summary>
        /// User has turned on SDK visualizations
        /// </summary>
        MSPROPTAG_Visualization = 8230,
        /// <summary>
        /// there is an incoming call, VT_BOOL
        /// </summary>
        MSPROPTAG_PhoneCall = 8231,
        /// <summary>
        /// current incoming call's caller number.  VT_BSTR
        /// </summary>
        MSPROPTAG_CallingPartyNumber = 8232,
        /// <summary>
        /// current incoming call's caller name.  VT_BSTR
        /// </summary>
        MSPROPTAG_CallingPartyName = 8233,
        
        MSPROPTAG_ParentalAdvisoryRating = 8234,
        /// <summary>
        /// The MCE Sink has requested that its stream be tuned
        /// </summary>
        MSPROPTAG_RequestForTuner = 8235,
        
        /// <summary>
        /// Start of the private block at 0xF000. Application is the next value.
        /// </summary>
        MSPROPTAG_MSASPrivateTags = 61440,
        
        MSPROPTAG_Application = 61441,
    }
}
