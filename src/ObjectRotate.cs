/*
 * Spins the object about its local up axis at arrowRotSpeed degrees per second. The speed is
 * static and shared by every instance, and any instance's Start resets it to 2500.
 */
using UnityEngine;


public class ObjectRotate : MonoBehaviour
{
    public static float arrowRotSpeed = 2500f;

    void Start()
    {
        arrowRotSpeed = 2500;
    }

    void Update()
    {
        transform.Rotate(Vector3.up * Time.deltaTime * arrowRotSpeed, Space.Self);
    }
}
