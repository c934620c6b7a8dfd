public sealed class BannerParse
{
}
