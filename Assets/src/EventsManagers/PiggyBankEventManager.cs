/*
 * Tracks the piggy bank event: a coin balance kept as an inventory item and clamped to 0–600, a
 * display stage from 0 to 5, and an A/B variant. The variant decides whether the bank survives
 * event resets, can be bought only once, or raises its price after each purchase. ProcessData must
 * run before most other members, because it resolves the inventory, property store and billing
 * singletons and builds the per-user keys. LevelWin adds 100 coins per won level and may switch to
 * a "first" stage. StartPurchase goes through billing, and AfterPurchaseCompleted moves the
 * balance into regular coins. The property store records the last event id and whether a purchase
 * happened.
 */
using System;
using Assets.Scripts.DataHelpers;
using Assets.Scripts.Billing;
using Assets.Scripts.MapScene;
using Assets.Scripts.GamePlayScene.Mechanics;
using Assets.Scripts.CasualTools.Common.Logging;
using Assets.Scripts.CasualTools.SimpleProperties.DAO;
using Assets.Scripts.Logging;
using Assets.Scripts.Extensions;
using Dialogs.BuyCoins;

namespace EventsManagers
{
    /// <summary>
    /// The dialog code reaches the active instance through GeneralEventManager.Instance.PiggyBank,
    /// which can be null.
    /// </summary>
    public class PiggyBankEventManager : AbstractEventManager
    {
        /// <summary>
        /// When stage is New:
        /// - New icon should be shown.
        /// - Explanation screen should be shown.
        /// </summary>
        public const int StageNew = 0;

        public const int StageLocked = 1;

        /// <summary>
        /// The "first" stages are each followed by their steady stage through NextStage: 2 goes to
        /// 3, 4 goes to 5, and New (0) goes to Locked (1).
        /// </summary>
        public const int StageFirstUnlocked = 2;

        public const int StageUnlocked = 3;

        public const int StageFirstFull = 4;

        public const int StageFull = 5;

        /// <summary>
        /// At highest won level 12, ShouldShowPiggyCollectDialog returns true; at 13, the info
        /// popup may be forced to StageNew.
        /// </summary>
        public const int MinLevel = 13;

        public const int CoinsForALevel = 100;
        /// <summary>
        /// Not const because IncreasePiggyBankPrice raises it to 500; being static, the raise
        /// applies to every instance, and no member here lowers it again.
        /// </summary>
        public static int MinCoins = 300;
        public const int MaxCoins = 600;

        /// <summary>
        /// Any other parsed value, such as 1, takes the default branch of ProcessData and counts as
        /// neither permanent nor one-time.
        /// </summary>
        public const int ABStatusNone = -1;
        public const int ABStatusDisabled = 0;
        public const int ABStatusPermanent = 2;
        public const int ABStatusOneTime = 3;
        public const int ABStatusIncremental = 4;

        private const string KeyPiggyBank = "PiggyBank";
        private const string KeyPermanentPiggyBank = "PermanentPiggyBank";
        private const string KeyPiggyBankPurchased = "PiggyBankPurchased";

        /// <summary>
        /// Cached A/B status; ABStatusNone means no value has been read yet.
        /// </summary>
        private static int _abStatus = ABStatusNone;

        private int _endTime;

        private InventoryHelper _inventory;

        private SimpleDbPropertyDao _simpleDao;

        private CoinData _coinData = SalesData.PiggyBank3;
        private CaravanBillingHelper _billing;

        private string _userKeyPiggyBank;
        private string _userKeyPiggyBankPurchased;

        private Action<int> _onPurchaseComplete;

        /// <summary>
        /// Gets my A/B test status.
        /// </summary>
        public static int ABStatus
        {
            get
            {
                // Once any status has been cached it is returned without reading the A/B data
                // again.
                if (_abStatus != ABStatusNone)
                {
                    return _abStatus;
                }

                var status = DataHelpers.AbDataHelper.Instance.ReadValue("KeyAB_PiggyBank");
                var statusNew = DataHelpers.AbDataHelper.Instance.ReadValue("KeyAB_PiggyBankNew");
                if (status == null && statusNew == null)
                {
                    // Nothing is cached when both keys are missing, so the next call reads again.
                    return _abStatus;
                }

                if (int.TryParse(status, out _abStatus))
                {
                    return _abStatus;
                }

                // Reached only when the first key is missing or unparsable. For example, a missing
                // first key with "4" in the second yields Incremental. If the second key also
                // fails to parse, TryParse leaves 0 (Disabled), and that value stays cached.
                int.TryParse(statusNew, out _abStatus);
                return _abStatus;
            }
        }

        public bool IsPermanent
        {
            get
            {
                bool oneTimeNotPurchased = !IsUserPurchasedPiggyBank() && ABStatus == ABStatusOneTime;
                // The bank counts as permanent for the Permanent and Incremental variants, and for
                // the OneTime variant until the user has purchased.
                return ABStatus == ABStatusPermanent || oneTimeNotPurchased || ABStatus == ABStatusIncremental;
            }
        }

        public bool IsPurchasedForOneTime
        {
            get
            {
                return IsUserPurchasedPiggyBank() && ABStatus == ABStatusOneTime;
            }
        }

        public int Stage { get; private set; }

        /// <summary>
        /// Reads and writes the inventory item, so ProcessData must have set _inventory first.
        /// Writes are clamped: 700 is stored as 600 and -5 as 0.
        /// </summary>
        public int Coins
        {
            get
            {
                return _inventory.GetItemAmount(InventoryItemType.PiggyBank);
            }
            set
            {
                if (value < 0)
                {
                    value = 0;
                }
                else if (value > MaxCoins)
                {
                    value = MaxCoins;
                }

                _inventory.SetItemAmount(InventoryItemType.PiggyBank, value, true, false);
            }
        }

        public override long Duration
        {
            get
            {
                // Remaining event time in seconds, never negative once the end time has passed.
                var duration = _endTime - DateTimeExtensions.NowInTotalSeconds();
                return duration > 0 ? duration : 0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether should show info popup automatically.
        /// </summary>
        public bool ShouldShowInfoPopupAutomatically
        {
            get
            {
                // A side-effecting getter: right after winning level 13 and moving on, it forces
                // StageNew so that the popup shows.
                if (LevelHelper.Instance.GetHighestLevelUserWon() == MinLevel && LevelBuilder.MovedToNextLevel)
                {
                    Stage = StageNew;
                }

                // True for stages 0, 2 and 4; the caller is expected to call
                // InfoPopupDisplayedAutomatically afterwards to advance past them.
                return Stage == StageNew || Stage == StageFirstUnlocked || Stage == StageFirstFull;
            }
        }

        /// <summary>
        /// Gets the cost text.
        /// </summary>
        public string CostText
        {
            get
            {
                // Uses the live store price when billing is ready, otherwise the cached one, and
                // falls back to the default price table when neither exists.
                string costText = _billing.IsReady() ? _billing.GetCostText(_coinData.PackageName) : _billing.GetCachedCostText(_coinData.PackageName);
                if (costText != null)
                {
                    return costText;
                }

                return SalesData.DefaultPrices[_coinData.PackageName];
            }
        }

        /// <summary>
        /// Parses data from event description to event parameters.
        /// </summary>
        /// <param name="eventEntity">
        /// A/B test data about event.
        /// </param>
        public override void ProcessData(DAO.Entity.EventEntity eventEntity)
        {
            int? primaryKey = eventEntity.GetPrimaryKey();

            _userKeyPiggyBank = KeyPiggyBank + UserIdHelper.Instance.UserId;
            _userKeyPiggyBankPurchased = KeyPiggyBankPurchased + UserIdHelper.Instance.UserId;

            if (_inventory == null)
            {
                _inventory = InventoryHelper.Instance;
            }
            if (_simpleDao == null)
            {
                _simpleDao = SimpleDbPropertyDao.Instance;
            }
            if (_billing == null)
            {
                _billing = CaravanBillingHelper.Instance;
            }

            // For the Permanent variant only, a previously held event whose id differs from the
            // new key, or a missing key, is removed from data.
            if (ABStatus == ABStatusPermanent && _eventId != 0)
            {
                if (_eventId != primaryKey.GetValueOrDefault() || !primaryKey.HasValue)
                {
                    LogManager.Debug(LogTags.Events, "PiggyBankEventManager is permanent, will remove old ({0}) event.", _eventId);
                    DataHelper.RemoveEvent(_eventId);
                }
            }

            // A null primary key is stored as event id 0.
            _eventId = primaryKey.HasValue ? primaryKey.Value : 0;
            _endTime = eventEntity.EndTime;

            switch (ABStatus)
            {
                case ABStatusDisabled:
                    LogManager.Debug(LogTags.Events, "PiggyBankEventManager is disabled, will not process this event ({0})", _eventId);
                    DataHelper.UpdateEventEligibleStatus(_eventId, false);
                    break;
                // With no A/B result yet, the event is left untouched so that a later call can
                // process it.
                case ABStatusNone:
                    LogManager.Debug(LogTags.Events, "PiggyBankEventManager is suspended, will not process this event ({0}) before A/B test results.", _eventId);
                    break;
                case ABStatusOneTime:
                    if (IsUserPurchasedPiggyBank())
                    {
                        LogManager.Debug(LogTags.Events, "PiggyBankEventManager is one time only, will not process this event ({0})", _eventId);
                        DataHelper.UpdateEventEligibleStatus(_eventId, false);
                    }
                    else
                    {
                        LogManager.Debug(LogTags.Events, "PiggyBankEventManager is one time only, processed event for id={0}", _eventId);
                        SetStage();
                    }

                    break;
                case ABStatusIncremental:
                    LogManager.Debug(LogTags.Events, "PiggyBankEventManager is incremental, processed event for id={0}", _eventId);
                    if (IsUserPurchasedPiggyBank())
                    {
                        // The price raise happens before SetStage, so the stage thresholds already
                        // use the raised MinCoins of 500.
                        IncreasePiggyBankPrice();
                    }

                    SetStage();
                    break;
                default:
                    LogManager.Debug(LogTags.Events, "PiggyBankEventManager processed event for id={0}", _eventId);
                    SetStage();
                    break;
            }
        }

        /// <summary>
        /// Reset when event ends
        /// </summary>
        public override void Reset()
        {
            LogManager.Debug(LogTags.Events, "PiggyBankEventManager is reset.");
            // Permanent banks keep both their coins and their stored event id across event ends.
            if (IsPermanent)
            {
                return;
            }

            _simpleDao.RemoveKey(_userKeyPiggyBank);
            // With zero coins and no stored id (read back as 0), the next SetStage reports
            // StageNew for any event with a nonzero id.
            Coins = 0;
        }

        /// <summary>
        /// Reset when user logs in from another account so event will stay eligible for reset later
        /// </summary>
        public override void ResetAfterLogout()
        {
            LogManager.Debug(LogTags.Events, "PiggyBankEventManager is reset after logout.");
        }

        public override bool TryReset()
        {
            LogManager.Debug(LogTags.Events, "PiggyBankEventManager try reset.");

            // Returns false without resetting anything when the bank is permanent; otherwise it
            // resets and returns true.
            if (IsPermanent)
            {
                return false;
            }

            Reset();

            return true;
        }

        /// <summary>
        /// Called when info popup is displayed automatically.
        /// </summary>
        public void InfoPopupDisplayedAutomatically()
        {
            NextStage();
        }

        public void LevelWin()
        {
            int previousCoins = Coins;
            // Crossings are judged on the balance before the win, and at most one stage change
            // happens per win. Going from 200 to 300 crosses MinCoins, giving FirstUnlocked for a
            // user who never purchased. Going from 500 to 600 gives FirstFull.
            if (previousCoins < MinCoins && previousCoins + CoinsForALevel >= MinCoins)
            {
                if (!IsUserPurchasedPiggyBank())
                {
                    Stage = StageFirstUnlocked;
                }
                else
                {
                    Stage = StageUnlocked;
                }
            }
            else if (previousCoins < MaxCoins && previousCoins + CoinsForALevel >= MaxCoins)
            {
                Stage = StageFirstFull;
            }

            // At 600 the sum of 700 is clamped back to 600 by the Coins setter.
            Coins = previousCoins + CoinsForALevel;
        }

        public void SetStage()
        {
            // The base stage comes from the balance: 350 coins give Unlocked, 600 give Full, and
            // below MinCoins gives Locked. The code may then override it with StageNew.
            int coins = Coins;
            Stage = StageLocked;
            if (coins >= MaxCoins)
            {
                Stage = StageFull;
            }
            else if (coins >= MinCoins)
            {
                Stage = StageUnlocked;
            }

            if (IsPermanent)
            {
                // Permanent banks show New only once, while the shared key is absent.
                if (_simpleDao.FindValueByKey(KeyPermanentPiggyBank) == null)
                {
                    Stage = StageNew;
                }
            }
            else
            {
                int oldEventId = 0;
                int.TryParse(_simpleDao.FindValueByKey(_userKeyPiggyBank), out oldEventId);
                // Non-permanent banks show New when empty and the stored event id differs from the
                // current one, which marks a new event.
                if (coins == 0 && oldEventId != _eventId)
                {
                    Stage = StageNew;
                }
            }

            // The current id is written under both keys, so later calls within the same event no
            // longer yield StageNew.
            string valueToStore = _eventId.ToString();
            _simpleDao.UpdateOrCreateValueByKey(_userKeyPiggyBank, valueToStore);
            _simpleDao.UpdateOrCreateValueByKey(KeyPermanentPiggyBank, valueToStore);

            LogManager.Debug(LogTags.Events, "PiggyBankEventManager stage is {0}", Stage);
        }

        private void NextStage()
        {
            // Clamped to 1–5, so stage 0 advances to Locked and Full stays Full.
            Stage++;
            if (Stage < StageLocked)
            {
                Stage = StageLocked;
            }
            else if (Stage > StageFull)
            {
                Stage = StageFull;
            }

            LogManager.Debug(LogTags.Events, "PiggyBankEventManager new stage is {0}", Stage);
        }

        public void StartPurchase(Action<int> onPurchaseComplete)
        {
            BuyCoinsDialog.TriggerReason = "Piggy";
            _onPurchaseComplete = onPurchaseComplete;
            CaravanBillingHelper.Instance.StartPurchase(_coinData.PackageName, AfterPurchaseCompleted);
        }

        /// <summary>
        /// On success the full balance is read before TransferCoins zeroes it, then added to
        /// DelayedCoins as well. On failure, 0 is reported. The callback given to StartPurchase is
        /// called in both cases.
        /// </summary>
        private void AfterPurchaseCompleted(bool result, string packageId)
        {
            int coinsEarned = 0;
            if (result)
            {
                coinsEarned = Coins;
                TransferCoins(coinsEarned);
                _inventory.DelayedCoins += coinsEarned;
            }

            PreparePiggyBankDisplay();
            _onPurchaseComplete(coinsEarned);
        }

        public void TransferCoins(int coins)
        {
            // Buying empties the bank and sets StageNew; the Incremental variant also raises the
            // price for the next fill.
            Stage = StageNew;
            Coins = 0;
            _inventory.AddItemAmount(InventoryItemType.Coins, coins, true);
            SetUserPiggyBankPurchasedStatus();

            if (ABStatus == ABStatusIncremental)
            {
                IncreasePiggyBankPrice();
            }
        }

        public void PreparePiggyBankDisplay()
        {
            MapManager mapInstance = MapManager.Instance;
            // Does nothing outside the map scene or when the map has no piggy bank display.
            if (mapInstance == null)
            {
                return;
            }

            MapScene.PiggyBankDisplay piggyBankDisplay = mapInstance.NewMapContent.PiggyBankDisplay;
            if (piggyBankDisplay == null)
            {
                return;
            }

            piggyBankDisplay.Prepare();
        }

        private bool IsUserPurchasedPiggyBank()
        {
            // Only the key's presence matters; the stored "1" is never read.
            return _simpleDao.FindValueByKey(_userKeyPiggyBankPurchased) != null;
        }

        private void SetUserPiggyBankPurchasedStatus()
        {
            _simpleDao.UpdateOrCreateValueByKey(_userKeyPiggyBankPurchased, "1");
        }

        private void IncreasePiggyBankPrice()
        {
            LogManager.Debug(LogTags.Events, "PiggyBankEventManager is incremented");
            _coinData = SalesData.PiggyBank5;
            MinCoins = 500;
        }

        public static bool ShouldShowPiggyCollectDialog()
        {
            // Covers both Disabled and the not-yet-known status.
            if (ABStatus <= ABStatusDisabled)
            {
                return false;
            }

            // One level before MinLevel, the dialog is shown even before the event manager exists.
            if (LevelHelper.Instance.GetHighestLevelUserWon() == MinLevel - 1)
            {
                return true;
            }

            return GeneralEventManager.Instance.PiggyBank != null;
        }
    }
}
