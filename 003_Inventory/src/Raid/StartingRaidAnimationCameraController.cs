/*
 * Moves a camera's local position in one of two ways: linearly to a target over a fixed time,
 * wrapped in a Task, or endlessly at a constant velocity.
 */
using System;
using System.Collections;
using Aiming.IteratorTasks;
using UnityEngine;

namespace Raid
{
    #region Camera Controller

    // カメラのアニメーション
    internal class StartingRaidAnimationCameraController
    {
        public static Task MoveCameraByLinear(Camera camera, Vector3 finishedPosition, float transitionSeconds)
        {
            // coroutineに実行してもらう
            return new Task(MoveCameraByLinearAsync(camera, finishedPosition, transitionSeconds));
        }

        private static IEnumerator MoveCameraByLinearAsync(Camera camera, Vector3 finishedPosition, float transitionSeconds)
        {
            var startedTime = Time.time;

            var startedPosition = camera.transform.localPosition;   // 始点
            var vec = finishedPosition - startedPosition;

            while (Time.time - startedTime < transitionSeconds)
            {
                // 動かしたい（補完した）距離
                var ratio = Math.Min(1f, (Time.time - startedTime)/transitionSeconds);

                camera.transform.localPosition = startedPosition + vec*ratio;

                yield return null;   // 次のupdate時に実行してもらう感じかな
            }

            //終点の位置に強制移動
            camera.transform.localPosition = finishedPosition;
        }

        public static IEnumerator MoveCameraByLinearAsync(Camera camera, Vector3 velocityPerSecond)
        {
            var prevTime = Time.time;

            while (true)
            {
                var now = Time.time;
                // Time since the previous frame, so distance follows velocity per second; the loop
                // never ends, so the caller must stop it.
                var ratio = now - prevTime;

                camera.transform.localPosition += velocityPerSecond*ratio;

                prevTime = now;

                yield return null;
            }
        }
    }

    #endregion
}
