/*
 * Any collider entering this trigger activates every Ac object, and any collider leaving
 * deactivates every Kapa object.
 */
using UnityEngine;

public class ColliderController : MonoBehaviour
{
    public GameObject[] Ac;
    public GameObject[] Kapa;

    void OnTriggerEnter(Collider other)
    {
        foreach (GameObject item in Ac)
        {
            item.SetActive(true);
        }
    }

    void OnTriggerExit(Collider other)
    {
        foreach (GameObject item in Kapa)
        {
            item.SetActive(false);
        }
    }
}
