/*
 * Spawns cars at this object's own position and rotation in an endless loop. Start calls create
 * after 0.1 seconds. create spawns one car and schedules create2 six seconds later, and create2
 * spawns one and schedules create nine seconds later. Each spawn picks car1 or car2 at random.
 */
using UnityEngine;

public class Instantiate_Cars : MonoBehaviour
{
	public GameObject car1;
	public GameObject car2;
	public Transform spawnPos;
    private int ran;
    private int firstCar;
    private int Secondcar;

    // Use this for initialization
    void Start()
    {
        firstCar = 1;
        Secondcar = 3;
        Invoke("create",0.1f);
		
    }

    // Update is called once per frame
    void Update()
    {
		
    }
		

    void create() {
        // The integer overload excludes the upper bound, so Range(1, 3) yields only 1 or 2 and one
        // branch always runs.
        ran = Random.Range(firstCar, Secondcar);
        if (ran == 1)
        {
            Instantiate(car1, transform.position, transform.rotation);
            Invoke("create2", 6f);
           
        }
        else if (ran == 2)
        {
            Instantiate(car2, transform.position, transform.rotation);
            Invoke("create2", 6f);
        }
    }

    void create2() {
        ran = Random.Range(firstCar, Secondcar);
        if (ran == 1)
        {
            Instantiate(car1, transform.position, transform.rotation);
            Invoke("create", 9f);
        }
        else if (ran == 2)
        {
            Instantiate(car2, transform.position, transform.rotation);
            Invoke("create", 9f);
        }
    }
}
