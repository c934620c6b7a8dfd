/*
 * Connects the gem kind page, the grade list and the gem profile into one equip window and reports
 * the chosen gem to its owner. Picking a kind shows its grades and clears the profile. Switching
 * tab or page clears the grade list and the profile, and picking a grade shows its profile.
 * Confirming in the profile runs OnConfirm. The owner supplies onPrevConfirm to allow or refuse
 * the gem and onConfirm to receive it, and both must be set before a confirmation since they are
 * invoked directly.
 */
using System;
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

namespace Inventory {
    public class GemListWindow : MonoBehaviour {
        [SerializeField] private GameObject closeButton = default;
        [SerializeField] private GemListPage gemListPage = default;
        [SerializeField] private GemGradeList gemGradeList = default;
        [SerializeField] private GemProfile gemProfile = default;
        public Action onClose;
        public Action<GemId> onConfirm;
        public Func<GemId, bool> onPrevConfirm;

        public void AllowConfirm(bool isAllow) {
            gemProfile.SetConfirmButtonEnabled(isAllow);
        }

        public void AddConfirmEvent(Action<GemId> onConfirm) {
            this.onConfirm += onConfirm;
        }

        public void AddPrevConfirmEvent(Func<GemId, bool> onPrevConfirm) {
            this.onPrevConfirm += onPrevConfirm;
        }

        private void Start() {
            UIMixedEventListener.Get(closeButton.gameObject).SetClickOrAndroidback(OnClose);
            // 種類選択・武器防具切り替え・ページ移動
            gemListPage.SetSelectEvent(gemGradeList.ShowGemGrades);
            gemListPage.SetChangeCategoryEvent(gemGradeList.Clear);
            gemListPage.onMovePage = OnMovePage;

            // グレード選択で詳細を表示
            gemGradeList.SetSelectEvent(gemProfile.ShowProfile);
            gemListPage.SetSelectEvent(x => { gemProfile.Clear(); return; });
            gemListPage.SetChangeCategoryEvent(go => { gemProfile.Clear(); return; });

            gemProfile.AddConfirmEvent(OnConfirm);
        }

        private void OnDisable() {
            onClose?.Invoke();
        }

        public void setGems(SortedDictionary<PriorityGemKindId, List<Gem>> gems) {

            gemListPage.SetGems(gems);
            gemGradeList.SetGems(gems);
        }

        public void setBaseItemType(bool isWeapon) {
            gemListPage.SetBaseItemCategory(isWeapon);
        }

        /// <summary>
        /// 宝石を装備する前の確認ダイアログを表示する.
        /// </summary>
        private void OnConfirm(GemId gemId) {
            // When several handlers have been added, only the last one's return value decides, as
            // for any multicast Func.
            if (onPrevConfirm(gemId))
            {
                var dialog = Basic2ButtonDialog.Instantiate(300f);
                dialog.Setup(GemMessageData.GemSelectConfirm, GemMessageData.AttachGem,
                    new Basic2ButtonDialog.ButtonParamater {
                        Text = GemMessageData.Yes,
                        ButtonCallBack = go => {
                            // Window state is reset before the owner gets the gem, and
                            // deactivating afterwards triggers OnDisable, which raises onClose.
                            Clear();
                            dialog.Close();
                            onConfirm(gemId);
                            gameObject.SetActive(false);
                        }
                    }, new Basic2ButtonDialog.ButtonParamater {
                        Text = GemMessageData.No,
                        ButtonCallBack = go => { dialog.Close(); }
                    }, SysFont.Alignment.Center);
            }
            else
            {
                RejectToAttachGem();
            }
        }

        /// <summary>
        /// 装備拒否理由のダイアログ
        /// </summary>
        private void RejectToAttachGem()
        {
            var dialog = BasicDialog.Instantiate(300f);
            dialog.Setup(GemMessageData.Attention, GemMessageData.CollideCategory,
                GemMessageData.Confirm, got => {
                    dialog.Close();
                }, SysFont.Alignment.Center);
        }

        /// <summary>
        /// 宝石選択内容をリセット
        /// </summary>
        private void OnMovePage()
        {
            gemGradeList.Clear(null);
            gemProfile.Clear();
        }

        public void OnClose(GameObject go) {
            // Destroying the active window also runs OnDisable, so onClose is raised on this path
            // as well.
            Destroy(this.gameObject);
        }

        public void Clear() {
            gemListPage.Clear();
            gemGradeList.Clear(null);
            gemProfile.Clear();
        }
    }
}
