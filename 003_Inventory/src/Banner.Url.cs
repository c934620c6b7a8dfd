public partial class Banner
{
    /// <summary>
    /// バナー画像と、押したときに開く説明ページの URL
    /// </summary>
    public sealed class Url
    {
        public Url(string imageUrl, string infoUrl)
        {
            ImageUrl = imageUrl;
            InfoUrl = infoUrl;
        }

        public string ImageUrl { get; private set; }
        public string InfoUrl { get; private set; }
    }
}
