/*
 * Two seconds after start, shows Loading and loads "GameScene 1 Level" asynchronously in a
 * coroutine.
 */
using UnityEngine;
using System.Collections;

public class GameSceneIntro : MonoBehaviour
{
    public GameObject Loading;

	void Start()
	{
        Invoke("SahneDegis", 2.0f);
	}

	void Update()
	{
	
	}

    void SahneDegis()
    {
        Loading.SetActive(true);
        StartCoroutine(Sahne1Yukle());
    }

    IEnumerator Sahne1Yukle()
    {
        AsyncOperation async = Application.LoadLevelAsync("GameScene 1 Level");

        // Yielding the AsyncOperation resumes the coroutine once loading has finished.
        yield return async;
        Debug.Log("load");
    }
}
