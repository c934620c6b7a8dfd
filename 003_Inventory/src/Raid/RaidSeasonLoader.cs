/*
 * Loads the raid season table from its asset bundle once, on the first level load after this
 * component starts. It then indexes the seasons by raid id for lookup through the static Instance.
 * The Loading property stays true while the bundle is being polled. The debug flag here is read by
 * RaidSeason's window checks to force every window open.
 */
using SolteRex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Raid
{
    [RequireComponent(typeof(AssetBundleLoader))]
    public sealed class RaidSeasonLoader : Loader
    {
        bool _loading;

        //!< RaidId と raidseason の紐付けを結んで、データ取得可能にする
        public Dictionary<RaidId, RaidSeason> seasons;

        public static RaidSeasonLoader Instance { get; private set; }

        public override bool Loading { get { return _loading; } }

        //!< デバッグ時に常にレイドを開くか
        public Boolean isDebugOpenRaid { get; set; }

        /// <summary>
        /// Returns null for an unknown raid id. seasons is null until DoLoad finishes, so callers
        /// must wait for Loading to turn false.
        /// </summary>
        public RaidSeason FindSeason(RaidId raidId)
        {
            RaidSeason season = null;
            seasons.TryGetValue(raidId, out season);
            return season;
        }

        void Awake()
        {
            // Only one loader may exist at a time; OnDestroy clears Instance, so a replacement can
            // register afterwards.
            if (Instance != null)
            {
                throw new DuplicatedSingletonInstanceException();
            }

            Instance = this;
            isDebugOpenRaid = false;
        }
        void OnDestroy()
        {
            Instance = null;
        }

        //!< load の開始
        void Start()
        {
            MainSystem.Instance.OnBeforeLoadLevel += startLoad;
        }
        /// <summary>
        /// The handler unsubscribes itself, so the load runs only on the first OnBeforeLoadLevel
        /// event.
        /// </summary>
        void startLoad(string a)
        {
            MainSystem.Instance.OnBeforeLoadLevel -= startLoad;
            StartCoroutine(DoLoad());
        }

        IEnumerator DoLoad()
        {
            _loading = true;
            var bundle = AssetBundleLoader.Instance.EnterGlobalLoadTask(AssetBundleId.RaidSeason);
            try
            {
                var table = (RaidSeasonDataTable)null;
                // Polled once per frame until the bundle is ready; the lambda unpacks the bundle's
                // binary buffer into table.
                while (!bundle.PollLoadedAsRaid(ref table, (CSerializableScript bin) => RaidSeasonDataTable.Unpack(bin.m_buffer)))
                {
                    yield return null;
                }

                // ToDictionary throws if two records share a raidId, and seasons then stays unset.
                seasons = table.seasons.ToDictionary(x => x.raidId, x => new RaidSeason(x));
            }
            finally
            {
                // The finally block runs whether the table loads, unpacking throws, or the
                // coroutine is stopped, so the global load task is always left and Loading goes
                // back to false.
                AssetBundleLoader.Instance.LeaveGlobalLoadTask();
                _loading = false;
            }
        }
    }
}
