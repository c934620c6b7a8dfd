using UnityEngine;

public class RankSpriteComponents : MonoBehaviour
{
}
