using UnityEngine;
using UnityEngine.AI;

public class bl_RandomBot : MonoBehaviour
{
    NavMeshAgent m_Agent = null;

    /// <summary>
    /// radio de tu mundo, asi el agente no se ira tan alejado y no consumiria mucho procesador
    /// </summary>
    [SerializeField]
    float Radius = 50.0f;

    /// <summary>
    /// A new destination is picked only when the agent has no path, so the bot finishes its current
    /// walk first.
    /// </summary>
    void FixedUpdate()
    {
        if (!Agent.hasPath)
        {
            RandomBot();
        }
    }

    void RandomBot()
    {
        //con esto encontraremos una posicion random al rededor de nuestro bot
        Vector3 randomDirection = Random.insideUnitSphere * Radius;
        // The offset is added to the bot's position, so the target stays near the bot. For
        // example, Radius 50 gives up to 50 units away before it is snapped to the NavMesh.
        randomDirection += transform.position;

        //esta variable hit guardara toda la informacion de la posicion que le indiquemos mas adelante
        NavMeshHit hit;

        //aqui se hara el muestreo de una posicion random a partir de nuestra distancia random 'randomDirection'
        // el resultado lo almacenamos en la variable 'hit' que mencionamos anteriormente
        // 75 es la distancia maxima desde el jugador hasta la posicion random que le indicamos
        // 1 es el area a la que queremos que vaya el bot y permite que este solamente pueda caminar
        NavMesh.SamplePosition(randomDirection, out hit, 75, 1);

        //guardamos la posicion que se ha hecho el muestreo
        Vector3 finalPosition = hit.position;

        //Mandamos al agente a esa posicion
        Agent.SetDestination(finalPosition);
    }

    NavMeshAgent Agent
    {
        // The agent is looked up on first use, so FixedUpdate works without a Start method.
        get
        {
            if (m_Agent == null)
            {
                m_Agent = GetComponent<NavMeshAgent>();
            }

            return m_Agent;
        }
    }
}
