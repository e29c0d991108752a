using UnityEngine;
using UnityEngine.AI;

public class navmeshTarget : MonoBehaviour
{
    public Transform target;

    // Update is called once per frame
    void Update()
    {
        // Sends this object's agent after the target every frame.
        GetComponent<NavMeshAgent>().SetDestination(target.position);
    }
}
