/*
 * Shifts the object 2.8 units along world z when its trigger meets a Boxraycast or Boxraycast2
 * collider, and undoes the shift four seconds later. Which branch applies depends on the object's
 * local x compared with 2.5. OnTriggerEnter raises a public flag that the next Update consumes.
 * Exiting a tagged collider clears the flag and activates colliderOne and colliderTwo.
 */
using UnityEngine;
using UnityEngine.UI;
public class VehiclesRealMoveXN : MonoBehaviour
{
    /// <summary>
    /// Public, so a value set from the Inspector or another script also triggers one shift on the
    /// next Update.
    /// </summary>
    public bool some;
    public bool some1;
    public GameObject colliderOne;
    public GameObject colliderTwo;
    Vector3 temp;
    float temp2;
    Vector3 temp3;
    Vector3 xLeftTemp_XN, xRightTemp_XN;

    void Start()
    {
       
    }
    void Update()
    {
        if (some)
        {
            temp = transform.position;
            // Example: z 10 becomes 12.8, and TurnBackLeft_XN takes it back to 10 after 4 s.
            temp.z = temp.z + 2.8f;
            transform.position = temp;
            Invoke("TurnBackLeft_XN", 4);
            some = false;
        }

        if (some1)
        {
            temp = transform.position;
            temp.z = temp.z - 2.8f;
            transform.position = temp;
            Invoke("TurnBackRight_XN", 4);
            some1 = false;
        }

    }

    void TurnBackLeft_XN()
    {
        xLeftTemp_XN = transform.position;

        xLeftTemp_XN.z = xLeftTemp_XN.z - 2.8f;
        transform.position = xLeftTemp_XN;
    }

    void TurnBackRight_XN()
    {
        xRightTemp_XN = transform.position;
        xRightTemp_XN.z = xRightTemp_XN.z + 2.8f;
       transform.position = xRightTemp_XN;
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Boxraycast")
        {
            // The test reads local x but the shift moves world z; at exactly 2.5 both tag tests
            // pass.
            if (transform.localPosition.x >= 2.5f)
            {
                some = true;
            }
        }

        if (col.gameObject.tag == "Boxraycast2")
        {
            if (transform.localPosition.x <= 2.5f)
            {
                some1 = true;
            }
        }
    }

    private void OnTriggerExit(Collider coll)
    {
        if (coll.gameObject.tag == "Boxraycast")
        {
            some = false;
            // Both objects are activated whichever of the two tagged colliders is left.
            colliderOne.SetActive(true);
            colliderTwo.SetActive(true);
        }
        if (coll.gameObject.tag == "Boxraycast2")
        {
            some1 = false;
            colliderOne.SetActive(true);
            colliderTwo.SetActive(true);
        }

    }
}
