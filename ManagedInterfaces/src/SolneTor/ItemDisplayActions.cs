/*
 * Declares an executor that receives an action type, or an item together with the property that
 * changed on it. It also declares the enums naming those actions and the editable properties.
 */
namespace SolneTor
{
    public interface IItemDisplayActionsExecutor
    {
        void onAction(ItemDisplayActionType action);
        void onPropertyValueChanged(ItemDisplayData item, ItemDisplayPropertiesTypes propertyType);
    }

    public enum ItemDisplayActionType
    {
        ToggleFav,
        ToggleWish,
        Search,
        BrowseSource,
        Convert,
        ShowInCollection,
        AudioCutter,
        Buy,
        OpenFolder
    }

    public enum ItemDisplayPropertiesTypes
    {
        Artist,
        Title,
        TrackNumber,
        Album,
        Year,
        Genre,
        Lyrics,
        FileName
    }
}
