/*
 * Raises the parent object by 0.005 units per frame, so the rate depends on frame rate.
 */
using UnityEngine;

public class move : MonoBehaviour
{
    private Vector3 temp;

    private void Start()
    {
    }

    private void Update()
    {
        temp = transform.parent.position;
        temp.y += 0.005f;
        transform.parent.position = temp;
    }
}
