/*
 * Runs the start of each choosing round and resolves the hero's four moves on the battle screen.
 * FirstRSP clears per-round flags and timers, applies the optional per-round heal, counts down
 * every timed buff and enemy effect, redraws the HP, stat and gauge displays, shows a random
 * battle line through one of the seven Battledialog methods, and sets the localized prompt. The
 * four Jin methods are separate entry points: each computes hero damage or a defense buff from
 * GameManager totals plus in-battle bonuses, refreshes the enemy panel and moves the two skill
 * gauges. They share fields with FirstRSP. It clears bonusDam, which the Jin methods read to pick
 * a 50% bonus branch, and it counts down the counters they set, such as H_defCountNum. Delayed
 * label work is started with Invoke by method name, so those strings must match methods on this
 * class.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class BattleManager : MonoBehaviour
{
    /// <summary>
    /// Called at the start of each round. The order of steps matters: the heal changes heroHp
    /// before the heroHp &lt;= 0 test and before the HP bar is redrawn, and the tutorial choice-2
    /// preset of f_skillGage comes before the gauge display reads it.
    /// </summary>
    public void FirstRSP()
    {
        rspBtn.SetActive(false);

        instance.Test = 0;

        // GHealBoolNum works as a flag. A value of 1 heals and shows SkillIcon[9], 0 hides the
        // icon, and any other value leaves both HP and the icon unchanged.
        if (GameManager.instance.GHealBoolNum == 1)
        {
            // The heal is 5% of FullHp, rounded by Mathf.Round, which sends exact halves to the
            // even integer. FullHp 300 gives 15, and FullHp 250 gives 12.5, which rounds to 12.
            int healValue = (int)Mathf.Round(GameManager.instance.FullHp * 0.05f);
            GameManager.instance.heroHp = GameManager.instance.heroHp + healValue;

            // The label shows the full heal amount, even when the clamp below cuts part of it off.
            heroHealPotionNum.text = "" + healValue;

            // Clamping after the add keeps heroHp at or below FullHp. For example, 295 of 300 plus
            // 15 ends at 300.
            if (GameManager.instance.heroHp >= GameManager.instance.FullHp)
            {
                GameManager.instance.heroHp = GameManager.instance.FullHp;
            }

            SoundManager.instance.BtnSound();
            SkillIcon[9].SetActive(true);
            // Invoke finds HeroHealPotionLabel by name at run time, so renaming that method breaks
            // this call without a compile error.
            Invoke("HeroHealPotionLabel", 0);
        }
        else if (GameManager.instance.GHealBoolNum == 0)
        {
            SkillIcon[9].SetActive(false);
        }

        ChambackTrue[0].SetActive(true);
        ChambackTrue[1].SetActive(true);
        ChambackTrue[2].SetActive(true);

        // bonusDam is cleared every round, so the Jin bonus branches run only if bonusDam is set
        // to 1 after this point and before the move resolves.
        bonusDam = 0;
        // FirstRSPNum counts the round starts.
        FirstRSPNum += 1;

        // In tutorial mode, tutoChoiceNum picks which tutorial label and pointer appear this
        // round. Values outside 0–3 add nothing.
        if (GameManager.instance.tutorialNum == 1)
        {
            if (tutoChoiceNum == 0)
            {
                tutoLabel[19].SetActive(true);
                tutoObj[18].SetActive(true);

                tutoObj[0].SetActive(false); 
            }
            else if (tutoChoiceNum == 1)
            {
                tutoLabel[8].SetActive(true);
                tutoObj[13].SetActive(true);

                tutoObj[15].SetActive(false); 
            }
            else if(tutoChoiceNum == 2)
            {
                // This forces a full gauge and the first final-skill type, so the final skill can
                // be demonstrated. It has to run before the gauge redraw further down.
                f_skillGage = 8;
                finalSkillTypeNum = 0;
                tutoLabel[10].SetActive(true);

                tutoObj[0].SetActive(true);
            }
            else if(tutoChoiceNum == 3)
            {
                tutoLabel[16].SetActive(true);
                tutoLabel[18].SetActive(false);
                tutoObj[0].SetActive(true);
            }
        }

        // Same flag pattern as the heal: 1 shows SkillIcon[8], 0 hides it, and other values leave
        // it as it was.
        if (GameManager.instance.GPowerBoolNum == 1)
        {
            SkillIcon[8].SetActive(true);
        }
        else if (GameManager.instance.GPowerBoolNum == 0)
        {
            SkillIcon[8].SetActive(false);
        }

        // The game-over call is delayed 0.2 s, so the rest of this method still runs and sets up
        // the round UI first.
        if (GameManager.instance.heroHp <= 0)
        {
            Invoke("Gameover", 0.2f);
        }

        // The six hero skill selectors and all 21 dialog objects are hidden before a new line is
        // picked. As a result, this method leaves at most one dialog visible.
        for (int j = 0; j < 6; j++)
        {
            heroskillSelect[j].SetActive(false);
        }

        E_AttackType = 0;

        for (int i = 0; i < 21; i++)
        {
            DialogBattle[i].SetActive(false);
        }

        // Random.Range with int arguments excludes the upper bound, so this gives 0 to 6 and every
        // branch below can be reached.
        DialogBattleNum = Random.Range(0, 7);

        if (DialogBattleNum == 0)
        {
            Battledialog1();
        }
        else if (DialogBattleNum == 1)
        {
            Battledialog2();
        }
        else if (DialogBattleNum == 2)
        {
            Battledialog3();
        }
        else if (DialogBattleNum == 3)
        {
            Battledialog4();
        }
        else if (DialogBattleNum == 4)
        {
            Battledialog5();
        }
        else if (DialogBattleNum == 5)
        {
            Battledialog6();
        }
        else if (DialogBattleNum == 6)
        {
            Battledialog7();
        }

        // Opens the choice panel and arms the round with RSPOn and a 10 delay. The CCC and FNS
        // flags and delays are reset so the previous round's values don't carry over.
        Rsp.SetActive(true);
        BattleR.SetActive(false);
        Chamx3[0].SetActive(false);
        Chamx3[1].SetActive(false);
        RSPOn = 1;
        RSPTime_Delay = 10;

        CCCOn = 0;
        CCCTime_Delay = 5;
        CCCTimeFail_Delay = 30;

        FNSOn = 0;
        FNSTime_Delay = 5;

        FNSOn2 = 0;
        FNSTime_Delay2 = 5;

        // Converting to float first avoids integer division, which would give 0 for any HP below
        // full. For example, 45 of 120 fills 0.375 of the bar.
        float enemyHpFloat = EnemyHp;
        float enemyFullHpFloat = EnemyFullHp;
        bMHpBar.fillAmount = enemyHpFloat * 1f / enemyFullHpFloat;

        float heroHpFloat = GameManager.instance.heroHp;
        float FullHpFloat = GameManager.instance.FullHp;
        bHeroHpBar.fillAmount = heroHpFloat * 1f / FullHpFloat;

        bMHpLabel.text = "" + EnemyHp + " / " + EnemyFullHp;
        bHeroHpLabel.text = "" + GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;

        // Buff counters tick down once per round. A value above 1 drops by one, and 1 or less
        // clears the buff, its icon and its bonus. HeroDefendJin sets H_defCountNum to 3, so the
        // buff survives two round starts (3→2→1) and is removed at the third.
        if (H_defCountNum <= 1)
        {
            H_defCountNum = 0;
            SkillIcon[0].SetActive(false);
            defLabel.text = "" + H_defCountNum;
            heroDEFInB = 0;
        }
        else if (H_defCountNum > 1)
        {
            H_defCountNum = H_defCountNum - 1;
            defLabel.text = "" + H_defCountNum;
        }

        // The attack buff counts down the same way. Clearing heroATKInB here also makes the
        // PowerUpObj test below hide the object.
        if (H_atkCountNum <= 1)
        {
            H_atkCountNum = 0;
            SkillIcon[1].SetActive(false);
            heroATKInB = 0;
            atkLabel.text = "" + H_atkCountNum;
        }
        else if (H_atkCountNum > 1)
        {
            H_atkCountNum = H_atkCountNum - 1;
            atkLabel.text = "" + H_atkCountNum;
        }

        atkLabel.text = "" + H_atkCountNum;
        defLabel.text = "" + H_defCountNum;

        // Adding 0.5 and then truncating rounds a non-negative bonus to the nearest integer: 7.6
        // gives 8 and 7.4 gives 7. Shown defense is gear defense plus that rounded bonus.
        int heroDfn = GameManager.instance.totalDef + (int)(heroDEFInB + 0.5f);
        bHeroDfnLabel.text = "" + heroDfn;

        int heroAtk = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
        bHeroAtkLabel.text = "" + heroAtk;

        // PowerUpObj shows whether any attack bonus remains. A negative heroATKInB matches neither
        // test and leaves the object unchanged.
        if (heroATKInB > 0)
        {
            PowerUpObj.SetActive(true);
        }
        else if (heroATKInB == 0)
        {
            PowerUpObj.SetActive(false);
        }

        // The enemy's defense and attack modifiers count down the same way, using SkillIcon[2] and
        // SkillIcon[3].
        if (E_defCountNum <= 1)
        {
            E_defCountNum = 0;
            SkillIcon[2].SetActive(false);
            E_defLabel.text = "" + E_defCountNum;
            EnemyDEFInB = 0;
        }
        else if (E_defCountNum >= 1)
        {
            E_defCountNum = E_defCountNum - 1;
            E_defLabel.text = "" + E_defCountNum;
        }

        if (E_atkCountNum <= 1)
        {
            E_atkCountNum = 0;
            SkillIcon[3].SetActive(false);
            EnemyATKInB = 0;
            E_atkLabel.text = "" + E_atkCountNum;
        }
        else if (E_atkCountNum >= 1)
        {
            E_atkCountNum = E_atkCountNum - 1;
            E_atkLabel.text = "" + E_atkCountNum;
        }

        // Multiplying by 1f forces float division, so the bars show fractions instead of only 0 or
        // 1.
        f_skillBar.fillAmount = f_skillGage * 1f / f_Full_skillGage;
        f_MskillBar.fillAmount = f_MskillGage * 1f / f_Full_MskillGage;

        // The final skill unlocks only when f_skillGage is exactly 8. Every Jin move subtracts
        // from it, so any move used since it was last 8 keeps the block on. Values above 8 match
        // neither branch.
        if (f_skillGage == 8)
        {
            skillBlock.SetActive(false);
            FinalEffect2[0].SetActive(true);
        }
        else if (f_skillGage < 8)
        {
            skillBlock.SetActive(true);
            FinalEffect2[0].SetActive(false);
        }

        // The second gauge's effect shows only at exactly 10, the cap the Jin methods clamp to.
        if (f_MskillGage == 10)
        {
            FinalEffect2[1].SetActive(true);
        }
        else if (f_MskillGage < 10)
        {
            FinalEffect2[1].SetActive(false);
        }

        finalSkill.SetActive(false);

        finalSkillSumNum1 = 0;
        finalSkillSumNum2 = 0;
        finalSkillSumNum3 = 0;


        // finalSkillTypeNum selects one of three final-skill groups. That group's first object is
        // shown, the other groups' first objects are hidden, and the group's objects 1–3 are
        // hidden. A value outside 0–2 changes none of them.
        if (finalSkillTypeNum == 0)
        {
            finalAttackObj[0].SetActive(true);
            volcanoObj[0].SetActive(false);
            healObj[0].SetActive(false);

            finalAttackObj[1].SetActive(false);
            finalAttackObj[2].SetActive(false);
            finalAttackObj[3].SetActive(false);
        }
        else if (finalSkillTypeNum == 1)
        {
            finalAttackObj[0].SetActive(false);
            volcanoObj[0].SetActive(true);
            healObj[0].SetActive(false);

            volcanoObj[1].SetActive(false);
            volcanoObj[2].SetActive(false);
            volcanoObj[3].SetActive(false);
        }
        else if (finalSkillTypeNum == 2)
        {
            finalAttackObj[0].SetActive(false);
            volcanoObj[0].SetActive(false);
            healObj[0].SetActive(true);

            healObj[1].SetActive(false);
            healObj[2].SetActive(false);
            healObj[3].SetActive(false);
        }



        // Enemy effect counters: the Jin methods apply an effect while its counter is 1 or more.
        // Here a value above 1 loses one, and 1 or less is set to 0. So a counter of 2 at round
        // start becomes 1 and still affects this round's attack, while a counter of 1 becomes 0
        // first.
        if (MonsterAtkCancel <= 1)
        {
            SkillIcon[4].SetActive(false);
            MonsterAtkCancel = 0;
        }
        else if (MonsterAtkCancel > 1)
        {
            MonsterAtkCancel = MonsterAtkCancel - 1;
            E_QuestionLabel.text = "" + MonsterAtkCancel;
        }

        if (MonsterReflect <= 1)
        {
            MonsterReflect = 0;
            SkillIcon[5].SetActive(false);
        }
        else if (MonsterReflect > 1)
        {
            MonsterReflect = MonsterReflect - 1;
            E_QuestionLabel2.text = "" + MonsterReflect;
        }

        // While the final-cancel counter stays above 1, FinalBlockItem2 stays visible and the
        // FinalCancel animation replays each round.
        if (MonsterFinalCancel <= 1)
        {
            MonsterFinalCancel = 0;
            SkillIcon[6].SetActive(false);
            FinalBlockItem2.SetActive(false);
        }
        else if (MonsterFinalCancel > 1)
        {
            MonsterFinalCancel = MonsterFinalCancel - 1;
            E_QuestionLabel3.text = "" + MonsterFinalCancel;

            FinalBlockItem2.SetActive(true);
            MonsterFinalEffect.GetComponent<Animator>().SetTrigger("FinalCancel");
        }


        if (MonsterBloodAbsorb <= 1)
        {
            MonsterBloodAbsorb = 0;
            SkillIcon[7].SetActive(false);
        }
        else if (MonsterBloodAbsorb > 1)
        {
            MonsterBloodAbsorb = MonsterBloodAbsorb - 1;
            E_QuestionLabel4.text = "" + MonsterBloodAbsorb;
        }

        // Each round starts on attack type 0 with its marker shown. Tutorial choices 1 and 2 then
        // hide all three markers.
        AttackType = 0;
        AtkTypeObj[0].SetActive(true);
        AtkTypeObj[1].SetActive(false);
        AtkTypeObj[2].SetActive(false);

        if (tutoChoiceNum == 1)
        {
            AttackType = 0;
            AtkTypeObj[0].SetActive(false);
            AtkTypeObj[1].SetActive(false);
            AtkTypeObj[2].SetActive(false);
        }

        if (tutoChoiceNum == 2)
        {
            AttackType = 0;
            AtkTypeObj[0].SetActive(false);
            AtkTypeObj[1].SetActive(false);
            AtkTypeObj[2].SetActive(false);

            // Repeats the choice-2 gauge preset after the monster counters may have shown
            // FinalBlockItem2, then hides both block items so the final skill stays usable.
            f_skillGage = 8;
            finalSkillTypeNum = 0;
            skillBlock.SetActive(false);
            FinalBlockItem.SetActive(false);
            FinalBlockItem2.SetActive(false);
           
        }

        // mLanguage picks one of nine localized versions of the hero's prompt, indices 0 to 8. Any
        // other index leaves the previous text in place.
        if (MainScene.instance.mLanguage == 0)
        {
            heroDialog.text = "뭘 내야할까?";
        }
        else if (MainScene.instance.mLanguage == 1)
        {
            heroDialog.text = "What should I show?";
        }
        else if (MainScene.instance.mLanguage == 2)
        {
            heroDialog.text = "どれを出そうか？";
        }
        else if (MainScene.instance.mLanguage == 3)
        {
            heroDialog.text = "该要出什么？";
        }
        else if (MainScene.instance.mLanguage == 4)
        {
            heroDialog.text = "O que devo mostrar?";
        }
        else if (MainScene.instance.mLanguage == 5)
        {
            heroDialog.text = "Che mossa scelgo?";
        }
        else if (MainScene.instance.mLanguage == 6)
        {
            heroDialog.text = "Что я должен показать?";
        }
        else if (MainScene.instance.mLanguage == 7)
        {
            heroDialog.text = "¿Que debo de sacar?";
        }
        else if (MainScene.instance.mLanguage == 8)
        {
            heroDialog.text = "Was soll ich zeigen?";
        }
        heroDialogNum = 0;
        SkillWindow.SetActive(false);
        // The enemy stat labels show base values plus the rounded modifiers, using the same
        // add-0.5 rounding as the hero stats.
        int enemyDfn = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
        bMDfnLabel.text = "" + enemyDfn;

        int enemyAtk = EnemyAtk + (int)(EnemyATKInB + 0.5f);
      
        bMAtkLabel.text = "" + enemyAtk;

        // When battleOverNum is 1, the choice panel that was just opened is hidden again and
        // ResultGame runs, after all the redraws above.
        if (battleOverNum == 1)
        {
            Rsp.SetActive(false);
            BattleR.SetActive(false);
            Chamx3[0].SetActive(false);
            Chamx3[1].SetActive(false);
            RSPOn = 1;
            CCCOn = 0;
            FNSOn = 0;
            FNSOn2 = 0;
            ResultGame();
            
        }

        CCCTimeFail_Delay = 30;
    }
                      

    /// <summary>
    /// Each Battledialog method shows one line from a fixed column of DialogBattle. Floors 3 and
    /// below use index 0, floors 4–6 pick 0 or 7 with equal odds, and floor 7 and up picks 0, 7 or
    /// 14. Method N uses N−1, N+6 and N+13, so the seven methods together cover all 21 entries.
    /// </summary>
    public void Battledialog1()
    {
        if (MainScene.instance.stageFloor <= 3)
        {
            DialogBattle[0].SetActive(true);
        }
        else if (MainScene.instance.stageFloor == 4 || MainScene.instance.stageFloor == 5 || MainScene.instance.stageFloor == 6)
        {
            // Random.Range(0, 2) returns 0 or 1, so the >= 1 test is just the other case.
            int line = Random.Range(0, 2);
            if (line == 0)
            {
                DialogBattle[0].SetActive(true);
            }
            else if (line >= 1)
            {
                DialogBattle[7].SetActive(true);
            }
        }
        else if (MainScene.instance.stageFloor >= 7)
        {
            int line = Random.Range(0, 3);
            if (line == 0)
            {
                DialogBattle[0].SetActive(true);
            }
            else if (line == 1)
            {
                DialogBattle[7].SetActive(true);
            }
            else if (line >= 2)
            {
                DialogBattle[14].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Second column: indices 1, 8 and 15.
    /// </summary>
    public void Battledialog2()
    {
        if (MainScene.instance.stageFloor <= 3)
        {
            DialogBattle[1].SetActive(true);
        }
        else if (MainScene.instance.stageFloor == 4 || MainScene.instance.stageFloor == 5 || MainScene.instance.stageFloor == 6)
        {
            int line = Random.Range(0, 2);
            if (line == 0)
            {
                DialogBattle[1].SetActive(true);
            }
            else if (line >= 1)
            {
                DialogBattle[8].SetActive(true);
            }
        }
        else if (MainScene.instance.stageFloor >= 7)
        {
            int line = Random.Range(0, 3);
            if (line == 0)
            {
                DialogBattle[1].SetActive(true);
            }
            else if (line == 1)
            {
                DialogBattle[8].SetActive(true);
            }
            else if (line >= 2)
            {
                DialogBattle[15].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Third column: indices 2, 9 and 16.
    /// </summary>
    public void Battledialog3()
    {
        if (MainScene.instance.stageFloor <= 3)
        {
            DialogBattle[2].SetActive(true);
        }
        else if (MainScene.instance.stageFloor == 4 || MainScene.instance.stageFloor == 5 || MainScene.instance.stageFloor == 6)
        {
            int line = Random.Range(0, 2);
            if (line == 0)
            {
                DialogBattle[2].SetActive(true);
            }
            else if (line >= 1)
            {
                DialogBattle[9].SetActive(true);
            }
        }
        else if (MainScene.instance.stageFloor >= 7)
        {
            int line = Random.Range(0, 3);
            if (line == 0)
            {
                DialogBattle[2].SetActive(true);
            }
            else if (line == 1)
            {
                DialogBattle[9].SetActive(true);
            }
            else if (line >= 2)
            {
                DialogBattle[16].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Fourth column: indices 3, 10 and 17.
    /// </summary>
    public void Battledialog4()
    {
        if (MainScene.instance.stageFloor <= 3)
        {
            DialogBattle[3].SetActive(true);
        }
        else if (MainScene.instance.stageFloor == 4 || MainScene.instance.stageFloor == 5 || MainScene.instance.stageFloor == 6)
        {
            int line = Random.Range(0, 2);
            if (line == 0)
            {
                DialogBattle[3].SetActive(true);
            }
            else if (line >= 1)
            {
                DialogBattle[10].SetActive(true);
            }
        }
        else if (MainScene.instance.stageFloor >= 7)
        {
            int line = Random.Range(0, 3);
            if (line == 0)
            {
                DialogBattle[3].SetActive(true);
            }
            else if (line == 1)
            {
                DialogBattle[10].SetActive(true);
            }
            else if (line >= 2)
            {
                DialogBattle[17].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Fifth column: indices 4, 11 and 18.
    /// </summary>
    public void Battledialog5()
    {
        if (MainScene.instance.stageFloor <= 3)
        {
            DialogBattle[4].SetActive(true);
        }
        else if (MainScene.instance.stageFloor == 4 || MainScene.instance.stageFloor == 5 || MainScene.instance.stageFloor == 6)
        {
            int line = Random.Range(0, 2);
            if (line == 0)
            {
                DialogBattle[4].SetActive(true);
            }
            else if (line >= 1)
            {
                DialogBattle[11].SetActive(true);
            }
        }
        else if (MainScene.instance.stageFloor >= 7)
        {
            int line = Random.Range(0, 3);
            if (line == 0)
            {
                DialogBattle[4].SetActive(true);
            }
            else if (line == 1)
            {
                DialogBattle[11].SetActive(true);
            }
            else if (line >= 2)
            {
                DialogBattle[18].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Sixth column: indices 5, 12 and 19.
    /// </summary>
    public void Battledialog6()
    {
        if (MainScene.instance.stageFloor <= 3)
        {
            DialogBattle[5].SetActive(true);
        }
        else if (MainScene.instance.stageFloor == 4 || MainScene.instance.stageFloor == 5 || MainScene.instance.stageFloor == 6)
        {
            int line = Random.Range(0, 2);
            if (line == 0)
            {
                DialogBattle[5].SetActive(true);
            }
            else if (line >= 1)
            {
                DialogBattle[12].SetActive(true);
            }
        }
        else if (MainScene.instance.stageFloor >= 7)
        {
            int line = Random.Range(0, 3);
            if (line == 0)
            {
                DialogBattle[5].SetActive(true);
            }
            else if (line == 1)
            {
                DialogBattle[12].SetActive(true);
            }
            else if (line >= 2)
            {
                DialogBattle[19].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Seventh column: indices 6, 13 and 20.
    /// </summary>
    public void Battledialog7()
    {
        if (MainScene.instance.stageFloor <= 3)
        {
            DialogBattle[6].SetActive(true);
        }
        else if (MainScene.instance.stageFloor == 4 || MainScene.instance.stageFloor == 5 || MainScene.instance.stageFloor == 6)
        {
            int line = Random.Range(0, 2);
            if (line == 0)
            {
                DialogBattle[6].SetActive(true);
            }
            else if (line >= 1)
            {
                DialogBattle[13].SetActive(true);
            }
        }
        else if (MainScene.instance.stageFloor >= 7)
        {
            int line = Random.Range(0, 3);
            if (line == 0)
            {
                DialogBattle[6].SetActive(true);
            }
            else if (line == 1)
            {
                DialogBattle[13].SetActive(true);
            }
            else if (line >= 2)
            {
                DialogBattle[20].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Resolves the Sissor move. Damage is 80% of attack (gear plus rounded buff), and the enemy's
    /// defense is not subtracted. With totalAtk 20 and no buff: 20×0.8 = 16. With bonusDam 1: 16 +
    /// round(8) = 24.
    /// </summary>
    public void HeroSpearAttackJin()
    {
        HeroAttackMotion.GetComponent<Animator>().SetTrigger("Sissor");
        EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");

        if (bonusDam == 0)
        {
            int heroDamage = (int)Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 0.8f);

            // An active attack-cancel effect sets damage to 0 and plays its animation. The gauge
            // changes below still happen.
            if (MonsterAtkCancel >= 1)
            {
                heroDamage = 0;
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
            }
            
            // Keeps damage from going below 0.
            if(heroDamage <= 0)
            {
                heroDamage = 0;
            }

            // Reflect only schedules HeroDamLabel2 and plays its animation. The damage to the
            // enemy is still applied below.
            if (MonsterReflect >= 1)
            {
                Invoke("HeroDamLabel2", 1.2f);
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
            }

            enemyDamNum.text = "" + heroDamage;
            // The enemy HP, labels and bar are redrawn right after the subtraction. EnemyDamLabel
            // is invoked 0.6 s later at the end of the method.
            EnemyHp = EnemyHp - heroDamage;
            bMLvLabel.text = "" + EnemyLv;
            bMHpLabel.text = "" + EnemyHp + " / " + EnemyFullHp;

            int enemyDfn = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
            bMDfnLabel.text = "" + enemyDfn;

            int enemyAtk = EnemyAtk + (int)(EnemyATKInB + 0.5f);
            bMAtkLabel.text = "" + enemyAtk;

            float enemyHpFloat = EnemyHp;
            float enemyFullHpFloat = EnemyFullHp;
            bMHpBar.fillAmount = enemyHpFloat * 1f / enemyFullHpFloat;
        }
        else if (bonusDam == 1)
        {
            // In the bonus branch the base is rounded first, then half of that rounded base is
            // rounded and added.
            float heroDam = Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 0.8f);
            int heroBonusDam = (int)Mathf.Round(heroDam * 0.5f);

            int heroResultDam = (int)heroDam + heroBonusDam;

            if (MonsterAtkCancel >= 1)
            {
                heroResultDam = 0;
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
            }

            if (heroResultDam <= 0)
            {
                heroResultDam = 0;
            }

            if (MonsterReflect >= 1)
            {
                Invoke("HeroDamLabel2", 1.2f);
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
            }
            enemyDamNum.text = "" + heroResultDam;
            EnemyHp = EnemyHp - heroResultDam;
            bMLvLabel.text = "" + EnemyLv;
            bMHpLabel.text = "" + EnemyHp + " / " + EnemyFullHp;

            int enemyDfn = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
            bMDfnLabel.text = "" + enemyDfn;

            int enemyAtk = EnemyAtk + (int)(EnemyATKInB + 0.5f);
            bMAtkLabel.text = "" + enemyAtk;         

            float enemyHpFloat = EnemyHp;
            float enemyFullHpFloat = EnemyFullHp;
            bMHpBar.fillAmount = enemyHpFloat * 1f / enemyFullHpFloat;
        }

        // Every attack fills f_MskillGage by game mode: +2 in mode 1, +4 in mode 2 and nothing
        // otherwise, capped at 10. For example, from 8 in mode 2, 8 + 4 = 12 is clamped to 10.
        if (MainScene.instance.gameModeNum == 1)
        {
            f_MskillGage = f_MskillGage + 2;
        }
        else if (MainScene.instance.gameModeNum == 2)
        {
            f_MskillGage = f_MskillGage + 4;
        }

        if (f_MskillGage >= 10)
        {
            f_MskillGage = 10;
        }

        f_MskillBar.fillAmount = f_MskillGage * 1f / f_Full_MskillGage;

        // Costs 0.5 of f_skillGage, with 0 as the floor. From 8 it drops to 7.5, which already
        // fails FirstRSP's == 8 test.
        f_skillGage = f_skillGage - 0.5f;
        
        if(f_skillGage <= 0)
        {
            f_skillGage = 0;
        }

        f_skillBar.fillAmount = f_skillGage * 1f / f_Full_skillGage;
        // Invoke finds the method by name, 0.6 s later.
        Invoke("EnemyDamLabel", 0.6f);
    }

    /// <summary>
    /// Paper move: 130% of attack, minus the enemy's base defense and rounded defense modifier.
    /// With totalAtk 20 and EnemyDfn 10: round(26) − 10 = 16. With bonusDam 1: 26 + 13 − 10 = 29,
    /// because defense is subtracted after the bonus is added.
    /// </summary>
    public void HeroBeamAtkJin()
    {
        HeroAttackMotion.GetComponent<Animator>().SetTrigger("Paper");
        EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");

        if (bonusDam == 0)
        {
            int heroDamage = (int)Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 1.3f) - EnemyDfn - (int)(EnemyDEFInB + 0.5f);

            if (MonsterAtkCancel >= 1)
            {
                heroDamage = 0;
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
            }

            // Defense above the scaled attack would give negative damage. Clamping it to 0 stops
            // the subtraction below from raising EnemyHp.
            if (heroDamage <= 0)
            {
                heroDamage = 0;
            }

            if (MonsterReflect >= 1)
            {
                Invoke("HeroDamLabel2", 1.2f);
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
            }

            enemyDamNum.text = "" + heroDamage;
            EnemyHp = EnemyHp - heroDamage;
            bMLvLabel.text = "" + EnemyLv;
            bMHpLabel.text = "" + EnemyHp + " / " + EnemyFullHp;

            int enemyDfn = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
            bMDfnLabel.text = "" + enemyDfn;

            int enemyAtk = EnemyAtk + (int)(EnemyATKInB + 0.5f);
            bMAtkLabel.text = "" + enemyAtk;

            float enemyHpFloat = EnemyHp;
            float enemyFullHpFloat = EnemyFullHp;
            bMHpBar.fillAmount = enemyHpFloat * 1f / enemyFullHpFloat;
        }
        else if (bonusDam == 1)
        {
            float heroDam = Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 1.3f);
            int heroBonusDam = (int)Mathf.Round(heroDam * 0.5f);

            int heroResultDam = (int)heroDam + heroBonusDam - EnemyDfn - (int)(EnemyDEFInB + 0.5f);

            if (MonsterAtkCancel >= 1)
            {
                heroResultDam = 0;
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
            }

            if (heroResultDam <= 0)
            {
                heroResultDam = 0;
            }

            if (MonsterReflect >= 1)
            {
                Invoke("HeroDamLabel2", 1.2f);
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
            }
                enemyDamNum.text = "" + heroResultDam;
            EnemyHp = EnemyHp - heroResultDam;
            bMLvLabel.text = "" + EnemyLv;
            bMHpLabel.text = "" + EnemyHp + " / " + EnemyFullHp;

            int enemyDfn = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
            bMDfnLabel.text = "" + enemyDfn;

            int enemyAtk = EnemyAtk + (int)(EnemyATKInB + 0.5f);
            bMAtkLabel.text = "" + enemyAtk;

            float enemyHpFloat = EnemyHp;
            float enemyFullHpFloat = EnemyFullHp;
            bMHpBar.fillAmount = enemyHpFloat * 1f / enemyFullHpFloat;
        }

        if (MainScene.instance.gameModeNum == 1)
        {
            f_MskillGage = f_MskillGage + 2;
        }
        else if (MainScene.instance.gameModeNum == 2)
        {
            f_MskillGage = f_MskillGage + 4;
        }

        if (f_MskillGage >= 10)
        {
            f_MskillGage = 10;
        }

        f_MskillBar.fillAmount = f_MskillGage * 1f / f_Full_MskillGage;

        // Costs 1 of f_skillGage.
        f_skillGage = f_skillGage - 1;
        
        if(f_skillGage <= 0)
        {
            f_skillGage = 0;
        }

        f_skillBar.fillAmount = f_skillGage * 1f / f_Full_skillGage;
        Invoke("EnemyDamLabel", 0.6f);
    }

    /// <summary>
    /// Blood move: 300% of attack minus enemy defense, and the hero pays 10% of FullHp. With
    /// totalAtk 20 and EnemyDfn 10: 60 − 10 = 50, or 60 + 30 − 10 = 80 with the bonus. With FullHp
    /// 200 the hero pays 20.
    /// </summary>
    public void HeroBloodAtkJin()
    {
        HeroAttackMotion.GetComponent<Animator>().SetTrigger("Blood");
        EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");

        if (bonusDam == 0)
        {
            int heroDamage = (int)Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 3f) - EnemyDfn - (int)(EnemyDEFInB + 0.5f);

            if (MonsterAtkCancel >= 1)
            {
                heroDamage = 0;
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
            }

            if (heroDamage <= 0)
            {
                heroDamage = 0;
            }

            if (MonsterReflect >= 1)
            {
                Invoke("HeroDamLabel2", 1.2f);
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
            }
            // Blood damage goes to its own label, enemyDamNum9, and is shown through
            // EnemyDamLabelBlood instead of EnemyDamLabel.
            enemyDamNum9.text = "" + heroDamage;
            EnemyHp = EnemyHp - heroDamage;
            bMLvLabel.text = "" + EnemyLv;
            bMHpLabel.text = "" + EnemyHp + " / " + EnemyFullHp;

            int enemyDfn = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
            bMDfnLabel.text = "" + enemyDfn;

            int enemyAtk = EnemyAtk + (int)(EnemyATKInB + 0.5f);
            bMAtkLabel.text = "" + enemyAtk;

            float enemyHpFloat = EnemyHp;
            float enemyFullHpFloat = EnemyFullHp;
            bMHpBar.fillAmount = enemyHpFloat * 1f / enemyFullHpFloat;
        }
        else if (bonusDam == 1)
        {
            float heroDam = Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 3f);
            int heroBonusDam = (int)Mathf.Round(heroDam * 0.5f);

            int heroResultDam = (int)heroDam + heroBonusDam - EnemyDfn - (int)(EnemyDEFInB + 0.5f);

            if (MonsterAtkCancel >= 1)
            {
                heroResultDam = 0;
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
            }

            if (heroResultDam <= 0)
            {
                heroResultDam = 0;
            }

            if (MonsterReflect >= 1)
            {
                Invoke("HeroDamLabel2", 1.2f);
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
            }

            enemyDamNum9.text = "" + heroResultDam;
            EnemyHp = EnemyHp - heroResultDam;
            bMLvLabel.text = "" + EnemyLv;
            bMHpLabel.text = "" + EnemyHp + " / " + EnemyFullHp;

            int enemyDfn = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
            bMDfnLabel.text = "" + enemyDfn;

            int enemyAtk = EnemyAtk + (int)(EnemyATKInB + 0.5f);
            bMAtkLabel.text = "" + enemyAtk;

            float enemyHpFloat = EnemyHp;
            float enemyFullHpFloat = EnemyFullHp;
            bMHpBar.fillAmount = enemyHpFloat * 1f / enemyFullHpFloat;
        }

        if (MainScene.instance.gameModeNum == 1)
        {
            f_MskillGage = f_MskillGage + 2;
        }
        else if (MainScene.instance.gameModeNum == 2)
        {
            f_MskillGage = f_MskillGage + 4;
        }

        if (f_MskillGage >= 10)
        {
            f_MskillGage = 10;
        }

        f_MskillBar.fillAmount = f_MskillGage * 1f / f_Full_MskillGage;

        // Costs 3 of f_skillGage, the most of any move.
        f_skillGage = f_skillGage - 3;
        if (f_skillGage <= 0)
        {
            f_skillGage = 0;
        }

        f_skillBar.fillAmount = f_skillGage * 1f / f_Full_skillGage;
        Invoke("EnemyDamLabelBlood", 0.6f);

        // The HP cost is paid even when MonsterAtkCancel set the damage to 0. heroDamNum holds it
        // for HeroDamLabel, invoked 0.7 s later.
        int heroBloodDam = (int)Mathf.Round(GameManager.instance.FullHp * 0.1f);

        GameManager.instance.heroHp = GameManager.instance.heroHp - heroBloodDam;

        heroDamNum.text = "" + heroBloodDam;
        Invoke("HeroDamLabel", 0.7f);

        bHeroHpLabel.text = "" + GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;

        float heroHpFloat = GameManager.instance.heroHp;
        float FullHpFloat = GameManager.instance.FullHp;
        bHeroHpBar.fillAmount = heroHpFloat * 1f / FullHpFloat;
    }

    /// <summary>
    /// Defend move: sets a defense bonus equal to gear defense, or 150% of it with bonusDam 1, and
    /// arms the 3-round counter that FirstRSP counts down. totalDef 10 gives heroDEFInB 10 and
    /// shown defense 20, or 15 and 25 with the bonus. A new defend replaces an older bonus rather
    /// than adding to it.
    /// </summary>
    public void HeroDefendJin()
    {
        HeroAttackMotion.GetComponent<Animator>().SetTrigger("Defend");
        if (bonusDam == 0)
        {
            heroDEFInB = Mathf.Round(GameManager.instance.totalDef);
            H_defCountNum = 3;
            defLabel.text = "" + H_defCountNum;
            // heroHealNum is reused here to display the defense bonus.
            heroHealNum.text = "" + heroDEFInB;

            int heroDfn = GameManager.instance.totalDef + (int)(heroDEFInB + 0.5f);
            bHeroDfnLabel.text = "" + heroDfn;
        }
        else if (bonusDam == 1)
        {
            // For example, round(10 + 5) = 15 when totalDef is 10.
            heroDEFInB = Mathf.Round(GameManager.instance.totalDef + GameManager.instance.totalDef * 0.5f);
            H_defCountNum = 3;
            defLabel.text = "" + H_defCountNum;
            heroHealNum.text = "" + heroDEFInB;

            int heroDfn = GameManager.instance.totalDef + (int)(heroDEFInB + 0.5f);
            bHeroDfnLabel.text = "" + heroDfn;
        }

        // Costs 1 of f_skillGage. Unlike the attacks, Defend leaves f_MskillGage unchanged.
        f_skillGage = f_skillGage - 1;
        if (f_skillGage <= 0)
        {
            f_skillGage = 0;
        }

        f_skillBar.fillAmount = f_skillGage * 1f / f_Full_skillGage;
    }
}
