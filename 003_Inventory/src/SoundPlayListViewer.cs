/*
 * Lists the sounds currently playing in a label, rebuilt every frame from the sound manager's
 * active channels with channel name, effect ID and group index.
 */
#region namespace

using System.Text;
using Garvoria.EffectX;
using UnityEngine;

#endregion

public sealed class SoundPlayListViewer : MonoBehaviour
{
    #region Label

    [SerializeField]
    private UISysFontLabel Label;

    #endregion

    #region Private Methods

    private string GetPlayingSoundAsString()
    {
        // A new builder on each call means the label shows only channels active in this frame;
        // entries are joined with no separator.
        StringBuilder builder = new StringBuilder();
        var channels = SoundManager.Instance.GetActiveChannels();
        while (channels.MoveNext())
        {
            var c = channels.Current;
            builder.AppendFormat("Channel {0} Effect {1} Group {2}",
                                 c.name,
                                 c.soundData.Id,
                                 c.soundData.Group.Index);
        }

        return builder.ToString();
    }

    #endregion

    #region Public Methods

    public void Update()
    {
        Label.Text = GetPlayingSoundAsString();
    }

    #endregion
}
