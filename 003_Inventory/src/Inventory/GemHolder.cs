/*
 * Requests the player's owned gems from the server as soon as it is constructed. When the reply
 * arrives, it builds a map from kind (with priority) to the gems of that kind. The screen is
 * darkened from sending until the reply is handled, and Gems stays null until then.
 */
using System.Collections.Generic;
using System.Linq;
using SolteRex;




namespace Inventory {

    /// <summary>
    /// 所持している宝石情報を一括管理するクラス
    /// </summary>
    public class GemHolder {

        SortedDictionary<PriorityGemKindId, List<Gem>> gems;
        DarkenStack darken;

        public SortedDictionary<PriorityGemKindId, List<Gem>> Gems {
            get {
                return gems;
            }
        }

        public GemHolder() {
            darken = MainScene.Instance.Darken;
            SendRequestGems();
        }

        /// <summary>
        /// 宝石情報一括取得を送信する
        /// </summary>
        public void SendRequestGems() {
            CGmClCli.Instance.OnRecvGmsvGems += OnReceiveRequestGems;
            CGmClCli.Instance.sendGmsvRequestGems(null);
            darken.Push();
        }

        /// <summary>
        /// 宝石情報一括取得の送信成功
        /// </summary>
        /// <param name="param"></param>
        private void OnReceiveRequestGems(GmsvGems param) {
            // The handler removes itself so each request consumes exactly one reply.
            CGmClCli.Instance.OnRecvGmsvGems -= OnReceiveRequestGems;

            // param.gemIdsからsourceを探処理。無い可能性もあり得る.
            var sources = GemSourceLoader.Instance.Sources;

            // Example: owned counts A=3, B=0 and C=2, with A and C of one kind, give one key whose
            // list holds A and C ordered by level. B is dropped for its zero count, and so is any
            // id absent from the loaded sources.
            gems = new SortedDictionary<PriorityGemKindId, List<Gem>>(
                // 量がないやつは省く
                param.gemNums.Where(x => x.num != 0 && sources.Any(y => x.gemId == y.Key))
                // 宝石の設定データと所持数から宝石情報を作る
                .Select(x => {
                    // Gem ids without a matching source were skipped above, so a source is found here.
                    var source = sources.FirstOrDefault(y => x.gemId == y.Key);
                    return new { priority = source.Value.gemKind.priority, gem = new Gem(source.Value, x.num) };
                })
                .GroupBy(x => new PriorityGemKindId(x.gem.SettingGemKindData.gemKindId, x.priority), x => x.gem)
                .ToDictionary(x => x.Key, x => x.OrderBy(y => y.SettingGemData.level).ToList()));

            darken.Pop();
        }

        // テスト用
        public void SetGemData(SortedDictionary<PriorityGemKindId, List<Gem>> gems) {
            this.gems = gems;
        }
    }
}
