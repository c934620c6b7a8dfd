/*
 * Declares the platform billing operations and holds the state that subclasses fill.
 * ProvisionAction is the callback that receives each found purchase. AvailableProducts is built
 * from a products JSON string.
 */
using LitJson;
using System;
using System.Collections.Generic;

public abstract class InAppPurchaseBase
{
    public Action<InAppPurchaseInfo> ProvisionAction { get; set; }

    public Dictionary<string, ProductDetail> AvailableProducts { get; protected set; }

    public abstract void RequestBilling(string productId, int requestCode);

    public abstract void ConsumePurchase(string productId);

    public abstract void GetAvailableProducts(List<string> productIds);

    public abstract void CheckForPendingPurchase();

    public abstract string GetPurchaseSignature(string purchaseID);

    public virtual void LoadAvailableProducts(string products)
    {
        JsonData products_jsonData;
        var parse = JsonMapper.ToObject(products);

        // If the "products" key is missing, AvailableProducts keeps its previous value; otherwise
        // a new dictionary replaces it.
        if (parse.TryGetValue("products", out products_jsonData))
        {
            var productsData = products_jsonData.Create(default(List<ProductDetail>));

            AvailableProducts = new Dictionary<string, ProductDetail>();
            foreach (ProductDetail detail in productsData)
            {
                // Keyed by ProductId with a fresh copy of each detail; Dictionary.Add throws on a
                // repeated id, e.g. two entries both with "gem1".
                AvailableProducts.Add(detail.ProductId, new ProductDetail(detail.ProductId, detail.Title, detail.Description, detail.Price));
            }
        }
    }

    public void SetupProvisionAction(Action<InAppPurchaseInfo> provisionAction)
    {
        ProvisionAction = provisionAction;
    }

    public abstract InAppPurchaseInfo GetInAppPurchaseInfo(string info);
}
