/*
 * Picks the background sprite from the rank, or the self sprite for the player's own row.
 */
using UnityEngine;

/// <summary>
/// 順位の表示: 上位(1-3 位)は専用の絵、それ以外は通常の絵、自分の行は自分用の絵
/// </summary>
public class RankSpriteComponents : MonoBehaviour
{
	[SerializeField] private UISprite background;
	[SerializeField] private string[] topRankSpriteNames = new string[0];
	[SerializeField] private string normalSpriteName = string.Empty;
	[SerializeField] private string selfSpriteName = string.Empty;

	public void ChangeSpriteByRank(ulong rank)
	{
		// Rank 1 maps to index 0. With three top names, rank 4 falls back to the normal sprite.
		// Rank 0 gives index -1, which the rank > 0 test keeps out of the array.
		var index = (int)rank - 1;
		SetSprite(rank > 0 && index < topRankSpriteNames.Length ? topRankSpriteNames[index] : normalSpriteName);
	}

	public void ChangeSpriteBySelf()
	{
		SetSprite(selfSpriteName);
	}

	private void SetSprite(string spriteName)
	{
		// Without a background, every call does nothing.
		if (background != null)
		{
			background.spriteName = spriteName;
		}
	}
}
