using UnityEngine;

public class destroyCar : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Any object tagged "Traffic" that enters this trigger is destroyed.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "Traffic")
        {
            Destroy(col.gameObject);
        }

    }

}
