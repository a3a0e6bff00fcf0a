/*
 * Holds event rows in one shared in-memory list and edits them by primary key; GeneralEventManager
 * counts an event as running only while its row is in this list.
 */
using System.Collections.Generic;
using DAO.Entity;

namespace Assets.Scripts.DataHelpers
{
    /// <summary>
    /// The stored event rows.
    /// </summary>
    public static class DataHelper
    {
        public static readonly List<EventEntity> Events = new List<EventEntity>();

        public static void RemoveEvent(int eventId)
        {
            // Removes every row with this key; a row whose Id is null never equals an int, so it
            // is never removed here.
            Events.RemoveAll(e => e.GetPrimaryKey() == eventId);
        }

        public static void UpdateEventEligibleStatus(int eventId, bool eligible)
        {
            foreach (var eventEntity in Events)
            {
                if (eventEntity.GetPrimaryKey() == eventId)
                {
                    eventEntity.Eligible = eligible;
                }
            }
        }
    }
}
