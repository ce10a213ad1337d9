/*
 * Drives whole battles through Play and checks what the player would see. Most tests start from
 * Battle, which begins a new game, sets tutorialNum to 0 so the scripted tutorial battle is
 * skipped, touches a monster described by the Monster string and waits until the battle UI is up;
 * Won then plays a winning hand on top. Each test chains Do commands on one Play, so state carries
 * from step to step and the waits have to add up to the game's own timers. Results are read as
 * strings from Show, from PlayerPrefs and from Runtime.
 */
using UnityEngine;
using Xunit;

public class BattleTests
{
    /// <summary>
    /// The base monster has 30 HP, 30 attack, 4 defence and 10 experience. Tests vary one field
    /// with string Replace, so each fragment they replace must match this text exactly, or Replace
    /// returns it unchanged.
    /// </summary>
    const string Monster = "MonsterNum=0 MonsterListNum=0 MonsterHp=30 MonsterFullHp=30 MonsterAtk=30 MonsterDfn=4 MonsterExp=10 MonsterMoney=20 MonsterType=0 MonsterLv=1";

    /// <summary>A new game out of the tutorial, with the Hero touching a monster and the battle started.</summary>
    static Play Battle(string mode = "GameModeNormal", string monster = Monster)
    {
        // B1 finds the battle UI still hidden at 0.9 s and shown by 1.1 s, so this wait covers the
        // battle's opening.
        Play p = new Play().NewGame(mode).Do("set GameManager.tutorialNum 0", "touch MonsterManager " + monster, "wait 1.1");
        return p;
    }

    /// <summary>Rock against a scissors hint: the hero wins the hand and cham-cham-cham starts.</summary>
    static Play Won(Play p)
    {
        // DialogBattleNum 1 gives the scissors hint, so RockChoice wins; the 1.6 s wait lets the
        // hand's result play before cham-cham-cham starts.
        return p.Do("set BattleManager.DialogBattleNum 1", "call BattleManager.RockChoice", "wait 1.6");
    }

    [Fact]
    public void B1_TouchingAMonsterStartsTheBattle()
    {
        Play p = new Play().NewGame().Do("set GameManager.tutorialNum 0", "touch MonsterManager " + Monster);
        Assert.Equal("shown", p.Show("BattleManager.BattleFade"));
        Assert.Equal("hidden", p.Show("GameManager.NormalUI[0]"));
        Assert.Contains("sound: battleSnd", p.Out.ToString());
        // FindObjectOfType skips destroyed and inactive objects, so the touched monster's object
        // is gone or switched off.
        Assert.Null(Object.FindObjectOfType(typeof(MonsterManager)));
        p.Do("wait 0.9");
        Assert.Equal("hidden", p.Show("GameManager.BattleUI[0]"));
        p.Do("wait 0.2");
        Assert.Equal("shown", p.Show("GameManager.BattleUI[0]"));
        Assert.Equal("30 / 30", p.Show("BattleManager.bMHpLabel"));
        Assert.Equal("30", p.Show("BattleManager.bMAtkLabel"));
        // Monster number 0 is marked 1 in inGameMonLife; HeroTests G1 shows that flag hiding
        // monsteres[0] on a continued run.
        Assert.Equal("1", p.Show("GameManager.inGameMonLife[0]"));
        Assert.Contains("sound: battleBg", p.Out.ToString());

        // On floors 6 to 9 too, the map's monsters are hidden while the battle lasts.
        p = new Play().NewGame().Do("call StairMoveZone.Floor6F", "wait 0.2", "set GameManager.tutorialNum 0");
        Assert.Equal("shown", p.Show("MonsterLifeManager.monsteres[1]"));
        p.Do("touch MonsterManager " + Monster, "wait 1.1");
        Assert.Equal("hidden", p.Show("MonsterLifeManager.monsteres[1]"));
    }

    [Fact]
    public void B1_HardModeRaisesAttackAndDefenceByFivePercent()
    {
        Play p = Battle("GameModeHard");
        // The expected values fit rounding up after a 5 % raise: 30 × 1.05 = 31.5 gives 32, and 4
        // × 1.05 = 4.2 gives 5, while HP stays 30.
        Assert.Equal("32", p.Show("BattleManager.EnemyAtk"));
        Assert.Equal("5", p.Show("BattleManager.EnemyDfn"));
        Assert.Equal("30", p.Show("BattleManager.EnemyHp"));
    }

    [Fact]
    public void B2_RockScissorsPaperAgainstTheHint()
    {
        Play p = Won(Battle());
        // Against scissors, rock wins, paper loses and scissors draws; only the win hides BattleR,
        // and each case leaves its own trigger.
        Assert.Equal("hidden, trigger RockWin", p.Show("BattleManager.BattleR"));
        Assert.Equal("shown", p.Show("BattleManager.Chamx3[0]"));
        Assert.Equal("0", p.Show("BattleManager.ChamNum"));

        p = Battle().Do("set BattleManager.DialogBattleNum 1", "call BattleManager.PaperChoice");
        Assert.Equal("shown, trigger PaperLose", p.Show("BattleManager.BattleR"));
        p = Battle().Do("set BattleManager.DialogBattleNum 1", "call BattleManager.SissorChoice");
        Assert.Equal("shown, trigger SissorDraw", p.Show("BattleManager.BattleR"));
    }

    [Fact]
    public void B2_NoChoiceInTimeAndThePickIsMadeForTheHero()
    {
        // Battles run at the saved speed, 1.2 by default, and the pick is made after 10 s of it.
        Play p = Battle().Do("wait 8");
        // At speed 1.2, 8 s of waiting is 9.6 s of game time, under the 10 s limit, so the choice
        // is still open; 8.5 s is 10.2 s, past it.
        Assert.Equal("1", p.Show("BattleManager.RSPOn"));
        p.Do("wait 0.5");
        Assert.Equal("0", p.Show("BattleManager.RSPOn"));
        Assert.StartsWith("shown, trigger ", p.Show("BattleManager.BattleR"));
    }

    [Fact]
    public void B3_ChamChamChamHitsAndKills()
    {
        // The critical hit takes 11 of the 30 HP, leaving 19. WaitForS below closes the round so
        // that Won can play a fresh hand in the same battle.
        Play p = Won(Battle()).Do("call BattleManager.ChamLeft", "touch ChamHand as BEnemy", "wait 0.1");
        // Critical: 10 + round(10 × 0.5) - 4 defence.
        Assert.Equal("19", p.Show("BattleManager.EnemyHp"));
        p.Do("call ChamHand.WaitForS", "wait 0.1");
        // EnemyMiss still costs the enemy a normal hit: the hero's attack of 10 less 4 defence is
        // 6, and 19 − 6 = 13.
        Won(p).Do("call BattleManager.ChamRight", "touch ChamHand as EnemyMiss", "wait 0.1");
        Assert.Equal("13", p.Show("BattleManager.EnemyHp"));
        // With HP forced to 0, the round's end finishes the battle; EnemyListNum 3 picks which
        // EnemyNumB sprite plays Dead.
        p.Do("set BattleManager.EnemyHp 0", "set BattleManager.EnemyListNum 3", "call ChamHand.WaitForS", "wait 0.3");
        Assert.Equal("shown", p.Show("BattleManager.resultObject"));
        Assert.Equal("hidden, trigger Dead", p.Show("BattleManager.EnemyNumB[3]"));
    }

    [Fact]
    public void B3_LosingTheHandLetsTheEnemyHitOrMiss()
    {
        // Paper loses to the scissors hint, so the enemy attacks; HeroMiss leaves the hero at a
        // new game's full 50 HP.
        Play p = Battle().Do("set BattleManager.DialogBattleNum 1", "call BattleManager.PaperChoice", "wait 1.6",
            "call BattleManager.ChamCenter", "touch ChamHand as HeroMiss", "wait 0.3");
        Assert.Equal("50", p.Show("GameManager.heroHp"));
        Assert.Equal("shown", p.Show("BattleManager.MissLabel"));
        p.Do("set GameManager.heroHp 0", "call ChamHand.WaitForS", "wait 0.3");
        Assert.Equal("shown", p.Show("BattleManager.gameOver"));
    }

    [Fact]
    public void B4_AttackTypesAndSkills()
    {
        // Button numbers count from 1 and the stored fields from 0: AtkTypeNum2 gives AttackType
        // 1, HeroSkillNum3 gives heroDialogNum 2, and AtkTypeNum1 gives 0.
        Play p = Battle().Do("call BattleManager.AtkTypeNum2", "call BattleManager.HeroSkillNum3");
        Assert.Equal("1", p.Show("BattleManager.AttackType"));
        Assert.Equal("2", p.Show("BattleManager.heroDialogNum"));
        p.Do("call BattleManager.SkillBlock");
        Assert.Equal("shown", p.Show("BattleManager.skillBlockBtn[0]"));
        Assert.Equal("shown", p.Show("BattleManager.skillLVBlockBtn[5]"));
        // A gauge of 10 lifts the block over the first skill, but skillLVBlockBtn[5] stays shown.
        p.Do("set BattleManager.f_skillGage 10", "call BattleManager.SkillBlock");
        Assert.Equal("hidden", p.Show("BattleManager.skillBlockBtn[0]"));
        Assert.Equal("shown", p.Show("BattleManager.skillLVBlockBtn[5]"));
        p.Do("call BattleManager.AtkTypeNum1", "call BattleManager.HeroSkillNum0");
        Assert.Equal("0", p.Show("BattleManager.AttackType"));
    }

    [Fact]
    public void B5_FinalSkillWithRunes()
    {
        Play p = Battle().Do("set BattleManager.f_skillGage 8", "call BattleManager.HeroFinalSelect");
        Assert.Equal("shown", p.Show("BattleManager.finalSkill"));
        p.Do("set BattleManager.finalSkillTypeNum 0", "call BattleManager.AtkTypeNum3");
        Won(p).Do("call BattleManager.ChamLeft", "touch ChamHand as BEnemy", "wait 0.1");
        Assert.Equal("1", p.Show("BattleManager.FNSOn"));
        // The delay is read before the wrong rune 5, so its drop of exactly 1 can be checked;
        // runes 1, 2 and 3 in turn then complete the sequence.
        float delay = BattleManager.instance.FNSTime_Delay;
        p.Do("set RuneNum.runeNumbers 5", "call RuneNum.RuneChoice1");
        Assert.Equal("shown", p.Show("BattleManager.MissLabel"));
        Assert.Equal(delay - 1, BattleManager.instance.FNSTime_Delay);
        foreach (string rune in new[] { "1", "2", "3" })
            p.Do("set RuneNum.runeNumbers " + rune, "call RuneNum.RuneChoice1");
        p.Do("wait 0.1");
        Assert.Equal("0", p.Show("BattleManager.FNSOn"));
        Assert.Equal("hidden", p.Show("BattleManager.finalSkill"));
        p.Do("call BattleManager.EnemyDamLabel2_1");
        Assert.True(BattleManager.instance.EnemyHp < 30);
    }

    [Fact]
    public void B6_EnemySpecials()
    {
        Play p = Battle();
        // Random is seeded just before the enemy's rolls, so the expected counts of 3 repeat from
        // run to run.
        Random.InitState(3);
        p.Do("call BattleManager.MonsterDefend");
        Assert.Equal("3", p.Show("BattleManager.E_defCountNum"));
        Assert.Equal("shown", p.Show("BattleManager.SkillIcon[2]"));
        p.Do("call BattleManager.MonsterAttackUp");
        Assert.Equal("30", p.Show("BattleManager.EnemyATKInB"));
        Assert.Equal("3", p.Show("BattleManager.E_atkCountNum"));
        p.Do("call ChamHand.WaitForS");
        Assert.Equal("2", p.Show("BattleManager.E_atkCountNum"));
        Assert.Equal("2", p.Show("BattleManager.E_defCountNum"));

        // The assertion accepts any of the three specials: reflect, blood absorb or the
        // final-attack trigger.
        p.Do("set BattleManager.EnemyType 0", "call BattleManager.MonsterFChoice", "wait 0.1");
        BattleManager b = BattleManager.instance;
        Assert.True(b.MonsterReflect == 3 || b.MonsterBloodAbsorb == 4 || b.EnemyNumB[0].GetComponent<Animator>().lastTrigger == "FinalAttack");
    }

    [Fact]
    public void B6_EnemyFinalAttackStartsTheNextRoundOnceAfterItsDamage()
    {
        // Attack 2 keeps the final attack small: by the formula in
        // EnemyFinalAttackSubtractsTheHeroDefenceBuff, with no defence buff, it is 2 × 3 − 3 = 3
        // of 50 HP.
        Play p = Battle(monster: Monster.Replace("MonsterAtk=30", "MonsterAtk=2"));
        foreach (string chooser in new[] { "MonsterFChoice", "MonsterFChoice2" })
        {
            // The round is read afresh on each pass, since the first chooser's attack has already
            // moved it on by one.
            int round = BattleManager.instance.FirstRSPNum;
            // Seed 1 rolls the final attack for enemy type 0.
            Random.InitState(1);
            BattleManager.instance.heroDam.SetActive(false);
            p.Do("set BattleManager.EnemyType 0", "call BattleManager." + chooser, "wait 1.75");
            Assert.Equal("shown, trigger FinalAttack", p.Show("BattleManager.EnemyNumB[0]"));
            // At 1.75 s the final attack has begun but the round has not moved; 0.5 s later the
            // damage shows and the round has gone up once, not twice.
            Assert.Equal(round, BattleManager.instance.FirstRSPNum);
            p.Do("wait 0.5");
            Assert.Equal("shown", p.Show("BattleManager.heroDam"));
            Assert.Equal(round + 1, BattleManager.instance.FirstRSPNum);
        }
    }

    [Fact]
    public void EnemyChoiceAWeakEnemyAtFullHealthBuffsFirst()
    {
        // The lost hand gives the enemy its move; at full HP with attack 2, it takes the 3-turn
        // power-up.
        Play p = Battle(monster: Monster.Replace("MonsterAtk=30", "MonsterAtk=2"))
            .Do("set BattleManager.DialogBattleNum 1", "call BattleManager.PaperChoice", "wait 1.6", "touch ChamHand as BHero", "wait 0.1");
        Assert.Equal("3", p.Show("BattleManager.E_atkCountNum"));
        Assert.Equal("shown, trigger PowerUp", p.Show("BattleManager.EnemyNumB[0]"));
    }

    [Fact]
    public void B7_WinRewardsLevelUpAndBackToTheMap()
    {
        // 500 experience is far past level 2; a win also refills HP to FullHp and clears
        // battleSaveReset.
        Play p = Battle(monster: Monster.Replace("MonsterExp=10", "MonsterExp=500"));
        p.Do("call BattleManager.ResultGame");
        Assert.Equal("shown", p.Show("BattleManager.resultObject"));
        Assert.True(GameManager.instance.heroLv > 2);
        Assert.True(GameManager.instance.statPoint > 0);
        Assert.Equal(GameManager.instance.FullHp, GameManager.instance.heroHp);
        Assert.Equal(0, PlayerPrefs.GetInt("battleSaveReset"));
        p.Do("call BattleManager.BattleOver");
        Assert.Equal("shown", p.Show("GameManager.NormalUI[0]"));
        Assert.Equal("hidden", p.Show("GameManager.BattleUI[0]"));
        Assert.Equal("1", p.Show("Time.timeScale"));
        Assert.Contains("sound: nonBattleBg", p.Out.ToString());
    }

    [Fact]
    public void B7_RarePotionGivesOneOrTwoCoins()
    {
        // The 1 or 2 coins from the rare potion are written to the tempCoin pref as well.
        Play p = Battle().Do("set GameManager.GRareBoolNum 1", "call BattleManager.ResultGame");
        Assert.InRange(GameManager.instance.GtempCoin, 1, 2);
        Assert.Equal(GameManager.instance.GtempCoin, PlayerPrefs.GetInt("tempCoin"));
    }

    [Fact]
    public void B8_GameOverCountsDownToTheTitle()
    {
        // The countdown lands between 11.9 s and 12.1 s: the scene is still Gate at 11.9 s and
        // MainTitle 0.2 s later.
        Play p = Battle().Do("set GameManager.FullHp 155", "call BattleManager.Gameover");
        Assert.Equal("shown", p.Show("BattleManager.gameOver"));
        p.Do("wait 11.9");
        Assert.Equal("Gate", Runtime.SceneName);
        p.Do("wait 0.2");
        Assert.Equal("MainTitle", Runtime.SceneName);
        Assert.Equal(16, PlayerPrefs.GetInt("MainHeroHp"));

        p = Battle().Do("call BattleManager.GameFinall");
        Assert.Equal(0, PlayerPrefs.GetInt("gameStart"));
        Assert.Equal("MainTitle", PlayerPrefs.GetString("MapNumLoding"));
    }

    [Fact]
    public void B9_SpeedIsSavedAndUsedByTheNextBattle()
    {
        Play p = Battle().Do("call BattleManager.SpeedX2");
        Assert.Equal("1.4", p.Show("Time.timeScale"));
        Assert.Equal(1.3f, SoundManager.instance.myAudio.pitch);
        Assert.Equal(1, PlayerPrefs.GetInt("MainSpeedX"));
        p.Do("call BattleManager.BattleOver", "touch MonsterManager " + Monster, "wait 1.1");
        Assert.Equal("1.4", p.Show("Time.timeScale"));
        p.Do("call BattleManager.SpeedX1");
        Assert.Equal("1.2", p.Show("Time.timeScale"));
        Assert.Equal(0, PlayerPrefs.GetInt("MainSpeedX"));
    }

    [Fact]
    public void B10_TutorialBattleIsScripted()
    {
        // With tutorialNum left alone the scripted battle runs: its enemy has 110 HP whatever the
        // touched monster says, and rock wins with no hint set.
        Play p = new Play().NewGame().Do("touch MonsterManager " + Monster, "wait 1.1");
        Assert.Equal("shown", p.Show("BattleManager.tutorialUI"));
        Assert.Equal("110", p.Show("BattleManager.EnemyHp"));
        p.Do("call BattleManager.RockChoice", "wait 1.6");
        Assert.Equal("hidden, trigger RockWin", p.Show("BattleManager.BattleR"));
        p.Do("call BattleManager.TutoSkillChoice", "call BattleManager.TutoSpecialChoice", "call BattleManager.TutoSkillIconChoice",
            "call BattleManager.TutoAnimation", "call BattleManager.TutoCancel", "call BattleManager.TutoEnd");
        Assert.Equal(0, PlayerPrefs.GetInt("MaintutoNum"));
        // Runtime.Send catches an exception thrown in a script method and logs it as an
        // "exception:" line, so a throw in these steps only shows up here.
        Assert.DoesNotContain("exception", p.Out.ToString());
    }

    [Fact]
    public void B11_MonsterInfoAndMissLabelSound()
    {
        Play p = new Play().NewGame("GameModeHard").Do("set MonsterInforMode.Number 10", "call MonsterInforMode.OnEnable");
        // 10 × 5 % is 0.5, which rounds to even 0 and is raised to 1.
        Assert.Equal("11", p.Show("MonsterInforMode.thisLabel"));
        // 40 × 5 % is exactly 2, so no minimum is needed and the label reads 42.
        p.Do("set MonsterInforMode.Number 40", "call MonsterInforMode.OnEnable");
        Assert.Equal("42", p.Show("MonsterInforMode.thisLabel"));
        // The sound-effect setting made on the map carries through the load of Gate, where the new
        // MissLabel's AudioSource is muted.
        p.Do("call SoundManager.SfxOff false", "load Gate", "wait 0.1");
        Assert.True(Object.FindObjectOfType(typeof(MissLabel)) is MissLabel miss && miss.GetComponent<AudioSource>().mute);
    }

    [Fact]
    public void EnemyFinalAttackSubtractsTheHeroDefenceBuff()
    {
        // The buff and bonus fields are set directly and HeroDamLabel1 is called on its own, so
        // only the damage sum is tested.
        Play p = Battle().Do("set BattleManager.heroDEFInB 1.5", "set BattleManager.bonusDam 0", "call BattleManager.HeroDamLabel1");
        // 30 × 3 - 3 defence - 2 buff.
        Assert.Equal("85", p.Show("BattleManager.heroDamNum"));
        p.Do("set BattleManager.bonusDam 1", "call BattleManager.HeroDamLabel1");
        // (30 + 30) × 3 - 3 - 2.
        Assert.Equal("175", p.Show("BattleManager.heroDamNum"));
    }

    [Fact]
    public void FloorOneHidesAllElevenEnemyBackSprites()
    {
        Play p = Battle();
        // The sprites at both ends of the eleven, 0 and 10, are switched on first, so the call has
        // to hide each end.
        MainScene.instance.stageFloor = 1;
        BattleManager.instance.EnemyBackChamF[0].SetActive(true);
        BattleManager.instance.EnemyBackChamF[10].SetActive(true);
        p.Do("call BattleManager.MonLifeBattle");
        Assert.Equal("hidden", p.Show("BattleManager.EnemyBackChamF[0]"));
        Assert.Equal("hidden", p.Show("BattleManager.EnemyBackChamF[10]"));
    }
}
