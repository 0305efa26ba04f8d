using UnityEngine;
using UnityEngine.UI;
public class SideWayColliderScriptZ : MonoBehaviour
{

    bool some2;
    bool some3;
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

        if (some2)
        {
            tempL = transform.position;
            tempL.x = tempL.x - 1;
            speed42.ChangeSpeed(3);
            Invoke("speedRetain42", 3);
            transform.position = tempL;
            Invoke("LeftReturn", 5);
            some2 = false;

        }
        if (some3)
        {
            tempF = transform.position;
            tempF.z = tempF.z + 1;
            speed42.ChangeSpeed(3);
            Invoke("speedRetain42", 3);
            transform.position = tempF;
            Invoke("RightReturn", 5);
            some3 = false;
        }


    }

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
            some2 = true;
        }

        if (col.gameObject.tag == "SideRight")
        {
            some3 = true;
        }
    }

    private void OnTriggerExit(Collider coll)
    {
        if (coll.gameObject.tag == "SideLeft")
        {
            some2 = false;
        }
        if (coll.gameObject.tag == "SideRight")
        {
            some3 = false;
        }
    }
}
