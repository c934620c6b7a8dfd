/*
 * Shows a dialog under a given parent and reports which button was pressed, either as a Task or as
 * a coroutine. Each show call creates a child object carrying a MessageDialog and builds one
 * CommonWindow button per requested ResultType. It then yields every frame until a button's close
 * finishes. That close callback passes the choice out and sets a local flag, after which the child
 * object is destroyed. The timed variant also arms a timer on the window that closes it and
 * reports null. Button labels come from the ToDisplayName table.
 */
using Aiming.IteratorTasks;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Dialog that can be instantiated.
/// </summary>
public sealed class MessageDialog : MonoBehaviour
{
	private const string messageDialogStr = "MessageDialog";

	public enum ResultType
	{
		OK,
		Cancel,
		Yes,
		No,
		Back,
		Next,
		Etc
	}

	/// <summary>
	/// The Task supplies the callback that receives the pressed button's value.
	/// </summary>
	public static Task<ResultType> InstantiateShowAsync(GameObject parent, string caption, string text, params ResultType[] types)
	{
		return new Task<ResultType>(a => BeginInstantiateShow(a, parent, caption, text, types));
	}

	public static IEnumerator<object> BeginInstantiateShow(Action<ResultType> onClick, GameObject parent, string caption, string text, params ResultType[] types_)
	{
		var finished = false;

		// The new component hosts the coroutines that create and close the window.
		var dialog = NGUITools.AddChild(parent).AddComponent<MessageDialog>();
		dialog.gameObject.name = messageDialogStr;

		var types = new List<ValueWrapper<ResultType>>();
		foreach (var t in types_) { types.Add(t); }
		CommonWindow.BasicDialogCreateParam d = new CommonWindow.BasicDialogCreateParam();
		d.parent = dialog.gameObject;
		d.title = caption;
		d.mainText = text;
		d.offsetZ = -300;
		d.buttons = types.Select(type =>
		{
			CommonWindow.ButtonCreateParam e = new CommonWindow.ButtonCreateParam();
			e.text = type.Value.ToDisplayName();
			e.onButtonClicked = w =>
			{
				w.CloseDialogAsync()
					.OnComplete(_ =>
					{
						// The result is reported before the flag is set, so the caller gets it
						// before the loop ends and the object is destroyed.
						onClick(type.Value);
						finished = true;
					})
					.Start(new CoroutineRunner(dialog));
			};
			return e;
		}).ToList();
		CommonWindow.CreateAsync(d).Start(new CoroutineRunner(dialog));

		// Polls once per frame; if no button is ever pressed, this coroutine never ends and the
		// child object stays.
		while (!finished)
		{
			yield return null;
		}

		Destroy(dialog.gameObject);
	}

	public static Task<ResultType?> InstantiateTimedShowAsync(GameObject parent, float timeout, string caption, string text, params ResultType[] types)
	{
		return new Task<ResultType?>(a => BeginInstantiateTimedShow(a, parent, timeout, caption, text, types));
	}

	public static IEnumerator<object> BeginInstantiateTimedShow(Action<ResultType?> onClick, GameObject parent, float timeout, string caption, string text, params ResultType[] types_)
	{
		var finished = false;

		var dialog = NGUITools.AddChild(parent).AddComponent<MessageDialog>();
		dialog.gameObject.name = messageDialogStr;

		var types = new List<ValueWrapper<ResultType>>();
		foreach (var t in types_) { types.Add(t); }
		CommonWindow.BasicDialogCreateParam d = new CommonWindow.BasicDialogCreateParam();
		d.parent = dialog.gameObject;
		d.title = caption;
		d.mainText = text;
		d.buttons = types.Select(type =>
		{
			CommonWindow.ButtonCreateParam e = new CommonWindow.ButtonCreateParam();
			e.text = type.Value.ToDisplayName();
			e.onButtonClicked = w =>
			{
				w.CloseDialogAsync()
					.OnComplete(_ =>
					{
						onClick(type.Value);
						finished = true;
					})
					.Start(new CoroutineRunner(dialog));
			};
			return e;
		}).ToList();
		// The timer needs the created window's game object, so it is attached in CreateAsync's
		// completion.
		CommonWindow.CreateAsync(d).OnComplete(t =>
		{
			var w = t.Result;

			UITimeEventNotifier.Get(w.gameObject).SetDelegate((_, __) =>
			{
				w.CloseDialogAsync()
					.OnComplete(___ =>
					{
						// Null is what separates a timeout from any button choice.
						onClick(null);
						finished = true;
					})
					.Start(new CoroutineRunner(dialog));
			}, timeout, 1, true);
		}).Start(new CoroutineRunner(dialog));

		while (!finished)
		{
			yield return null;
		}

		Destroy(dialog.gameObject);
	}
}

public static class MessageDialogExtensions
{
	private static readonly Dictionary<ValueWrapper<MessageDialog.ResultType>, string> typeTexts = new Dictionary<ValueWrapper<MessageDialog.ResultType>, string>()
	{
		{MessageDialog.ResultType.OK, "OK"},
		{MessageDialog.ResultType.Cancel, "Cancel"},
		{MessageDialog.ResultType.Yes, "Yes"},
		{MessageDialog.ResultType.No, "No"},
		{MessageDialog.ResultType.Back, "Back"},
		{MessageDialog.ResultType.Next, "Next"},
		{MessageDialog.ResultType.Etc, "Etc"},
	};

	public static string ToDisplayName(this MessageDialog.ResultType type)
	{
		// All seven enum members are in the table; the enum is converted to a ValueWrapper key
		// before lookup.
		return typeTexts[type];
	}
}
