/*
 * Each method adds a handler to the matching CGmClCli result event and then sends the request. The
 * handler ignores results for other characters and removes itself on the first match. Sending and
 * accepting call back only on success, while removing and declining call back whatever the
 * outcome.
 */
using System;
using SolteRex;
using UnityEngine;

/// <summary>
/// Friend requests: send, accept, decline and remove. Each call sends one request and waits for
/// its own result; name is only used in the log when the server refuses.
/// </summary>
public static class Friend
{
  public static void SendFriendRequest(CharacterUID cuid, string name, Action successCallback)
  {
    var client = CGmClCli.Instance;
    // Declared as null first so that the lambda can refer to itself and unsubscribe.
    CGmClCliBase.DelegateTypeGmsvSendFriendRequestResult h = null;
    h = r =>
    {
      // Results for other characters pass through untouched, so requests to several different
      // characters can be pending at once.
      if (r.detail.receiver != cuid) return;
      client.OnRecvGmsvSendFriendRequestResult -= h;
      // On failure the callback is not called; only a warning is logged.
      if (r.result == SendFriendRequestResult.Success) successCallback();
      else Debug.LogWarning("friend request to " + name + " failed: " + r.result);
    };
    // Attaching before sending puts the handler in place before any reply can be dispatched.
    client.OnRecvGmsvSendFriendRequestResult += h;
    client.sendGmsvSendFriendRequest(new GmsvSendFriendRequest { detail = new FriendRequest { sender = COwnPlayerData.Instance.Uid, receiver = cuid } });
  }

  /// <summary>届いた申請を承認する</summary>
  public static void AddFriend(CharacterUID cuid, string name, Action successCallback)
  {
    var client = CGmClCli.Instance;
    CGmClCliBase.DelegateTypeGmsvFriendRegistrationResult h = null;
    h = r =>
    {
      if (r.friendCharacterUID != cuid) return;
      client.OnRecvGmsvFriendRegistrationResult -= h;
      if (r.result == AddFriendResult.Success) successCallback();
      else Debug.LogWarning("adding friend " + name + " failed: " + r.result);
    };
    client.OnRecvGmsvFriendRegistrationResult += h;
    client.sendGmsvFriendRegistrationRequest(new GmsvFriendRegistrationRequest { friendCharacterUID = cuid });
  }

  public static void RemoveFriend(CharacterUID cuid, string name, Action callback)
  {
    var client = CGmClCli.Instance;
    CGmClCliBase.DelegateTypeGmsvRemoveFriendRequestResult h = null;
    h = r =>
    {
      if (r.targetCharacterUID != cuid) return;
      client.OnRecvGmsvRemoveFriendRequestResult -= h;
      // Unlike sending and accepting, the callback here runs on failure too, so callers cannot
      // read it as success.
      if (r.result != RemoveFriendResult.Success) Debug.LogWarning("removing friend " + name + " failed: " + r.result);
      callback();
    };
    client.OnRecvGmsvRemoveFriendRequestResult += h;
    client.sendGmsvRemoveFriendRequest(new GmsvRemoveFriendRequest { targetCharacterUID = cuid });
  }

  /// <summary>申請の辞退・取り消し</summary>
  public static void DeclineFriendRequest(CharacterUID cuid, string name, DeclineFriendRequestReason reason, Action callback)
  {
    var client = CGmClCli.Instance;
    CGmClCliBase.DelegateTypeGmsvDeclineFriendRequestResult h = null;
    h = r =>
    {
      // Matched on the same target UID that the request sends.
      if (r.targetCharacterUID != cuid) return;
      client.OnRecvGmsvDeclineFriendRequestResult -= h;
      if (r.result != DeclineFriendRequestResult.Success) Debug.LogWarning("declining " + name + " failed: " + r.result);
      callback();
    };
    client.OnRecvGmsvDeclineFriendRequestResult += h;
    client.sendGmsvDeclineFriendRequest(new GmsvDeclineFriendRequest { targetCharacterUID = cuid, reason = reason });
  }
}
