/*
 * Declares Amazon purchase switching, which ISearchMusicDataModel inherits; activation calls take
 * an automatic flag, and AskAmazonPurchase returns a bool for content, currency and price.
 */
using System.Runtime.CompilerServices;
using System.Windows;

namespace SearchMusic
{
    public interface IAmazonPurchase 
    {
        bool IsAmazonPurchaseOff { get; }
        bool IsAmazonPurchaseActive { get; }
        void ActivateAmazonPurchase(bool automatic);
        void DeactivateAmazonPurchase(bool automatic);
        bool AskAmazonPurchase(string content, string currency, double price);
    }
}
