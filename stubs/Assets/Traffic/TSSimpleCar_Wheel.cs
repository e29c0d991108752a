// Stand-in for the traffic system's TSSimpleCar_Wheel, written from its caller (TSAntiRollBar):
// a wheel's suspension, measured by a ray down, pushing the car's body up at the wheel.
using UnityEngine;

public class TSSimpleCar_Wheel : MonoBehaviour
{
    public Rigidbody carBody;
    public float suspensionLength = 0.5f;
    public float spring = 20000f;
    // 0 with the wheel hanging free, 1 fully pressed.
    public float compression;
    // Written by TSAntiRollBar.
    public float AntiRollBarForce;

    void FixedUpdate()
    {
        RaycastHit hit;
        Vector3 down = -transform.up;
        if (Physics.Raycast(new Ray(transform.position, down), out hit) && hit.distance <= suspensionLength)
            compression = 1 - hit.distance / suspensionLength;
        else
            compression = 0;
        carBody.AddForceAtPosition(transform.up * (compression * spring + AntiRollBarForce), transform.position);
    }
}
