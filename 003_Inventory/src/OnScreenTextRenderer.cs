/*
 * Singleton that draws one text label each GUI pass, built by calling every GenerateOnScreenText
 * subscriber and joining their strings in subscription order. Visibility starts from a debug
 * option and can be overridden by client config.
 */
using System;
using UnityEngine;

public sealed class OnScreenTextRenderer : MonoBehaviour
{
    public event Func<string> GenerateOnScreenText;

    private Aiming.Mirrorz.StringBuilder builder = new Aiming.Mirrorz.StringBuilder(16 * 1024);

    public bool Visible { get; set; }

    public static OnScreenTextRenderer Instance
    {
        get; private set;
    }

    void Awake()
    {
        if (Instance != null)
        {
            // A second instance throws instead of replacing Instance. OnDestroy clears Instance so
            // a later object can register.
            throw new DuplicatedSingletonInstanceException();
        }
        Instance = this;
    }

    void Start()
    {
        Visible = DebugSuite.Instance.GetOptionEnabled("ScreenTextEnabled", DebugSuite.Instance.Enabled);
        var clientConfig = new ClientConfigReader();
        var screenText = clientConfig.Get("SCREEN_TEXT", string.Empty);
        if(screenText != string.Empty)
        {
            // Any non-empty value other than exactly "true" hides the text.
            Visible = screenText == "true" ? true : false;
        }
    }

    private void OnDestroy()
    {
        Instance = null;
    }

    void OnGUI()
    {
        if (!Visible) return;

        // The builder is reused on each pass, and subscriber strings are joined with no separator.
        builder.Clear();
        if (GenerateOnScreenText != null)
        {
            foreach (var onGUI in GenerateOnScreenText.GetInvocationList())
            {
                var onGUICast = (Func<string>)onGUI;
                builder.Append(onGUICast());
            }
        }
        GUILayout.Label(builder.ToString());
    }
}
