// Stand-in for the traffic system's TSTrafficAI, written from its caller (PedestrianController):
// each physics step it reads the speed and hands steering, brake and throttle toward its target.
using UnityEngine;

public class TSTrafficAI : MonoBehaviour
{
    public delegate void UpdateCarSpeedDelegate(out float carSpeed);
    public delegate void OnUpdateAIDelegate(float steering, float brake, float throttle, bool isUpSideDown);

    public UpdateCarSpeedDelegate UpdateCarSpeed;
    public OnUpdateAIDelegate OnUpdateAI;
    public Vector3 targetPoint;
    public float maxSpeed = 2f;

    void FixedUpdate()
    {
        if (UpdateCarSpeed == null || OnUpdateAI == null)
            return;
        float speed;
        UpdateCarSpeed(out speed);

        // Steering is the sine of the angle to the target, full lock when it is behind.
        Vector3 local = Quaternion.Inverse(transform.rotation) * (targetPoint - transform.position);
        float steering = local.z >= 0 ? Mathf.Clamp(local.x / System.Math.Max(local.magnitude, 0.001f), -1, 1) : (local.x < 0 ? -1 : 1);
        float throttle = Mathf.Clamp01(1 - speed / maxSpeed);
        float brake = Mathf.Clamp01(speed / maxSpeed - 1);
        OnUpdateAI(steering, brake, throttle, transform.up.y < 0);
    }
}
