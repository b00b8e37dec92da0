/*
 * At Start, fills the rectangle between two marker objects with copies of the "msk" resource on a
 * 0.02 grid. When a collider tagged Tag_String enters, its BoxCollider is turned off and its
 * SpriteMask on, so each one reacts once.
 */
using UnityEngine;

public class Mask_Script : MonoBehaviour
{
    public GameObject start_point;
    public GameObject end_point;
    public string Tag_String = string.Empty;
    Vector3 start_axis;
    Vector3 end_axis;
    bool ch = false;
    // Use this for initialization
    void Start()
    {
        start_axis = start_point.transform.position;
        end_axis = end_point.transform.position;
      
        instantiate_fun();

    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == Tag_String)
        {
           
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<SpriteMask>().enabled = true;


        }
    }
    void instantiate_fun()
    {

        // Rows run from start down to end and columns from left to right; a 0.1 by 0.1 area gives
        // about 5 by 5, or 25, copies.
        for (float i = start_axis.y; i > end_axis.y; i -= 0.02f)
        {
            for (float j = start_axis.x; j < end_axis.x; j += 0.02f)
            {
                Instantiate(Resources.Load("msk"), new Vector3(j, i, 0), Quaternion.identity);
            }
        }
    }
   
}
