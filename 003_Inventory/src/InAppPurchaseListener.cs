/*
 * Turns raw string callbacks from the platform store into typed events for the rest of the game.
 * The InAppPurchase getter builds the store object once and first attaches a logging handler to
 * each of the twelve private delegates. The private handlers are never called inside this class.
 * Each one either passes its string straight through to subscribers, or first turns it into an
 * InAppPurchaseInfo through the store object. They use the inAppPurchase field directly, so the
 * getter must have run before any callback arrives.
 */
using System;
using UnityEngine;

public class InAppPurchaseListener : MonoBehaviour
{
    /// <summary>
    /// Set only by the InAppPurchase getter and reused from then on. The callback handlers read
    /// this field rather than the property, so they do not create it.
    /// </summary>
    private InAppPurchaseBase inAppPurchase;

    /// <summary>
    /// Each backing delegate is invoked without a null check. This is only safe because the getter
    /// has attached a logging handler to every one of them, so each has at least one target.
    /// </summary>
    private Action<InAppPurchaseInfo> OnRequestPurchaseFinished;

    private Action<string> OnRequestPurchaseError;

    private Action<InAppPurchaseInfo> OnConsumePurchaseFinished;

    private Action<string> OnConsumePurchaseError;

    private Action<InAppPurchaseInfo> OnRestorePurchaseFinished;

    private Action<string> OnRestorePurchaseNone;

    private Action OnRestorePurchaseError;

    private Action OnAvailableProductsLoaded;

    private Action OnAvailableProductsLoadingError;

    private Action<string> OnPurchaseCancelledEvent;

    private Action<string> OnPurchaseDeferredEvent;

    private Action<string> OnRestoreCancelledEvent;

    /// <summary>
    /// Each event accessor just combines into or removes from its backing delegate. Subscribers
    /// added before or after the getter runs are called alongside the logging handlers, in the
    /// order they were added.
    /// </summary>
    public event Action<InAppPurchaseInfo> RequestPurchaseFinished
    {
        add
        {
            OnRequestPurchaseFinished += value;
        }
        remove
        {
            OnRequestPurchaseFinished -= value;
        }
    }

    public event Action<string> RequestPurchaseError
    {
        add
        {
            OnRequestPurchaseError += value;
        }
        remove
        {
            OnRequestPurchaseError -= value;
        }
    }

    public event Action<InAppPurchaseInfo> ConsumePurchaseFinished
    {
        add
        {
            OnConsumePurchaseFinished += value;
        }
        remove
        {
            OnConsumePurchaseFinished -= value;
        }
    }

    public event Action<string> ConsumePurchaseError
    {
        add
        {
            OnConsumePurchaseError += value;
        }
        remove
        {
            OnConsumePurchaseError -= value;
        }
    }

    public event Action<InAppPurchaseInfo> RestorePurchaseFinished
    {
        add
        {
            OnRestorePurchaseFinished += value;
        }
        remove
        {
            OnRestorePurchaseFinished -= value;
        }
    }

    public event Action<string> RestorePurchaseNone
    {
        add
        {
            OnRestorePurchaseNone += value;
        }
        remove
        {
            OnRestorePurchaseNone -= value;
        }
    }

    public event Action RestorePurchaseError
    {
        add
        {
            OnRestorePurchaseError += value;
        }
        remove
        {
            OnRestorePurchaseError -= value;
        }
    }

    public event Action AvailableProductsLoaded
    {
        add
        {
            OnAvailableProductsLoaded += value;
        }
        remove
        {
            OnAvailableProductsLoaded -= value;
        }
    }

    public event Action AvailableProductsLoadingError
    {
        add
        {
            OnAvailableProductsLoadingError += value;
        }
        remove
        {
            OnAvailableProductsLoadingError -= value;
        }
    }

    public event Action<string> PurchaseCancelled
    {
        add
        {
            OnPurchaseCancelledEvent += value;
        }
        remove
        {
            OnPurchaseCancelledEvent -= value;
        }
    }

    public event Action<string> PurchaseDeferred
    {
        add
        {
            OnPurchaseDeferredEvent += value;
        }
        remove
        {
            OnPurchaseDeferredEvent -= value;
        }
    }

    public event Action<string> RestoreCancelled
    {
        add
        {
            OnRestoreCancelledEvent += value;
        }
        remove
        {
            OnRestoreCancelledEvent -= value;
        }
    }

    /// <summary>
    /// The logging handlers sit inside the null check, so they are attached once per created store
    /// object. If InAppPurchaseFactory.Create returned null, the next read would repeat this block
    /// and attach a second set of loggers.
    /// </summary>
    public InAppPurchaseBase InAppPurchase
    {
        get
        {
            if (inAppPurchase == null)
            {
                OnRequestPurchaseFinished += delegate (InAppPurchaseInfo str)
                {
                    Debug.Log((object)$">>>>> PurchaseFinished: {str}");
                };
                OnRequestPurchaseError += delegate (string str)
                {
                    Debug.Log((object)(">>>>> PurchaseError: " + str));
                };
                OnConsumePurchaseFinished += delegate (InAppPurchaseInfo str)
                {
                    Debug.Log((object)$">>>>> ConsumeFinished: {str}");
                };
                OnConsumePurchaseError += delegate (string str)
                {
                    Debug.Log((object)(">>>>> ConsumeError: " + str));
                };
                OnRestorePurchaseFinished += delegate (InAppPurchaseInfo str)
                {
                    Debug.Log((object)$">>>>> RestoreFinished: {str}");
                };
                OnRestorePurchaseNone += delegate (string str)
                {
                    Debug.Log((object)(">>>>> RestoreNone: " + str));
                };
                OnRestorePurchaseError += delegate
                {
                    Debug.Log((object)">>>>> RestoreError");
                };
                OnAvailableProductsLoaded += delegate
                {
                    Debug.Log((object)">>>>> AvailableProductsLoaded <<<<<");
                };
                OnAvailableProductsLoadingError += delegate
                {
                    Debug.Log((object)">>>>> AvailableProductsLoadedError <<<<<");
                };
                OnPurchaseCancelledEvent += delegate (string str)
                {
                    Debug.Log((object)(">>>>> PurchaseCancelled: " + str));
                };
                OnPurchaseDeferredEvent += delegate (string str)
                {
                    Debug.Log((object)(">>>>> PurchaseDeferred: " + str));
                };
                OnRestoreCancelledEvent += delegate (string str)
                {
                    Debug.Log((object)(">>>>> RestoreCancelled: " + str));
                };
                // Created after all logging delegates are attached, so the delegates are already
                // non-null when this returns.
                inAppPurchase = InAppPurchaseFactory.Create();
            }
            return inAppPurchase;
        }
    }

    /// <summary>
    /// The raw purchase string becomes an InAppPurchaseInfo, subscribers are notified, and then
    /// ProvisionAction runs. If a subscriber throws, the exception leaves this method before
    /// provisioning happens.
    /// </summary>
    private void OnPurchaseFinished(string purchase)
    {
        InAppPurchaseInfo arg = inAppPurchase.GetInAppPurchaseInfo(purchase);
        OnRequestPurchaseFinished(arg);
        inAppPurchase.ProvisionAction(arg);
    }

    /// <summary>
    /// Error, cancel and deferral callbacks pass their string to subscribers unchanged, without
    /// looking it up through the store object.
    /// </summary>
    private void OnPurchaseError(string productId)
    {
        OnRequestPurchaseError(productId);
    }

    private void OnPurchaseCancelled(string productId)
    {
        OnPurchaseCancelledEvent(productId);
    }

    private void OnPurchaseDeferred(string productId)
    {
        OnPurchaseDeferredEvent(productId);
    }

    /// <summary>
    /// Unlike a finished purchase or restore, a finished consume only notifies subscribers and does
    /// not call ProvisionAction.
    /// </summary>
    private void OnConsumeFinished(string purchase)
    {
        InAppPurchaseInfo arg = inAppPurchase.GetInAppPurchaseInfo(purchase);
        OnConsumePurchaseFinished(arg);
    }

    private void OnConsumeError(string productId)
    {
        OnConsumePurchaseError(productId);
    }

    /// <summary>
    /// Uses the same convert, notify and provision order as OnPurchaseFinished. This means each
    /// restored item goes through ProvisionAction after subscribers have seen it.
    /// </summary>
    private void OnRestoreFinished(string purchase)
    {
        InAppPurchaseInfo arg = inAppPurchase.GetInAppPurchaseInfo(purchase);
        OnRestorePurchaseFinished(arg);
        inAppPurchase.ProvisionAction(arg);
    }

    /// <summary>
    /// The string goes to subscribers as received, with no parsing here.
    /// </summary>
    private void OnRestoreNone(string isNone)
    {
        OnRestorePurchaseNone(isNone);
    }

    /// <summary>
    /// The incoming string is ignored, because RestorePurchaseError carries no payload.
    /// </summary>
    private void OnRestoreError(string nill)
    {
        OnRestorePurchaseError();
    }

    private void OnRestoreCancelled(string transactionId)
    {
        OnRestoreCancelledEvent(transactionId);
    }

    /// <summary>
    /// Any exception is caught and reported as a loading error. This covers a failed
    /// LoadAvailableProducts, and also a throw from an AvailableProductsLoaded subscriber, since
    /// that invocation is inside the try. The loaded event fires only after loading returns
    /// normally.
    /// </summary>
    private void OnAvailableProducts(string availableProducts)
    {
        Debug.Log((object)"OnAvailableProducts");
        try
        {
            inAppPurchase.LoadAvailableProducts(availableProducts);
            OnAvailableProductsLoaded();
        }
        catch (Exception)
        {
            OnAvailableProductsLoadingError();
        }
    }
}
