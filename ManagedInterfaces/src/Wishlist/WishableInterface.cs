/*
 * Marks an item as wishable through a settable flag; tracks, albums and title items extend it.
 */
namespace Wishlist
{ 
    public interface WishableInterface
    {
        bool IsWished { get; set; }
    }
}
