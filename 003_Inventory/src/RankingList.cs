using UnityEngine;

public class RankingList : MonoBehaviour
{
}
