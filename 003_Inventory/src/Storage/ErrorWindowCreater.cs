/*
 * Shows a failure dialog for a storage or inventory move that could not be done. Each of the four
 * public methods only picks the message text. CreateWindow supplies the shared title, sizes and a
 * single confirm button. Window creation is started as a coroutine on the MonoBehaviour given to
 * the constructor, and nothing here waits for the window to appear.
 */
using System.Linq;
using UnityEngine;
using SolteRex;

namespace Storage
{
    /// <summary>
    /// エラーウィンドウを作るクラス
    /// </summary>
    public class ErrorWindowCreater
    {
        /// <summary>
        /// The dialog is attached under this object.
        /// </summary>
        GameObject parent;
        /// <summary>
        /// Runs the coroutine that creates the window, so it must be able to run coroutines
        /// whenever a window is requested.
        /// </summary>
        MonoBehaviour context;

        public ErrorWindowCreater(GameObject parent, MonoBehaviour context)
        {
            this.parent = parent;
            this.context = context;
        }

        public void CreateWindowFailToMoveWeaponToStorage()
        {
            CreateWindow(StorageWindow.MessageData.FailToMoveWeaponToStorage);
        }

        public void CreateWindowFailToMoveArmorToStorage()
        {
            CreateWindow(StorageWindow.MessageData.FailToMoveArmorToStorage);
        }

        public void CreateWindowFailToMoveWeaponToInventory()
        {
            CreateWindow(StorageWindow.MessageData.FailToMoveWeaponToInventory);
        }

        public void CreateWindowFailToMoveArmorToInventory()
        {
            CreateWindow(StorageWindow.MessageData.FailToMoveArmorToInventory);
        }

        private void CreateWindow(string message)
        {
            var param = new CommonWindow.BasicDialogCreateParam();
            param.parent = parent;
            param.title = StorageWindow.MessageData.FailedToMove;
            param.offsetZ = -15.0f;
            param.mainText = message;
            param.minimumSize = new Vector2(580, 200);
            param.textAreaSizeMax = new Vector2(560, 200);
            // There is only one button, so the dialog can only be dismissed.
            param.buttons = new[] {
                new CommonWindow.ButtonCreateParam{
                    text = StorageWindow.MessageData.Confirmation,
                    onButtonClicked = (w) => {
                        // Closes the dialog and destroys its background.
                        MirrorzExtensions.CloseDestroyDialogBackground(w);
                    }
                }
            }.ToList();

            // Returns as soon as creation has been started. Nothing is returned to the caller, so
            // it cannot track or close the window itself.
            CommonWindow.CreateAsync(param)
              .Start(new CoroutineRunner(context));
        }
    }
}
