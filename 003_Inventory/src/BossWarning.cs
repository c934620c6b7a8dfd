/*
 * Removes a warning object after a delay set in the inspector. It waits _DeleteTime seconds, lets
 * both alpha tweens finish one ping-pong, and destroys the object when the top tween completes.
 */
using Aiming.IteratorTasks;
using UnityEngine;

public class BossWarning : MonoBehaviour
{
    // ---------------------------------------
    // serialize fields.
    // ---------------------------------------

    // 消去までの時間
    [SerializeField]
    private float _DeleteTime;

    // 上側のTweenAlpha
    [SerializeField]
    private TweenAlpha _TweenTop;

    // 下側のTweenAlpha
    [SerializeField]
    private TweenAlpha _TweenBottom;

    // ここからはメソッド

    private void Awake()
    {
        // The delay task runs on a coroutine runner bound to this behaviour.
        TaskExtension.DelayTask(Task.Empty(), _DeleteTime).OnComplete(new System.Action<Task>((_) =>
        {
            _TweenTop.FinishPingPongOnce(new System.Action<UITweener>((UITweener __) =>
            {
                // Only the top tween's completion destroys the object, and the bottom tween gets
                // no callback.
                Destroy(this.gameObject);
            }));
            _TweenBottom.FinishPingPongOnce(null);
        })).Start(new CoroutineRunner(this));
    }
}
