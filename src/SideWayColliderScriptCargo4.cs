/*
 * Moves the object one unit along z when its trigger enters a SideLeft or SideRight collider, then
 * reverses the move. SideLeft adds 1 and SideRight subtracts 1. OnTriggerEnter sets flags that the
 * next Update consumes. Update calls ChangeSpeed(3) on speed4, then schedules ChangeSpeed(21)
 * after 3 s and the opposite move after 5 s.
 */
using UnityEngine;
using UnityEngine.UI;
public class SideWayColliderScriptCargo4 : MonoBehaviour
{

    bool sideLeftEntered;
    bool sideRightEntered;
    Vector3 tempL;
    Vector3 tempF;
    Vector3 tempL1;
    Vector3 tempF1;

    public hoMove speed4;
    void Start()
    {

    }
    void Update()
    {

        if (sideLeftEntered)
        {
            tempL = transform.position;
            // Example: z 0 becomes 1, and LeftReturn subtracts the 1 five seconds later, so z is 0
            // again.
            tempL.z = tempL.z + 1;
            speed4.ChangeSpeed(3);
            Invoke("speedRetainFun4", 3);
            transform.position = tempL;
            Invoke("LeftReturn", 5);
            // Cleared after one move; if both tags were entered in the same frame, both branches
            // run and the two shifts cancel.
            sideLeftEntered = false;

        }
        if (sideRightEntered)
        {
            tempF = transform.position;
            tempF.z = tempF.z - 1;
            speed4.ChangeSpeed(3);
            Invoke("speedRetainFun4", 3);
            transform.position = tempF;
            Invoke("RightReturn", 5);
            sideRightEntered = false;
        }


    }

    void speedRetainFun4()
    {
        speed4.ChangeSpeed(21);
    }

    void LeftReturn()
    {
        tempL1 = transform.position;
        tempL1.z = tempL1.z - 1;
        transform.position = tempL1;
    }
    void RightReturn()
    {
        tempF1 = transform.position;
        tempF1.z = tempF1.z + 1;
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

    /// <summary>
    /// Clearing a flag here only matters when the exit comes before Update has consumed the entry.
    /// </summary>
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
