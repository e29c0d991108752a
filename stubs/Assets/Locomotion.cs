// Stand-in for the Locomotion helper of Unity's Mecanim locomotion sample, written from its caller
// (PedestrianController): it hands speed and direction to the Animator.
using UnityEngine;

public class Locomotion
{
    readonly Animator animator;

    public Locomotion(Animator animator)
    {
        this.animator = animator;
    }

    public void Do(float speed, float direction)
    {
        animator.SetFloat("Speed", speed);
        animator.SetFloat("Direction", direction);
    }
}
