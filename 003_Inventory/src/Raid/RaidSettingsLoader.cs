/*
 * Loads the raid integer settings from their asset bundle on the first level load after Start. It
 * exposes them as a map from setting kind to value through the static Instance. The load holds a
 * global load task while it runs, and Loading reports that state.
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
    class RaidSettingsLoader : Loader
    {
        bool _loading;

        private static readonly MulId assetBundleid = new MulId(AssetBundleId.RaidSettings);
        public static RaidSettingsLoader Instance { get; private set; }

        public override bool Loading { get { return _loading; } }

        /// <summary>
        /// Null until DoLoad completes; readers should wait for Loading to turn false first.
        /// </summary>
        public Dictionary<RaidSettingIntegerValueKind, Int32> Settings { get; private set; }

        void Awake()
        {
            if (Instance != null)
            {
                // A second loader in the scene throws rather than replacing the registered one.
                throw new DuplicatedSingletonInstanceException();
            }

            Instance = this;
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

        void startLoad(string a)
        {
            // The handler detaches itself, so the settings load only once.
            MainSystem.Instance.OnBeforeLoadLevel -= startLoad;
            StartCoroutine(DoLoad());
        }

        IEnumerator DoLoad()
        {
            _loading = true;
            var bundle = AssetBundleLoader.Instance.EnterGlobalLoadTask(AssetBundleId.RaidSettings);
            try
            {
                var table = (RaidSettingValues)null;
                // Yields one frame per failed poll; table is set only when the poll succeeds.
                while (!bundle.PollLoadedAsRaid(ref table, (CSerializableScript bin) => RaidSettingValues.Unpack(bin.m_buffer)))
                {
                    yield return null;
                }

                // A kind that appears twice in the table makes ToDictionary throw, and Settings
                // stays null.
                Settings = table.integerValues.ToDictionary(x => x.kind, x => x.value);
            }
            finally
            {
                // The finally block releases the global load task and resets the flag even on
                // failure.
                AssetBundleLoader.Instance.LeaveGlobalLoadTask();
                _loading = false;
            }
        }
    }
}
