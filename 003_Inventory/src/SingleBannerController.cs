using UnityEngine;

public class SingleBannerController : MonoBehaviour
{
}
