/*
 * Shows the player's live damage rank during a raid with up to three digit sprites, a badge for
 * the top ten, a mark and a rise/fall arrow. Awake hides everything and subscribes to the client's
 * current-rank message, and OnDestroy unsubscribes. On a raid map, each message first compares the
 * new rank with the stored one to drive the arrow. It then stores the new rank and redraws the
 * badge, mark and digits. Update hides the arrow once three seconds pass without a new message.
 */
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

namespace Raid
{
	class RaidRealtimeRanking : MonoBehaviour
	{
		static readonly Vector3 updownMarkBigScale = new Vector3(40, 34, 1);
		static readonly Vector3 updownMarkSmallScale = new Vector3(30, 25.2f, 1);
		static readonly Vector3 rankDigitBigScale = new Vector3(24, 32, 1);
		static readonly Vector3 rankDigitSmallScale = new Vector3(19.44f, 25.92f, 1);
		
		[SerializeField]
		UIStateSprite rankingOneDigit;
		[SerializeField]
		UIStateSprite rankingTwoDigit;
		[SerializeField]
		UIStateSprite rankingThreeDigit;
		[SerializeField]
		UIStateSprite rankingMark;
		[SerializeField]
		UIStateSprite rankingBack;
		[SerializeField]
		UIStateSprite updownMark;
		[SerializeField]
		UIPanel rankUpEffect;
		
		UISprite updownMarkSprite;
		List<UIStateSprite> rankingList;
		/// <summary>
		/// Last rank received; 0 means no rank, and ChangeDigit then leaves the digits already
		/// shown in place.
		/// </summary>
		public uint ranking = 0;
		
		/// <summary>
		/// Time.time of the last accepted rank message; Update hides the arrow three seconds after
		/// it.
		/// </summary>
		float recvGetRankTime;
		
		void Awake()
		{
			DisplayAdjuster adjuster = GetComponent<DisplayAdjuster>();
			if (null != adjuster)
			{
				// After each display adjustment, the z position is forced to 100 while x and y are
				// kept.
				adjuster.OnAdjusted += _ =>
				{
					Vector3 pos = transform.localPosition;
					transform.localPosition = new Vector3(pos.x, pos.y, 100);
				};
			}
			
			// Index 0 is the ones digit, 1 the tens and 2 the hundreds; ranks of four or more
			// digits show only their lowest three.
			rankingList = new List<UIStateSprite>()
			{
				rankingOneDigit,
				rankingTwoDigit,
				rankingThreeDigit
			};
			ranking = 0;
			updownMarkSprite = updownMark.GetComponent<UISprite>();
			// Every sprite starts hidden and only appears once a rank message is handled.
			for (int i = 0; i < 3; ++i)
			{
				rankingList[i].GetComponent<UISprite>().enabled = false;
			}
			
			updownMarkSprite.enabled = false;
			rankingBack.GetComponent<UISprite>().enabled = false;
			rankingMark.GetComponent<UISprite>().enabled = false;
			
			var cli = CGmClCli.Instance;
			if (cli != null)
			{
				// Registered here and removed in OnDestroy; both sides skip the call when there is
				// no client instance.
				cli.OnRecvGmsvRaidDamageRankingCurrentRank += RecvRaidRealtimeDamageRanking;
			}
		}
		
		void Update()
		{
			float diffTime = Time.time - recvGetRankTime;
			if (diffTime >= 3.0f)
			{
				updownMarkSprite.enabled = false;
			}
		}

		void OnDestroy()
		{
			var cli = CGmClCli.Instance;
			if (cli != null)
			{
				cli.OnRecvGmsvRaidDamageRankingCurrentRank -= RecvRaidRealtimeDamageRanking;
			}
		}

		public void RecvRaidRealtimeDamageRanking(GmsvRaidDamageRankingCurrentRank param)
		{
			// Messages off a raid map are dropped entirely, so the stored rank and display stay as
			// they were.
			if (!MainScene.IsRaidMap())
			{
				return;
			}

			if (param.displayMark)
			{
				ChangeUpDownMark(param.currentRank.Value, ranking);
			}
			
			// 現在ランキングの更新は、マーク表示判定の後
			ranking = param.currentRank.Value;
			ChangeRankBack();
			ChangeRankMark();
			ChangeDigit();
			
			recvGetRankTime = Time.time;
		}
		

		/// <summary>
		/// A new rank of 0 or an unchanged rank leaves the arrow untouched. The big variant, with a
		/// spawned effect, is used when either rank is 10 or better or the tens group changes.
		/// Examples: 23 to 27 is small, 23 to 31 is big, 12 to 8 is big. State 0 marks a lower rank
		/// number, or no previous rank; state 1 marks a higher one.
		/// </summary>
		void ChangeUpDownMark(uint _paramRank, uint _ranking)
		{
			if (_paramRank == 0)
			{
				return;
			}
			
			if (_ranking != _paramRank)
			{
				updownMark.GetComponent<UISprite>().enabled = true;
				if (_paramRank <= 10 || _ranking <= 10 || (_paramRank / 10) != (_ranking / 10))
				{
					updownMarkSprite.transform.localScale = updownMarkBigScale;
					updownMark.GetComponent<Animation>().Play("RankUpDownMarkBig");
					
					// A fresh effect copy is parented under this object at a fixed spot on every
					// big change.
					UIPanel rankUpEffectItem = rankUpEffect.InstantiateAsChildOf(gameObject);
					rankUpEffectItem.transform.localPosition = new Vector3(48, 12, 1);
				}
				else
				{
					updownMarkSprite.transform.localScale = updownMarkSmallScale;
					updownMark.GetComponent<Animation>().Play("RankUpDownMarkSmall");
				}
				
				if (_paramRank < _ranking || _ranking == 0)
				{
					updownMark.State = 0;
				}
				else
				{
					updownMark.State = 1;
				}
			}
		}
		
		void ChangeRankBack()
		{
			if (ranking >= 1 && ranking <= 10)
			{
				rankingBack.GetComponent<UISprite>().enabled = true;
				// Ranks 1 to 10 use badge states 0 to 9; rank 0 (no rank) hides the badge.
				rankingBack.State = (int)ranking - 1;
			}
			else
			{
				rankingBack.GetComponent<UISprite>().enabled = false;
			}
		}
		
		void ChangeRankMark()
		{
			// The mark is shown for every rank, including 0, where 0 % 10 gives state 0.
			rankingMark.GetComponent<UISprite>().enabled = true;
			// 11, 12 and 13 take state 0 instead of their last digit; for example, 12 gives 0, 22
			// gives 2 and 40 gives 0.
			if (ranking == 11 || ranking == 12 || ranking == 13)
			{
				rankingMark.State = 0;
			}
			else
			{
				rankingMark.State = (int)(ranking % 10);
			}
		}
		
		void ChangeDigit()
		{
			if (ranking == 0)
			{
				return;
			}
			
			for (int i = 0; i < 3; ++i)
			{
				rankingList[i].GetComponent<UISprite>().enabled = false;
			}
			
			Vector3 scale;
			string anim = string.Empty;
			// Ranks 1 to 3 get large digits and animation; all other ranks get the small ones.
			if (ranking < 4)
			{
				scale = rankDigitBigScale;
				anim = "RankDigitBig";
			}
			else
			{
				scale = rankDigitSmallScale;
				anim = "RankDigitSmall";
			}
			
			// 数字を1桁分進める.
			int tempRank = (int)ranking;
			Color rankColor = GetColorByRanking(ranking);
			// Example: 105 has length 3, so the loop sets states 5, 0, 1 on the ones, tens and
			// hundreds sprites.
			int digit = System.Math.Min(ranking.ToString().Length, rankingList.Count);
			for (int i = 0; i < digit; ++i)
			{
				rankingList[i].State = tempRank % 10;
				rankingList[i].GetComponent<UISprite>().enabled = true;
				rankingList[i].GetComponent<UISprite>().color = rankColor;
				rankingList[i].GetComponent<UISprite>().transform.localScale = scale;
				rankingList[i].GetComponent<Animation>().Play(anim);
				tempRank /= 10;
			}
		}
		
		/// <summary>
		/// Ranks 1, 2 and 3 each get their own color, 4–5 share one, 6–10 share another, and
		/// everything else, including 0, is white.
		/// </summary>
		Color GetColorByRanking(uint _ranking)
		{
			switch(_ranking)
			{
				case 1:
					return new Color32((byte)255, (byte)255, (byte)0, (byte)255);
				case 2:
					return new Color32((byte)0, (byte)255, (byte)255, (byte)255);
				case 3:
					return new Color32((byte)255, (byte)170, (byte)37, (byte)255);
				case 4:
				case 5:
					return new Color32((byte)136, (byte)255, (byte)177, (byte)255);
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
					return new Color32((byte)255, (byte)227, (byte)182, (byte)255);
				default:
					return new Color32((byte)255, (byte)255, (byte)255, (byte)255);
			}
		}
	}
}
