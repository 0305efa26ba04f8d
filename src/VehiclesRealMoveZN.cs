/*
 * Shifts the object 2.8 units along world x when its trigger meets a Boxraycast or Boxraycast2
 * collider, in the opposite direction to the Z variant, and reverses the shift four seconds later.
 * Boxraycast lowers x when local x is at least 3, and Boxraycast2 raises it when local x is at
 * most 3. Update consumes flags set in OnTriggerEnter. Exits clear them and activate both
 * referenced objects.
 */
using UnityEngine;
using UnityEngine.UI;
public class VehiclesRealMoveZN : MonoBehaviour
{
    public bool some;
    public bool some1;
    public GameObject colliderOne;
    public GameObject colliderTwo;
    Vector3 temp;
    float temp2;
    Vector3 temp3;
    Vector3 xLeftTemp_ZN, xRightTemp_ZN;
    void Start()
    {
    }
    void Update()
    {
        if (some)
        {
            temp = transform.position;
            // Example: x 5 becomes 2.2, and TurnBackLeft_ZN adds 2.8 back after 4 s, giving 5.
            temp.x = temp.x - 2.8f;
            transform.position = temp;
            Invoke("TurnBackLeft_ZN", 4);
            // Cleared at once, so one entry gives one move and one scheduled return.
            some = false;
        }

        if (some1)
        {
            temp = transform.position;
            temp.x = temp.x + 2.8f;
            transform.position = temp;
            Invoke("TurnBackRight_ZN", 4);
            some1 = false;
        }

    }

    void TurnBackLeft_ZN()
    {
        xLeftTemp_ZN = transform.position;

        xLeftTemp_ZN.x = xLeftTemp_ZN.x + 2.8f;
        transform.position = xLeftTemp_ZN;
    }

    void TurnBackRight_ZN()
    {
        xRightTemp_ZN = transform.position;
        xRightTemp_ZN.x = xRightTemp_ZN.x - 2.8f;
        transform.position = xRightTemp_ZN;
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Boxraycast")
        {
            // The test uses local x while the move changes world x. At exactly 3, both this test
            // and the Boxraycast2 test pass.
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
