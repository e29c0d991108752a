using UnityEngine;

public class gangster1DeathAnimation : MonoBehaviour
{

    public Animator gangster1Anim;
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

        // The tag match is case-sensitive; every bullet that enters plays the death state again.
        if (col.gameObject.tag == "bullet")
        {
            gangster1Anim.Play("deathGangster1");
            Debug.Log("Kill me");
        }

    }
}
