using UnityEngine;

public class bl_CreateItemExample : MonoBehaviour {

    private bl_MMExampleManager exampler;
    private bl_MiniMap MiniMap; //Our way/area to access to the MiniMap component.

	void Start()
    {
        exampler = GetComponent<bl_MMExampleManager>();
        // MiniMap is fetched only here; if it is null at Start, Update returns at once for the
        // lifetime of this component.
        MiniMap = exampler.GetActiveMiniMap;
	}

    void Update()
    {
        if (MiniMap == null)
            return;

        if (Input.GetButtonDown("Fire1"))
        {
            CreateItem();
        }
        if (Input.GetKeyDown(KeyCode.H))
        {
            MiniMap.DoHitEffect();
        }
    }

    void CreateItem()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        // Only a click that hits a collider creates an item; clicks on empty space do nothing.
        if (Physics.Raycast(ray, out hit))
        {
            Debug.DrawLine(ray.origin, hit.point, Color.red);
            bl_MMItemInfo item = new bl_MMItemInfo(hit.point);//Create a new instance of my item that store all the info of the item that i want to create.
            MiniMap.CreateNewItem(item);//Create a new item with my item info.
        }
    }
}
