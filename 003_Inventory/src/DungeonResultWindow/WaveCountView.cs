/*
 * Shows the current and maximum wave counts as two-digit sprite numbers, turning each value into
 * its decimal string and mapping each character to a sprite name.
 */
using System.Collections.Generic;
using UnityEngine;

namespace DungeonResultWindow
{
	public sealed class WaveCountView : MonoBehaviour
	{
		// 現在の討伐Wave数
		[SerializeField]
		private UISprite waveCountOnesDigit;
		[SerializeField]
		private UISprite waveCountTensDigit;

		// 最大の討伐Wave数
		[SerializeField]
		private UISprite maxWaveNumOnesDigit;
		[SerializeField]
		private UISprite maxWaveNumTensDigit;

		/// <summary>
		/// Maps each decimal digit character to its sprite name; only these ten keys exist.
		/// </summary>
		private static readonly Dictionary<char, string> NumaricCharTable = new Dictionary<char, string>()
		{
			{ '0', "b_num0" },
			{ '1', "b_num1" },
			{ '2', "b_num2" },
			{ '3', "b_num3" },
			{ '4', "b_num4" },
			{ '5', "b_num5" },
			{ '6', "b_num6" },
			{ '7', "b_num7" },
			{ '8', "b_num8" },
			{ '9', "b_num9" }
		};

		public void InitWith(uint waveCount, uint maxWaveCount)
		{
			SetupDigits(this.waveCountOnesDigit, this.waveCountTensDigit, waveCount.ToString());
			SetupDigits(this.maxWaveNumOnesDigit, this.maxWaveNumTensDigit, maxWaveCount.ToString());
		}

		private void SetupDigits(UISprite onesDigit, UISprite tensDigit, string num)
		{
			// Picks sprites by string length. A value of 7 shows only the ones digit with the tens
			// hidden, and 42 shows tens 4 and ones 2. Any value with three or more digits, such as
			// 120, shows 99.
			if (2 == num.Length)
			{
				onesDigit.enabled = true;
				this.SetupSprite(onesDigit, num[1]);
				tensDigit.enabled = true;
				this.SetupSprite(tensDigit, num[0]);
			}
			else if (1 == num.Length)
			{
				onesDigit.enabled = true;
				this.SetupSprite(onesDigit, num[0]);
				tensDigit.enabled = false;
			}
			else
			{
				onesDigit.enabled = true;
				this.SetupSprite(onesDigit, '9');
				tensDigit.enabled = true;
				this.SetupSprite(tensDigit, '9');
			}
		}

		private void SetupSprite(UISprite sprite, char digit)
		{
			sprite.spriteName = NumaricCharTable[digit];
			// Each sprite is resized to its image and marked for redraw after its name changes.
			sprite.MakePixelPerfect();
			sprite.MarkAsChanged();
		}
	}
}
