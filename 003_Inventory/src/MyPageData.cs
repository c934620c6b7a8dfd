using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public sealed class MyPageData : MonoBehaviour
{
    public static MyPageData Instance
    {
        get
        {
            MyPageData instance = null;
            return instance.FindOrCreateGlobalGameObject("MyPageData");
        }
    }

    private class CachedTimePair<T>
    {
        public DateTime cachedTime;//キャッシュの時点
        public T x;

        public CachedTimePair(T newX)
        {
            this.cachedTime = GetUnixEpochDateTime();
            this.x = newX;
        }
    }

    public static DateTime GetUnixEpochDateTime()
    {
        var clockSynchronizer = MainSystem.Instance.ClockSynchronizer;
        return clockSynchronizer.GetServerTime(clockSynchronizer.GetServerTime(ClockSynchronizer.UnixEpoch));
    }

    private Dictionary<CharacterUID, CachedTimePair<SolteRex.t_MypageData>> m_mypages = new Dictionary<CharacterUID, CachedTimePair<SolteRex.t_MypageData>>();
    private Dictionary<CharacterUID, CachedTimePair<List<t_GreetData>>> m_greetings = new Dictionary<CharacterUID, CachedTimePair<List<t_GreetData>>>();
    private Dictionary<CharacterUID, CachedTimePair<List<t_EncounterData>>> m_encounters = new Dictionary<CharacterUID, CachedTimePair<List<t_EncounterData>>>();

    private Dictionary<CharacterUID, Relation> m_friends;
    public event Action OnChangedRelationStatus = () => { };
    void Awake()
    {
        CGmClCli cli = CGmClCli.Instance;
        cli.OnRecvGmsvSyncRelations += OnRecvSyncRelations;
    }

    //送られてきたリレーションを保存
    private void OnRecvSyncRelations(GmsvSyncRelations param)
    {
        this.m_friends = new Dictionary<CharacterUID, Relation>();
        foreach (RelationInfo relation in param.relations)
        {
            this.m_friends[relation.characterUID] = relation.relation;
        }

        this.OnChangedRelationStatus();
    }

    public void UpdateRelation(CharacterUID cuid, Relation relation)
    {
        //リレーションキャッシュが初期化されていない場合はリクエストを送信する
        if (this.m_friends == null)
        {
            CGmClCli.Instance.sendGmsvRequestRelations(new GmsvRequestRelations());
            return;
        }

        this.m_friends[cuid] = relation;
    }

    public Task<int> GetNumOfFriendsAsync(Action<int> callback)
    {
        return new Task<int>((a) => GetNumOfFriends(a)).OnComplete(num => callback(num.Result));
    }

    private IEnumerator GetNumOfFriends(Action<int> callback)
    {
        //リレーションキャッシュが初期化されていない場合はリクエストを送信する
        if (this.m_friends == null)
        {
            CGmClCli.Instance.sendGmsvRequestRelations(new GmsvRequestRelations());
        }

        //リレーションキャッシュが初期化されるまで待機する
        while (this.m_friends == null)
        {
            yield return null;
        }

        callback(m_friends.Values.Count(f => f == Relation.friendship));
    }

    private void OnDestroy()
    {
        CGmClCli cli = CGmClCli.Instance;
        cli.OnRecvGmsvSyncRelations -= OnRecvSyncRelations;
    }

    public Task<List<t_EncounterData>> FetchEncounterDataAsync(CharacterUID cuid)
    {
        return new Task<List<t_EncounterData>>((a) => FetchEncounterData(cuid, a));
    }
    //EncounterDataを取得する
    public IEnumerator FetchEncounterData(CharacterUID cuid, Action<List<t_EncounterData>> onReceive)
    {
        if (!this.m_encounters.TryGetValue(cuid, out var cachedPair))
        {
            cachedPair = new CachedTimePair<List<t_EncounterData>>(new List<t_EncounterData>());
            this.m_encounters[cuid] = cachedPair;
        }

        var syn = MainSystem.Instance.ClockSynchronizer;
        CGmClCliBase.DelegateTypeGmsvReplyEncounterData fetch = null;
        fetch = param =>
        {
            if (param.m_response.cuid == cuid)
            {
                CGmClCli client = CGmClCli.Instance;
                client.OnRecvGmsvReplyEncounterData -= fetch;

                var tmp = this.m_encounters[param.m_response.cuid];
                tmp.x.AddRange(param.m_aEncounterData);

                var pair = tmp.x.OrderByDescending(x => x.m_insertTime).ToList();

                if (pair.Count > MypageConfig.MaxCache)
                {
                    while (pair.Count > MypageConfig.MaxCache)
                    {
                        tmp.x.Remove(pair[pair.Count - 1]);
                        pair.RemoveAt(pair.Count - 1);
                    }
                }

                tmp.cachedTime = syn.GetServerTime(param.m_response.time);
                onReceive(pair);
                fetch = null;
            }
        };

        CGmClCli cli = CGmClCli.Instance;
        cli.OnRecvGmsvReplyEncounterData += fetch;

        cli.sendGmsvRequestEncounterData(new GmsvRequestEncounterData
        {
            m_request = new CharacterTimePair
            {
                cuid = cuid,
                time = syn.GetServerTime(cachedPair.cachedTime)
            }
        });

        while (fetch != null)
        {
            yield return null;
        }
    }


    // マイページデータ取得用関数
    public Task<Dictionary<CharacterUID, SolteRex.t_MypageData>> FetchMypageDataAsync(IEnumerable<CharacterUID> cuids)
    {
        return new Task<Dictionary<CharacterUID, SolteRex.t_MypageData>>((a) => FetchMypageData(cuids, a));
    }
    public IEnumerator FetchMypageData(IEnumerable<CharacterUID> cuids, Action<Dictionary<CharacterUID, SolteRex.t_MypageData>> onReceive)
    {
        // 全てのキャラクターUIDの情報を一度辞書型に変換する。
        var dic = new Dictionary<CharacterUID, CachedTimePair<SolteRex.t_MypageData>>();
        foreach (var cuid in cuids)
        {
            if (!this.m_mypages.TryGetValue(cuid, out var cachedPair))
            {
                cachedPair = new CachedTimePair<SolteRex.t_MypageData>(null);
                this.m_mypages[cuid] = cachedPair;
            }
            dic[cuid] = this.m_mypages[cuid];
        }
        // 問い合わせ中のCUID
        var waiting = dic.Keys.ToList();

        var syn = MainSystem.Instance.ClockSynchronizer;
        SolteRex.CGmClCliBase.DelegateTypeGmsvReplyMypageData fetch = null;
        fetch = param =>
        {
            foreach (var mp in param.m_responses.Where(m => waiting.Contains(m.cuid)))
            {
                var tmp = this.m_mypages[mp.cuid];
                if (mp.mypage.Length == 1)
                {
                    tmp.x = mp.mypage[0];
                    tmp.cachedTime = syn.GetServerTime(mp.updateTime);

                    dic[mp.cuid] = tmp;
                }
                waiting.Remove(mp.cuid);
            }

            if (!waiting.Any())
            {
                CGmClCli client = CGmClCli.Instance;
                client.OnRecvGmsvReplyMypageData -= fetch;
                onReceive(dic.ToDictionary(x => x.Key, x => x.Value.x));
                fetch = null;
            }
        };

        CGmClCli cli = CGmClCli.Instance;
        cli.OnRecvGmsvReplyMypageData += fetch;

        cli.sendGmsvRequestMypageData(new SolteRex.GmsvRequestMypageData()
        {
            m_requests = dic.Keys.Select(key => new SolteRex.CharacterTimePair()
            {
                cuid = key,
                time = syn.GetServerTime(dic[key].cachedTime)
            }).ToArray()
        });

        while (fetch != null)
        {
            yield return null;
        }
    }

    public Task<SolteRex.t_MypageData> FetchMypageDataAsync(CharacterUID cuid)
    {
        return new Task<SolteRex.t_MypageData>((a) => FetchMypageData(cuid, a));
    }

    public IEnumerator FetchMypageData(CharacterUID cuid, Action<SolteRex.t_MypageData> onReceive)
    {
        IEnumerator _enum =
        FetchMypageData(
            new CharacterUID[] { cuid },
            (ret) =>
            {
                onReceive(ret[cuid]);
            });

        while (_enum.MoveNext())
        {
            yield return null;
        }
    }

    public Task<List<t_GreetData>> FetchGreetDataAsync(CharacterUID cuid)
    {
        return new Task<List<t_GreetData>>((a) => FetchGreetData(cuid, a));
    }

    //GreetDataを取得する
    public IEnumerator FetchGreetData(CharacterUID cuid, Action<List<t_GreetData>> onReceive)
    {
        if (!m_greetings.TryGetValue(cuid, out var cachedPair))
        {
            cachedPair = new CachedTimePair<List<t_GreetData>>(new List<t_GreetData>());
            m_greetings[cuid] = cachedPair;
        }

        var syn = MainSystem.Instance.ClockSynchronizer;
        CGmClCliBase.DelegateTypeGmsvReplyGreetData fetch = null;
        fetch = param =>
        {
            if (param.m_response.cuid == cuid)
            {
                CGmClCli client = CGmClCli.Instance;
                client.OnRecvGmsvReplyGreetData -= fetch;

                var tmp = m_greetings[param.m_response.cuid];
                tmp.x.AddRange(param.m_aGreetData);

                var pair = tmp.x.OrderByDescending(x=>x.m_insertTime).ToList();

                if (pair.Count > MypageConfig.MaxCache)
                {
                    while (pair.Count > MypageConfig.MaxCache)
                    {
                        tmp.x.Remove(pair[pair.Count - 1]);
                        pair.RemoveAt(pair.Count - 1);
                    }
                }

                tmp.cachedTime = syn.GetServerTime(param.m_response.time);

                onReceive(pair);
                fetch = null;
            }
        };

        CGmClCli cli = CGmClCli.Instance;
        cli.OnRecvGmsvReplyGreetData += fetch;

        cli.sendGmsvRequestGreetData(new GmsvRequestGreetData
        {
            m_request = new CharacterTimePair
            {
                cuid = cuid,
                time = syn.GetServerTime(cachedPair.cachedTime)
            }
        });

        while (fetch != null)
        {
            yield return null;
        }
    }

    public Task<List<CharacterUID>> FetchRecentlyGreetedTargetsAsync()
    {
        return new Task<List<CharacterUID>>((a) => FetchRecentlyGreetedTargets(a));
    }

    public IEnumerator FetchRecentlyGreetedTargets(Action<List<CharacterUID>> onReceive)
    {
        SolteRex.CGmClCliBase.DelegateTypeGmsvReplyRecentlyGreetedTargets fetch = null;
        fetch = param =>
        {
            onReceive(param.targets.Select(x=>x).ToList());
            
            CGmClCli client = CGmClCli.Instance;
            client.OnRecvGmsvReplyRecentlyGreetedTargets -= fetch;
            fetch = null;
        };

        CGmClCli cli = CGmClCli.Instance;
        cli.OnRecvGmsvReplyRecentlyGreetedTargets += fetch;

        CGmClCli.Instance.sendGmsvRequestRecentlyGreetedTargets(new GmsvRequestRecentlyGreetedTargets());

        while (fetch != null)
        {
            yield return null;
        }
    }

    // riretionを取得
    public Task<Dictionary<CharacterUID, Relation>> FetchRelationsAsync(IEnumerable<CharacterUID> cuids)
    {
        return new Task<Dictionary<CharacterUID, Relation>>((a) => FetchRelations(cuids, a));
    }

    public Task<Dictionary<CharacterUID, Relation>> FetchRelationsAsync(CharacterUID cuid)
    {
        var list = new List<CharacterUID>();
        list.Add(cuid);
        return FetchRelationsAsync(list);
    }

    // リレーションを取得する
    public IEnumerator FetchRelations(IEnumerable<CharacterUID> cuids, Action<Dictionary<CharacterUID, Relation>> onReceive)
    {
        //リレーションキャッシュが初期化されていない場合はリクエストを送信する
        if (null == this.m_friends)
        {
            CGmClCli.Instance.sendGmsvRequestRelations(new GmsvRequestRelations());
        }

        //リレーションキャッシュが初期化されるまで待機する
        while (null == this.m_friends)
        {
            yield return null;
        }

        var result = new Dictionary<CharacterUID, Relation>();
        foreach (var cuid in cuids)
        {
            result[cuid] = this.m_friends.GetOr(cuid, Relation.notFriend);
        }

        onReceive(result);
    }


    public Relation GetRelationFromCache(CharacterUID cuid)
    {
        return this.m_friends.GetOr(cuid, Relation.notFriend);
    }
}
