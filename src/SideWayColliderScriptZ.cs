/*
 * Shifts the object one unit when its trigger meets a SideLeft or SideRight collider and shifts it
 * back five seconds later. SideLeft lowers x and SideRight raises z. OnTriggerEnter only raises
 * flags, and Update applies them. Update also calls ChangeSpeed(3) on speed42 and schedules
 * ChangeSpeed(18) by name three seconds on.
 */
using UnityEngine;
using UnityEngine.UI;
public class SideWayColliderScriptZ : MonoBehaviour
{

    bool sideLeftEntered;
    bool sideRightEntered;
    Vector3 tempL;
    Vector3 tempF;
    Vector3 tempL1;
    Vector3 tempF1;

    public hoMove speed42;
    void Start()
    {

    }
    void Update()
    {

        if (sideLeftEntered)
        {
            tempL = transform.position;
            // Example: x 6 becomes 5 here, and LeftReturn adds the 1 back, giving 6.
            tempL.x = tempL.x - 1;
            speed42.ChangeSpeed(3);
            Invoke("speedRetain42", 3);
            transform.position = tempL;
            Invoke("LeftReturn", 5);
            // Reset after one move so the shift is not repeated each frame inside the trigger.
            sideLeftEntered = false;

        }
        if (sideRightEntered)
        {
            tempF = transform.position;
            tempF.z = tempF.z + 1;
            speed42.ChangeSpeed(3);
            Invoke("speedRetain42", 3);
            transform.position = tempF;
            Invoke("RightReturn", 5);
            sideRightEntered = false;
        }


    }

    /// <summary>
    /// Invoke locates this method by its name string; a rename would leave the ChangeSpeed(3) in
    /// place.
    /// </summary>
    void speedRetain42()
    {
        speed42.ChangeSpeed(18);
    }

    void LeftReturn()
    {
        tempL1 = transform.position;
        tempL1.x = tempL1.x + 1;
        transform.position = tempL1;
    }
    void RightReturn()
    {
        tempF1 = transform.position;
        tempF1.z = tempF1.z - 1;
        transform.position = tempF1;
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "SideLeft")
        {
            sideLeftEntered = true;
        }

        if (col.gameObject.tag == "SideRight")
        {
            sideRightEntered = true;
        }
    }

    private void OnTriggerExit(Collider coll)
    {
        if (coll.gameObject.tag == "SideLeft")
        {
            sideLeftEntered = false;
        }
        if (coll.gameObject.tag == "SideRight")
        {
            sideRightEntered = false;
        }
    }
}
