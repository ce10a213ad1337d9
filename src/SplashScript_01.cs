/*
 * Waits delaTime seconds, 3 by default, after the scene starts and then loads the MainTitle scene
 * asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScript_01 : MonoBehaviour
{
    public float delaTime = 3;
    IEnumerator Start()
    {
        yield return new WaitForSeconds(delaTime);
        SceneManager.LoadSceneAsync("MainTitle");
    }
}
