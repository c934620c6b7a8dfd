using UnityEngine;

public class BannerWindow : MonoBehaviour
{
}
