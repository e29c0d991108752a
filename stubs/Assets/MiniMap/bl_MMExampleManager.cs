// Stand-in for the MiniMap package's bl_MMExampleManager, written from its caller
// (bl_CreateItemExample): it gives the map in use.
using UnityEngine;

public class bl_MMExampleManager : MonoBehaviour
{
    public bl_MiniMap MiniMap;

    public bl_MiniMap GetActiveMiniMap
    {
        get { return MiniMap; }
    }
}
