/*
 * Starts an asynchronous load of the scene named in nextName.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneMove : MonoBehaviour {

    public string nextName;

    public void NextScene()
    {
        SceneManager.LoadSceneAsync(nextName);
    }

}
