// Stand-in for the MiniMap package's bl_MMItemInfo, written from its caller (bl_CreateItemExample):
// what a new map item needs, here its position.
using UnityEngine;

public class bl_MMItemInfo
{
    public Vector3 Position;

    public bl_MMItemInfo(Vector3 position)
    {
        Position = position;
    }
}
