/*
 * A single-item group with no pulldown: Awake and Start replace the base setup and only fetch the
 * root item. SetUsable needs exactly one flag, reads it at CMainMenu.Item.Guild, applies it to the
 * root item and keeps it for GetUsable.
 */
using UnityEngine;


public class CMainMenuGroupGacha : CMainMenuGroup
{
    protected override void Awake()
    {
        m_SelfItem = GetComponent<CMainMenuItem>();
    }
    
    protected override void Start()
    {

    }

    public override void SetUsable(CMainMenu.GroupFlags groupUsable)
    {
        if(groupUsable.Count != 1)
        {
            Debug.LogError("GachaMenuGroup can't have many item.");
            return;
        }
        
        usable = groupUsable[CMainMenu.Item.Guild];
        m_SelfItem.SetUsable(usable);
    }

    public override CMainMenu.GroupFlags GetUsable()
    {
        CMainMenu.GroupFlags flags = new CMainMenu.GroupFlags(1, usable);
        return flags;
    }
    
    private bool usable = true;
}
