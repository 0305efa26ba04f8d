/*
 * Shifts the object 2.5 units along world x when its trigger meets a Boxraycast or Boxraycast2
 * collider, and shifts it back four seconds later. Boxraycast adds 2.5 when local x is at least 3,
 * and Boxraycast2 subtracts 2.5 when local x is at most 3. Flags raised in OnTriggerEnter are
 * consumed by Update. Exiting a tagged collider clears the flag and activates both referenced
 * objects.
 */
using UnityEngine;
using UnityEngine.UI;
public class VehiclesRealMoveZ : MonoBehaviour
{
    public bool some;
    public bool some1;
    public GameObject colliderOne;
    public GameObject colliderTwo;
    Vector3 temp;
    float temp2;
    Vector3 temp3;
    Vector3 xLeftTemp_Z, xRightTemp_Z;

    void Start()
    {
        
    }
    void Update()
    {
        if (some)
        {
            temp = transform.position;
            // Example: x 4 becomes 6.5, and TurnBackLeft_Z returns it to 4 after 4 s.
            temp.x = temp.x + 2.5f;
            transform.position = temp;
            Invoke("TurnBackLeft_Z", 4);
            // Cleared after one move so staying inside the trigger does not repeat the shift every
            // frame.
            some = false;
        }

        if (some1)
        {
            temp3 = transform.position;
            temp3.x = temp3.x - 2.5f;
            transform.position = temp3;
            Invoke("TurnBackRight_Z", 4);
            some1 = false;
        }

    }

    void TurnBackLeft_Z()
    {
        xLeftTemp_Z = transform.position;

        xLeftTemp_Z.x = xLeftTemp_Z.x - 2.5f;
        transform.position = xLeftTemp_Z;
    }

    void TurnBackRight_Z()
    {
        xRightTemp_Z = transform.position;
        xRightTemp_Z.x = xRightTemp_Z.x + 2.5f;
        transform.position = xRightTemp_Z;
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Boxraycast")
        {
            // At a local x of exactly 3, this test and the Boxraycast2 test both pass, so entering
            // both colliders gives two opposite shifts.
            if (transform.localPosition.x >= 3)
            {
                some = true;
            }
        }

        if (col.gameObject.tag == "Boxraycast2")
        {
            if (transform.localPosition.x <= 3)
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
