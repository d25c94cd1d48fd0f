/*
 * Checks identity and deletion rules of the sync records. Playlist entries, descriptions and
 * last-played entries compare equal by UUID alone, case-sensitively, whatever their other fields
 * hold. Deletion is read from values that SetDeleted writes, so changing a field afterwards can
 * undo it. Stations are equal when both ids match and the favourite list matches ignoring case;
 * the name plays no part.
 */
using System.Collections.Generic;
using ManagedInterfaces;
using Xunit;

namespace LibraryTests
{
    public class SyncIdentityTests
    {
        [Fact]
        public void PlaylistIdentitiesRestOnTheUuid()
        {
            PlaylistEntry entry = new PlaylistEntry { MbsId = "m1", LocalId = 4 };
            PlaylistEntry other = new PlaylistEntry { MbsId = "m2" };
            Assert.False(entry.Equals(other));
            // Before SetUUID is called, an entry is not equal even to itself.
            Assert.False(entry.Equals(entry));
            entry.SetUUID("u-1");
            other.SetUUID("u-1");
            Assert.True(entry.Equals((object)other));
            // Equal UUIDs give equal hash codes, so such records can serve as keys.
            Assert.Equal(entry.GetHashCode(), other.GetHashCode());
            other.SetUUID("U-1");
            Assert.False(entry.Equals(other));
            Assert.False(entry.Equals("u-1"));

            PlaylistDescription description = new PlaylistDescription { Name = "Mix" };
            PlaylistDescription sameDescription = new PlaylistDescription { Name = "Other" };
            description.SetUUID("p");
            sameDescription.SetUUID("p");
            Assert.True(description.Equals((object)sameDescription));
            // Descriptions with the same UUID collapse to one element in a hash set, even though
            // their names differ.
            Assert.Single(new HashSet<PlaylistDescription> { description, sameDescription });

            LastPlaylistEntry last = new LastPlaylistEntry();
            LastPlaylistEntry sameLast = new LastPlaylistEntry();
            Assert.False(last.Equals(sameLast));
            last.SetUUID("l");
            sameLast.SetUUID("l");
            Assert.True(last.Equals((object)sameLast));
        }

        [Fact]
        public void DeletionUsesSentinelValues()
        {
            PlaylistEntry entry = new PlaylistEntry { MbsId = "m", DeviceId = "d", LocalId = 3 };
            Assert.False(entry.IsDeleted());
            entry.SetDeleted();
            Assert.True(entry.IsDeleted());
            entry.LocalId = 5;
            // IsDeleted depends on LocalId, so giving it a fresh value makes the entry count as
            // live again.
            Assert.False(entry.IsDeleted());

            LastPlaylistEntry last = new LastPlaylistEntry { MbsId = "m", DeviceId = "d", LocalId = 3, CreationTime = 99 };
            last.SetDeleted();
            Assert.True(last.IsDeleted());
            // SetDeleted also zeroes CreationTime, but the deleted state does not rest on that
            // field, as the next step shows.
            Assert.Equal(0, last.CreationTime);
            last.CreationTime = 5;
            Assert.True(last.IsDeleted());

            PlaylistDescription description = new PlaylistDescription();
            description.SetDeleted();
            Assert.True(description.IsDeleted());
            // With Deleted set to 2, the description no longer counts as deleted.
            description.Deleted = 2;
            Assert.False(description.IsDeleted());
        }

        [Fact]
        public void StationsMatchOnIdsAndListIgnoringCase()
        {
            SynchronizedStation rock = new SynchronizedStation { StationId = 3, UberId = 7, FavouriteList = "Rock", Name = "One" };
            SynchronizedStation rockLower = new SynchronizedStation { StationId = 3, UberId = 7, FavouriteList = "rock", Name = "Two" };
            Assert.True(rock.Equals(rockLower));
            Assert.True(rock.Equals((object)rockLower));
            // Both the list comparison and the hash code ignore case, so the two stations share
            // one set slot.
            Assert.Equal(rock.GetHashCode(), rockLower.GetHashCode());
            Assert.Single(new HashSet<SynchronizedStation> { rock, rockLower });

            Assert.False(rock.Equals(new SynchronizedStation { StationId = 3, UberId = 8, FavouriteList = "Rock" }));
            Assert.False(rock.Equals(new SynchronizedStation { StationId = 4, UberId = 7, FavouriteList = "Rock" }));
            // A station with a null favourite list does not equal a default one, even though their
            // ids match.
            Assert.False(new SynchronizedStation().Equals(new SynchronizedStation { FavouriteList = null }));
            Assert.False(rock.Equals((object)"Rock"));
            Assert.False(rock.Equals(null));
        }
    }
}
