/*
 * Lets the traffic AI drive an animated walker. Start wires the TSTrafficAI callbacks: OnAIUpdate
 * turns throttle, brake and steering into a speed and a direction, and UpdateSpeed reports the
 * rigidbody's velocity back to the AI. Update then hands both values to Locomotion each frame. The
 * object needs a Rigidbody, an Animator and a TSTrafficAI.
 */
using UnityEngine;

public class PedestrianController : MonoBehaviour
{

    protected Animator animator;

    private float speed = 0.0f;
    public float direction = 0.0f; // from -1.0 (left) to 1.0 (right)

    private Locomotion locomotion;
    private Rigidbody body;

    // Use this for initialization
    void Start()
    {
        body = GetComponent<Rigidbody>();
        animator = GetComponent<Animator>();
        locomotion = new Locomotion(animator);
        TSTrafficAI taAI = GetComponent<TSTrafficAI>();
        taAI.OnUpdateAI = OnAIUpdate;
        taAI.UpdateCarSpeed = UpdateSpeed;
    }

    void UpdateSpeed(out float carSpeed)
    {
        carSpeed = body.velocity.magnitude;
    }

    void OnAIUpdate(float steering, float brake, float throttle, bool isUpSideDown)
    {
        //calculated speed between 1.0 .. 0.0
        speed = Mathf.Clamp01(throttle - brake);
        //calculated steering direction between -1.0 .. 1.0
        direction = steering;
    }

    // Update is called once per frame
    void Update()
    {
        if (animator)
        {
            // Rotation is frozen again every frame if anything changes it, so physics cannot tip
            // the walker over.
            if (body.constraints != RigidbodyConstraints.FreezeRotation)
            {
                body.constraints = RigidbodyConstraints.FreezeRotation;
            }
            // Scaling by 45 turns a steering of ±1 into ±45.
            locomotion.Do(speed, direction * 45.0f);
        }
    }
}
