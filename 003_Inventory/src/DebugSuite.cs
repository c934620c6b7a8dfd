/*
 * A singleton that enables debug options only when a "DebugSuite" text resource exists. Awake
 * parses that resource into a dictionary of name=true/false lines. GetOptionEnabled returns false
 * while the suite is disabled, the stored value for a known name, and the caller's default for any
 * other name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public sealed class DebugSuite : MonoBehaviour
{
    public static DebugSuite Instance { get; private set; }

    public bool Enabled { get; private set; }

    public bool GetOptionEnabled(string name, bool defaultEnabled)
    {
        if (!Enabled)
        {
            return false;
        }

        Option found;
        if (_options.TryGetValue(name, out found))
        {
            return found.Enabled;
        }
        return defaultEnabled;
    }

    void Awake()
    {
        if (Instance != null)
        {
            // A second instance throws instead of replacing the first.
            throw new DuplicatedSingletonInstanceException();
        }

        Instance = this;

        try
        {
            var asset = Resources.Load("DebugSuite") as TextAsset;
            if (asset != null)
            {
                Enabled = true;

                // Blank lines are skipped, and any value other than exactly "true" counts as
                // false. A line without '=' or a repeated name throws, and the catch then leaves
                // the suite disabled with no options.
                _options = asset.text.Split('\n')
                    .Select(s => s.Trim())
                    .Where(s => s != string.Empty)
                    .Select(s => s.Split('='))
                    .Select(a => new Option(a[0], a[1] == "true"))
                    .ToDictionary(x => x.Name);
            }
        }
        catch(Exception)
        {
            Enabled = false;
        }
    }

    Dictionary<string, Option> _options = new Dictionary<string, Option>();

    sealed class Option
    {
        public Option(string name, bool enabled)
        {
            Name = name;
            Enabled = enabled;
        }

        public string Name { get; set; }
        public bool Enabled { get; set; }
    }
}
