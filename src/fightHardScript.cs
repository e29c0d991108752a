using UnityEngine;

/// <summary>
/// Each frame reads the AI's current health. Once it drops below 100, the character is put into an
/// idle animation at normal speed, and its navmeshTarget and default animation scripts are
/// disabled.
/// </summary>
public class fightHardScript : MonoBehaviour
{

    float health;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        health = gameObject.GetComponent<Invector.v_AIController>().currentHealth;

        // The check repeats every frame, so the same state is applied again for as long as health
        // stays below 100.
        if (health < 100)
        {
            GetComponent<Animator>().Play("IdleVariation-1");
            GetComponent<ThirdPersonCharacter>().m_AnimSpeedMultiplier = 1.0f;
            GetComponent<navmeshTarget>().enabled = false;
            GetComponent<RaperDefaultAnim>().enabled = false;
        }
    }

}
