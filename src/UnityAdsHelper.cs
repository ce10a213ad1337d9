using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsHelper : MonoBehaviour
{
#if UNITY_ANDROID
    private const string android_game_id = "YOUR_ANDROID_GAME_ID";
    private const string ios_game_id = "YOUR_IOS_GAME_ID";
#endif


    private const string rewarded_video_id = "rewardedVideo";
    public GameObject noAd;

    private void Start()
    {
        Initialize();
    }

    private void Initialize()
    {
#if UNITY_ANDROID
        Advertisement.Initialize(android_game_id);
#endif
    }

    public void ShowRewardedAd()
    {
        if (Advertisement.IsReady(rewarded_video_id))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show(rewarded_video_id, options);
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                if (GameManager.instance.GPPNLv >= 1 && GameManager.instance.GPPNLv <= 10)
                {
                    GameManager.instance.GPowerTimeNum = 180 + 60 * GameManager.instance.GPPNLv;
                }
                GameManager.instance.GPowerBoolNum = 1;
                GameManager.instance.powerTimeObj.SetActive(true);
                GameManager.instance.powerDoing.SetActive(true);
                PlayerPrefs.SetInt("mainPowerBoolNum", GameManager.instance.GPowerBoolNum);

                GameManager.instance.powerExp++;
                PlayerPrefs.SetInt("mainPowerExp", GameManager.instance.powerExp);
                BackBtn.instance.btnBack--;
                GameManager.instance.UnPause();

                if (GameManager.instance.GPPNLv < 10)
                {
                    if (GameManager.instance.powerExp >= 10)
                    {
                        GameManager.instance.powerExp = 0;
                        PlayerPrefs.SetInt("mainPowerExp", GameManager.instance.powerExp);

                        GameManager.instance.GPPNLv += 1;
                        PlayerPrefs.SetInt("mPPNLv", GameManager.instance.GPPNLv);
                    }
                }
                else if (GameManager.instance.GPPNLv >= 10)
                {
                    GameManager.instance.powerExp = 10;
                    PlayerPrefs.SetInt("mainPowerExp", GameManager.instance.powerExp);
                    GameManager.instance.GPPNLv = 10;
                    PlayerPrefs.SetInt("mPPNLv", GameManager.instance.GPPNLv);
                }
                GameManager.instance.Invoke("StatReset", 0.0f);
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                noAd.SetActive(true);
                GameManager.instance.UnPause();
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                noAd.SetActive(true);
                GameManager.instance.UnPause();
                break;
        }
    }
}
