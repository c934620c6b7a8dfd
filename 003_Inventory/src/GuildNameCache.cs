/*
 * Caches each character's guild name and first-guild flag, filled from guild messages sent by the
 * game server client. LoadAsync gets the cache component through FindOrCreateGlobalGameObject, can
 * drop one character's entry, and returns a Task that runs DoLoadAsync. DoLoadAsync answers
 * straight from the dictionary, or sends a detailed-info request and waits until a receive handler
 * has stored the entry. Awake subscribes the three receive handlers on the client singleton and
 * OnDestroy removes them. Every handler goes through Refresh, so the dictionary is the only state
 * linking requests to replies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

/// <summary>
/// Holds one cached result. The setters are private, so an entry changes only by being replaced in
/// the dictionary.
/// </summary>
public class GuildNameCacheData {
    public GuildNameCacheData(string guildName, bool firstGuild) {
        GuildName = guildName;
        FirstGuild = firstGuild;
    }
    public string GuildName { get; private set; }
    public bool FirstGuild { get; private set; }
}

public sealed class GuildNameCache : MonoBehaviour {
    /// <summary>
    /// Keyed by character UID. Refresh writes it, LoadAsync can clear one key, and DoLoadAsync
    /// reads it to choose between answering at once and sending a request.
    /// </summary>
    Dictionary<CharacterUID, GuildNameCacheData> guilds = new Dictionary<CharacterUID, GuildNameCacheData>();

    public static Task<GuildNameCacheData> LoadAsync(CharacterUID characterUID, bool forceInvalidate = false) {
        GuildNameCache _cache = null;
        _cache = _cache.FindOrCreateGlobalGameObject("GuildNameCache");
        // Dropping the entry makes the next DoLoadAsync miss and send a fresh request instead of
        // returning the stored value.
        if (forceInvalidate) {
            _cache.guilds.Remove(characterUID);
        }
        // Nothing runs until the Task is started. The callback receives the entry once the
        // coroutine has it.
        return new Task<GuildNameCacheData>(a => _cache.DoLoadAsync(characterUID, a));
    }

    IEnumerator DoLoadAsync(CharacterUID characterUID, Action<GuildNameCacheData> onComplete) {
        GuildNameCacheData r = null;
        if (guilds.TryGetValue(characterUID, out r)) {
            onComplete.Invoke(r);
            yield break;
        }
        var C = CGmClCli.Instance;
        var m = new GmsvGuildDetailedInfoRequestFromCharacterUID();
        m.searchCharacterUID = characterUID;
        C.sendGmsvGuildDetailedInfoRequestFromCharacterUID(m);
        // Polls once per frame with no time limit. The loop ends when any handler stores an entry
        // for this UID, which can also come from another request or a name-update message.
        while (!guilds.TryGetValue(characterUID, out r)) {
            yield return null;
        }
        onComplete.Invoke(r);
        yield break;
    }

    void Awake () {
        var C = CGmClCli.Instance;
        // Delegate.Combine appends, so handlers already registered on the client stay in place.
        C.OnRecvGmsvGuildDetailedInfoResultForMember = (CGmClCli.DelegateTypeGmsvGuildDetailedInfoResultForMember)Delegate.Combine(
            C.OnRecvGmsvGuildDetailedInfoResultForMember,
            new CGmClCli.DelegateTypeGmsvGuildDetailedInfoResultForMember(RecvGmsvGuildDetailedInfoResultForMember));
        var C1 = CGmClCli.Instance;
        C1.OnRecvGmsvGuildDetailedInfoResultForNonMember = (CGmClCli.DelegateTypeGmsvGuildDetailedInfoResultForNonMember)Delegate.Combine(
            C1.OnRecvGmsvGuildDetailedInfoResultForNonMember,
            new CGmClCli.DelegateTypeGmsvGuildDetailedInfoResultForNonMember(RecvGmsvGuildDetailedInfoResultForNonMember));
        var C2 = CGmClCli.Instance;
        C2.OnRecvGmsvGuildNameUpdateRequest = (CGmClCli.DelegateTypeGmsvGuildNameUpdateRequest)Delegate.Combine(
            C2.OnRecvGmsvGuildNameUpdateRequest,
            new CGmClCli.DelegateTypeGmsvGuildNameUpdateRequest(RecvGmsvGuildNameUpdateRequest));
    }
    
    void OnDestroy () {
        var C = CGmClCli.Instance;
        // Delegate.Remove matches on method and target, so a new delegate for the same method
        // removes the one added in Awake.
        C.OnRecvGmsvGuildDetailedInfoResultForNonMember = (CGmClCli.DelegateTypeGmsvGuildDetailedInfoResultForNonMember)Delegate.Remove(
            C.OnRecvGmsvGuildDetailedInfoResultForNonMember,
            new CGmClCli.DelegateTypeGmsvGuildDetailedInfoResultForNonMember(RecvGmsvGuildDetailedInfoResultForNonMember));
        var C1 = CGmClCli.Instance;
        C1.OnRecvGmsvGuildDetailedInfoResultForMember = (CGmClCli.DelegateTypeGmsvGuildDetailedInfoResultForMember)Delegate.Remove(
            C1.OnRecvGmsvGuildDetailedInfoResultForMember,
            new CGmClCli.DelegateTypeGmsvGuildDetailedInfoResultForMember(RecvGmsvGuildDetailedInfoResultForMember));
        var C2 = CGmClCli.Instance;
        C2.OnRecvGmsvGuildNameUpdateRequest = (CGmClCli.DelegateTypeGmsvGuildNameUpdateRequest)Delegate.Remove(
            C2.OnRecvGmsvGuildNameUpdateRequest,
            new CGmClCli.DelegateTypeGmsvGuildNameUpdateRequest(RecvGmsvGuildNameUpdateRequest));
    }
    
    void RecvGmsvGuildDetailedInfoResultForMember(GmsvGuildDetailedInfoResultForMember param) {
        // Replies with a zero search UID are dropped, so no entry is ever stored under that key.
        if (param.searchCharacterUID == new CharacterUID(0UL)) { return; }
        Refresh(param.searchCharacterUID, param.guildInfo);
    }
    
    void RecvGmsvGuildDetailedInfoResultForNonMember(GmsvGuildDetailedInfoResultForNonMember param) {
        if (param.searchCharacterUID == new CharacterUID(0UL)) { return; }
        Refresh(param.searchCharacterUID, param.guildInfo);
    }
    
    void RecvGmsvGuildNameUpdateRequest(GmsvGuildNameUpdateRequest dataList) {
        // One message can update several characters, and each non-zero UID gets its entry
        // replaced.
        foreach (var param in dataList.data) {
            if (new CharacterUID(0UL) == param.characterUID) { continue; }
            Refresh(param.characterUID, param.guildName, param.firstGuild);
        }
    }
    
    void Refresh(CharacterUID characterUID, t_GuildInfo info) {
        Refresh(characterUID, info.guildName, info.firstGuild);
    }
    
    /// <summary>
    /// Overwrites any previous entry, so the latest message for a UID wins.
    /// </summary>
    void Refresh(CharacterUID characterUID, string guildName, bool firstGuild) {
        guilds[characterUID] = new GuildNameCacheData(guildName, firstGuild);
    }
}
