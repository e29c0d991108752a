/*
 * Switches the player from flying back to ground control on entering a trigger tagged "Grounded",
 * and offers a downward raycast ground check sized from its collider.
 */
using Invector.CharacterController;
using UnityEngine;

public class DragonGrounded : MonoBehaviour
{
    public Animator anim;
    public GameObject joystick;
    public GameObject Player;
    public float distToGround;
    // Start is called before the first frame update
    void Start()
    {
        // Half the collider's world-space bounds height; isGrounded adds 2.5 units of margin to
        // it.
        distToGround = GetComponent<Collider>().bounds.extents.y;

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public bool isGrounded()
    {
        
      return Physics.Raycast(transform.position, -Vector3.up, distToGround + 2.5f);
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Grounded")
        {
            anim.Play("Free Movement");
            joystick.SetActive(false);
            Player.GetComponent<vThirdPersonController>().enabled = true;
            Debug.Log("PlyayerisGroundedha");
        }
    }
}
