using UnityEngine;

public class ThirdPersonUserControl : MonoBehaviour
{
    public int health = 100;

    public void TakeDemadge(int amount)
    {
        health -= amount;
    }
}
