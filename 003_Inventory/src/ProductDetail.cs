/// <summary>
/// Store product entry parsed from JSON and kept in AvailableProducts under its ProductId; Price
/// stays a string, not a number.
/// </summary>
public class ProductDetail
{
    public string ProductId { get; set; }

    public string Title { get; set; }

    public string Description { get; set; }

    public string Price { get; set; }

    public ProductDetail() { }
    public ProductDetail(string productId, string title, string description, string price)
    {
        ProductId = productId;
        Title = title;
        Description = description;
        Price = price;
    }
}
