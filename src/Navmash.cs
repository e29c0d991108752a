/*
 * Moves an enemy along a NavMesh toward a target, switching cameras, running and punching as the
 * player gets closer, and losing health when hit by trigger colliders tagged "EnemyWeapn". Update
 * measures the player distance once per frame, and Run and EnemyAttack read that shared value. At
 * zero health the enemy becomes a falling physics body, its own Update stops, and the object is
 * deactivated four seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public class Navmash : MonoBehaviour
{
    public GameObject particle;
    public GameObject cam1;
    public GameObject cam2;
    public AudioSource aud;
    public float currentHealth;
    public Animator CapitanAmricanAnim;
    public float StartingHealth = 200;
    public float Attack = 0.2f;
    private float Distance;
    public Transform target;
    public GameObject player;
    NavMeshAgent agent;
    public GameObject weapon;
    public static int enemyCount;
    private bool count;
    public GameObject homePanel;
    
    
    // Start is called before the first frame update
    void Start()
    {
        currentHealth = StartingHealth;
        agent = GetComponent<NavMeshAgent>();
        
        
    }

    // Update is called once per frame
    void Update()
    {
        Distance = Vector3.Distance(transform.position, player.transform.position);

        // The destination is the target Transform, which need not be the player used for the
        // distance checks.
        agent.SetDestination(target.position);
        if (Distance < 15) 
        {
            cam1.SetActive(true);
            cam2.SetActive(false);
        }
   
        Run();

        EnemyAttack();
    }
    private void Run()
    {
        if (Distance < 10)
        {
            CapitanAmricanAnim.SetTrigger("Run");
            GetComponent<NavMeshAgent>().speed = 8;
       
        }
    }
    private void EnemyAttack()
    {
        // Within one unit the agent is turned off so the enemy stands still while punching; any
        // larger distance turns it back on every frame.
        if (Distance < 1)
        {
            transform.LookAt(player.transform);
            GetComponent<NavMeshAgent>().enabled = false;
            CapitanAmricanAnim.SetTrigger("Punch");
        }
        else
            GetComponent<NavMeshAgent>().enabled = true;
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "EnemyWeapn")
        {
            particle.SetActive(true);
            aud.Play();
            CapitanAmricanAnim.SetTrigger("Hit");
            // With the defaults of 200 health and 0.2 per hit, 1000 hits are needed.
            EnemyDie(Attack);
            Debug.Log("EnemyHit");
            StartCoroutine(particleOFF());

        }
    }
    IEnumerator particleOFF()
    {
        yield return new WaitForSeconds(1);
        particle.SetActive(false);
    }
    void EnemyDie(float amount)
    {
        currentHealth -= amount;
        if (currentHealth <= 0)
        {
            Vector3 pos = GetComponent<CapsuleCollider>().center;
            pos.y = 27;
            GetComponent<CapsuleCollider>().center = pos;
            GetComponent<Rigidbody>().isKinematic = false;
            GetComponent<Rigidbody>().useGravity = true;
            weapon.SetActive(false);
           CapitanAmricanAnim.Play("Death");
            GetComponent<NavMeshAgent>().enabled = false;
            GetComponent<Navmash>().enabled = false;
            StartCoroutine(Die());
        }
    }
    IEnumerator Die()
    {
        // Disabling the component in EnemyDie does not stop this coroutine, so the object still
        // disappears after the delay.
        yield return new WaitForSeconds(4f);
        gameObject.SetActive(false);
    }
  
}
