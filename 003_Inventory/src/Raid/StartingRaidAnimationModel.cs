/*
 * Holds the layer, starting pose and shape data for one animated character and builds it on
 * demand. CreateShapeAsync makes a GameObject and attaches a CharShape at the stored position and
 * rotation. It returns the shape-loading task chained to InitializeCharacterShape, which adds a
 * sphere collider and sets the run speed. OnDestroy and StartRendering do nothing before a shape
 * exists.
 */
using System;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

namespace Raid
{
    #region Character Models

    // アニメーションするシェイプのModel
    internal class StartingRaidAnimationModel
    {
        public StartingRaidAnimationModel(int layer, Vector3 initializedPosition, Vector3 initializedEuler, t_CharShape shape)
        {
            Layer = layer;
            InitializedPosition = initializedPosition;
            InitializedEuler = initializedEuler;
            Shape = shape;
        }

        /// <summary>
        /// Null until CreateShapeAsync runs; subclasses can use it when overriding
        /// InitializeCharacterShape.
        /// </summary>
        protected CharShape CharacterShape { get; set; }

        private int Layer { get; set; }
        private Vector3 InitializedPosition { get; set; }
        private Vector3 InitializedEuler { get; set; }
        private t_CharShape Shape { get; set; }

        /// <summary>
        /// This class is not a MonoBehaviour, so its owner must call this to destroy the created
        /// GameObject.
        /// </summary>
        public void OnDestroy()
        {
            if (CharacterShape == null)
            {
                return;
            }

            UnityEngine.Object.Destroy(CharacterShape.gameObject);
        }

        protected virtual void InitializeCharacterShape(Task task)
        {
            CharacterShape.gameObject.AddComponent<SphereCollider>();
            CharacterShape.SetRunAnimationSpeed(1f);
        }

        // シェイプを作成
        public Task CreateShapeAsync(string name)
        {
            var go = new GameObject(name);
            go.layer = Layer;

            CharacterShape = go.AddComponent<CharShape>();
            CharacterShape.transform.localPosition = InitializedPosition;
            CharacterShape.transform.localRotation = Quaternion.Euler(InitializedEuler);

            var createShapeTask = CharacterShape.SetShapeAsync(Shape);
            return createShapeTask.OnComplete(InitializeCharacterShape);
        }

        public void StartRendering()
        {
            if (CharacterShape == null)
            {
                return;
            }

            CharacterShape.RendererEnabled = true;
        }
    }

    #endregion
}
