/*
 * When this object collides with anything tagged Avoid, it spawns the assigned prefab at its own
 * position and rotation, then destroys itself.
 */
using UnityEngine;

public class instantiation : MonoBehaviour
{
    public GameObject prefebblack;
    private GameObject blackeffect;

    private void Start()
    {
    }

    private void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Avoid")
        {
            blackeffect = (GameObject)Instantiate(prefebblack, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }
}
