/*
 * Plays the scripted raid-start cutscene on a dedicated camera, then destroys itself. Awake builds
 * a character model from the player's look, a door model, and two fade helpers. Start loads both
 * models and fades in a background panel, all in parallel. When all three finish,
 * CreateAnimationTask chains the camera move, the foreground fade-in, the door opening, the walk
 * and the zoom with fixed delays, and ends with a fade-out. The end of that chain destroys the
 * GameObject, and OnDestroy restores the main audio listener and camera state. While it runs, the
 * owning MonoBehaviour pumps the character's movement in Update and the overlay drawing in OnGUI.
 */
using Aiming.IteratorTasks;
using SolteRex;
using System;
using System.Collections;
using UnityEngine;

namespace Raid
{
    class StartingRaidAnimation : MonoBehaviour
    {
        /// <summary>
        /// Every scene position is offset by this point, so the cutscene is staged at (100, 100, 0)
        /// in the camera's local space.
        /// </summary>
        readonly static Vector3 fixedCenterPoint = new Vector3(100f, 100f, 0f);

        readonly static Vector3 initializedCharacterPosition = new Vector3(0f, 0f, -4f) + fixedCenterPoint;
        readonly static Vector3 initializedCharacterEuler = new Vector3(0f, 0f, 0f);
        const string characterName = "StartingRaidAnimationCharacter";

        readonly static CharShapeId doorShapeId = new CharShapeId(2, 30, 10);
        readonly static Vector3 initializedDoorPosition = new Vector3(0f, 0f, 3f) + fixedCenterPoint;
        readonly static Vector3 initializedDoorEuler = new Vector3(0f, 180f, 0f);
        const string doorName = "StartingRaidAnimationDoor";


        readonly static Vector3 initializedCameraPosition = new Vector3(0f, 30f, -30f) + fixedCenterPoint;
        readonly static Vector3 initializedCameraEuler = new Vector3(-20f, 0f, 0f);

        /// <summary>
        /// Zero seconds, so the first camera move reaches firstCameraPosition with no visible
        /// transition.
        /// </summary>
        const float transitionSeconds = 0f;
        readonly static Vector3 firstCameraPosition = new Vector3(0f, 0.4f, -6f) + fixedCenterPoint;
        readonly static Vector3 endCameraVelocity = new Vector3(0f, -0.1f, 2f);


        const float fadingOutBackgroundSeconds = 0.7f;
        const float fadingInForegroundSeconds = 2.2f;
        const float fadingOutForegroundSeconds = 1.2f;

        const Int32 layer = 20;

        StartingRaidAnimationCharacter character;
        StartingRaidAnimationDoor door;

        StartingRaidAnimationFadingOutBackground fadingOutBackground;
        StartingRaidAnimationFadingForeground fadingForeground;

        /// <summary>
        /// The only wait inside this chain is on ContinueWithTask steps. OnComplete steps start an
        /// action and move on at once, so each DelayTask counts from when the preceding action
        /// began. Timeline after the fade-in: the door starts opening, the character walks 4.5 s
        /// later, the zoom begins 1 s after that, and the 1.2 s fade-out starts 1.3 s later.
        /// </summary>
        Task CreateAnimationTask()
        {
            character.StartRendering();
            door.StartRendering();

            var task = Task.Empty();

            MainScene.Instance.StartingRaidEffectAnimationCamera.gameObject.SetActive(true);
            SwitchToAnimationAudioListener();

            // Creates the overlay texture so that OnGUI has something to draw before FadeIn
            // replaces it.
            fadingForeground.RenderBlack();

            task = MoveCameraToStart(task);
            task = FadeInForeground(task);

            task = StartToOpenDoor(task);
            task = task.DelayTask(4.5f);

            task = StartWalking(task);
            task = task.DelayTask(1f);

            task = StartToZoom(task);

            task = task.DelayTask(1.3f);

            task = FadeOutForeground(task);

            return task;
        }

        /// <summary>
        /// Returns the elapsed fraction of the transition, capped at 1. For example, startTime 10,
        /// transitionTime 2 and Time.time 11 give 0.5; at 13 it gives 1.
        /// </summary>
        public static float FadingOutValue(float startTime, float transitionTime) {
            return Mathf.Min(1f, (Time.time - startTime) / transitionTime);
        }
        /// <summary>
        /// Mirror of FadingOutValue. At the same inputs of 10, 2 and 11 it gives 0.5, and it falls
        /// to 0 once the transition has elapsed.
        /// </summary>
        public static float FadingInValue(float startTime, float transitionTime) {
            return 1f - FadingOutValue(startTime, transitionTime);
        }

        void Awake()
        {
            var player = CharManager.Instance.OwnPlayer;
            var characterShape = CharShapeDataLoader.Instance.GenerateCharShape(player.Style, player.ShowingEquipment);
            character = new StartingRaidAnimationCharacter(layer, initializedCharacterPosition, initializedCharacterEuler, characterShape);

            var doorCharShape = CharShapeDataLoader.Instance.FindShape(doorShapeId);
            door = new StartingRaidAnimationDoor(layer, initializedDoorPosition, initializedDoorEuler, doorCharShape);

            fadingOutBackground = new StartingRaidAnimationFadingOutBackground();
            fadingForeground = new StartingRaidAnimationFadingForeground();
        }

        void Start()
        {
            // Forces the stick and action button to release, so that held input is dropped when
            // the cutscene starts.
            MainScene.Instance.VirtualStick.ForceRelease();
            MainScene.Instance.ActionButton.ForceRelease();

            MainScene.Instance.StartingRaidEffectAnimationCamera.transform.localPosition = initializedCameraPosition;
            MainScene.Instance.StartingRaidEffectAnimationCamera.transform.localEulerAngles = initializedCameraEuler;

            // The two model loads and the background fade run together; CreateAnimationTask starts
            // only after all three complete.
            var createShapeTask = Task.WhenAllTask(
                character.CreateShapeAsync(characterName),
                fadingOutBackground.FadeOut(fadingOutBackgroundSeconds),
                door.CreateShapeAsync(doorName)
                ).ContinueWithTask(() => CreateAnimationTask());
            // The task is driven as a coroutine on this component, so destroying the GameObject
            // stops it.
            StartCoroutine(createShapeTask);
        }

        void Update()
        {
            character.Update();
        }

        Task MoveCameraToStart(Task task)
        {
            return task.ContinueWithTask(() => StartingRaidAnimationCameraController.MoveCameraByLinear(MainScene.Instance.StartingRaidEffectAnimationCamera, firstCameraPosition, transitionSeconds));
        }

        Task StartToZoom(Task task)
        {
            // The zoom coroutine is started on this component and is not awaited, so it keeps
            // moving the camera until the object is destroyed.
            return task.OnComplete(t => StartCoroutine(StartingRaidAnimationCameraController.MoveCameraByLinearAsync(MainScene.Instance.StartingRaidEffectAnimationCamera, endCameraVelocity)));
        }

        Task FadeInForeground(Task task)
        {
            return task.ContinueWithTask(() => fadingForeground.FadeIn(fadingInForegroundSeconds));
        }

        Task StartToOpenDoor(Task task)
        {
            return task.OnComplete(t => door.StartToOpen());
        }

        Task StartWalking(Task task)
        {
            return task.OnComplete(t => character.StartWalking());
        }

        Task FadeOutForeground(Task task)
        {
            // Destruction is attached to the end of the foreground fade-out, which is the chain's
            // final step.
            return task.ContinueWithTask(() => fadingForeground.FadeOut(fadingOutForegroundSeconds))
                .OnComplete(OnCompleteAnimation);
        }

        void OnCompleteAnimation(Task task)
        {
            UnityEngine.Object.Destroy(gameObject);
        }

        /// <summary>
        /// Undoes Start's side effects in the reverse direction: it restores main audio, hides the
        /// cutscene camera and releases both models.
        /// </summary>
        void OnDestroy()
        {
            SwitchToMainAudioListener();
            MainScene.Instance.StartingRaidEffectAnimationCamera.gameObject.SetActive(false);
            character.OnDestroy();
            door.OnDestroy();
        }

        void OnGUI()
        {
            fadingForeground.OnGUI();
        }

        void SwitchToAnimationAudioListener() {
            SwitchAudioListener(false);
        }
        void SwitchToMainAudioListener() {
            SwitchAudioListener(true);
        }
        /// <summary>
        /// Does nothing if either camera lacks an AudioListener; otherwise exactly one of the two
        /// listeners ends up enabled.
        /// </summary>
        void SwitchAudioListener(Boolean mainAudio) {
            var mainAudioListener = Camera.main.GetComponent<AudioListener>();
            var raidMovieAudioListener = MainScene.Instance.StartingRaidEffectAnimationCamera.GetComponent<AudioListener>();

            if (mainAudioListener == null || raidMovieAudioListener == null) { return; }

            mainAudioListener.enabled = mainAudio;
            raidMovieAudioListener.enabled = !mainAudio;
        }
    }

    class StartingRaidAnimationCharacter : StartingRaidAnimationModel
    {
        float Speed { get; set; }

        public StartingRaidAnimationCharacter(Int32 layer, Vector3 initializedPosition, Vector3 initializedEuler, t_CharShape shape) : base(layer, initializedPosition, initializedEuler, shape)
        {
            Speed = 0;
        }

        /// <summary>
        /// Moves the model forward along local z by speed times frame time. For example, a speed of
        /// 2 over a 0.5 s frame adds 1 unit. Stop speed or a missing shape skips the move.
        /// </summary>
        public void Update()
        {
            if (CharacterShape == null || Speed == DefaultMoveSpeed.Stop)
            {
                return;
            }

            var total = Speed * Time.deltaTime;
            var position = CharacterShape.transform.localPosition;
            var z = position.z + total;
            CharacterShape.transform.localPosition = new Vector3(position.x, position.y, z);
        }

        protected override void InitializeCharacterShape(Task task)
        {
            base.InitializeCharacterShape(task);

            // Once the base setup is done, the model idles at zero speed until StartWalking is
            // called.
            StartIdling();
        }

        public void StartWalking()
        {
            // A shape that has not loaded yet makes walking a no-op instead of throwing.
            if (CharacterShape == null) { return; }

            Speed = DefaultMoveSpeed.Walk;
            CharacterShape.SetPredefinedAnimation(e_Animation.Walk);
        }

        public void StartIdling()
        {
            if (CharacterShape == null) { return; }

            Speed = DefaultMoveSpeed.Stop;
            CharacterShape.SetPredefinedAnimation(e_Animation.Idle);
        }
    }

    class StartingRaidAnimationDoor : StartingRaidAnimationModel
    {
        public StartingRaidAnimationDoor(Int32 layer, Vector3 initializedDoorPosition, Vector3 initializedEuler, t_CharShape doorShape) : base(layer, initializedDoorPosition, initializedEuler, doorShape)
        {
        }

        public void StartToOpen()
        {
            if (CharacterShape == null) { return; };

            // Plays the door shape's animation tagged "open"; as in the character class, nothing
            // happens before the shape exists.
            CharacterShape.SetAnimation(new CharShape.AnimationSetting(new FourCC("open"), 1));
        }
    }

    /// <summary>
    /// Draws a single-pixel black texture stretched over the cutscene camera's rect; its alpha is
    /// driven by the fade coroutines.
    /// </summary>
    class StartingRaidAnimationFadingForeground
    {
        Texture2D screenTexture;

        public void RenderBlack()
        {
            screenTexture = new Texture2D(1, 1, TextureFormat.ARGB32, false);
            screenTexture.SetPixel(0, 0, new Color(0f, 0f, 0f, 0f));
            screenTexture.Apply();
        }

        public Task FadeOut(float fadingSeconds)
        {
            // Each fade replaces the texture with a new one, so the latest call decides what OnGUI
            // draws.
            screenTexture = new Texture2D(1, 1, TextureFormat.ARGB32, false);
            screenTexture.SetPixel(0, 0, new Color(0f, 0f, 0f, 0f));
            screenTexture.Apply();
            return new Task(FadeOutAsync(fadingSeconds));
        }

        public Task FadeIn(float fadingSeconds)
        {
            screenTexture = new Texture2D(1, 1, TextureFormat.ARGB32, false);
            screenTexture.SetPixel(0, 0, new Color(0f, 0f, 0f, 1f));
            screenTexture.Apply();
            return new Task(FadeInAsync(fadingSeconds));
        }

        IEnumerator FadeInAsync(float transitionTime)
        {
            var startTime = Time.time;

            // Alpha goes from 1 toward 0 as time passes, and the pixel is set to fully transparent
            // after the loop.
            while (Time.time < startTime + transitionTime)
            {
                screenTexture.SetPixel(0, 0, new Color(0f, 0f, 0f, StartingRaidAnimation.FadingInValue(startTime, transitionTime)));
                screenTexture.Apply();
                yield return null;
            }

            screenTexture.SetPixel(0, 0, new Color(0f, 0f, 0f, 0f));
            screenTexture.Apply();
        }

        IEnumerator FadeOutAsync(float transitionTime)
        {
            var startTime = Time.time;

            // Alpha rises from 0 toward 1 during the loop. After the loop the pixel is set back to
            // alpha 0.
            while (Time.time < startTime + transitionTime)
            {
                screenTexture.SetPixel(0, 0, new Color(0f, 0f, 0f, StartingRaidAnimation.FadingOutValue(startTime, transitionTime)));
                screenTexture.Apply();
                yield return null;
            }

            screenTexture.SetPixel(0, 0, new Color(0f, 0f, 0f, 0f));
            screenTexture.Apply();
        }

        public void OnGUI()
        {
            // Nothing is drawn before a texture exists or while the cutscene camera is inactive.
            if (screenTexture == null || !MainScene.Instance.StartingRaidEffectAnimationCamera.gameObject.activeSelf)
            {
                return;
            }

            GUI.DrawTexture(MainScene.Instance.StartingRaidEffectAnimationCamera.pixelRect, screenTexture);
        }
    }

    class StartingRaidAnimationFadingOutBackground
    {
        UIPanelAlphaImmediate fadeOutPanel;

        public Task FadeOut(float fadingSeconds)
        {
            // The created panel is pushed 750 units back along z, and its child named "Panel"
            // supplies the alpha control.
            var panel = MainScene.Instance.CreateFadingOutForStartingRaid();
            panel.transform.localPosition += Vector3.back * 750f;
            fadeOutPanel = panel.FindChildAs<UIPanelAlphaImmediate>(new string[] { "Panel" });

            if (fadeOutPanel == null)
            {
                // Without that child, an already-empty task is returned, so the WhenAll in Start
                // is not held up.
                return Task.Empty();
            }

            fadeOutPanel.Alpha = 0f;

            return new Task(FadeOutAsync(fadingSeconds));
        }

        IEnumerator FadeOutAsync(float transitionTime)
        {
            var startTime = Time.time;

            while (Time.time < startTime + transitionTime)
            {
                fadeOutPanel.Alpha = StartingRaidAnimation.FadingOutValue(startTime, transitionTime);
                yield return null;
            }

            // Alpha is pinned to exactly 1 at the end, because the last loop frame may stop short
            // of it.
            fadeOutPanel.Alpha = 1f;
        }
    }
}
