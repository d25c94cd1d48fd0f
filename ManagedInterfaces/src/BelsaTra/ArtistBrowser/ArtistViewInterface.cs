/*
 * Declares artist and album entry contracts: each is comparable, equatable and wishable, exposes
 * read-only text and a settable unsigned Appearance value, and albums also carry a 16-bit Year and
 * an observable Tracks collection.
 */
using System;
using System.Collections.ObjectModel;

namespace BelsaTra.ArtistBrowser
{
   public interface ArtistItemInterface : IComparable<ArtistItemInterface>, IEquatable<ArtistItemInterface>, Wishlist.WishableInterface
   {
      string Artist { get; }
      UInt32 Appearance { get; set; }

      String ToString();
   };

   public interface AlbumItemInterface : IComparable<AlbumItemInterface>, IEquatable<AlbumItemInterface>, Wishlist.WishableInterface
   {
      string Artist { get; }
      string Album { get; }
      ObservableCollection<ArtistTitleItemInterface> Tracks { get; }
      Int16 Year { get; }
      UInt32 Appearance { get; set; }

      String ToString();
   };
}
