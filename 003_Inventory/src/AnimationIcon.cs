/*
 * Plays a frame-by-frame sprite animation on m_Icon as a task. The frame index is elapsed time
 * multiplied by m_FramesPerSecond. onComplete fires whether the frames ran out or stop returned
 * true.
 */
using System;
using System.Collections;
using Aiming.IteratorTasks;
using UnityEngine;

/// <summary>
/// スプライトのコマ送りで出すアイコン(スロット解放の鍵が壊れる演出など)
/// </summary>
public class AnimationIcon : MonoBehaviour
{
    [SerializeField]
    private UISprite m_Icon;
    /// <summary>コマのスプライト名(順に出す)</summary>
    [SerializeField]
    private string[] m_SpriteNames = new string[0];
    [SerializeField]
    private float m_FramesPerSecond = 30f;

    public UISprite icon { get { return m_Icon; } }

    /// <summary>再生し終わったとき、アイコンを渡して呼ぶ</summary>
    public Action<UISprite> onComplete { get; set; }

    /// <summary>再生するタスク。全コマ出すか stop が真になれば終わる。</summary>
    public Task CreateTask(Func<bool> stop)
    {
        return new Task(Play(stop));
    }

    private IEnumerator Play(Func<bool> stop)
    {
        m_Icon.enabled = true;
        for (float time = 0f; ; time += Time.deltaTime)
        {
            // At 30 frames per second, 0.1 s elapsed gives frame 3. A slow frame can skip indices,
            // and an empty name list ends the loop at once.
            var frame = (int)(time * m_FramesPerSecond);
            if (frame >= m_SpriteNames.Length || stop()) break;
            m_Icon.spriteName = m_SpriteNames[frame];
            yield return null;
        }
        if (onComplete != null) onComplete(m_Icon);
    }
}
