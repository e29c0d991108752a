using UnityEngine;

/// <summary>
/// When a collider tagged "bullet" enters the trigger, this plays the death state on the assigned
/// animator. It also disables the NavMeshAgent and navmeshTarget on navmeshStop so that object
/// stops moving.
/// </summary>
public class gangster3DeathAnimation : MonoBehaviour
{

    public Animator gangster3Anim;
    public GameObject navmeshStop;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "bullet")
        {
            gangster3Anim.Play("deathGangster1");
            Debug.Log("Kill me");
            // navmeshStop must have both components, or GetComponent returns null and the disable
            // call throws.
            navmeshStop.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            navmeshStop.GetComponent<navmeshTarget>().enabled = false;
        }

    }
}
