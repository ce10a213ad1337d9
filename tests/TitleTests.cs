/*
 * Drives the title scene through Play: the new game choice and modes, continuing a save, language
 * choice, the back key, button sounds, the review link and Google Play sign-in. Tests that need an
 * earlier run's prefs either set PlayerPrefs before building a Play with emptyPrefs: false, or
 * build a second Play that way after the first has saved. PlayGamesPlatform.SignInSucceeds is a
 * static switch that the sign-in test sets and puts back to false.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class TitleTests
{
    [Fact]
    public void T2_NewGameChoiceAndModes()
    {
        Play p = new Play().Title();
        // On empty prefs hard mode is locked, and with no save NewGameChoice opens newStart
        // directly, skipping the notice.
        Assert.Equal("shown", p.Show("MainScene.hardModeLock"));
        p.Do("call MainScene.NewGameChoice");
        Assert.Equal("shown", p.Show("MainScene.newStart"));
        Assert.Equal("hidden", p.Show("MainScene.noticeGame"));

        // monlife[3] is planted to show that GameModeHard clears it while storing mode 2 and the
        // Gate destination. GameModeNormal then overwrites the mode with 1, and the next scene
        // reaches Gate with gameStart 1.
        PlayerPrefs.SetInt("monlife[3]", 1);
        p.Do("call MainScene.GameModeHard");
        Assert.Equal(2, PlayerPrefs.GetInt("gameModeNum"));
        Assert.Equal("Gate", PlayerPrefs.GetString("MapNumLoding"));
        Assert.False(PlayerPrefs.HasKey("monlife[3]"));
        p.Do("call MainScene.GameModeNormal", "call SceneMove.NextScene", "wait 3.1");
        Assert.Equal("Gate", Runtime.SceneName);
        Assert.Equal(1, PlayerPrefs.GetInt("gameModeNum"));
        Assert.Equal(1, PlayerPrefs.GetInt("gameStart"));
    }

    [Fact]
    public void T2_WithASaveTheNoticeComesFirst()
    {
        // With a save and hardModeOpened in prefs, hard mode is unlocked and noticeGame comes
        // before newStart. NewGameNotice then opens newStart.
        PlayerPrefs.SetInt("saveFile", 1);
        PlayerPrefs.SetInt("hardModeOpened", 1);
        Play p = new Play(emptyPrefs: false).Title();
        Assert.Equal("hidden", p.Show("MainScene.hardModeLock"));
        p.Do("call MainScene.NewGameChoice");
        Assert.Equal("hidden", p.Show("MainScene.newStart"));
        Assert.Equal("shown", p.Show("MainScene.noticeGame"));
        p.Do("call MainScene.NewGameNotice");
        Assert.Equal("shown", p.Show("MainScene.newStart"));
    }

    [Fact]
    public void T3_ContinueASavedGame()
    {
        // One attack upgrade is saved. A fresh Play on the same prefs then shows 50 / 50 HP, level
        // 1 and a full bar (1), and loading lands in Gate with attack 11.
        Play p = new Play().NewGame().Do("call GameManager.AtkUpgrade", "touch SaveManager", "wait 0.1");
        p = new Play(emptyPrefs: false).Title().Do("call MainScene.ShowLoadInfo");
        Assert.Equal("50 / 50", p.Show("MainScene.hpLabel"));
        Assert.Equal("1", p.Show("MainScene.lvLabel"));
        Assert.Equal("1", p.Show("MainScene.heroHpbar"));
        p.Do("call MainScene.GameLoadBtn", "call SceneMove.NextScene", "wait 3.1");
        Assert.Equal("Gate", Runtime.SceneName);
        Assert.Equal("11", p.Show("GameManager.heroAtkLabel"));
    }

    [Fact]
    public void T4_LanguageIsStoredAndShown()
    {
        Play p = new Play().Title();
        // With no language stored, the chooser shows and label 0 is in Korean.
        Assert.Equal("shown", p.Show("MainScene.translateObj"));
        Assert.Equal("언어선택", p.Show("MainScene.mLangLabel[0]"));
        p.Do("call MainScene.SetEnglish");
        Assert.Equal(1, PlayerPrefs.GetInt("mLanguage"));
        // Label 3 is kept in English for comparison: Korean changes it. After SetDoich stores 8
        // and the title reloads, the chooser stays hidden and ShowTranslate brings back the same
        // text as English.
        string english = p.Show("MainScene.mLangLabel[3]");
        p.Do("call MainScene.SetKorean");
        Assert.Equal(0, PlayerPrefs.GetInt("mLanguage"));
        Assert.NotEqual(english, p.Show("MainScene.mLangLabel[3]"));
        p.Do("call MainScene.SetDoich");
        Assert.Equal(8, PlayerPrefs.GetInt("mLanguage"));

        p = new Play(emptyPrefs: false).Title();
        Assert.Equal("hidden", p.Show("MainScene.translateObj"));
        p.Do("call MainScene.ShowTranslate");
        Assert.Equal(english, p.Show("MainScene.mLangLabel[3]"));
    }

    [Fact]
    public void T5_BackKeyExitDialogAndQuit()
    {
        Play p = new Play().Title();
        // Escape on the plain title opens gameExit and sets the back counter to 1. A second escape
        // with newStart open closes both and returns the counter to 0.
        p.Do("key escape", "wait 0.1");
        Assert.Equal("shown", p.Show("MainScene.gameExit"));
        Assert.Equal("1", p.Show("BackBtn.btnBack"));
        p.Do("call MainScene.NewGameChoice", "key escape", "wait 0.1");
        Assert.Equal("hidden", p.Show("MainScene.gameExit"));
        Assert.Equal("hidden", p.Show("MainScene.newStart"));
        Assert.Equal("0", p.Show("BackBtn.btnBack"));
        // With back3Btn[1] shown and the counter at 2, escape hides that panel and lowers the
        // counter to 1. BtnMinus and GameQuit then bring it to 0 and set the host's Quit.
        MainScene.instance.back3Btn[1].SetActive(true);
        p.Do("call MainScene.BtnPlus", "call MainScene.BtnPlus", "key escape", "wait 0.1");
        Assert.Equal("hidden", p.Show("MainScene.back3Btn[1]"));
        Assert.Equal("1", p.Show("BackBtn.btnBack"));
        p.Do("call MainScene.BtnMinus", "call MainScene.GameQuit");
        Assert.Equal("0", p.Show("BackBtn.btnBack"));
        Assert.True(p.Host.Quit);
    }

    [Fact]
    public void T7_ButtonSounds()
    {
        Play p = new Play();
        p.Host.Start();
        // ButtonSnd runs on the splash at 0.1 s. Three seconds later the title is up, so the
        // second sound comes from MainTitleSnd.
        p.Do("wait 0.1", "call Opening.ButtonSnd", "wait 3", "call MainTitleSnd.BtnSound");
        Assert.Contains("sound: btnSound (Opening)", p.Out.ToString());
        Assert.Contains("sound: btnSound (MainTitleSnd)", p.Out.ToString());
    }

    [Fact]
    public void T8_ReviewLinkOpens()
    {
        // The review button prints its URL through the host.
        Play p = new Play().Title().Do("call MainScene.GoogleReviewLink");
        Assert.Contains("url: https://review.example/view", p.Out.ToString());
    }

    [Fact]
    public void O1_SignInFailsWithoutAServerAndSignOut()
    {
        // Loading the title already attempts a sign-in. With sign-in set to fail, the popup shows
        // the connection message.
        PlayGamesPlatform.SignInSucceeds = false;
        Play p = new Play().Title();
        Assert.Equal("shown", p.Show("GPGManager.loginPopupId"));
        Assert.Equal("Please, Check your Internet Connection", p.Show("GPGManager.logtext"));
        p.Do("call GPGManager.SignOut");
        Assert.Equal("you've already logged out", p.Show("GPGManager.logtext"));
        // The leaderboard opens without a sign-in and leaves the message as it was, while
        // achievements are not shown.
        p.Do("call GPGManager.ShowLeaderboardUI");
        Assert.Contains("leaderboard shown", p.Out.ToString());
        Assert.Equal("Please, Check your Internet Connection", p.Show("GPGManager.logtext"));
        p.Do("call GPGManager.ShowAchievementUI");
        Assert.DoesNotContain("achievements shown", p.Out.ToString());

        // Once sign-in can succeed, each ShowAchievementUI call shows achievements. The count of 2
        // is exact because none had been printed before.
        PlayGamesPlatform.SignInSucceeds = true;
        p.Do("call GPGManager.ShowAchievementUI", "call GPGManager.ShowAchievementUI");
        Assert.Equal(2, p.Out.ToString().Split("achievements shown").Length - 1);
        p.Do("call GPGManager.SignIn", "call GPGManager.SignOut");
        // The static switch goes back to false before the check, so it is restored even if the
        // check fails.
        PlayGamesPlatform.SignInSucceeds = false;
        Assert.Equal("Logout susscessful!", p.Show("GPGManager.logtext"));
    }

    [Fact]
    public void O1_MapAchievementsNeedASignIn()
    {
        // On the floor, GPGSManager.ToAchievement shows the same connection message, and
        // ToLeaderboard still opens the leaderboard.
        Play p = new Play().NewGame().Do("call GPGSManager.ToAchievement");
        Assert.Equal("Please, Check your Internet Connection", p.Show("GPGSManager.logtext"));
        p.Do("set GPGSManager.logtext x", "call GPGSManager.ToLeaderboard");
        Assert.Contains("leaderboard shown", p.Out.ToString());
    }
}
