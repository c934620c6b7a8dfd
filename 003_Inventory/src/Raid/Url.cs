/*
 * Immutable pair of banner image and info URLs, set only by the constructor.
 */
namespace Raid
{
	namespace Banner
	{
		public struct Url
		{
			public Url(string imageUrl, string infoUrl)
			{
				ImageUrl = imageUrl;
				InfoUrl = infoUrl;
			}
			public string InfoUrl
			{
				get; private set;
			}
			public string ImageUrl
			{
				get; private set;
			}
		}
	}
}
