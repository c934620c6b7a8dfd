/*
 * Looks up a ranking's display name in the GILD message sheet, using the message id the ranking
 * carries.
 */
using System.Text;
using SolteRex;

public static class GuildRankingDataForClientExtensions
{
    public static string GetRankingName(this GuildRankingDataForClient rankingData)
    {
        var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.GILD);
        return sheet.GetString(rankingData.messageDataId);
    }
}
