/*
 * Declares a single parameterless Synchronize call that returns nothing.
 */
namespace ManagedInterfaces
{
   public interface TormeraSynchronizerInterface
   {
      void Synchronize();
   };
}
