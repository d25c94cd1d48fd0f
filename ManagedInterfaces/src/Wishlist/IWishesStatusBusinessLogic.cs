/*
 * Receives music finder updates: a state with a station count, found-track signals and activation.
 */
namespace Wishlist
{
    public interface IWishesStatusBusinessLogic
    {
        void SetMusicFinderStatus(int state, int nStationsCount);
        void FoundTrack();
        void SetMusicFinderActivate(bool bActive);

        void Update();
    }
}
