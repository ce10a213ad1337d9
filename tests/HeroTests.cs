/*
 * Checks the hero side of a run through the same Play commands as the battle tests: new-game
 * stats, continuing a save, stat points, potions and their timers, final-skill choice, avatars,
 * pause and the back key, control layout, lives after a game over, play time and the leaderboard,
 * and dialogs. Most tests start from NewGame and read results through Show, PlayerPrefs and
 * Runtime.SceneName. The continue test instead builds a second Play that keeps the first one's
 * prefs and enters through the title.
 */
using UnityEngine;
using Xunit;

public class HeroTests
{
    [Fact]
    public void G1_NewGameSetsUpTheHero()
    {
        Play p = new Play().NewGame();
        Assert.Equal("1", p.Show("GameManager.heroLvLabel"));
        Assert.Equal("50 / 50", p.Show("GameManager.heroHpLabel"));
        Assert.Equal("10", p.Show("GameManager.heroAtkLabel"));
        Assert.Equal("3", p.Show("GameManager.heroDfnLabel"));
        Assert.Equal("shown", p.Show("Dialog.dialogs[0]"));
        Assert.Equal(1, PlayerPrefs.GetInt("gameStart"));
        // A new game starts the hero at (0, −17, 0), and the log must hold no "exception:" line.
        Assert.Equal(new Vector3(0, -17, 0), GameManager.instance.Hero.transform.position);
        Assert.DoesNotContain("exception", p.Out.ToString());
    }

    [Fact]
    public void G1_ContinueRestoresTheRunAndHidesWhatWasTaken()
    {
        // The first run saves by touching SaveManager. The second Play, with emptyPrefs false,
        // keeps those prefs, so the title's load button continues that run after the 3.1 s scene
        // move.
        Play p = new Play().NewGame().Do("call GameManager.DfnUpgrade", "set GameManager.inGameMonLife[0] 1",
            "set GameManager.inGameItemLife[4] 1", "set GameManager.normalKey 3", "set GameManager.gold 1234", "touch SaveManager", "wait 0.5");
        p = new Play(emptyPrefs: false).Title().Do("call MainScene.GameLoadBtn", "call SceneMove.NextScene", "wait 3.1");
        // DfnUpgrade had raised defence from 3 to 4. Item 5 stays shown, so only the flagged item
        // 4 is hidden.
        Assert.Equal("4", p.Show("GameManager.heroDfnLabel"));
        Assert.Equal("3", p.Show("GameManager.normalKey"));
        Assert.Equal("1234", p.Show("GameManager.gold"));
        Assert.Equal("hidden", p.Show("MonsterLifeManager.monsteres[0]"));
        Assert.Equal("hidden", p.Show("ItemLifeManager.items[4]"));
        Assert.Equal("shown", p.Show("ItemLifeManager.items[5]"));
    }

    [Fact]
    public void G2_StatPointsGoToAttackAndDefence()
    {
        // Two points: attack goes from 10 to 11, then defence from 3 to 4, and totalDef follows
        // the defence label.
        Play p = new Play().NewGame().Do("set GameManager.statPoint 2", "call GameManager.AtkUpgrade");
        Assert.Equal("11", p.Show("GameManager.heroAtkLabel"));
        Assert.Equal("hidden", p.Show("GameManager.statUp[2]"));
        p.Do("call GameManager.DfnUpgrade");
        Assert.Equal("4", p.Show("GameManager.heroDfnLabel"));
        Assert.Equal("4", p.Show("GameManager.totalDef"));
        Assert.Equal("shown", p.Show("GameManager.statUp[2]"));
    }

    [Fact]
    public void G3_PotionWithNoneLeftOpensThePopup()
    {
        Play p = new Play().NewGame().Do("call GameManager.HealPotionStart");
        Assert.Equal("shown", p.Show("GameManager.healPop"));
        p.Do("call GameManager.RarePotionStart");
        Assert.Equal("shown", p.Show("GameManager.rarePop"));
        // An open potion popup stops the game at time scale 0.
        Assert.Equal("0", p.Show("Time.timeScale"));
        // 4 of 10 experience at level 1 fills the bar to 4 / 10 = 0.4.
        p.Do("set GameManager.healExp 4", "call GameManager.HealReset");
        Assert.Equal("Lv1", p.Show("GameManager.healLvInforLabel"));
        Assert.Equal("4 / 10", p.Show("GameManager.healExpLabel"));
        Assert.Equal("0.4", p.Show("GameManager.healPopBar"));
    }

    [Fact]
    public void G3_PowerPotionBuffsCountsDownAndEnds()
    {
        // The first use leaves 1 of 2 potions and raises attack to 11; the timer starts at 06:00
        // and reads 05:59 after 0.5 s.
        Play p = new Play().NewGame().Do("set GameManager.GpowerPotionNum 2", "call GameManager.PowerPotionStart", "wait 0.5");
        Assert.Equal("11", p.Show("GameManager.totalAtk"));
        Assert.Equal("1", p.Show("GameManager.GpowerPotionNum"));
        Assert.Equal("05:59", p.Show("GameManager.powerTimeLabel"));
        // A second use while the buff runs only opens alreadyPop.
        p.Do("call GameManager.PowerPotionStart");
        Assert.Equal("shown", p.Show("GameManager.alreadyPop"));
        // 0.5 + 59.5 = 60 s gone gives 05:00; 300.1 s more makes 360.1 s, past six minutes, so
        // attack is back to 10.
        p.Do("wait 59.5");
        Assert.Equal("05:00", p.Show("GameManager.powerTimeLabel"));
        p.Do("wait 300.1");
        Assert.Equal("10", p.Show("GameManager.totalAtk"));
        Assert.Equal("hidden", p.Show("GameManager.powerDoing"));
    }

    [Fact]
    public void G3_TimerLabelNeverShowsSixtySeconds()
    {
        // After 0.3 s, 359.7 s are left, which is 5 minutes and 59.7 seconds; the label shows
        // 05:59, not a rounded 05:60.
        Play p = new Play().NewGame().Do("set GameManager.GhealPotionNum 1", "call GameManager.HealPotionStart", "wait 0.3");
        Assert.Equal("05:59", p.Show("GameManager.healTimeLabel"));
    }

    [Fact]
    public void G4_FinalSkillChoiceAndInfo()
    {
        Play p = new Play().NewGame();
        string[] choices = { "FinalSkillChoiced", "FinalVolChoiced", "FinalBChoiced", "FinalChoicedCancel" };
        for (int i = 0; i < choices.Length; i++)
        {
            // Each choice saves its index, from FinalSkillChoiced at 0 to FinalChoicedCancel at 3.
            p.Do("call GameManager." + choices[i]);
            Assert.Equal(i, PlayerPrefs.GetInt("MainFinalBookNum"));
        }
        p.Do("call GameManager.SkillInformation01");
        // The text is read in the default language and again with mLanguage 1; it only has to
        // differ.
        string korean = p.Show("GameManager.skillInformation");
        MainScene.instance.mLanguage = 1;
        p.Do("call GameManager.SkillInformation01");
        Assert.NotEqual(korean, p.Show("GameManager.skillInformation"));
    }

    [Fact]
    public void G5_AvatarsChangeTheTotalsBattlesUse()
    {
        // Owning the black suit unblocks slot 0, while slot 1 stays blocked.
        Play p = new Play().NewGame().Do("set GameManager.blacksuitNum 1", "call GameManager.DominateOpen");
        Assert.Equal("hidden", p.Show("GameManager.avataDoBlock[0]"));
        Assert.Equal("shown", p.Show("GameManager.avataDoBlock[1]"));
        // The black suit lifts attack from 10 to 13 and rank to 1; the dark knight swaps that for
        // defence 4 with attack back at 10; unequipping restores defence 3 and rank 0.
        p.Do("call GameManager.BlackSuitEquip");
        Assert.Equal("13", p.Show("GameManager.totalAtk"));
        Assert.Equal("13", p.Show("GameManager.heroAtkLabel"));
        Assert.Equal(1, PlayerPrefs.GetInt("userRank"));
        Assert.Equal("shown", p.Show("GameManager.HeroAvataAni2[0]"));
        p.Do("call GameManager.DarkKnightEquip");
        Assert.Equal("4", p.Show("GameManager.totalDef"));
        Assert.Equal("10", p.Show("GameManager.totalAtk"));
        p.Do("call GameManager.UnEquipAvata");
        Assert.Equal("3", p.Show("GameManager.totalDef"));
        Assert.Equal(0, PlayerPrefs.GetInt("userRank"));
    }

    [Fact]
    public void G6_PauseAndTheBackKeyInAMap()
    {
        Play p = new Play().NewGame().Do("call GameManager.Pause");
        Assert.Equal("0", p.Show("Time.timeScale"));
        // The open back panel holds the time scale at 0; after BtnPlus the next escape leaves
        // btnBack at 1, and one more closes the panel and restores the time scale to 1.
        p.Do("call GameManager.UnPause", "key escape", "wait 0.1");
        Assert.Equal("shown", p.Show("GameManager.backBtnObj[10]"));
        Assert.Equal("0", p.Show("Time.timeScale"));
        p.Do("call GameManager.BtnPlus", "key escape", "wait 0.1");
        Assert.Equal("1", p.Show("BackBtn.btnBack"));
        p.Do("key escape", "wait 0.1");
        Assert.Equal("hidden", p.Show("GameManager.backBtnObj[10]"));
        Assert.Equal("1", p.Show("Time.timeScale"));
        p.Do("call GameManager.BtnMinus");
        Assert.Equal("-1", p.Show("BackBtn.btnBack"));
    }

    [Fact]
    public void G7_ControlLayoutShowsOnTheNextFloor()
    {
        // The layout choice is saved at once (left 2, center 1, right 0) but shows only after the
        // next scene load.
        Play p = new Play().NewGame().Do("call GameManager.ControllLeftBtn");
        Assert.Equal(2, PlayerPrefs.GetInt("controllNum"));
        p.Do("load Gate", "wait 0.1");
        Assert.Equal("shown", p.Show("GameManager.gameControll[0]"));
        Assert.Equal("hidden", p.Show("GameManager.gameControll[2]"));
        p.Do("call GameManager.ControllCenterBtn");
        Assert.Equal(1, PlayerPrefs.GetInt("controllNum"));
        p.Do("call GameManager.ControllRightBtn");
        Assert.Equal(0, PlayerPrefs.GetInt("controllNum"));
    }

    [Fact]
    public void G8_SpendALifeAfterAGameOver()
    {
        // With no lives, DependSavefile goes to Gate; with one, it spends it, goes to the title
        // and saves the full 50 HP even though the hero had 5.
        Play p = new Play().NewGame().Do("set GameManager.GHeroLifeNum 0", "call GameManager.DependSavefile", "wait 0.1");
        Assert.Equal("Gate", Runtime.SceneName);
        p.Do("set GameManager.GHeroLifeNum 1", "set GameManager.heroHp 5", "call GameManager.DependSavefile", "wait 0.1");
        Assert.Equal("MainTitle", Runtime.SceneName);
        Assert.Equal(0, PlayerPrefs.GetInt("mHeroLifeNum"));
        Assert.Equal(50, PlayerPrefs.GetInt("MainHeroHp"));

        p.NewGame().Do("call GameManager.Retrun");
        Assert.Equal(0, PlayerPrefs.GetInt("gameStart"));
    }

    [Fact]
    public void G9_PlayTimeAndBestTime()
    {
        Play p = new Play().NewGame().Do("wait 128");
        // 128 s is 2 minutes and 8 seconds; the 5 s spent paused below leaves the seconds
        // unchanged.
        Assert.Equal("2", p.Show("TimeManager.minutes"));
        string seconds = p.Show("TimeManager.seconds");
        p.Do("call GameManager.Pause", "wait 5", "call GameManager.UnPause");
        Assert.Equal(seconds, p.Show("TimeManager.seconds"));
        p.Do("call TimeManager.SaveTime");
        Assert.InRange(PlayerPrefs.GetFloat("time"), 129f, 130f);
        p.Do("call GameManager.LeaderBoardTimeSet");
        // The expected scores fit minutes × 1000 + seconds × 10, with lower being better: 70 s
        // gives 1000 + 100 = 1100 and replaces the 2000-plus best, while 200 s gives 3200 and is
        // rejected.
        int best = 2000 + int.Parse(seconds) * 10;
        Assert.Equal(best, PlayerPrefs.GetInt("leaderTime"));
        Assert.Equal(1, PlayerPrefs.GetInt("hardModeOpened"));
        p.Do("set TimeManager.time 200", "wait 0.1", "call GameManager.LeaderBoardTimeSet");
        Assert.Equal(best, PlayerPrefs.GetInt("leaderTime"));
        p.Do("set TimeManager.time 70", "wait 0.1", "call GameManager.LeaderBoardTimeSet");
        Assert.Equal(1100, PlayerPrefs.GetInt("leaderTime"));
    }

    [Fact]
    public void G10_DialogsAndScriptedSteps()
    {
        Play p = new Play().NewGame().Do("call Dialog.RabitAni_4");
        Assert.Equal("hidden, trigger Shock", p.Show("Dialog.CharactorAni[2]"));
        // herowalkNum stays 2 past 0.45 s and is back to 0 by 0.55 s.
        p.Do("call Dialog.HeroMoveDown");
        Assert.Equal("2", p.Show("GameManager.herowalkNum"));
        p.Do("wait 0.45");
        Assert.Equal("2", p.Show("GameManager.herowalkNum"));
        p.Do("wait 0.1");
        Assert.Equal("0", p.Show("GameManager.herowalkNum"));
        p.Do("call Dialog.HeroMoveUp_S", "wait 0.25");
        Assert.Equal("0", p.Show("GameManager.herowalkNum"));

        // With mLanguage 2, OnEnable takes the main label from dialogLabels[2].
        MainScene.instance.mLanguage = 2;
        p.Do("set DialogNum1.dialogLabels[2] konnichiwa", "call DialogNum1.OnEnable");
        Assert.Equal("konnichiwa", p.Show("DialogNum1.mainLabel"));
    }
}
