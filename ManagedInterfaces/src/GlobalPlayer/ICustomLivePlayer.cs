/*
 * Declares one hook that plays an item passed as an untyped object and returns a bool result.
 */
namespace GlobalPlayer
{       
    public interface ICustomLivePlayer
    {
        bool PlayItem(object item);
    }
}
