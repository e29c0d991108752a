using UnityEngine;

public class ThirdPersonCharacter : MonoBehaviour
{
    public float m_AnimSpeedMultiplier = 1f;

    // Update is called once per frame
    void Update()
    {
        GetComponent<Animator>().speed = m_AnimSpeedMultiplier;
    }
}
