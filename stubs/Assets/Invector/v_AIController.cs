// Stand-in for the Invector third-person template's v_AIController, written from its callers
// (fightHardScript, fightHardScriptLevel3): the enemy's health.
using UnityEngine;

namespace Invector
{
    public class v_AIController : MonoBehaviour
    {
        // Starts at the maximum health unless the scene sets it.
        public float currentHealth = 100f;
    }
}
