/*
 * Shows the grades of one gem kind as rows in a scrollable grid. Row objects are reused between
 * calls, and new ones are created only when a kind has more gems than there are rows. SetGems must
 * supply the kind-to-gems map before ShowGemGrades runs. SetSelectEvent must be called before rows
 * are created, because each new row subscribes the handler value held at that moment. Three
 * transparent spacers added in Start pad the grid's height, and every loop over the grid's
 * children tells them apart through dummyList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

namespace Inventory {
    public class GemGradeList : MonoBehaviour {
        [SerializeField] private UIGrid grid = default;
        [SerializeField] private UIPanel panel = default; // ScrollView
        [SerializeField] private UISysFontLabel attention = default; // 宝石を選択してくださいメッセージ
        [SerializeField] private GemGrade gemGradePrefab = default; // 宝石グレード
        [SerializeField] private GameObject gemDummy = default; // 高さ調整用の透明なダミー.
        [SerializeField] private GemProfile gemProfile = default; // 宝石詳細
        /// <summary>
        /// Holds the spacer objects so they can be told apart from grade rows among the grid's
        /// children.
        /// </summary>
        private List<GameObject> dummyList = new List<GameObject>();

        private SortedDictionary<PriorityGemKindId, List<Gem>> Gems { get; set; }

        public void SetGems(SortedDictionary<PriorityGemKindId, List<Gem>> gems) {
            Gems = gems;
        }

        /// <summary>
        /// 宝石詳細を二つの状態に切り替える.
        /// </summary>
        /// <param name="small">一部の情報のみ表示するかどうか</param>
        private void SetScrollRange(bool small) {
            // ダミーの高さ合計とプロファイルの説明の高さを基に、Y軸方向の可動域を切り替える
            foreach (Transform child in grid.transform) {
                // Spacers are active only in the small state, which makes the grid taller so it
                // can scroll further.
                if (dummyList.Contains(child.gameObject)) {
                    child.gameObject.SetActive(small);
                }
            }

            if (!small) {
                panel.GetComponent<UIDraggablePanel>().ResetPosition(); // 全ての説明文を表示した時にスライド位置リセット
            }
            grid.Reposition();
        }

        /// <summary>
        /// 宝石のグレードをリストで表示する
        /// </summary>
        /// <param name="kindId">宝石の種類</param>
        public void ShowGemGrades(GemKindId kindId) {
            // Throws if no key has this kind id, since First has no default.
            var gemInfo = Gems.First(x => x.Key.KindId == kindId).Value; // 欲しい種類の宝石情報

            attention.gameObject.SetActive(gemInfo.Count == 0);
            grid.gameObject.SetActive(gemInfo.Count != 0);

            var grades = new List<GemGrade>(); // 宝石のグレード

            foreach (Transform child in grid.transform) {
                if (dummyList.Contains(child.gameObject)) {
                    continue;
                }
                grades.Add(child.GetComponent<GemGrade>());
            }

            // ゲームオブジェクトのInstantiateを超えるとき(grades数<gemInfo.Count)
            var ofs = gemInfo.Count - grades.Count;
            // Example: with 2 existing rows and 5 gems, ofs is 3 and three rows are created. A
            // later kind with 1 gem leaves four of the five rows hidden by the loop below.
            if (ofs > 0) {
                for (var i = 0; i < ofs; i++) {
                    var g = gemGradePrefab.InstantiateAsChildOf(grid.gameObject);
                    g.RemovePanel();
                    // The row keeps the delegate stored in onSelect at this point, so handlers
                    // added later through SetSelectEvent do not reach rows created before.
                    g.onSelect += onSelect;
                    grades.Add(g);
                }
            }
            for (var i = 0; i < grades.Count; i++) {
                if (i >= gemInfo.Count) {
                    grades[i].gameObject.SetActive(false);
                    continue;
                }
                var grade = grades[i];
                grade.gameObject.SetActive(true);
                grade.SetGemGradeData(gemInfo[i].SettingGemData.gemId, gemInfo[i].SettingGemData.level, gemInfo[i].SettingGemData.gemKindId, gemInfo[i].Num);
                grade.GetComponent<GemGrade>().Set(false); // 未選択の状態に戻す
            }
            grid.Reposition();
        }

        private void Start() {
            // SetScrollRange runs whenever the profile window reports its state, and the handler
            // is removed again in OnDestroy.
            gemProfile.OnEnableWindow += SetScrollRange;
            for (var i = 0; i < 3; i++) { // 3つ分のダミー.(3つでプロファイルの初期位置に合う)
                var dummy = gemDummy.InstantiateAsChildOf(grid);
                dummy.RemovePanel();
                dummyList.Add(dummy);
            }
        }

        private void OnDestroy() {
            gemProfile.OnEnableWindow -= SetScrollRange;
        }

        /// <summary>
        /// 宝石を装備できるようにさせる.
        /// </summary>
        /// <param name="onSelect">宝石を選ぶたびに実行させる</param>
        public void SetSelectEvent(Action<GemId> onSelect) {
            this.onSelect += onSelect;
        }

        /// <summary>
        /// Starts as an empty lambda so it is never null when rows subscribe it.
        /// </summary>
        private Action<GemId> onSelect = (GemId g) => { return; };

        /// <summary>
      /// 宝石選択内容をリセット
     /// </summary>
        public void Clear(GameObject go) {
            // 「宝石を選択してください」表示
            if (!attention.gameObject.activeSelf) {
                // The GameObject parameter lets this method serve as a UIEventListener click
                // handler; nothing is read from it.
                attention.gameObject.SetActive(true);
            }

            // 宝石リストの描画位置初期化
            if (grid.gameObject.activeSelf) {
                // Every child, spacers included, goes back to the local origin and each row is
                // deselected. Nothing in this block runs while the grid is already hidden.
                foreach (Transform child in grid.transform) {
                    child.gameObject.transform.localPosition = Vector3.zero;
                    if (dummyList.Contains(child.gameObject)) {
                        continue;
                    }
                    child.GetComponent<GemGrade>().Set(false);
                }
                grid.gameObject.SetActive(false);
            }
        }
    }
}
