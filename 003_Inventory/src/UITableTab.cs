using UnityEngine;

public class UITableTab : MonoBehaviour
{
}
