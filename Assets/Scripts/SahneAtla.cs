/*
 * Sets 1920x1080 fullscreen, waits Sure seconds, shows Load, then loads Main Menu asynchronously.
 */
using System.Collections;
using UnityEngine;

public class SahneAtla : MonoBehaviour {
    public GameObject Load;
    public float Sure;
    public string Sahne;
    void Awake()
    {
        Screen.SetResolution(1920,1080,true);
        Invoke("LoadF", Sure);
    }
    void LoadF()
    {
        Load.gameObject.SetActive(true);
        StartCoroutine(Sahne1Yukle());
    }
    IEnumerator Sahne1Yukle()
    {
        AsyncOperation async = Application.LoadLevelAsync("Main Menu");

        yield return async;
            Debug.Log("load");

    }

}
