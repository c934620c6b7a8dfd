/// <summary>
/// ギルド勧誘一覧のタブ
/// </summary>
public enum GuildInvitationTab
{
    Invite,
    Invitation,
}
