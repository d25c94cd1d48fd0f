/*
 * Describes the encoding profile catalogue: a data model returns audio and video profile trees as
 * groups that hold categories and profiles, and it tracks a selected meta profile that pairs an
 * audio profile name with a video one. Profiles reach the model either as IProfile objects in
 * selectProfile or as name strings when creating, editing or deleting. The current choices come
 * back only as names, through SelectedAudioProfile and SelectedVideoProfile.
 */
using System.Collections.Generic;

namespace EncodingProfiles
{
    public interface ICategory
    {       
        string Description { get; }
        string IconName { get; set; }
        IList<IProfile> Profiles { get; }
    }

    public interface IEncodingProfilesDataModel
    {
        bool IsAdvancedView { get; set; }
        bool EnableConvert { get; set; }
        bool VideoProfilesToAudioOnly { get; set; }
        bool IsTempMetaProfileSelected { get; set; }
        IList<IMetaProfile> MetaProfilesList { get; }
        void saveCurrentTempMetaProfile( bool deleteTempProfileAnyway );
        void promptUserToSaveCurrentTempMetaProfileIfNeeded();
        void renameUserDefinedMetaProfile(IMetaProfile profile);
        void deleteUserDefinedMetaProfile(IMetaProfile profile);
        IMetaProfile SelectedMetaProfile { get; set; }

        IList<IGroup> getAudioProfiles();
        IList<IGroup> getVideoProfiles();

        void selectProfile(bool audio, IProfile profile);
        void createNewCustomProfile(bool audio, bool isAudioOnlyProfile, string sourceProfile);
        void editProfile(bool audio, bool isAudioOnlyProfile, string profileName);
        void deleteProfile(bool audio, string profileName);

        string SelectedAudioProfile { get; }
        string SelectedVideoProfile { get; }

        void reloadProfiles();
    }

    public interface IGroup
    {        
        string Description { get; }

        IList<ICategory> Categories { get; }
        IList<IProfile> Profiles { get; }
    }

    /// <summary>
    /// Name has no setter while the description and both profile names do, so a meta profile's
    /// contents change in place, and renaming goes through renameUserDefinedMetaProfile on the data
    /// model.
    /// </summary>
    public interface IMetaProfile
    {
        string Name { get; }
        bool IsUserDefined { get; }
        string Description { set; get; }
        string AudioProfileName { set; get; }
        bool IsVideoToAudioOnly { set; get; }
        string VideoProfileName { set; get; }
    }

    public interface IProfile
    {
        string Name { get; }
        string FriendlyName { get; }
        string Description { get; }
        string ExtendedDescription { get; }
        string IconName { get; }
        string ProfileSummary { get; }
        bool IsReadOnly { get; }
    }
}
