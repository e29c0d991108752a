using UnityEngine;

/// <summary>
/// Each frame reads the AI's health. Below 100, it plays the idle animation, resets the animation
/// speed multiplier to 1, and disables navmeshTarget and the default animation script.
/// </summary>
public class fightHardScriptLevel3 : MonoBehaviour
{


    float health;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The object must have a v_AIController, or this lookup throws every frame.
        health = gameObject.GetComponent<Invector.v_AIController>().currentHealth;

        if (health < 100)
        {
            GetComponent<Animator>().Play("IdleVariation-1");
            GetComponent<ThirdPersonCharacter>().m_AnimSpeedMultiplier = 1.0f;
            GetComponent<navmeshTarget>().enabled = false;
            GetComponent<RaperDefaultAnim>().enabled = false;
        }

    }

}
