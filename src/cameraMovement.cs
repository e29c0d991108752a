/*
 * Rotates a camera by touch drag. Start seeds the pitch and yaw from the camera's current angles.
 * Each moving touch adds rotation in proportion to its distance from where it began, not from the
 * previous frame, so a held drag keeps turning the camera. Roll is always set to 0.
 */
using UnityEngine;

public class cameraMovement : MonoBehaviour
{

    public Camera cam;

    private float rotationX = 0.0f;
    private float rotationY = 0.0f;
    public float rotaionSpeed = 0.5f;
    public float direction = -1.0f;

    Vector3 OriginalRotation;
    Touch initialTouch = new Touch();

    // Use this for initialization
    void Start()
    {

        OriginalRotation = cam.transform.eulerAngles;
        rotationX = OriginalRotation.x;
        rotationY = OriginalRotation.y;

    }

    // Update is called once per frame
    void Update()
    {


        foreach (Touch touch in Input.touches)
       {
            if (touch.phase == TouchPhase.Began)
            {
                // All touches share this one value, so with several fingers down the most recent
                // touch to begin is used.
                initialTouch = touch;
            }

            else if (touch.phase == TouchPhase.Moved)
            {
                // Example: a touch that began at x=100 and is now at x=60 gives deltaX 40. With
                // speed 0.5, direction -1 and deltaTime 0.02, yaw changes by -0.4 degrees this
                // frame.
                float deltaX = initialTouch.position.x - touch.position.x;
                float deltaY = initialTouch.position.y - touch.position.y;
                rotationX -= deltaY * Time.deltaTime * rotaionSpeed * direction;
                rotationY += deltaX * Time.deltaTime * rotaionSpeed * direction;
                cam.transform.eulerAngles = new Vector3(rotationX, rotationY, 0.0f);
            }

            else if (touch.phase == TouchPhase.Ended)
            {

            }
        }

    }
}
