/*
 * Declares the contracts for storing favorite stations: a low-level database interface with open,
 * select, insert, mark, delete and close calls, and a repository interface whose calls sit between
 * BeginSession and EndSession. It also declares the list and station shapes that both interfaces
 * pass around. Stations carry a string Id, a double Modified value, integer station ids, a list
 * name, a settable sort index and flags for new and marked-to-delete.
 */
using System;
using System.Collections.Generic;

namespace AutoRip
{
    public interface FavoriteStationsDbInterface
    {
        void Open();

        List<FavoriteListInterface> SelectAllFavoriteLists();

        List<FavoriteStationInterface> SelectFavoritesByListName(string listName);

        List<FavoriteStationInterface> SelectFavoritesModifiedSince(double modified);

        void InsertFavoritesList(string name);

        void DeleteFavoriteList(string name);

        void InsertOrReplaceFavorites(List<FavoriteStationInterface> favoriteStations);

        void UpdateFavoritesTimeStamp(List<FavoriteStationInterface> favoriteStations);

        /// <summary>
        /// Deletion is declared in two steps: the Mark calls take ids or a list name, and
        /// DeleteMarkedFavorites takes no arguments, so it can only act on what earlier calls
        /// marked.
        /// </summary>
        void MarkFavoritesToDeleteById(List<string> favouriteIdList);

        void MarkFavoritesToDeleteByListName(string name);

        void DeleteMarkedFavorites();

        void Close();

        bool IsOpen();
    }

    public interface FavoriteStationsRepositoryInterface
	{
        void BeginSession();

        List<FavoriteListInterface> GetFavoriteLists(bool counOnlyValidFavorites);

        List<FavoriteStationInterface> GetFavoritesForList(string listName);

        List<FavoriteStationInterface> GetFavoritesModifiedSince(double modified);

        void AddFavoritesList(string name);

        void RemoveFavoriteList(string name);

        void RenameFavoriteList(string originalName, string newName);

        void AddOrUpdateFavorites(List<FavoriteStationInterface> favoriteStations);

        void UpdateFavoritesTimeStamp(List<FavoriteStationInterface> favoriteStations);

        void RemoveFavorites(List<string> favoriteIdList);

        void ClearUnusedFavorites();

        void EndSession();
	}

    /// <summary>
    /// Both shapes extend IEquatable, so List&lt;T&gt;.Contains and IndexOf on the lists returned
    /// here use the implementation's Equals.
    /// </summary>
    public interface FavoriteListInterface : IEquatable<FavoriteListInterface>
    {
        string Name { get; }

        int FavoritesCount { get; }

        bool IsSelectable { get; }
    }

    public interface FavoriteStationInterface : IEquatable<FavoriteStationInterface>
    {
        string Id { get; }
        double Modified { get; set; }
        int StationId { get; }
        int UberId { get; }
        bool IsMarkedToDelete { get; }
        string ListName { get; }
        int sortIndex { get; set; }
        bool IsNew { get; }
    }
}
