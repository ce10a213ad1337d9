/*
 * Drives the floor scenes through Play and checks what each map object leaves behind: equipment
 * boxes, pick-ups, locks, traps, switches, teleports, stairs, save points, the shop, story events,
 * sound settings, the camera and rewarded ads. Each test starts from OnFloor, then reads fields
 * back through Show as strings such as "shown", "hidden" or a number. Commands run in the order
 * given, and "wait" advances game time, so whether an assertion sits before or after a wait
 * decides what timing it checks. Tests that build a second Play with emptyPrefs: false read back
 * what the first Play saved to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MapTests
{
    /// <summary>
    /// NewGame ends in the Gate scene, as TitleTests checks. tutorialNum is then set to 0, so every
    /// map test starts from that value.
    /// </summary>
    static Play OnFloor() { return new Play().NewGame().Do("set GameManager.tutorialNum 0"); }

    [Fact]
    public void M1_TreasureBoxComparedAndEquipped()
    {
        // Touching box 0 only opens the comparison. The notice, leftW[0] and the before-stat text
        // appear and ChangeBoxNum becomes 0, but nothing is equipped until EquipBoxItem runs.
        Play p = OnFloor().Do("touch BoxManager boxNum=0");
        Assert.Equal("shown", p.Show("GameManager.GetEqipNotice"));
        Assert.Equal("shown", p.Show("GameManager.leftW[0]"));
        Assert.Equal("ATK+2%", p.Show("GameManager.beforeStat"));
        Assert.Equal("0", p.Show("BoxChoice.ChangeBoxNum"));
        // The equip button's events: EquipBoxItem, then StatReset.
        p.Do("call BoxChoice.EquipBoxItem", "call GameManager.StatReset");
        // Box 0's item fills the weapon slot, giving WeaponNum 1 and totalAtk 11, and items[6]
        // goes hidden.
        Assert.Equal("11", p.Show("GameManager.totalAtk"));
        Assert.Equal("1", p.Show("GameManager.WeaponNum"));
        Assert.Equal("hidden", p.Show("ItemLifeManager.items[6]"));
        // Boxes 1 and 2 go through the same touch, equip and reset steps. Box 1 brings totalDef to
        // 4, and box 2 sets ringNum 1 while totalAtk moves from 11 to 12.
        p.Do("touch BoxManager boxNum=1", "call BoxChoice.EquipBoxItem", "call GameManager.StatReset");
        Assert.Equal("4", p.Show("GameManager.totalDef"));
        p.Do("touch BoxManager boxNum=2", "call BoxChoice.EquipBoxItem", "call GameManager.StatReset");
        Assert.Equal("12", p.Show("GameManager.totalAtk"));
        Assert.Equal("1", p.Show("GameManager.ringNum"));
        // WeaponInforInput is only checked for running without printing an exception.
        p.Do("call WeaponChoice.WeaponInforInput");
        Assert.DoesNotContain("exception", p.Out.ToString());

        // An item takes over both stats of its slot: nothing of the one before stays.
        foreach (string change in new[] { "15", "20", "13", "16", "14", "17" })
            p.Do("set BoxChoice.ChangeBoxNum " + change, "call BoxChoice.EquipBoxItem");
        Assert.Equal("0", p.Show("GameManager.armorATK"));
        Assert.Equal("0", p.Show("GameManager.weaponDEF"));
        Assert.Equal("0", p.Show("GameManager.ringDEF"));
    }

    [Fact]
    public void M2_PickUpsRaiseTheCountsInTheSavedLanguage()
    {
        // Item 0 raises the normal key count to 1, and in the default language the notice comes
        // out in Korean.
        Play p = OnFloor().Do("touch ItemListManager itemDNum=0");
        Assert.Equal("1", p.Show("GameManager.heroNormalKeyLabel"));
        Assert.Equal("노멀키를 얻었다!", p.Show("GameManager.getItemLabel"));
        // Language 8 is the value SetDoich stores in TitleTests. Written straight into
        // MainScene.instance, it gives the English notice for the rare key.
        MainScene.instance.mLanguage = 8;
        p.Do("touch ItemListManager itemDNum=1");
        Assert.Equal("Gained the rare key!", p.Show("GameManager.getItemLabel"));
        // With coinGet=3, item 4 shows up as totalAtk 13.
        p.Do("touch ItemListManager itemDNum=4 coinGet=3");
        Assert.Equal("13", p.Show("GameManager.totalAtk"));
        // ItemManager records its pick-up under its own itemSaveNum, so inGameItemLife[7] turns 1.
        p.Do("touch ItemManager itemSaveNum=7");
        Assert.Equal("1", p.Show("GameManager.inGameItemLife[7]"));
    }

    [Fact]
    public void M3_LocksOpenOnlyWithTheirKey()
    {
        // With no normal key, lock 1 stays closed: its save slot 2 stays 0 and a LockManager is
        // still in the scene.
        Play p = OnFloor().Do("touch LockManager lockNum=1 lockSaveNum=2");
        Assert.Equal("0", p.Show("GameManager.inGameLockLife[2]"));
        Assert.NotNull(Object.FindObjectOfType(typeof(LockManager)));
        // Given one normal key, lock 0 opens. Save slot 3 turns 1, the key count drops to 0 and no
        // LockManager remains.
        p.Do("set GameManager.normalKey 1", "touch LockManager lockNum=0 lockSaveNum=3");
        Assert.Equal("1", p.Show("GameManager.inGameLockLife[3]"));
        Assert.Equal("0", p.Show("GameManager.normalKey"));
        Assert.Null(Object.FindObjectOfType(typeof(LockManager)));

        // On floor 6, the event lock (lockNum 3) opened with an event key shows the second event
        // dialog and saves MainEventLifeNum[5] as 1.
        MainScene.instance.stageFloor = 6;
        p.Do("set GameManager.eventKey 1", "touch LockManager lockNum=3 lockSaveNum=9");
        Assert.Equal("shown", p.Show("EventFloorManager.eventDialog2"));
        Assert.Equal(1, PlayerPrefs.GetInt("MainEventLifeNum[5]"));
    }

    [Fact]
    public void M4_TrapsTakeATenthAndCanKill()
    {
        // Each trap takes 5 of the 50 HP in turn: the single trap leaves 45 and the multi trap 40.
        Play p = OnFloor().Do("touch TrapManager");
        Assert.Equal("45 / 50", p.Show("GameManager.heroHpLabel"));
        p.Do("touch TrapMultyManager");
        Assert.Equal("40 / 50", p.Show("GameManager.heroHpLabel"));
        // At 5 HP the trap's hit brings up the battle's game-over screen.
        p.Do("set GameManager.heroHp 5", "touch TrapManager");
        Assert.Equal("shown", p.Show("BattleManager.gameOver"));
    }

    [Fact]
    public void M5_SwitchesAndTheBigDoor()
    {
        // Touching the switches for doors 0 and 1 hides doorBtton and fires its Close trigger.
        Play p = OnFloor().Do("touch SwitchBtn doorint=0", "touch SwitchBtn doorint=1");
        Assert.Equal("hidden, trigger Close", p.Show("SwitchBtn.doorBtton"));
        // BigDoor is forced on first. Buttons 0 to 2 leave it up, and the fourth button, tempNum
        // 3, hides it and shows mainLock[3].
        SwitchManager.instance.BigDoor.SetActive(true);
        for (int i = 0; i < 3; i++) p.Do("touch BtnCtl tempNum=" + i);
        Assert.Equal("shown", p.Show("SwitchManager.BigDoor"));
        p.Do("touch BtnCtl tempNum=3");
        Assert.Equal("hidden", p.Show("SwitchManager.BigDoor"));
        Assert.Equal("shown", p.Show("SwitchManager.mainLock[3]"));
        // Zeroing all four lockNum entries and calling SetLockBtn brings the door back, so
        // SetLockBtn rebuilds the door state from lockNum.
        for (int i = 0; i < 4; i++) p.Do("set SwitchManager.lockNum[" + i + "] 0");
        p.Do("call SwitchManager.SetLockBtn");
        Assert.Equal("shown", p.Show("SwitchManager.BigDoor"));

        // With MainLockNum 0 to 3 saved as 1, loading 4F reads them into lockNum, and the door
        // starts hidden.
        for (int i = 0; i < 4; i++) PlayerPrefs.SetInt("MainLockNum[" + i + "]", 1);
        p.Do("load 4F", "wait 0.1");
        Assert.Equal("1", p.Show("SwitchManager.lockNum[2]"));
        Assert.Equal("hidden", p.Show("SwitchManager.BigDoor"));
    }

    [Fact]
    public void M6_TeleportsNoticesAndWalls()
    {
        // Both teleport kinds put the hero exactly at telleX, telleY with z 0, and the 2F kind
        // also plays the hero's Fall trigger.
        Play p = OnFloor().Do("touch Telleport telleX=5 telleY=6");
        Assert.Equal(new Vector3(5, 6, 0), GameManager.instance.Hero.transform.position);
        p.Do("touch Telleport2F telleX=7 telleY=8");
        Assert.Equal(new Vector3(7, 8, 0), GameManager.instance.Hero.transform.position);
        Assert.Equal("shown, trigger Fall", p.Show("GameManager.Hero"));
        // The label text is passed in through Sndla. After 0.4 s it is shown and herowalkNum is 1.
        p.Do("touch SecondFloor Sndla=Watch_out", "wait 0.4");
        Assert.Equal("Watch_out", p.Show("SecondFloor.SecondLabel"));
        Assert.Equal("1", p.Show("GameManager.herowalkNum"));
        // MapBackTest snaps the hero to whole units: 1.4 goes to 1 and 2.6 to 3.
        GameManager.instance.Hero.transform.position = new Vector3(1.4f, 2.6f, 0);
        p.Do("touch MapBackTest");
        Assert.Equal(new Vector3(1, 3, 0), GameManager.instance.Hero.transform.position);
        // Touching a Wall sets herowalkNum back to 0.
        p.Do("touch Wall");
        Assert.Equal("0", p.Show("GameManager.herowalkNum"));
    }

    [Fact]
    public void M7_StairsAndFloorButtons()
    {
        // The stair writes stageFloor 2 and MapNumLoding "2F" to prefs and loads 2F within 0.1 s.
        // MainScene.stageFloor only matches on the following frame, and by then the hero has been
        // moved off the origin.
        Play p = OnFloor().Do("touch StairMoveZone sceneMoveName=2F stairNum=2 whereIam=1", "wait 0.1");
        Assert.Equal("2F", Runtime.SceneName);
        Assert.Equal(2, PlayerPrefs.GetInt("stageFloor"));
        Assert.Equal("2F", PlayerPrefs.GetString("MapNumLoding"));
        p.Do("wait 0.1");
        Assert.Equal(2, MainScene.instance.stageFloor);
        Assert.NotEqual(new Vector3(0, 0, 0), GameManager.instance.Hero.transform.position);
        // Floor9F jumps straight to the 9F scene. After AllKey and LevelUPBtn, the normal key
        // label reads 10 and the level is exactly one higher, and HpFull raises heroHp from 1 to
        // FullHp.
        p.Do("call StairMoveZone.Floor9F", "wait 0.1");
        Assert.Equal("9F", Runtime.SceneName);
        p.Do("wait 0.1", "call StairMoveZone.AllKey");
        int level = GameManager.instance.heroLv;
        p.Do("call StairMoveZone.LevelUPBtn");
        Assert.Equal("10", p.Show("GameManager.heroNormalKeyLabel"));
        Assert.Equal(level + 1, GameManager.instance.heroLv);
        p.Do("set GameManager.heroHp 1", "call StairMoveZone.HpFull");
        Assert.Equal(GameManager.instance.FullHp, GameManager.instance.heroHp);
    }

    [Fact]
    public void M8_SavePointsKeepTheRun()
    {
        // Gold and a lock flag are set, then 2 s pass before the save point is touched, so the
        // stored play time must exceed 2.
        Play p = OnFloor().Do("set GameManager.gold 77", "set GameManager.inGameLockLife[4] 1", "wait 2", "touch TempSaveManager");
        Assert.Equal("shown", p.Show("SaveManager.savePopBannar"));
        Assert.Equal(77, PlayerPrefs.GetInt("MainGold"));
        Assert.Equal(1, PlayerPrefs.GetInt("locklife[4]"));
        Assert.True(PlayerPrefs.GetFloat("time") > 2f);
        // ShopSaveManager stores heroAtk under MainHeroAtk.
        p.Do("set GameManager.heroAtk 15", "call TempSaveManager.ShopSaveManager");
        Assert.Equal(15, PlayerPrefs.GetInt("MainHeroAtk"));

        // A second Play keeps the prefs and goes through the title's load button. It must restore
        // attack 15 and lock flag 4, and hide locks[4] on the floor.
        p = new Play(emptyPrefs: false).Title().Do("call MainScene.GameLoadBtn", "call SceneMove.NextScene", "wait 3.1");
        Assert.Equal("15", p.Show("GameManager.heroAtkLabel"));
        Assert.Equal("1", p.Show("GameManager.inGameLockLife[4]"));
        Assert.Equal("hidden", p.Show("LockLifeManager.locks[4]"));
    }

    [Fact]
    public void M9_ShopBuysWithGoldOrCoins()
    {
        // AtkUpShop costs 50 here: 60 gold leaves 10, and attack reads 11.
        Play p = OnFloor().Do("set GameManager.gold 60", "call ShopManager.AtkUpShop");
        Assert.Equal("11", p.Show("GameManager.heroAtkLabel"));
        Assert.Equal("10", p.Show("GameManager.gold"));
        // With 10 gold left, the random HP upgrade is refused. The no-money popup shows and the
        // back-button counter is 1.
        p.Do("call ShopManager.HpUpShop_random");
        Assert.Equal("shown", p.Show("ShopManager.noMoneyPop"));
        Assert.Equal("1", p.Show("BackBtn.btnBack"));
        // DefUpShop_random draws from Random, which Play seeds with 1, and the test only bounds
        // heroDfn to 6..16.
        p.Do("set GameManager.gold 300", "call ShopManager.DefUpShop_random");
        Assert.InRange(GameManager.instance.heroDfn, 6, 16);
        // Five potions cost 25 coins, so 30 leave 5 in tempCoin.
        p.Do("set GameManager.GtempCoin 30", "call ShopManager.FiveHpShop");
        Assert.Equal(5, PlayerPrefs.GetInt("mainHealPotionNum"));
        Assert.Equal(5, PlayerPrefs.GetInt("tempCoin"));
        // TentSave spends the remaining 5 coins and sets saveFile 1. A second call with 0 coins
        // shows backBtnObj[21].
        p.Do("call ShopManager.TentSave");
        Assert.Equal(1, PlayerPrefs.GetInt("saveFile"));
        Assert.Equal(0, PlayerPrefs.GetInt("tempCoin"));
        p.Do("call ShopManager.TentSave");
        Assert.Equal("shown", p.Show("GameManager.backBtnObj[21]"));
    }

    [Fact]
    public void M10_StoryEventsPlayOnceAndRelicBooks()
    {
        // Event 3 on 3F runs within 4.1 s. eventObj gets the Event0 trigger and hides, the dialog
        // shows, and MainEventLifeNum[1] is saved as 1.
        Play p = OnFloor().Do("load 3F", "set EventFloorManager.eventNumSel 3", "wait 4.1");
        Assert.Equal("hidden, trigger Event0", p.Show("EventFloorManager.eventObj"));
        Assert.Equal("shown", p.Show("EventFloorManager.eventDialog"));
        Assert.Equal(1, PlayerPrefs.GetInt("MainEventLifeNum[1]"));
        // Reloading 3F with the same event finds that flag set, so the dialog stays hidden.
        p.Do("load 3F", "set EventFloorManager.eventNumSel 3", "wait 4.1");
        Assert.Equal("hidden", p.Show("EventFloorManager.eventDialog"));

        // On 6F the event starts from touching EventArea. It saves MainEventLifeNum[4] and
        // switches normalBg to BossBgm.
        p.Do("load 6F", "set EventFloorManager.eventNumSel 6", "wait 0.1", "touch EventArea", "wait 4.1");
        Assert.Equal(1, PlayerPrefs.GetInt("MainEventLifeNum[4]"));
        Assert.Contains("sound: BossBgm (normalBg)", p.Out.ToString());

        // Final skill book 1 sets finalSkillOn and flags inGameFinalbookLife[1]. After SaveManager
        // saves, stageFloor is set to 5 in prefs before the reload, and the reloaded floor hides
        // finalBook[1].
        p.Do("touch FinalSkillBox finalBookskillNum=1");
        Assert.Equal("1", p.Show("GameManager.finalSkillOn"));
        Assert.Equal("1", p.Show("GameManager.inGameFinalbookLife[1]"));
        p.Do("touch SaveManager", "wait 0.1");
        PlayerPrefs.SetInt("stageFloor", 5);
        p = new Play(emptyPrefs: false).Title().Do("call MainScene.GameLoadBtn", "call SceneMove.NextScene", "wait 3.1");
        Assert.Equal("hidden", p.Show("FinalBoxLife.finalBook[1]"));
    }

    [Fact]
    public void M11_MusicAndSoundSettings()
    {
        // MusicOff stores bgSet 1 both in the field and in prefs and hides normalBg. A battle
        // started afterward plays no battleBg.
        Play p = OnFloor().Do("call SoundManager.MusicOff");
        Assert.Equal("1", p.Show("SoundManager.bgSet"));
        Assert.Equal(1, PlayerPrefs.GetInt("bgSet"));
        Assert.Equal("hidden", p.Show("SoundManager.normalBg"));
        p.Do("touch MonsterManager MonsterNum=0 MonsterHp=30 MonsterFullHp=30 MonsterAtk=5", "wait 1.1");
        Assert.DoesNotContain("sound: battleBg", p.Out.ToString());
        // Out keeps every earlier line. The first battle was already checked not to print
        // battleBg, so a battleBg found after MusicOn can only come from the second battle.
        p.Do("call BattleManager.BattleOver", "call SoundManager.MusicOn");
        Assert.Equal("0", p.Show("SoundManager.bgSet"));
        p.Do("touch MonsterManager MonsterNum=0 MonsterHp=30 MonsterFullHp=30 MonsterAtk=5", "wait 1.1");
        Assert.Contains("sound: battleBg", p.Out.ToString());
        // The effects switch is saved under musicSet and acts through myAudio.mute. false is
        // passed as the call's one argument.
        p.Do("call SoundManager.SfxOff false");
        Assert.True(SoundManager.instance.myAudio.mute);
        Assert.Equal(1, PlayerPrefs.GetInt("musicSet"));
        p.Do("call SoundManager.SfxOn false");
        Assert.False(SoundManager.instance.myAudio.mute);
        // The boss and ending songs are only checked for running without an exception.
        p.Do("call SoundManager.BossBgmSong", "call SoundManager.EndingSong");
        Assert.DoesNotContain("exception", p.Out.ToString());
    }

    [Fact]
    public void M12_CameraFollowsAndPanelsPop()
    {
        // At CameraSpeed 6 the camera covers the 10 units within 2 s and ends within 0.1 of the
        // hero's x, keeping z at -10.
        Play p = OnFloor().Do("set Chasing.CameraSpeed 6");
        GameManager.instance.Hero.transform.position = new Vector3(10, 0, 0);
        p.Do("wait 2");
        Chasing camera = (Chasing)Object.FindObjectOfType(typeof(Chasing));
        Assert.InRange(camera.transform.position.x, 9.9f, 10f);
        Assert.Equal(-10f, camera.transform.position.z);

        // The panel is created inactive, given UIScaleAnimation, then enabled. It starts at scale
        // 0, reaches 1 within 0.6 s, and goes back to 0 when disabled.
        GameObject panel = new GameObject("panel", false);
        panel.AddComponent<UIScaleAnimation>();
        panel.SetActive(true);
        Assert.True(panel.activeSelf);
        Assert.Equal(0f, panel.transform.localScale.x);
        p.Do("wait 0.6");
        Assert.Equal(1f, panel.transform.localScale.x);
        panel.SetActive(false);
        Assert.Equal(0f, panel.transform.localScale.x);

        // Destroythis removes the DestroyObj object, so none is found afterward.
        p.Do("call DestroyObj.Destroythis");
        Assert.Null(Object.FindObjectOfType(typeof(DestroyObj)));
    }

    [Fact]
    public void O2_RewardedAdGivesThePowerBuff()
    {
        // With a Finished ad queued, the reward sets the power flag both in the field and in
        // prefs, starts a 240 timer and leaves timeScale at 1. One frame later totalAtk reads 11.
        Play p = OnFloor().Do("call GameManager.PowerPotionStart", "ad Finished", "call UnityAdsHelper.ShowRewardedAd");
        Assert.Equal("1", p.Show("GameManager.GPowerBoolNum"));
        Assert.Equal(1, PlayerPrefs.GetInt("mainPowerBoolNum"));
        Assert.Equal("240", p.Show("GameManager.GPowerTimeNum"));
        Assert.Equal("1", p.Show("Time.timeScale"));
        p.Do("wait 0.1");
        Assert.Equal("11", p.Show("GameManager.totalAtk"));

        // A skipped ad gives no buff and shows noAd.
        p.Do("ad Skipped", "call UnityAdsHelper.ShowRewardedAd");
        // NextResult is static, so it is put back to Finished for the tests that follow.
        Advertisement.NextResult = ShowResult.Finished;
        Assert.Equal("shown", p.Show("UnityAdsHelper.noAd"));
    }
}
