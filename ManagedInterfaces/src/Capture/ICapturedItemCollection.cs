/*
 * Lets a holder remove a CapturedItem without exposing anything else of the collection.
 */
namespace Capture {
    public interface ICapturedItemCollection {
        void Remove(CapturedItem item);
    }

}
