/*
 * Loading screen that reads the target scene name from PlayerPrefs, starts loading that scene
 * asynchronously with activation held back, and fills a slider while it loads. Update advances the
 * fill with elapsed time and allows activation once two seconds have passed, so the screen stays
 * up at least that long.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour
{
    public string SceneName;
    public UISprite slider;
    private bool IsDone = false;
    private float fTime = 0.0f;
    AsyncOperation async_operation;

    // Use this for initialization
    void Start()
    {

        MainScene.instance.MapNumLoding = PlayerPrefs.GetString("MapNumLoding");
        SceneName = MainScene.instance.MapNumLoding;

        // StartCoroutine runs StartLoad up to its first yield right away, so async_operation is
        // already set when Update first reads it.
        StartCoroutine(StartLoad(SceneName));
    }

    // Update is called once per frame
    void Update()
    {
        fTime += Time.deltaTime;

        // Both this line and the coroutine write fillAmount each frame, with elapsed seconds here
        // and load progress there.
        slider.fillAmount = fTime;

        if (fTime >= 2.0f)
            async_operation.allowSceneActivation = true;
    }

    public IEnumerator StartLoad(string strSceneName)
    {
        async_operation = SceneManager.LoadSceneAsync(strSceneName);
        async_operation.allowSceneActivation = false;

        if (IsDone == false)
        {
            IsDone = true;

            // Unity holds progress at 0.9 while allowSceneActivation is false, so the loop ends
            // there and does not wait for activation.
            while (async_operation.progress < 0.9f)
            {
                 slider.fillAmount = async_operation.progress;
                yield return true;
            }
        }
    }
}
