/*
 * Collects small enums and contracts for the main window: buy-now button states, the music
 * organizer tab's device icon and name, drag classification, tab LED state, close-button
 * behaviour, options pages, tag menu actions, and a window event handler.
 */
using System;
using ManagedInterfaces;
using System.Windows;

namespace ManagedInterfaces
{
    public enum EnumBuyNowButtonStateType : int
    {
        Invisible,
        Offensive,
        Standard,
        Discreet,
        Marketing
    };

    public interface IGroupTabMoDataModel
    {
        EGroupTabMoDeviceIcon DeviceIcon { get; set; }
        string DeviceName { get; set; }
        bool ExistDeviceSelOrCofigured { get; set; }
    };

    /// <summary>
    /// Values are explicit but not contiguous (5, 11 to 13 and 15 to 20 are unused), so casting an
    /// arbitrary int may yield an unnamed value; Enum.IsDefined can check it.
    /// </summary>
    public enum EGroupTabMoDeviceIcon
    {
        NoDevice = 0,
        Disk = 1,
        Usb = 2,
        Plugin = 3,
        TormeraAnywhere = 4,
        Winamp = 6,
        Wmp = 7,
        Itunes = 8,
        CdBurner = 9,
        RingtoneCreator = 10,
        ShowContent = 14,
        MyPC = 21
    };

    /// <summary>
    /// Mixed is 3, which equals Local OR SecondDevice, though the enum has no Flags attribute.
    /// </summary>
    public enum ETypeOfMODraggedFiles_SecondDeviceActivated
    {
        None = 0,
        Local = 1,
        SecondDevice = 2,
        Mixed = 3
    };

    public interface ITabIconStates
    {
        ELedState LedState { get; set; }
    };

    public enum ECloseButtonAction
    {
        AskUser,
        Minimize,
        Close
    };

    public enum ELedState
    {
        None,
        YellowState,
        GreenState
    }

    /// <summary>
    /// Only General is pinned to 0 and the rest count up from it, so Anywhere is 8; ShowDlg takes
    /// these values.
    /// </summary>
    public enum EOptionsPages : int
    {
        General = 0,
        Filters,
        Network,
        RadioAndWish,
        SearchPlugins,
        ConvertProcess,
        OutputAndMO,
        DRM,
        Anywhere
    };

    public interface IWpfGuiEventsHandler
    {
        /// <summary>
        /// Matches WPF's HwndSourceHook signature used with HwndSource.AddHook, where setting
        /// handled to true stops further processing of the message.
        /// </summary>
        IntPtr HwndSourceHookHandler(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled);
        void SaveAppWindowState(bool isMPFolded, bool isTabFolded, int ppqHeight, bool bFullScreen);
        ETabButtonsSelection ActiveTab { get; set; }
        ECloseButtonAction CloseButtonAction { get; set; }
        bool IsAllowingDisturbingCO();
        bool hideMassRipping();
    };

    public enum TagsMenuActions
    {
        SetReviewed,
        DownloadSearchResult,
        AudioCutter,
        NormalizeVolume,		
        ReorderFiles,
        SwitchEditMode,
        SaveCurrent,
        ResetCurrent,
        SaveAll,
        ResetAll,
        FromInternet,
        EditInDialog,
        ChooseAlbumCover
    }
}
