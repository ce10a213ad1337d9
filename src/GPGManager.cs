/*
 * Starts Google Play Games when the scene starts and tries to sign in at once. Sign-in failure,
 * sign-out, achievements and the leaderboard all report through one popup object and its label, so
 * both fields must be assigned before any of them run.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.UI;

public class GPGManager : MonoBehaviour {
    public GameObject loginPopupId;
    public UILabel logtext;

    // Start is called before the first frame update
    void Start()
    {
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();

        // The configuration is registered before Activate, and Activate makes Play Games the
        // Social.Active platform that the cast in ShowLeaderboardUI depends on.
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();


        SignIn();
    }

    public void SignIn(){
        PlayGamesPlatform.Instance.Authenticate((bool success) => {
            if (success){
            }
            else {
             // Sign-in has failed here, so SignOut takes its not-authenticated branch and writes
             // its own message; the next lines then overwrite it with the connection message.
             SignOut();
             loginPopupId.SetActive(true);
             logtext.text = "Please, Check your Internet Connection";
            }
        });
    }

    public void SignOut()
    {
        if (PlayGamesPlatform.Instance.IsAuthenticated())
        {
            PlayGamesPlatform.Instance.SignOut();
            loginPopupId.SetActive(true);
            logtext.text = "Logout susscessful!";
        }
        else if(!PlayGamesPlatform.Instance.IsAuthenticated()){
            loginPopupId.SetActive(true);
            logtext.text = "you've already logged out";
        }
    }

 //업적UI
    public void ShowAchievementUI()
    {
        //이전에 로그인하지 않으면 로그인 설정 먼저 부뚠키기
        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    Social.ShowAchievementsUI();
                }
                else {
                    loginPopupId.SetActive(true);
                    logtext.text = "Please, Check your Internet Connection";
                }
            });
        }
        else {
            Social.ShowAchievementsUI();
        }
    }

    //리더보드
    public void ShowLeaderboardUI()
    {  
      // The board below opens straight away, without waiting for this report's callback.
      Social.ReportScore(MainScene.instance.leaderTime, "LEADERBOARD_ID_PLACEHOLDER_A", (bool success) =>
    {
        if (success)
        {
            print("successfully reported");
        }
        else {
            loginPopupId.SetActive(true);
            logtext.text = "Please, Check your Internet Connection";
        }
      });
           ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("LEADERBOARD_ID_PLACEHOLDER_A");        
    }

}
