/*
 * Links one playlist position to its item ids and file hash. Equality and hashing depend only on
 * an assigned UUID, so entries with different ids still match when their UUIDs agree.
 */
using System;

namespace ManagedInterfaces
{
    /// <summary>
    /// a playlist entry implementing an ordered relationship between MBS and device items (and potentially nested playlists)
    /// </summary>
    public class PlaylistEntry : IEquatable<PlaylistEntry>
    {

        private String UUID;


        public string MbsId
        {
            get;
            set;
        }
        public string DeviceId
        {
            get;
            set;
        }


        public int LocalId
        {
            get;
            set;
        }

        public string PlaylistId
        {
            get;
            set;
        }

        public string FileHash
        {
            get;
            set;
        }

        /// <summary>
        /// Marks deletion by setting all three ids to -1. PlaylistId, FileHash and the UUID stay as
        /// they were, so a deleted entry still equals its live counterpart.
        /// </summary>
        public void SetDeleted()
        {
            LocalId = -1;
            MbsId = "-1";
            DeviceId = "-1";
        }


        /// <summary>
        /// True only when all three -1 values are present; an entry with just one id at -1 counts
        /// as live.
        /// </summary>
        public bool IsDeleted()
        {
            return MbsId == "-1" && DeviceId == "-1" && LocalId == -1;
        }

        public void SetUUID(String id)
        {
            UUID = id;
        }

        public String GetUUID()
        {
            return UUID;
        }

        public virtual bool Equals(PlaylistEntry obj)
        {
            //the Equals function equals entries which have a corresponding UUID
            return (obj != null && UUID != null && UUID.Equals(obj.GetUUID()));
        }

        public override bool Equals(Object obj)
        {
            PlaylistEntry item = obj as PlaylistEntry;
            if (item != null)
            {
                return Equals(item);
            }
            return false;

        }


        /// <summary>
        /// Entries without a UUID all hash to 0, which agrees with Equals because such entries
        /// never compare equal.
        /// </summary>
        public override int GetHashCode()
        {
            return UUID != null ? UUID.GetHashCode() : 0;
        }

    }
}
