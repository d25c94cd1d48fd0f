/*
 * Declares read-only MP3 and AAC bitrate bounds and an AAC flag, filled by LoadFromConfig and
 * checked for wish hunting.
 */
using ManagedInterfaces;
namespace AutoRip
{
    public interface IRadioStationsRestrictionsDataModel
    {
        int ObserverMaxMp3Bitrate { get; }
        int ObserverMinMp3Bitrate { get; }
        int ObserverMaxAacBitrate { get; }
        int ObserverMinAacBitrate { get; }
        bool ObserverIsAacEnabled { get; }

        void LoadFromConfig(IRadioStationsRestrictionsCfg cfg);
        bool IsRadioRestrictionsOkForWishHunting();
    }
}
