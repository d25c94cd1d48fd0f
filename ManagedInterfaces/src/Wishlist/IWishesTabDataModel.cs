/*
 * Exposes bindable wishes-tab state: button states, source media type, status text and tooltip,
 * and a settable normal-view switch.
 */
namespace Wishlist
{
    public interface IWishesTabDataModel
    {
        bool ActivateButtonState { get; }
        bool IsActivateButtonEnabled { get; }
        int SourceMediaType { get; set; }
        bool IsAutoloadFeatureVisible { get; }
        bool AreSourceChangesEnabled { get; }

        string StatusText { get; }
        string StatusTooltip { get; }

        bool IsNormalView { get; set; }

        bool IsDeleteButtonEnabled { get; }
    }
}
