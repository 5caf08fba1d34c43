/*
 * In Awake, activates each cube whose matching flag is true and leaves the other cubes as they
 * are.
 */
using UnityEngine;

public class prefabScript : MonoBehaviour
{
    public GameObject[] GOCubes;
    public bool[] GOCubesPresentOrNot;

    private void Awake()
    {
        for (int i = 0; i < GOCubes.Length; i++)
        {
            // GOCubesPresentOrNot is indexed with the same i, so it must be at least as long as
            // GOCubes.
            if (GOCubesPresentOrNot[i])
            {
                GOCubes[i].SetActive(true);
            }
        }
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
