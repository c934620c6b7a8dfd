/*
 * Drives a class picker for character creation. The chosen gender selects a three-entry candidate
 * list, and the left and right buttons step a wrapping index through it. Each step tweens the
 * name-plate color at once and plays a slide-out animation. Only when that ends are the sprite,
 * offset, icon, name and detail text swapped, then the image slides back in and the icon pulses.
 * Detail text is read from a message sheet by class, split asynchronously into label-width chunks
 * and laid out as grid items.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;
#endregion Using Directives
public class CharaCreateClassView : MonoBehaviour
{
    private const string GridStr = "Grid";
    private const string SlideOutStr = "SlideOut";
    private const string SlideInStr = "SlideIn";
    private const string LabelStr = "Label";
    /// <summary>
    /// Logged by the default branch of PlayerClassToClass before it returns the 999 sentinel.
    /// </summary>
    private const string PlayerClassIsOutOfRangeStr = "e_PlayerClass is out of range";
    #region Unity Serialized
    [SerializeField]
    private UIStateSprite _classImage;
    [SerializeField]
    private UIImageButton _classSelectLeft;
    [SerializeField]
    private UIImageButton _classSelectRight;
    [SerializeField]
    private UISlicedSprite _classNamePanel;
    [SerializeField]
    private ClassIcon _classIcon;
    [SerializeField]
    private UISysFontLabel _classNameLabel;
    [SerializeField]
    private UIDraggablePanel _detailPanel;
    [SerializeField]
    private UIDragPanelContents _detailPanelPrefab;
    [SerializeField]
    private Animation _changeClassIconPulseEffect;
    #endregion Unity Serialized

    /// <summary>
    /// Index into the current gender's candidate list. ChangeGender keeps it, so switching gender
    /// stays on the same slot: index 1 is player class 2 for gender 0 and 3 for gender 1, and both
    /// map to class 1.
    /// </summary>
    private int _CurrentSelectedSpriteStateIndex;

    #region Events
    /// <summary>
    /// Initialized with empty delegates so they can be invoked without a null check.
    /// </summary>
    public event Action OnRefreshStart = delegate { };
    public event Action OnRefreshEnd = delegate { };
    #endregion Events

    /// <summary>
    /// The list order is the order the buttons cycle through. Position i maps to class i in both
    /// lists (0,2,4 and 1,3,5 both give 0,1,2 through PlayerClassToClass).
    /// </summary>
    private readonly Dictionary<ValueWrapper<e_Sex>, List<ValueWrapper<e_PlayerClass>>> _candidateClassByGender = new Dictionary<ValueWrapper<e_Sex>, List<ValueWrapper<e_PlayerClass>>>
    {
        {
            (ValueWrapper<e_Sex>)(e_Sex)0, new List<ValueWrapper<e_PlayerClass>>
            {
                (ValueWrapper<e_PlayerClass>)(e_PlayerClass)0,
                (ValueWrapper<e_PlayerClass>)(e_PlayerClass)2,
                (ValueWrapper<e_PlayerClass>)(e_PlayerClass)4
            }
        },
        {
            (ValueWrapper<e_Sex>)(e_Sex)1, new List<ValueWrapper<e_PlayerClass>>
            {
                (ValueWrapper<e_PlayerClass>)(e_PlayerClass)1,
                (ValueWrapper<e_PlayerClass>)(e_PlayerClass)3,
                (ValueWrapper<e_PlayerClass>)(e_PlayerClass)5
            }
        }
    };
    /// <summary>
    /// Local position given to the class image's parent for each player class. Every candidate has
    /// an entry, so the lookup in DoChangeClassImageSprite finds one for any reachable index.
    /// </summary>
    private readonly Dictionary<ValueWrapper<e_PlayerClass>, Vector3> _spritePositionOffset = new Dictionary<ValueWrapper<e_PlayerClass>, Vector3>
    {
        {
            (ValueWrapper<e_PlayerClass>)(e_PlayerClass)0,
            new Vector3(136, -16, 0)
        },
        {
            (ValueWrapper<e_PlayerClass>)(e_PlayerClass)2,
            new Vector3(0, 0, 0)
        },
        {
            (ValueWrapper<e_PlayerClass>)(e_PlayerClass)4,
            new Vector3(20, -40, 0)
        },
        {
            (ValueWrapper<e_PlayerClass>)(e_PlayerClass)1,
            new Vector3(44, 156, 0)
        },
        {
            (ValueWrapper<e_PlayerClass>)(e_PlayerClass)3,
            new Vector3(40, -28, 0)
        },
        {
            (ValueWrapper<e_PlayerClass>)(e_PlayerClass)5,
            new Vector3(32, -46, 0)
        }
    };
    /// <summary>
    /// Keyed only by classes 0 to 2. ChangeGender reads it after DoChangeClassInfo has replaced the
    /// 999 sentinel set in Awake.
    /// </summary>
    private readonly Dictionary<ValueWrapper<e_Class>, Color> _classPlateColor = new Dictionary<ValueWrapper<e_Class>, Color>
    {
        {
            (ValueWrapper<e_Class>)(e_Class)0,
            new Color(0.54901963f, 0.011764706f, 0.015686275f, 1)
        },
        {
            (ValueWrapper<e_Class>)(e_Class)1,
            new Color(0, 0.22352941f, 0.34901962f, 1)
        },
        {
            (ValueWrapper<e_Class>)(e_Class)2,
            new Color(0.07450981f, 0.31764707f, 0, 1)
        }
    };
    public e_Sex CurrentSelectedGender { get; private set; }

    public e_Class CurrentSelectedClass { get; private set; }
    public UIGrid Grid { get; private set; }

    #region Monobehaviours
    void Awake()
    {
        UIClickListener.Get((_classSelectLeft).gameObject).onClick += ClassSelectLeftButton;
        UIClickListener.Get((_classSelectRight).gameObject).onClick += ClassSelectRightButton;
        // Sentinel outside the mapped classes until the first DoChangeClassInfo call.
        CurrentSelectedClass = (e_Class)999;
        // Found by name under the detail panel; RefreshClassDetailText clears it and
        // ShowClassDetail fills it.
        Grid = _detailPanel.FindChildAs<UIGrid>(GridStr);
    }
    #endregion Monobehaviours
    #region Button Events
    private void ClassSelectLeftButton(GameObject obj)
    {
        ChangeClassSelectView(false);
    }
    private void ClassSelectRightButton(GameObject obj)
    {
        ChangeClassSelectView(true);
    }
    #endregion Button Events

    /// <summary>
    /// Applies the change at once, without the slide animation. The sprite and class info are
    /// updated first so the plate color is looked up with the class just derived.
    /// </summary>
    public void ChangeGender(e_Sex type)
    {
        CurrentSelectedGender = type;
        DoChangeClassImageSprite();
        DoChangeClassInfo();
        _classNamePanel.color = _classPlateColor[(ValueWrapper<e_Class>)CurrentSelectedClass];
    }

    /// <summary>
    /// The state sprite's index equals the numeric player class. The sprite is resized
    /// pixel-perfect and then moved by that class's offset.
    /// </summary>
    private void DoChangeClassImageSprite()
    {
        e_PlayerClass playerClass = _candidateClassByGender[(ValueWrapper<e_Sex>)CurrentSelectedGender][_CurrentSelectedSpriteStateIndex].Value;
        _classImage.State = (int)playerClass;
        _classImage.Sprite.MakePixelPerfect();
        _classImage.transform.parent.localPosition = _spritePositionOffset[(ValueWrapper<e_PlayerClass>)playerClass];
    }

    /// <summary>
    /// With gender 1 at index 2, the candidate is player class 5, giving class 2. The icon, the
    /// name label and the detail text all follow it.
    /// </summary>
    private void DoChangeClassInfo()
    {
        CurrentSelectedClass = PlayerClassToClass((e_PlayerClass)_candidateClassByGender[(ValueWrapper<e_Sex>)CurrentSelectedGender][_CurrentSelectedSpriteStateIndex]);
        _classIcon.ClassType = CurrentSelectedClass;
        _classNameLabel.Text = CurrentSelectedClass.ToDisplayName();
        RefreshClassDetailText();
    }

    /// <summary>
    /// Presses are ignored while the object is inactive. The index wraps: with 3 candidates,
    /// forward from 2 goes to 0 and back from 0 goes to 2.
    /// </summary>
    private void ChangeClassSelectView(bool isForward)
    {
        if (!gameObject.activeSelf)
        {
            return;
        }

        if (isForward)
        {
            _CurrentSelectedSpriteStateIndex++;
        }
        else
        {
            _CurrentSelectedSpriteStateIndex--;
        }
        if (_CurrentSelectedSpriteStateIndex >= _candidateClassByGender[(ValueWrapper<e_Sex>)CurrentSelectedGender].Count)
        {
            _CurrentSelectedSpriteStateIndex = 0;
        }
        else if (_CurrentSelectedSpriteStateIndex < 0)
        {
            _CurrentSelectedSpriteStateIndex = _candidateClassByGender[(ValueWrapper<e_Sex>)CurrentSelectedGender].Count - 1;
        }

        // RefreshClassDetailText raises OnRefreshEnd later, after the slide-out has finished and
        // the info has been swapped.
        OnRefreshStart();
        e_PlayerClass cls = _candidateClassByGender[(ValueWrapper<e_Sex>)CurrentSelectedGender][_CurrentSelectedSpriteStateIndex].Value;
        // The plate color tween starts now, with the new class, while the sprite swap waits for
        // the animation.
        TweenColor.Begin(_classNamePanel.gameObject, 0.3f, _classPlateColor[(ValueWrapper<e_Class>)PlayerClassToClass(cls)]);
        UISpriteAnimationEventHandler animHandler = _classImage.GetComponent<UISpriteAnimationEventHandler>();
        animHandler.Play(SlideOutStr);
        // OnFinishSlideOut removes itself, so each subscription handles one slide-out end.
        animHandler.OnAnimationEnd += OnFinishSlideOut;
    }

    /// <summary>
    /// Swaps the content while the image is off screen, then rewinds and slides the new one in,
    /// chaining to OnFinishSlideIn the same self-removing way.
    /// </summary>
    private void OnFinishSlideOut(UIBaseAnimationEventHandler animHandler)
    {
        animHandler.OnAnimationEnd -= OnFinishSlideOut;
        DoChangeClassImageSprite();
        DoChangeClassInfo();
        animHandler.Rewind();
        animHandler.Play(SlideInStr);
        animHandler.OnAnimationEnd += OnFinishSlideIn;
    }

    /// <summary>
    /// Rewinds and detaches first, then pulses the class icon as the end of one step.
    /// </summary>
    private void OnFinishSlideIn(UIBaseAnimationEventHandler animHandler)
    {
        animHandler.Rewind();
        animHandler.OnAnimationEnd -= OnFinishSlideIn;
        _changeClassIconPulseEffect.Play();
    }

    /// <summary>
    /// Grid children are first collected into a queue so the hierarchy is not changed while it is
    /// being enumerated. Each one is unparented before Destroy, because Unity removes the object
    /// only at frame end.
    /// </summary>
    private void RefreshClassDetailText()
    {
        var queue = new Queue<Transform>(_detailPanel.transform.childCount);
        foreach (Transform t in Grid.transform)
        {
            queue.Enqueue(t);
        }
        foreach (Transform t in queue)
        {
            t.parent = null;
            Destroy(t.gameObject);
        }
        var label = _detailPanelPrefab.FindChildAs<UISysFontLabel>(LabelStr);
        // Message id third part is class + 1, so class 0 reads entry (0, 3, 1). The split runs as
        // a task on a coroutine owned by this component, and ShowClassDetail gets the chunks when
        // it completes.
        TextLabelSplitter.SplitContents(MessageDataLoader.Instance
            .GetString(MessageDataSheetNames.SHAP,
                       new MessageDataId(00, 03, (uint)CurrentSelectedClass + 1)), label, Grid.cellWidth)
            .OnComplete(ShowClassDetail)
            .Start(new CoroutineRunner(this));
        // Raised right after the task starts, before ShowClassDetail has filled the grid.
        OnRefreshEnd();
    }

    /// <summary>
    /// One prefab instance per text chunk becomes a grid child, its label is set, and the grid is
    /// repositioned after each. Then the scroll position is reset.
    /// </summary>
    private void ShowClassDetail(Task<IEnumerable<string>> x)
    {
        foreach (string t in x.Result)
        {
            var item = _detailPanelPrefab.InstantiateAsChildOf<UIDragPanelContents, UIGrid>(Grid);
            item.RemovePanel();
            item.FindChildAs<UISysFontLabel>(LabelStr).Text = t;
            Grid.Reposition();
        }
        _detailPanel.ResetPosition();
    }

    /// <summary>
    /// The two player classes of each pair map to one class, e.g. 2 or 3 gives class 1. Any other
    /// value is logged and gives the 999 sentinel, which has no plate color.
    /// </summary>
    private e_Class PlayerClassToClass(e_PlayerClass cls)
    {
        switch (cls)
        {
            case (e_PlayerClass)0:
            case (e_PlayerClass)1:
                return (e_Class)0;
            case (e_PlayerClass)2:
            case (e_PlayerClass)3:
                return (e_Class)1;
            case (e_PlayerClass)4:
            case (e_PlayerClass)5:
                return (e_Class)2;
            default:
                Debug.LogError(PlayerClassIsOutOfRangeStr);
                return (e_Class)999;
        }
    }
}
