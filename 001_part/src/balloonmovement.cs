/*
 * After this object touches one named "wagen  1", it lifts its parent upward on every later frame.
 */
using UnityEngine;

public class balloonmovement : MonoBehaviour
{
    private Vector3 temp;
    private bool move;

    private void Start()
    {
        move = false;
    }

    private void Update()
    {
        // The rise is 0.025 units per frame, not per second, so the speed depends on frame rate.
        if (move)
        {
            temp = transform.parent.position;
            temp.y += 0.025f;
            transform.parent.position = temp;
        }
    }

    private void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.name == "wagen  1")
        {
            move = true;
        }
    }
}
