/*
 * Startup script: caps the frame rate at 60, saves the device sleep timeout into GameManager and
 * disables screen sleep. It then loads the asset bundle and the cards before switching to
 * MainScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class StartScript : MonoBehaviour
{
    void Start()
    {
        Application.targetFrameRate = 60;
        GameManager.InitialSleepTimeout = Screen.sleepTimeout;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        StartCoroutine(Loader());
	}

    IEnumerator Loader()
    {
        // In the editor, bundle loading, card loading and the cloud transition are all skipped,
        // and MainScene loads at once.
        if (!Application.isEditor)
        {
            yield return StartCoroutine(QualityManager.Instance.LoadBundle());
            // Cards start loading only after the bundle coroutine has finished.
            yield return StartCoroutine(QualityManager.Instance.LoadCards());
        }

        if (!Application.isEditor)
            QualityManager.Instance.ShowClouds(Loaded);
        else
            Loaded();
    }

    void Loaded()
    {
        SceneManager.LoadScene("MainScene");
    }

}
