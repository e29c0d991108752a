using UnityEngine;

public class PlayerHealths : MonoBehaviour
{
    public AudioSource aud;
    public Animator anim;
    public ThirdPersonUserControl life;
    public int Attack = 5;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Weapons")
        {
            aud.Play();
            anim.Play("reaction_hard");
            Debug.Log("EnemyDie");
            // Damage is applied once per trigger entry, and staying inside does not repeat it.
            life.TakeDemadge(Attack);
        }
    }
}
