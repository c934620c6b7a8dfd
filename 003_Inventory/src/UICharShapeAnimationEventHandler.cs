/*
 * Drives a CharShape on the same object from animation events. On start it loads a character shape
 * together with the idle animation: either the own player's raw shape or one found by a configured
 * id. Later event callbacks switch to a predefined animation, or play one given by id and speed.
 * Each async call is started as a coroutine on this behaviour and throws on error. When Awake
 * finds no CharShape, every later step returns early.
 */
using System;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class UICharShapeAnimationEventHandler : UIBaseAnimationEventHandler
{
    [SerializeField]
    bool bUseOwnPlayerCharShape = true;

    [SerializeField]
    string charShapeId_withoutOwnPlayer = "000_000_00000";

    public CharShape Model { get; private set; }
    protected override void Awake()
    {
        base.Awake();

        Model = GetComponent<CharShape>();

        if (Model == null)
            Debug.LogWarning("CharShape Component is not found.");
    }

    void Start()
    {
        if (Model == null)
            return;

        Model.RendererEnabled = true;

        var charShape = GetUsedCharShape();
        var task1 = Model.SetShapeAsync(charShape);
        var task2 = Model.SetPredefinedAnimationAsync(e_Animation.Idle);

        // The shape load and the idle animation run as one combined task, so a failure in either
        // is thrown.
        Task.WhenAllTask(task1, task2)
            .ThrowOnError()
            .Start(new CoroutineRunner(this));
    }

    void CharShapeAnimationEvent_SetModelAnimation(e_Animation eAnim)
    {
        if (Model == null)
            return;

        Model.SetPredefinedAnimationAsync(eAnim)
            .ThrowOnError()
            .Start(new CoroutineRunner(this));
    }

    void CharShapeAnimationEvent_SetModelAnimationArgs(string argsString)
    {
        if (Model == null)
            return;

        // The argument string is split on commas and trimmed. For example, "abcd, 1.5" gives the
        // id from the first part and speed 1.5, while a string with no comma gives speed 1.
        string[] args = argsString.Split(',').Select(s => s.Trim()).ToArray();
        var animId = args.Length <= 0 ? null : new FourCC(args[0]);
        var speed = args.Length <= 1 ? 1f : float.Parse(args[1]);
        Model.SetAnimationAsync(new CharShape.AnimationSetting(animId, speed)).ThrowOnError()
            .Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// The serialized flag picks the source; the id string is only parsed when the flag is off.
    /// </summary>
    t_CharShape GetUsedCharShape()
    {
        return bUseOwnPlayerCharShape ?
            CharManager.Instance.OwnPlayer.Model.RawShape :
            CharShapeDataLoader.Instance.FindShape(CharShapeId.Parse(charShapeId_withoutOwnPlayer));
    }
}
