/*
 * Shows whether each of three lobby rooms, keyed 1 to 3, is full, using the enabled state of a
 * full-icon sprite. Every room starts full at Start. Setting a room's state also toggles the
 * BoxCollider on the sprite's parent the opposite way, so a full room cannot be clicked.
 */
using UnityEngine;
using System.Collections.Generic;

public class LobbyState : MonoBehaviour
{
    [SerializeField]
    private UISprite m_FullIcon_room1 = null;
    [SerializeField]
    private UISprite m_FullIcon_room2 = null;
    [SerializeField]
    private UISprite m_FullIcon_room3 = null;

    /// <summary>
    /// Only keys 1 to 3 exist; any other index throws KeyNotFoundException in IsFull and SetState.
    /// </summary>
    private Dictionary<int, UISprite> m_Sprites = new Dictionary<int, UISprite>();

    void Awake()
    {
        this.m_Sprites.Add(1, this.m_FullIcon_room1);
        this.m_Sprites.Add(2, this.m_FullIcon_room2);
        this.m_Sprites.Add(3, this.m_FullIcon_room3);
    }

    void Start()
    {
        foreach (var index in this.m_Sprites.Keys)
        {
            // All rooms start marked full with their colliders off until SetState(index, false) is
            // called.
            SetState(index, true);
        }
    }

    public bool IsFull(int index)
    {
        return this.m_Sprites[index].enabled;
    }

    public void SetState(int index, bool isFull)
    {
        // The parent's collider must be a BoxCollider, or the cast on the next line throws
        // InvalidCastException.
        this.m_Sprites[index].enabled = isFull;
        ((BoxCollider)this.m_Sprites[index].transform.parent.GetComponent<Collider>()).enabled = !isFull;
    }
}
