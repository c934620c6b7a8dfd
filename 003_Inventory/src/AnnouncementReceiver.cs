public sealed class AnnouncementReceiver
{
}
