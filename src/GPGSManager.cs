/*
 * Offers sign-out, achievement and leaderboard actions but never initializes or signs in itself,
 * so Play Games must already be activated elsewhere. Failures show the popup object with a message
 * in the label.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.UI;

public class GPGSManager : MonoBehaviour {
  
  public GameObject loginPopupId;
  public UILabel logtext;

    // Start is called before the first frame update
    void Start()
    { 
    }

   public void SignOut()
    {
        // Either branch shows the popup; only the message differs.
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

    public void ToAchievement(){

    // 로그인? 이 되어있을 경우
        if(Social.localUser.authenticated){
            Social.ShowAchievementsUI();
        }
        // 인터넷이 연결안됨
        else
        {
            // No sign-in is attempted here, so any unauthenticated state is reported as a
            // connection problem.
            loginPopupId.SetActive(true);
            logtext.text = "Please, Check your Internet Connection";
        }
    }
    public void ToLeaderboard(){

        
      Social.ReportScore(MainScene.instance.leaderTime, "LEADERBOARD_ID_PLACEHOLDER_B", (bool success) =>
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
           ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("LEADERBOARD_ID_PLACEHOLDER_B");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
}
