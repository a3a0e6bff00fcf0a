namespace EventsManagers
{
    /// <summary>
    /// Base of the managers that run one kind of timed event from its stored event row.
    /// </summary>
    public abstract class AbstractEventManager
    {
        protected int _eventId;

        public abstract long Duration { get; }

        public abstract void ProcessData(DAO.Entity.EventEntity eventEntity);

        public abstract void Reset();

        public abstract void ResetAfterLogout();

        public abstract bool TryReset();
    }
}
