/*
 * Wraps the Unibill billing API behind IStore and allows one purchase at a time, reporting its
 * outcome through callbacks the caller supplies. The constructor hooks the billing events before
 * initialising. Ready turns true only when the biller reports it is ready, and purchases requested
 * before then are dropped. The callbacks of the purchase in progress are kept in fields and run
 * when the completion, failure or cancellation event arrives; the busy flag clears after that.
 */
using System;
using System.Collections.Generic;
using Assets.LogoMania.Components.Scripts.Analytics;

namespace Assets.LogoMania.Components.Scripts.Store
{
    public class UnibillerStore : IStore
    {
        #region Interface IStore

        public bool Ready { get; private set; }
       
        #endregion

        private bool _alreadyAttemptingAPurchase;

        private Action _currentSuccessAction;
        private Action _currentFailureAction;
        private Action _transactionsRestoredAction;

        public UnibillerStore()
        {
            Unibiller.onPurchaseCompleteEvent += OnPurchaseComplete;
            Unibiller.onPurchaseFailed += OnPurchaseFailedOrCancelled;
            Unibiller.onPurchaseCancelled += OnPurchaseFailedOrCancelled;
            Unibiller.onTransactionsRestored += OnTransactionsRestored;
            Unibiller.onBillerReady += OnBillerReady;
            Unibiller.Initialise();
        }

        /// <summary>
        /// Set by injection after construction. It must be in place before any purchase completes,
        /// because completion logs to it.
        /// </summary>
        [Inject]
        public IAnalytics Analytics { get; set; }

        private void OnTransactionsRestored(bool obj)
        {
            _transactionsRestoredAction();
        }

        private void OnBillerReady(UnibillState obj)
        {
            Ready = true;
        }

        public string GetPrice(string id)
        {
            var item = Unibiller.GetPurchasableItemById(id);
            return item.localizedPriceString;
        }
        
        #region Interface IStore

        public void Purchase(string id, Action onSuccess, Action onFailure)
        {
            // A request made while not ready or while busy returns without calling either
            // callback.
            if (!Ready || _alreadyAttemptingAPurchase)
            { 
                return;
            }
            
            _alreadyAttemptingAPurchase = true;

            _currentSuccessAction = onSuccess;
            _currentFailureAction = onFailure;
            
            Unibiller.initiatePurchase(id);
        }
        
        public bool IsPurchased(string id)
        {
            // Any nonzero purchase count means the item is owned.
            return Unibiller.GetPurchaseCount(id) != 0;
        }

        public void StopPurchase()
        {
            // Only clears the busy flag; it does not cancel a purchase already started with the
            // biller.
            _alreadyAttemptingAPurchase = false;            
        }
        
        #endregion
       
        private void OnPurchaseComplete(PurchaseEvent item)
        {
            var id = item.PurchasedItem.Id;

            Dictionary<String, String> properties;
            properties = new Dictionary<string, string> { { "in-app_id", id } };

            Analytics.LogEvent("in-app_purchased", properties);

            // The callback runs before the flag clears, so a Purchase call made from inside it is
            // ignored.
            _currentSuccessAction();
            _alreadyAttemptingAPurchase = false;           
        }

        private void OnPurchaseFailedOrCancelled(PurchasableItem item)
        {
            _currentFailureAction();
            _alreadyAttemptingAPurchase = false;
        }

        public void RestorePurchases(Action onTransactionsRestored)
        {
            // The callback is stored and run when the biller reports restored transactions. Its
            // boolean result is not passed on.
            _transactionsRestoredAction = onTransactionsRestored;
            Unibiller.restoreTransactions();
        }
    }
}
