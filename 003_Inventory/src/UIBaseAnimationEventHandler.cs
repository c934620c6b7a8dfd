/*
 * Plays a Unity Animation and turns clip events into callbacks and C# events. Awake adds events to
 * every clip: StartEventFrame at the start, EndEventFrame at the end, and AnyEventFrame at a
 * chosen point when a receiver is configured. Unity calls these methods by name during playback.
 * The end callback counts loops, and after the last one it stops, waits one frame, raises
 * OnAnimationEnd and can destroy the object. The AnimationEvent_* and *Callback methods create and
 * remove child handlers and a text label under dummy parents. They report each change to the root
 * handler's events and ask the root's delegates for shapes, arguments and mesh ids, so one top
 * handler sees the whole tree.
 */
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

[RequireComponent(typeof(Animation))]
public class UIBaseAnimationEventHandler : MonoBehaviour
{
    /// <summary>
    /// Only the root handler's delegate fields are read, so these are filled in on the top handler
    /// of a spawn tree.
    /// </summary>
    public delegate SolteRex.t_CharShape GetCharShapeDelegate(UICharShapeAnimationEventHandler handler);
    public delegate string GetAnimationArgsDelegate(UICharShapeAnimationEventHandler handler);
    public delegate MulId GetMeshIdDelegate(UIMeshAnimationEventHandler handler);

    [SerializeField]
    private int animLoopTimes = 1;

    [SerializeField]
    private string animStart_callWhenEvent = string.Empty;

    [SerializeField]
    private GameObject animStart_eventReceiver;

    [SerializeField]
    private string animEnd_callWhenEvent = string.Empty;

    [SerializeField]
    private GameObject animEnd_eventReceiver;

    [SerializeField]
    private GameObject any_eventReceiver;

    /// <summary>
    /// Position in each clip, with 0 as the start and 1 as the end. MakeEvent converts it into
    /// seconds separately for each clip.
    /// </summary>
    [SerializeField]
    private float any_eventNormalizedTime;

    [SerializeField]
    private string any_callWhenEvent = string.Empty;

    /// <summary>
    /// AnyEventFrame sends only on the hit whose count equals this value. With 2, the first hit is
    /// skipped and the second sends; later hits send nothing until Rewind or SetAnyEventReceiver
    /// resets the count.
    /// </summary>
    [SerializeField]
    private int any_callWhenTimes = 1;

    /// <summary>
    /// Counts EndEventFrame hits. StartEventFrame reports only while this is 0, so a looping clip
    /// announces its start just once.
    /// </summary>
    private int animLoopCount;

    /// <summary>
    /// When true, the object is destroyed one frame after the final loop ends.
    /// </summary>
    [SerializeField]
    public bool destroy_on_EndAnimation = true;

    private bool EndAnimation
    {
        get;
        set;
    }

    private int any_callWhenCount;

    public Animation Anim
    {
        get;
        private set;
    }

    private UISysFontLabel childText;

    /// <summary>
    /// Top handler of a spawn tree. Awake points it at this handler, and a spawner overwrites it in
    /// each child, so events and delegates resolve at the top.
    /// </summary>
    private UIBaseAnimationEventHandler root;

    /// <summary>
    /// The handler that created this child; OnDestroy reports back to it, or to root when it is
    /// unset.
    /// </summary>
    private UIBaseAnimationEventHandler spawner;

    private List<UIBaseAnimationEventHandler> childEvents = new List<UIBaseAnimationEventHandler>();

    public void Play(string animation)
    {
        Anim.Play(animation);
    }

    public void Play()
    {
        Anim.Play();
    }

    public void Stop()
    {
        Anim.Stop();
    }

    public void Rewind()
    {
        // Resetting both counters lets the start callback and the any-event fire again on the next
        // play.
        animLoopCount = 0;
        any_callWhenCount = 0;
        Anim.Rewind();
    }

    public void SetAnyEventReceiver(GameObject go, string whenEvent, float normalizedTime, int whenTimes = 1)
    {
        if (Anim == null) return;
        // An active receiver is not replaced, because the clips already carry an AnyEventFrame at
        // the old time.
        if (isEnableReceiver(any_eventReceiver, any_callWhenEvent))
        {
            Debug.LogWarning("eventReceiver is already setted");
            return;
        }
        any_eventReceiver = go;
        any_callWhenEvent = whenEvent;
        any_eventNormalizedTime = normalizedTime;
        any_callWhenTimes = whenTimes;
        any_callWhenCount = 0;
        // The event is added to every clip only when the new object and name are usable. With a
        // null object or an empty name, the fields still change but no event is added.
        if (isEnableReceiver(any_eventReceiver, any_callWhenEvent) == true)
        {
            foreach (AnimationState state in Anim)
            {
                var clip = state.clip;
                clip.AddEvent(MakeEvent(state, "AnyEventFrame", any_eventNormalizedTime));
            }
        }
    }

    private void AnimationEvent_MakeChildAnimationEvent(GameObject animationEventPrefab)
    {
        // A camera handler spawning a prefab without a sprite handler is the only case that gets a
        // non-screen layer.
        var isScreenLayer = animationEventPrefab.GetComponent<UISpriteAnimationEventHandler>() != null ||
                            !(this is UICameraAnimationEventHandler);
        var dummyParent = UISpriteDummyParent.Make(gameObject, isScreenLayer);
        var o = animationEventPrefab.InstantiateAsChildOf(dummyParent.gameObject);
        o.transform.SetLayerRecursively(gameObject.layer);
        // The handler may sit on the instance itself or deeper in it; without one, the instance is
        // discarded.
        var component = o.GetComponent<UIBaseAnimationEventHandler>() ?? o.GetComponentInTrueChildren<UIBaseAnimationEventHandler>();
        if (component == null)
        {
            Debug.LogError("component == null:" + o.name);
            Destroy(o);
            return;
        }
        childEvents.Add(component);
        // The child takes this handler's root rather than this handler, so nested spawns still
        // report to the top handler, while spawner keeps the direct parent for removal tracking.
        component.root = root;
        component.spawner = this;
        root.OnMakeChild(this, component);

    }

    private void AnimationEvent_DeleteChildAnimationEvent(string deleteEventName)
    {
        // The first child whose object name starts with the text is taken, so "Fx" matches
        // "Fx(Clone)". An empty name matches the first child.
        var deleteEvent = childEvents.FirstOrDefault(ev => ev.gameObject.name.StartsWith(deleteEventName));
        if (deleteEvent == null)
        {
            Debug.LogWarning(string.Format("child event:{0} is not found.", deleteEventName));
            return;
        }
        // Listeners are told before the child leaves the list, so they can still inspect it.
        root.OnDeleteChild(this, deleteEvent);
        childEvents.Remove(deleteEvent);
        Destroy(deleteEvent);
    }

    private void AnimationEvent_SetChildAnimationArgs(string argsString)
    {
        // Expects "child, animation, speed". For example, "Glow, Pulse, 2" plays Pulse at double
        // speed on the first child named Glow…; without a third field the speed is 1.
        var args = argsString.Split(',').Select(s => s.Trim()).ToArray();
        var eventName = args.Length <= 0 ? string.Empty : args[0];
        var animation = args.Length <= 1 ? string.Empty : args[1];
        var speed = args.Length <= 2 ? 1.0f : float.Parse(args[2]);
        var evt = childEvents.FirstOrDefault(ev => ev.gameObject.name.StartsWith(eventName));
        if (evt == null)
        {
            Debug.LogWarning(string.Format("{0} event is can't find", eventName));
            return;
        }
        var isFound = false;
        // The clip name is checked first, so the indexer below is only used for a state that
        // exists.
        foreach (AnimationState item in evt.Anim)
        {
            if (item.name == animation)
            {
                isFound = true;
                break;
            }
        }
        if (isFound == false)
        {
            Debug.LogWarning(string.Format("{0} animation is can't find", animation));
            return;
        }
        evt.Anim[animation].speed = speed;
        evt.Anim.Play(animation);

    }

    private void AnimationEvent_MakeText()
    {
        // Each handler owns at most one text label.
        if (childText != null)
        {
            Debug.LogWarning("already exist MakeText");
            return;
        }
        // The label is always placed under a screen-layer dummy parent, unlike spawned children.
        var dummyParent = UISpriteDummyParent.Make(gameObject, true);
        var o = dummyParent.gameObject
            .AddChild();
        o.name = gameObject.name + " - Child - Text";

        o.transform.SetLayerRecursively(gameObject.layer);

        var text = o.AddComponent<UISysFontLabel>();
        childText = text;

        root.OnMakeText(this, childText);
    }

    private void AnimationEvent_DeleteText()
    {
        if (childText != null)
        {
            root.OnDeleteText(this, childText);
            Destroy(childText.gameObject);
            childText = null;
        }
        else
        {
            Debug.LogWarning("textObject is not maked");
        }
    }

    private void AnimationEvent_Message(string message)
    {
        root.OnMessage(this, message);
    }

    public GetCharShapeDelegate OnGetCharShape;
    public GetAnimationArgsDelegate OnGetAnimationArgs;
    public GetMeshIdDelegate OnGetMeshId;

    private void CharShapeAnimationEvent_ChangeShapeCallback()
    {
        var handler = this as UICharShapeAnimationEventHandler;
        if (handler == null)
        {
            Debug.LogWarning("instance type != UICharShapeAnimationEventHandler");
            return;
        }
        // The shape comes from the root's delegate; with no delegate set, nothing changes.
        if (root.OnGetCharShape == null) return;
        var shape = root.OnGetCharShape(handler);
        // The shape update runs as a coroutine owned by this component.
        handler.Model.SetShapeAsync(shape)
            .ThrowOnError()
            .Start(new CoroutineRunner(this));

    }

    private void CharShapeAnimationEvent_ChangeAnimationCallback()
    {
        var handler = this as UICharShapeAnimationEventHandler;
        if (handler == null)
        {
            Debug.LogWarning("instance type != UICharShapeAnimationEventHandler");
            return;
        }
        if (root.OnGetAnimationArgs == null) return;
        var args = root.OnGetAnimationArgs(handler);
        // Expects "name, speed". For example, "Walk, 0.5" gives the FourCC for Walk at half speed;
        // with one field the speed is 1.
        var argsEnumerable = args.Split(',').Select(s => s.Trim());
        var name = argsEnumerable.ElementAtOrDefault(0) == null ? null : new FourCC(argsEnumerable.ElementAtOrDefault(0));
        var speed = argsEnumerable.ElementAtOrDefault(1) == null ? 1 : float.Parse(argsEnumerable.ElementAtOrDefault(1));

        handler.Model.SetAnimationAsync(new CharShape.AnimationSetting(name, speed))
            .ThrowOnError()
            .Start(new CoroutineRunner(this));

    }

    private void MeshAnimationEvent_ChangeModelCallback()
    {
        var handler = this as UIMeshAnimationEventHandler;
        if (handler == null)
        {
            Debug.LogWarning("instance type != UIMeshAnimationEventHandler");
            return;
        }
        if (root.OnGetMeshId == null) return;
        var id = root.OnGetMeshId(handler);

        // The model is loaded by id, and its instance is handed to the mesh handler when loading
        // completes.
        ModelCache.Instance.LoadAsync(id).OnComplete(t =>
        {
            handler.SetMeshObject(t.Result.Instantiate());
        })
            .Start(new CoroutineRunner(this));

    }


    protected virtual void Awake()
    {
        // A handler starts as its own root; a spawner replaces this for children it creates.
        root = this;
        if (animLoopTimes < 1)
        {
            Debug.LogWarning("animLoopTimes < 1. correct animLoopTimes = 1");
            animLoopTimes = 1;
        }
        Anim = GetComponent<Animation>();
        if (Anim == null) Debug.LogError("Animation Component is not found. eventReceiver is not used.");
        if (Anim != null)
        {
            foreach (AnimationState state in Anim)
            {
                var clip = state.clip;
                // Clips can be shared assets, so skipping an event already present at the same
                // time keeps repeated Awake calls from stacking duplicates.
                AddEventOnce(clip, MakeEvent(state, "StartEventFrame", 0));
                AddEventOnce(clip, MakeEvent(state, "EndEventFrame", 1));
                if (isEnableReceiver(any_eventReceiver, any_callWhenEvent))
                {
                    AddEventOnce(clip, MakeEvent(state, "AnyEventFrame", any_eventNormalizedTime));
                }
            }
        }
    }

    private static void AddEventOnce(AnimationClip clip, AnimationEvent ev)
    {
        // A match needs both the same function name and exactly the same time.
        if (clip.events.Any(e => e.functionName == ev.functionName && e.time == ev.time)) return;
        clip.AddEvent(ev);
    }

    #region ANIMATION EVENT CALLBACK
    private void OnDestroy()
    {
        // Clearing first destroys every spawned child object, so a whole subtree goes away with
        // its top.
        Clear();
        // A child sits under its own dummy parent, so destroying that parent removes the wrapper
        // too; the spawner is then told to stop tracking the child.
        if (this != root)
        {
            Destroy(transform.parent.gameObject);
            (spawner ?? root).DestroyedChild(this);
        }
    }

    private void DestroyedChild(UIBaseAnimationEventHandler child)
    {
        childEvents.Remove(child);
    }

    private void Clear()
    {
        animLoopCount = 0;
        any_callWhenCount = 0;
        childEvents.ForEach(ev =>
        {
            // Children destroyed elsewhere compare equal to null in Unity and are skipped.
            if (ev != null && ev.gameObject != null)
                Destroy(ev.gameObject);
        });
        childEvents.Clear();
    }

    private void StartEventFrame(AnimationEvent ev)
    {
        if (animLoopCount == 0)
        {
            if (isEnableReceiver(animStart_eventReceiver, animStart_callWhenEvent))
            {
                animStart_eventReceiver.SendMessage(
                    animStart_callWhenEvent, ev, SendMessageOptions.DontRequireReceiver);
            }
            OnAnimationStart(this);
        }
    }

    private void Update()
    {

    }

    private void EndEventFrame(AnimationEvent ev)
    {
        animLoopCount++;
        // Uses equality, so with animLoopTimes 3 only the third end hit triggers, and later ends
        // do nothing until Rewind.
        if (animLoopCount == animLoopTimes)
        {
            if (isEnableReceiver(animEnd_eventReceiver, animEnd_callWhenEvent)) animEnd_eventReceiver.SendMessage(animEnd_callWhenEvent, ev, SendMessageOptions.DontRequireReceiver);
            Stop();
            // OnAnimationEnd and the optional destroy run one frame after Stop, not inside the
            // event callback.
            TaskExtension.DelayFrameTask(TaskExtension.VoidTask(), 1)
                .OnComplete(_ =>
                {
                    OnAnimationEnd(this);
                    if (destroy_on_EndAnimation)
                        Destroy(gameObject);
                })
                .Start(new CoroutineRunner(this));
        }
    }

    private void AnyEventFrame(AnimationEvent ev)
    {
        any_callWhenCount++;
        if (any_callWhenCount == any_callWhenTimes)
        {
            any_eventReceiver.SendMessage(any_callWhenEvent, ev, SendMessageOptions.DontRequireReceiver);
        }
    }

    #endregion
    private bool isEnableReceiver(GameObject eventReceiver, string callWhenEvent)
    {
        return
            eventReceiver != null && string.IsNullOrEmpty(callWhenEvent) == false;
    }

    /// <summary>
    /// Converts a normalized position into clip seconds by setting the state's normalizedTime
    /// briefly, reading time, and then restoring it. For example, at 0.5 a 2-second clip gives an
    /// event at 1 second.
    /// </summary>
    private AnimationEvent MakeEvent(AnimationState state, string funcName, float normalizedTime)
    {
        var result = new AnimationEvent();
        result.functionName = funcName;
        var savedNormalizedTime = state.normalizedTime;
        state.normalizedTime = normalizedTime;
        var time = state.time;
        state.normalizedTime = savedNormalizedTime;
        result.time = time;
        return result;
    }

    public void PlaySE(string effectId)
    {
        // Parses the text id and plays it as a 2D sound.
        PlaySE(SolteRex.EffectId.Parse(effectId));
    }

    public void PlaySE(SolteRex.EffectId effectId)
    {
        SoundEffect.Play2dSound(effectId);
    }
    #region Event
    /// <summary>
    /// Each event starts with an empty handler, so raising it never needs a null check.
    /// </summary>
    public event System.Action<UIBaseAnimationEventHandler> OnAnimationStart = _ => { };
    public event System.Action<UIBaseAnimationEventHandler> OnAnimationEnd = _ => { };
    public event System.Action<UIBaseAnimationEventHandler, UISysFontLabel> OnMakeText = (_, text) => { };
    public event System.Action<UIBaseAnimationEventHandler, UISysFontLabel> OnDeleteText = (_, text) => { };
    public event System.Action<UIBaseAnimationEventHandler, UIBaseAnimationEventHandler> OnMakeChild = (_, handler) => { };
    public event System.Action<UIBaseAnimationEventHandler, UIBaseAnimationEventHandler> OnDeleteChild = (_, handler) => { };
    public event System.Action<UIBaseAnimationEventHandler, string> OnMessage = (_, message) => { };
    #endregion
}
