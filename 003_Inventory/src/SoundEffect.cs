/*
 * Static entry points for 2D UI sounds: a PlaySeType is mapped to an effect id, and the id is
 * passed to SoundManager's UI playback.
 */
using UnityEngine;
using Aiming.IteratorTasks;

public sealed class SoundEffect : MonoBehaviour
{
	public static void Play2dSound(PlaySeType type) {
		var id = AudioLoader.Instance.GetSeId(type);
		Play2dSound(id);
	}
	
	public static void Play2dSound(SolteRex.EffectId id)
	{
		Garvoria.EffectX.SoundManager.Instance.PlayUIEffect(id);
	}

	/// <summary>
	/// 鳴っている音一つ (SoundPlayList.Playings のキー。参照で見分ける)
	/// </summary>
	public class Wrapper
	{
	}
}
