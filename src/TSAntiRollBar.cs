/*
 * On each physics step, the difference in compression between the two wheels is scaled by
 * coefficient and applied to them with opposite signs.
 */
using UnityEngine;

public class TSAntiRollBar : MonoBehaviour
{
    public TSSimpleCar_Wheel wheel1;
    public TSSimpleCar_Wheel wheel2;
    public float coefficient = 6000f;

    void FixedUpdate()
    {
        float w1 = (wheel1.compression - wheel2.compression) * coefficient;
        wheel1.AntiRollBarForce = w1;
        wheel2.AntiRollBarForce = -w1;
    }
}
