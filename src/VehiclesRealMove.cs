/*
 * Shifts the object 2.8 units along world x when its trigger meets a Boxraycast or Boxraycast2
 * collider, depending on its local x, and shifts it back four seconds later. OnTriggerEnter checks
 * the tag and position and raises a flag. Update consumes the flag, moves the transform and
 * schedules the return by method name. Leaving either tagged collider clears the flag and
 * activates colliderOne and colliderTwo.
 */
using UnityEngine;
using UnityEngine.UI;
public class VehiclesRealMove : MonoBehaviour
{
    /// <summary>
    /// Set for a Boxraycast hit at local x of 3 or more; Update clears it after one move.
    /// </summary>
    bool some;
    bool some1;
    public GameObject colliderOne;
    public GameObject colliderTwo;
    Vector3 temp;
    Vector3 temp2;
    Vector3 temp3;
    Vector3 xLeftTemp, xRightTemp;
    Vector3 temp4;
    Vector3 temp5;
    void Start()
    {

    }
    void Update()
    {
        if (some)
        {
            temp = transform.position;
            // Example: x 3.2 becomes 6.0, and TurnBackLeft takes it back to 3.2 four seconds
            // later.
            temp.x = temp.x + 2.8f;


            transform.position = temp;
            Invoke("TurnBackLeft", 4);
            some = false;
        }

        if (some1)
        {
            temp3 = transform.position;
            temp3.x = temp3.x - 2.8f;

            transform.position = temp3;
            Invoke("TurnBackRight", 4);
            some1 = false;
        }

    }

    void TurnBackLeft()
    {
        xLeftTemp = transform.position;
        // Mathf.Lerp clamps t to 0..1, and Time.time*5 reaches 1 at 0.2 s of play, so after that
        // this returns the full x − 2.8 in one step.
        xLeftTemp.x = Mathf.Lerp(xLeftTemp.x, xLeftTemp.x - 2.8f, Time.time * 5);


        transform.position = xLeftTemp;
    }

    void TurnBackRight()
    {
        xRightTemp = transform.position;
        xRightTemp.x = Mathf.Lerp(xRightTemp.x, xRightTemp.x + 2.8f, Time.time * 5);


        transform.position = xRightTemp;
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Boxraycast")
        {
            // This tests local x while the move changes world x. At a local x of exactly 3, this
            // test and the Boxraycast2 test both pass.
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
    void someFun()
    {
        some = false;
    }
    void some1Fun()
    {
        some1 = false;
    }

    private void OnTriggerExit(Collider coll)
    {
        if (coll.gameObject.tag == "Boxraycast")
        {
            some = false;
            // Exiting either tagged collider activates both referenced objects.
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
