using Assets.Scripts.DataHelpers;
using DAO.Entity;

namespace EventsManagers
{
    /// <summary>
    /// Hands stored events to their managers and tells which managers are running.
    /// </summary>
    public class GeneralEventManager
    {
        private static GeneralEventManager _instance;

        private readonly PiggyBankEventManager _piggyBank = new PiggyBankEventManager();
        private EventEntity _piggyBankEvent;

        public static GeneralEventManager Instance
        {
            get { return _instance ?? (_instance = new GeneralEventManager()); }
        }

        /// <summary>
        /// The piggy-bank manager while its event is stored and eligible, else null.
        /// </summary>
        public PiggyBankEventManager PiggyBank
        {
            get
            {
                bool running = _piggyBankEvent != null && _piggyBankEvent.Eligible && DataHelper.Events.Contains(_piggyBankEvent);
                return running ? _piggyBank : null;
            }
        }

        public void ProcessPiggyBankEvent(EventEntity eventEntity)
        {
            _piggyBankEvent = eventEntity;
            _piggyBank.ProcessData(eventEntity);
        }
    }
}
