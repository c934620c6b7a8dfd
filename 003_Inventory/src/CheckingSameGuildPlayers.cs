/*
 * Asks the server which of the given characters share the player's guild, and exposes the answer
 * as a list. Check runs CheckEnumerator as an iterator Task. The enumerator registers a reply
 * handler, sends the request, then yields once per step until the handler clears
 * waitToCheckSameGuild. The handler unregisters itself, stores SameGuildPlayers and ends the wait.
 * SameGuildPlayers stays null until a reply arrives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;

internal class CheckingSameGuildPlayers
{
	private bool waitToCheckSameGuild;

	public List<CharacterUID> SameGuildPlayers { get; private set; }

	/// <summary>
	/// The task ends when the enumerator finishes, and Select maps it to this instance, so callers
	/// read SameGuildPlayers from the task result.
	/// </summary>
	public Task<CheckingSameGuildPlayers> Check(List<CharacterUID> list)
	{
		Task task = new Task(this.CheckEnumerator(list));
		return task.Select(() => this);
	}

	private IEnumerator<List<CharacterUID>> CheckEnumerator(List<CharacterUID> list)
	{
		this.waitToCheckSameGuild = true;
		CGmClCli instance = CGmClCli.Instance;
		// Subscribing before the send means a reply cannot arrive while no handler is attached.
		instance.OnRecvGmsvResultOfSameGuildPlayers = (CGmClCliBase.DelegateTypeGmsvResultOfSameGuildPlayers)Delegate.Combine(instance.OnRecvGmsvResultOfSameGuildPlayers, new CGmClCliBase.DelegateTypeGmsvResultOfSameGuildPlayers(this.ReceiveResultOfSameGuildPlayers));
		CGmClCli instance2 = CGmClCli.Instance;
		GmsvRequestToCheckSameGuildForPlayers gmsvRequestToCheckSameGuildForPlayers = new GmsvRequestToCheckSameGuildForPlayers();
		gmsvRequestToCheckSameGuildForPlayers.players = list.ToArray();
		instance2.sendGmsvRequestToCheckSameGuildForPlayers(gmsvRequestToCheckSameGuildForPlayers);
		// Polls once per task step; the loop ends only when a GmsvResultOfSameGuildPlayers message
		// reaches the handler.
		while (this.waitToCheckSameGuild)
		{
			yield return null;
		}
		yield break;
	}

	private void ReceiveResultOfSameGuildPlayers(GmsvResultOfSameGuildPlayers param)
	{
		CGmClCli instance = CGmClCli.Instance;
		// Delegate.Remove matches on target and method, so this new delegate instance removes the
		// one added in CheckEnumerator.
		instance.OnRecvGmsvResultOfSameGuildPlayers = (CGmClCliBase.DelegateTypeGmsvResultOfSameGuildPlayers)Delegate.Remove(instance.OnRecvGmsvResultOfSameGuildPlayers, new CGmClCliBase.DelegateTypeGmsvResultOfSameGuildPlayers(this.ReceiveResultOfSameGuildPlayers));
		this.SameGuildPlayers = param.players.ToList<CharacterUID>();
		this.waitToCheckSameGuild = false;
	}
}
