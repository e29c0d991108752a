// Stand-in for the MiniMap package's bl_MiniMap, written from its caller (bl_CreateItemExample):
// the map's items and its hit effect.
using System.Collections.Generic;
using UnityEngine;

public class bl_MiniMap : MonoBehaviour
{
    public GameObject HitEffect;
    public List<GameObject> Items = new List<GameObject>();

    public GameObject CreateNewItem(bl_MMItemInfo info)
    {
        GameObject item = new GameObject("MiniMapItem");
        item.transform.position = info.Position;
        Items.Add(item);
        return item;
    }

    // Shows the hit effect and hides it again a moment later.
    public void DoHitEffect()
    {
        HitEffect.SetActive(true);
        Invoke("HideHitEffect", 0.5f);
    }

    void HideHitEffect()
    {
        HitEffect.SetActive(false);
    }
}
