/*
 * Resolves the hero's damage hits 3 to 6 against the current enemy, switches on the battle's text
 * and effect popups, runs the Cham cham cham side round, and records the chosen attack type and
 * the skill description. Each damage handler computes one hit from GameManager.instance.totalAtk
 * and the in-battle bonus, subtracts it from the shared EnemyHp, and refreshes the enemy stat
 * labels, HP bar and skill gauge before showing its popup. ChamChamCham must run before the
 * ChamLeft, ChamRight and ChamCenter handlers. It sets ChamNum's round up, draws MonFaceRand, and
 * sets CCCOn and the two delay fields that the handlers later overwrite. The HeroSkillNum methods
 * only set dialog text and heroDialogNum; nothing here applies a skill's effect.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

public partial class BattleManager : MonoBehaviour
{
    /// <summary>
    /// Deals one hero hit and shows it on damage popup 3. Damage is the hero total attack plus the
    /// rounded in-battle bonus, multiplied by 1.5 when bonusDam is 1. For any bonusDam other than 0
    /// or 1, no HP changes and the popup is still shown with whatever text its label already held.
    /// </summary>
    public void EnemyDamLabel2_3()
    {
        // Every hit here replays the enemy's Shock animation, whether or not the hit is cancelled
        // or deals zero.
        EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");
        if (bonusDam == 0)
        {
            // The (int)(x + 0.5f) cast rounds half up for non-negative bonuses: 20.5 becomes 21
            // and 20.4 becomes 20. For negatives the cast truncates toward zero, so -2.7 becomes
            // -2.
            float f_TotalAtk = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
            float f_doAtk = Mathf.Round(f_TotalAtk);
            // For a whole-number f_doAtk, adding 0.5 and casting to int changes only the type. For
            // example, 120f becomes 120.
            int n_doAtk = (int)((f_doAtk) + 0.5f);
            // A pending attack cancel wipes the whole hit and plays the cancel effect.
            // MonsterAtkCancel is not decremented here, so every later hit that reads it is
            // cancelled as well.
            if (MonsterAtkCancel >= 1)
            {
                n_doAtk = 0;
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
            }
            // The clamp stops a negative total, such as a large negative in-battle bonus, from
            // raising the enemy's HP.
            if (n_doAtk <= 0)
            {
                n_doAtk = 0;
            }
            enemyDamNum3.text = "" + n_doAtk;
            // EnemyHp is not clamped at zero, so overkill leaves it negative. With 10 HP left and
            // a 25 hit, the label shows "-15 / 300" for a 300-HP enemy.
            EnemyHp = EnemyHp - n_doAtk;
           
        } else if (bonusDam == 1) {

            float f_TotalAtk = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
            // The bonus hit multiplies by 1.5 and rounds with Mathf.Round, which sends halves to
            // the even integer. A total of 120 gives 180, 101 gives 151.5 → 152, and 103 gives
            // 154.5 → 154.
            float f_doAtk = Mathf.Round(f_TotalAtk + (f_TotalAtk * 0.5f));
            int n_doAtk = (int)((f_doAtk) + 0.5f);
            if (MonsterAtkCancel >= 1)
            {
                n_doAtk = 0;
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
            }
            if (n_doAtk <= 0)
            {
                n_doAtk = 0;
            }
            enemyDamNum3.text = "" + n_doAtk;
            EnemyHp = EnemyHp - n_doAtk;
                               
        }
        
        // All enemy labels are rewritten after the hit. The defense and attack shown include the
        // in-battle modifiers, rounded half up the same way as the hero bonus.
        bMLvLabel.text = "" + EnemyLv;
        bMHpLabel.text = "" + EnemyHp + " / " + EnemyFullHp;
        int n_enemyMon_Dfn = this.EnemyDfn + (int)(EnemyDEFInB + 0.5f);
        bMDfnLabel.text = "" + n_enemyMon_Dfn;

        int n_enemyMon_Atk = this.EnemyAtk + (int)(EnemyATKInB + 0.5f);
        bMAtkLabel.text = "" + n_enemyMon_Atk;

        // Both operands are converted to float so the division keeps fractions. For example, 150
        // of 300 HP gives a 0.5 fill instead of integer division's 0.
        float enemyHpFloat = EnemyHp;
        float enemyFullHpFloat = EnemyFullHp;
        bMHpBar.fillAmount = enemyHpFloat * 1f / enemyFullHpFloat;

        // Each resolved hit empties the skill gauge and its bar, even a cancelled or zero-damage
        // one.
        f_skillGage = 0f;
        f_skillBar.fillAmount = f_skillGage * 1f / f_Full_skillGage;
        // The popup is enabled after its label text is written, so it opens showing this hit's
        // number.
        enemyDam3.SetActive(true);
     
    }

    /// <summary>
    /// Runs the same damage steps as EnemyDamLabel2_3, including the Shock trigger and 1.5 bonus,
    /// but writes into the fourth damage label and enables popup 4.
    /// </summary>
    public void EnemyDamLabel2_4()
    {
        EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");
        if (bonusDam == 0)
        {
            float f_TotalAtk = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
            float f_doAtk = Mathf.Round(f_TotalAtk);
            int n_doAtk = (int)((f_doAtk) + 0.5f);
            if (MonsterAtkCancel >= 1)
            {
                n_doAtk = 0;
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
            }
            if (n_doAtk <= 0)
            {
                n_doAtk = 0;
            }
            enemyDamNum4.text = "" + n_doAtk;
            EnemyHp = EnemyHp - n_doAtk;
        }

        else if (bonusDam == 1) {

            float f_TotalAtk = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
            float f_doAtk = Mathf.Round(f_TotalAtk + (f_TotalAtk * 0.5f));
            int n_doAtk = (int)((f_doAtk) + 0.5f);
            if (MonsterAtkCancel >= 1)
            {
                n_doAtk = 0;
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
            }
            if (n_doAtk <= 0)
            {
                n_doAtk = 0;
            }
            enemyDamNum4.text = "" + n_doAtk;
            EnemyHp = EnemyHp - n_doAtk;
            
        }

        bMLvLabel.text = "" + EnemyLv;
        bMHpLabel.text = "" + EnemyHp + " / " + EnemyFullHp;
        int n_enemyMon_Dfn = this.EnemyDfn + (int)(EnemyDEFInB + 0.5f);
        bMDfnLabel.text = "" + n_enemyMon_Dfn;

        int n_enemyMon_Atk = this.EnemyAtk + (int)(EnemyATKInB + 0.5f);
        bMAtkLabel.text = "" + n_enemyMon_Atk;

        float enemyHpFloat = EnemyHp;
        float enemyFullHpFloat = EnemyFullHp;
        bMHpBar.fillAmount = enemyHpFloat * 1f / enemyFullHpFloat;

        f_skillGage = 0f;
        f_skillBar.fillAmount = f_skillGage * 1f / f_Full_skillGage;
        enemyDam4.SetActive(true);
    }

    /// <summary>
    /// Runs the same damage steps as EnemyDamLabel2_3, writing into the fifth damage label and
    /// popup 5. Like 2_3 and 2_4, it never checks whether the enemy has died.
    /// </summary>
    public void EnemyDamLabel2_5()
    {
        EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");
        if (bonusDam == 0)
        {
            float f_TotalAtk = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
            float f_doAtk = Mathf.Round(f_TotalAtk);
            int n_doAtk = (int)((f_doAtk) + 0.5f);
            if (MonsterAtkCancel >= 1)
            {
                n_doAtk = 0;
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
            }
            if (n_doAtk <= 0)
            {
                n_doAtk = 0;
            }
            enemyDamNum5.text = "" + n_doAtk;
            EnemyHp = EnemyHp - n_doAtk;
        }

        else if (bonusDam == 1) {

            float f_TotalAtk = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
            float f_doAtk = Mathf.Round(f_TotalAtk + (f_TotalAtk * 0.5f));
            int n_doAtk = (int)((f_doAtk) + 0.5f);
            if (MonsterAtkCancel >= 1)
            {
                n_doAtk = 0;
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
            }
            if (n_doAtk <= 0)
            {
                n_doAtk = 0;
            }
            enemyDamNum5.text = "" + n_doAtk;
            EnemyHp = EnemyHp - n_doAtk;
          
        }

        bMLvLabel.text = "" + EnemyLv;
        bMHpLabel.text = "" + EnemyHp + " / " + EnemyFullHp;
        int n_enemyMon_Dfn = this.EnemyDfn + (int)(EnemyDEFInB + 0.5f);
        bMDfnLabel.text = "" + n_enemyMon_Dfn;

        int n_enemyMon_Atk = this.EnemyAtk + (int)(EnemyATKInB + 0.5f);
        bMAtkLabel.text = "" + n_enemyMon_Atk;

        float enemyHpFloat = EnemyHp;
        float enemyFullHpFloat = EnemyFullHp;
        bMHpBar.fillAmount = enemyHpFloat * 1f / enemyFullHpFloat;

        f_skillGage = 0f;
        f_skillBar.fillAmount = f_skillGage * 1f / f_Full_skillGage;
        enemyDam5.SetActive(true);
    }

    /// <summary>
    /// Runs the same damage steps onto popup 6, with two differences from 2_3 to 2_5. It sets no
    /// Shock trigger, and it is the only handler that reacts to the enemy dropping to zero HP.
    /// </summary>
    public void EnemyDamLabel2_6()
    {
        if (bonusDam == 0)
        {
            float f_TotalAtk = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
            float f_doAtk = Mathf.Round(f_TotalAtk);
            int n_doAtk = (int)((f_doAtk) + 0.5f);
            if (MonsterAtkCancel >= 1)
            {
                n_doAtk = 0;
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
            }
            if (n_doAtk <= 0)
            {
                n_doAtk = 0;
            }
            enemyDamNum6.text = "" + n_doAtk;
            EnemyHp = EnemyHp - n_doAtk;
        }

        else if (bonusDam == 1) {

            float f_TotalAtk = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
            float f_doAtk = Mathf.Round(f_TotalAtk + (f_TotalAtk * 0.5f));
            int n_doAtk = (int)((f_doAtk) + 0.5f);
            if (MonsterAtkCancel >= 1)
            {
                n_doAtk = 0;
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
            }
            if (n_doAtk <= 0)
            {
                n_doAtk = 0;
            }
            enemyDamNum6.text = "" + n_doAtk;
            EnemyHp = EnemyHp - n_doAtk;
          
        }
        
        bMLvLabel.text = "" + EnemyLv;
        bMHpLabel.text = "" + EnemyHp + " / " + EnemyFullHp;
        int n_enemyMon_Dfn = this.EnemyDfn + (int)(EnemyDEFInB + 0.5f);
        bMDfnLabel.text = "" + n_enemyMon_Dfn;

        int n_enemyMon_Atk = this.EnemyAtk + (int)(EnemyATKInB + 0.5f);
        bMAtkLabel.text = "" + n_enemyMon_Atk;

        float enemyHpFloat = EnemyHp;
        float enemyFullHpFloat = EnemyFullHp;
        bMHpBar.fillAmount = enemyHpFloat * 1f / enemyFullHpFloat;

        f_skillGage = 0f;
        f_skillBar.fillAmount = f_skillGage * 1f / f_Full_skillGage;
        enemyDam6.SetActive(true);

        // A kill is any EnemyHp at or below zero, including overkill. The enemy plays Dead, and
        // ResultGame runs 1.2 seconds later through Invoke, after the labels and popup above are
        // already updated.
        if (EnemyHp <= 0)
        {
            EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");
            Invoke("ResultGame", 1.2f);
        }
    }

    /// <summary>
    /// These popup methods each enable a single prepared object. None of them writes text or
    /// changes HP, so their labels show whatever was last written to them.
    /// </summary>
    public void EnemyDamLabel()
    {
        enemyDam.SetActive(true);
    }

    public void EnemyDamLabelBlood()
    {
        enemyDam9.SetActive(true);
    }
    public void EnemyHealLabel()
    {
        enemyHealDam.SetActive(true);
    }
    public void EnemyHealLabel2()
    {
        enemyHealDam2.SetActive(true);
    }

    public void EnemyAtkLabel()
    {
        enemyAtkDam.SetActive(true);
    }

    public void HeroDamLabel()
    {
        heroDam.SetActive(true);
    }

    public void HeroDamLabel22()
    {
        heroDam2.SetActive(true);
    }

    public void HeroHealLabel()
    {
        heroHealDam.SetActive(true);
    }

    public void HeroFinalHealLabel()
    {
        heroFinalHealDam.SetActive(true);
    }

    public void HeroHealPotionLabel()
    {
        heroHealPotionDam.SetActive(true);
    }

    public void HeroAtkLabel()
    {
        heroAtkDam.SetActive(true);
    }

    /// <summary>
    /// Plays Blood on the same MonsterFinalEffect animator that the damage handlers use for
    /// AtkCancel.
    /// </summary>
    public void HeroBloodAni()
    {
        MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Blood");
    }

    //참참참
    public void ChamChamCham()
    {
        // Starts a round by clearing MonFaceRand and hiding every back view plus the Rsp and
        // BattleR objects, then showing the round UI and buttons. ChamNum 0 is the round where the
        // player strikes the turning enemy, and ChamNum 1 is the round where the player dodges the
        // enemy's hand.
        MonFaceRand = 0;
        HeroBackCham.SetActive(false);
        HeroBackChamFirst[0].SetActive(false);
        HeroBackChamFirst[1].SetActive(false);
        HeroBackChamFirst[2].SetActive(false);
        EnemyBackCham.SetActive(false);
        Rsp.SetActive(false);
        BattleR.SetActive(false);

        Chamx3[0].SetActive(true);
        Chamx3[1].SetActive(true);

        ChamChoiceBtn.SetActive(true);

        ChamHand.SetActive(true);

        // In the strike round CCCOn becomes 1 and the fail delay is 6.5. The dodge round and every
        // button press in the strike round set it to 2.5 and clear CCCOn.
        if (ChamNum == 0)
        {
            CCCOn = 1;
            CCCTime_Delay = 5f;
            CCCTimeFail_Delay = 6.5f;

            HeroBackCham.SetActive(false);
            EnemyBackCham.SetActive(true);
            // Random.Range with int arguments excludes the upper bound, so MonFaceRand is 0, 1 or
            // 2 with equal chance. The same value later decides which way the enemy turns when a
            // button is pressed.
            MonFaceRand = UnityEngine.Random.Range(0, 3);


            // Each MonFaceRand value maps to a lead-in trigger: 0 to PreC, 1 to PreR, 2 to PreL.
            // These match the Center, Right and Left turns the button handlers play for the same
            // value.
            if (MonFaceRand == 0)
            {
                EnemyBackCham.GetComponent<Animator>().SetTrigger("PreC");
            }
            else if (MonFaceRand == 1)
            {
                EnemyBackCham.GetComponent<Animator>().SetTrigger("PreR");

            }
            else if (MonFaceRand == 2)
            {
                EnemyBackCham.GetComponent<Animator>().SetTrigger("PreL");
            }

        

            // The back-view arrays are indexed per floor as EnemyNum minus that floor's fixed
            // offset. For example, on floor 2 EnemyNum 15 selects index 3. A FloorNum outside 0 to
            // 9 enables no back view, and a result outside an array's bounds throws.
            if (GameManager.instance.FloorNum == 0)    // 0층
            {
                int n = EnemyNum;
                EnemyBackChamF[n].SetActive(true);
                EnemyBackChamL[n].SetActive(true);
                EnemyBackChamR[n].SetActive(true);
            }
            else if (GameManager.instance.FloorNum == 1)    // 1층
            {
                int n = EnemyNum - 1;
                EnemyBackChamF[n].SetActive(true);
                EnemyBackChamL[n].SetActive(true);
                EnemyBackChamR[n].SetActive(true);
            }
            else if (GameManager.instance.FloorNum == 2)    // 2층
            {
                int n = EnemyNum - 12;
                EnemyBackChamF[n].SetActive(true);
                EnemyBackChamL[n].SetActive(true);
                EnemyBackChamR[n].SetActive(true);
            }
            else if (GameManager.instance.FloorNum == 3)    // 3층
            {
                int n = EnemyNum - 55;
                EnemyBackChamF[n].SetActive(true);
                EnemyBackChamL[n].SetActive(true);
                EnemyBackChamR[n].SetActive(true);
            }
            else if (GameManager.instance.FloorNum == 4)    // 4층
            {
                int n = EnemyNum - 76;
                EnemyBackChamF[n].SetActive(true);
                EnemyBackChamL[n].SetActive(true);
                EnemyBackChamR[n].SetActive(true);
            }
            else if (GameManager.instance.FloorNum == 5)    // 5층
            {
                int n = EnemyNum - 142;
                EnemyBackChamF[n].SetActive(true);
                EnemyBackChamL[n].SetActive(true);
                EnemyBackChamR[n].SetActive(true);
            }
            else if (GameManager.instance.FloorNum == 6)    // 6층
            {
                int n = EnemyNum - 183;
                EnemyBackChamF[n].SetActive(true);
                EnemyBackChamL[n].SetActive(true);
                EnemyBackChamR[n].SetActive(true);
            }
            else if (GameManager.instance.FloorNum == 7)    // 7층
            {
                int n = EnemyNum - 227;
                EnemyBackChamF[n].SetActive(true);
                EnemyBackChamL[n].SetActive(true);
                EnemyBackChamR[n].SetActive(true);
            }
            else if (GameManager.instance.FloorNum == 8)    // 8층
            {
                int n = EnemyNum - 298;
                EnemyBackChamF[n].SetActive(true);
                EnemyBackChamL[n].SetActive(true);
                EnemyBackChamR[n].SetActive(true);
            }
            else if (GameManager.instance.FloorNum == 9)    // 9층
            {
                int n = EnemyNum - 332;
                EnemyBackChamF[n].SetActive(true);
                EnemyBackChamL[n].SetActive(true);
                EnemyBackChamR[n].SetActive(true);
            }                    

            // mLanguage 0 to 8 selects the hint. Any other value leaves ChamTextinfor with the
            // previous round's text.
            if (MainScene.instance.mLanguage == 0)
            {
                ChamTextinfor.text = "아래 버튼을 눌러 움직이는 적을 맞추세요!";
            }

            else if (MainScene.instance.mLanguage == 1)
            {
                ChamTextinfor.text = "Click the button below to strike moving enemy!";
            }

            else if (MainScene.instance.mLanguage == 2)
            {
                ChamTextinfor.text = "下のボタンを押して動いている敵に当ててください！";
            }

            else if (MainScene.instance.mLanguage == 3)
            {
                ChamTextinfor.text = "点击下面的按钮打击移动敌人！";
            }

            else if (MainScene.instance.mLanguage == 4)
            {
                ChamTextinfor.text = "Clique no botão abaixo para atacar o inimigo em movimento!";
            }

            else if (MainScene.instance.mLanguage == 5)
            {
                ChamTextinfor.text = "Clicca qui sotto per colpire il nemico in movimento!";
            }

            else if (MainScene.instance.mLanguage == 6)
            {
                ChamTextinfor.text = "Нажмите на кнопку ниже, чтобы нанести удар врагу!";
            }

            else if (MainScene.instance.mLanguage == 7)
            {
                ChamTextinfor.text = "Haga un clic en el botón de abajo para atacar al enemigo en movimiento!";
            }

            else if (MainScene.instance.mLanguage == 8)
            {
                ChamTextinfor.text = "Klicke auf den unteren Knopf um Gegner Anzugreifen!";
            }
        }

        else if (ChamNum == 1)
        {
            // In the dodge round the enemy back view stays hidden and the hero's back view is
            // shown instead.
            CCCOn = 0;
            CCCTime_Delay = 5f;
            CCCTimeFail_Delay = 2.5f;

            HeroBackCham.SetActive(true);
           
            // The hero pose starts at index 0, the pose ChamCenter restores. ChamLeft shows index
            // 1 and ChamRight shows index 2, with exactly one of the three visible after each.
            HeroBackChamFirst[0].SetActive(true);
            HeroBackChamFirst[1].SetActive(false);
            HeroBackChamFirst[2].SetActive(false);
            EnemyBackCham.SetActive(false);


            // The dodge round hides the per-floor back views with the same offsets the strike
            // round uses to show them, so a strike round's enemy back view does not carry over.
            if (GameManager.instance.FloorNum == 0)    // 0층
            {
                int n = EnemyNum;
                EnemyBackChamF[n].SetActive(false);
                EnemyBackChamL[n].SetActive(false);
                EnemyBackChamR[n].SetActive(false);
            }
            else if (GameManager.instance.FloorNum == 1)    // 1층
            {
                int n = EnemyNum - 1;
                EnemyBackChamF[n].SetActive(false);
                EnemyBackChamL[n].SetActive(false);
                EnemyBackChamR[n].SetActive(false);
            }
            else if (GameManager.instance.FloorNum == 2)    // 2층
            {
                int n = EnemyNum - 12;
                EnemyBackChamF[n].SetActive(false);
                EnemyBackChamL[n].SetActive(false);
                EnemyBackChamR[n].SetActive(false);
            }
            else if (GameManager.instance.FloorNum == 3)    // 3층
            {
                int n = EnemyNum - 55;
                EnemyBackChamF[n].SetActive(false);
                EnemyBackChamL[n].SetActive(false);
                EnemyBackChamR[n].SetActive(false);
            }
            else if (GameManager.instance.FloorNum == 4)    // 4층
            {
                int n = EnemyNum - 76;
                EnemyBackChamF[n].SetActive(false);
                EnemyBackChamL[n].SetActive(false);
                EnemyBackChamR[n].SetActive(false);
            }
            else if (GameManager.instance.FloorNum == 5)    // 5층
            {
                int n = EnemyNum - 142;
                EnemyBackChamF[n].SetActive(false);
                EnemyBackChamL[n].SetActive(false);
                EnemyBackChamR[n].SetActive(false);
            }
            else if (GameManager.instance.FloorNum == 6)    // 6층
            {
                int n = EnemyNum - 183;
                EnemyBackChamF[n].SetActive(false);
                EnemyBackChamL[n].SetActive(false);
                EnemyBackChamR[n].SetActive(false);
            }
            else if (GameManager.instance.FloorNum == 7)    // 7층
            {
                int n = EnemyNum - 227;
                EnemyBackChamF[n].SetActive(false);
                EnemyBackChamL[n].SetActive(false);
                EnemyBackChamR[n].SetActive(false);
            }
            else if (GameManager.instance.FloorNum == 8)    // 8층
            {
                int n = EnemyNum - 298;
                EnemyBackChamF[n].SetActive(false);
                EnemyBackChamL[n].SetActive(false);
                EnemyBackChamR[n].SetActive(false);
            }
            else if (GameManager.instance.FloorNum == 9)    // 9층
            {
                int n = EnemyNum - 332;
                EnemyBackChamF[n].SetActive(false);
                EnemyBackChamL[n].SetActive(false);
                EnemyBackChamR[n].SetActive(false);
            }
            EnemyBackCham.SetActive(false);          

            if (MainScene.instance.mLanguage == 0)
            {
                ChamTextinfor.text = "아래 버튼을 눌러 적의 참참참을 피하세요!";
            }

            else if (MainScene.instance.mLanguage == 1)
            {
                ChamTextinfor.text = "Click the button below to avoid the enemy’s Cham cham cham!";
            }

            else if (MainScene.instance.mLanguage == 2)
            {
                ChamTextinfor.text = "下のボタンを押して敵の「あっち向いてホイ」を回避してください！";
            }

            else if (MainScene.instance.mLanguage == 3)
            {
                ChamTextinfor.text = "点击下面的按钮回避敌人的指头！";
            }

            else if (MainScene.instance.mLanguage == 4)
            {
                ChamTextinfor.text = "Clique no botão abaixo para evitar o Cham cham cham do inimigo!";
            }

            else if (MainScene.instance.mLanguage == 5)
            {
                ChamTextinfor.text = "Clicca qui sotto per evitare il Cham Cham Cham del nemico!";
            }

            else if (MainScene.instance.mLanguage == 6)
            {
                ChamTextinfor.text = "Нажмите на кнопку ниже, чтобы избежать вражеского Чам-чам-чам!";
            }

            else if (MainScene.instance.mLanguage == 7)
            {
                ChamTextinfor.text = "Haga un clic en el botón de abajo para evitar el cham cham cham del enemigo!";
            }

            else if (MainScene.instance.mLanguage == 8)
            {
                ChamTextinfor.text = "Klicke auf den unteren Knopf um des Gegners Cham cham cham auszuweichen! ";
            }

            // Hand trigger names are digit strings drawn with Random.Range, whose upper bound is
            // excluded: (6, 10) gives 6 to 9, (0, 3) gives 0 to 2, and (3, 6) gives 3 to 5. In
            // mode 1 up to stageFloor 3, types 0 and 3 get 6 to 9 and types 1 and 2 get 0 to 2.
            // From floor 4 those become 3 to 5 and 6 to 9, which mode 2 uses on every floor.
            if (MainScene.instance.gameModeNum == 1)
            {
                if (MainScene.instance.stageFloor <= 3)
                {
                    // EnemyType values outside 0 to 3, or a gameModeNum other than 1 or 2, queue
                    // no StillPower and play no hand trigger.
                    if (EnemyType == 0 || EnemyType == 3)
                    {
                        string handTrigger = UnityEngine.Random.Range(6, 10).ToString();
                        Invoke("StillPower", 0f);
                        ChamHand.GetComponent<Animator>().SetTrigger(handTrigger);
                    }
                    else if (EnemyType == 1 || EnemyType == 2)
                    {
                        string handTrigger = UnityEngine.Random.Range(0, 3).ToString();
                        Invoke("StillPower", 0f);
                        ChamHand.GetComponent<Animator>().SetTrigger(handTrigger);
                    }
                }

                else if (MainScene.instance.stageFloor >= 4)
                {
                    if (EnemyType == 0 || EnemyType == 3)
                    {
                        string handTrigger = UnityEngine.Random.Range(3, 6).ToString();
                        Invoke("StillPower", 0f);
                        ChamHand.GetComponent<Animator>().SetTrigger(handTrigger);
                    }
                    else if (EnemyType == 1 || EnemyType == 2)
                    {
                        string handTrigger = UnityEngine.Random.Range(6, 10).ToString();
                        Invoke("StillPower", 0f);
                        ChamHand.GetComponent<Animator>().SetTrigger(handTrigger);
                    }
                }

            }

            else if (MainScene.instance.gameModeNum == 2)
            {
                if (EnemyType == 0 || EnemyType == 3)
                {
                    string handTrigger = UnityEngine.Random.Range(3, 6).ToString();
                    Invoke("StillPower", 0f);
                    ChamHand.GetComponent<Animator>().SetTrigger(handTrigger);
                }
                else if (EnemyType == 1 || EnemyType == 2)
                {
                    string handTrigger = UnityEngine.Random.Range(6, 10).ToString();
                    Invoke("StillPower", 0f);
                    ChamHand.GetComponent<Animator>().SetTrigger(handTrigger);
                }
            }
        }
        
    }

    /// <summary>
    /// In the strike round, pressing Left points the hand Left, hides the buttons and cuts the fail
    /// delay to 2.5. In the dodge round it only switches the hero to pose 1, and the buttons stay
    /// up so the choice can still change.
    /// </summary>
    public void ChamLeft()
    {
        // While tutorialNum is 1, the step's hints are hidden and the strike round's enemy turn is
        // fixed to Right, whatever MonFaceRand holds.
        if (GameManager.instance.tutorialNum == 1)
        {
            //tutorial
            tutoObj[10].SetActive(false);
            tutoLabel[3].SetActive(false);
            if (ChamNum == 0)
            {
                CCCOn = 0;
                CCCTime_Delay = 5f;
                ChamHand.GetComponent<Animator>().SetTrigger("Left");
                EnemyBackCham.GetComponent<Animator>().SetTrigger("Right");
                ChamChoiceBtn.SetActive(false);
                CCCTimeFail_Delay = 2.5f;
            }

            else if (ChamNum == 1)
            {
                HeroBackChamFirst[0].SetActive(false);
                HeroBackChamFirst[1].SetActive(true);
                HeroBackChamFirst[2].SetActive(false);
            }
        }

        else if (GameManager.instance.tutorialNum == 0)
        {
            if (ChamNum == 0)
            {
                CCCOn = 0;
                CCCTime_Delay = 5f;
                ChamHand.GetComponent<Animator>().SetTrigger("Left");

                // The enemy's turn comes from MonFaceRand, drawn in ChamChamCham, and not from the
                // button. The button only sets the hand direction, so a match is whichever press
                // agrees with the drawn value.
                if (MonFaceRand == 0)
                {
                    EnemyBackCham.GetComponent<Animator>().SetTrigger("Center");
                }
                else if (MonFaceRand == 1)
                {
                    EnemyBackCham.GetComponent<Animator>().SetTrigger("Right");
                }
                else if (MonFaceRand == 2)
                {
                    EnemyBackCham.GetComponent<Animator>().SetTrigger("Left");
                }
                ChamChoiceBtn.SetActive(false);
                CCCTimeFail_Delay = 2.5f;
            }

            else if (ChamNum == 1)
            {
                HeroBackChamFirst[0].SetActive(false);
                HeroBackChamFirst[1].SetActive(true);
                HeroBackChamFirst[2].SetActive(false);
            }
        }
    }

    /// <summary>
    /// The tutorial Right press also shows tutoObj[15] and hides the buttons in both round kinds.
    /// In the dodge round it queues StillPower and plays hand trigger "2", which the non-tutorial
    /// dodge branch does not do.
    /// </summary>
    public void ChamRight()
    {
        if (GameManager.instance.tutorialNum == 1)
        {
            // tutorial
            tutoObj[11].SetActive(false);
            tutoLabel[7].SetActive(false);
            // The strike branch here plays only the hand, with no enemy turn trigger. The tutorial
            // Left handler, by contrast, plays a fixed enemy Right.
            tutoObj[15].SetActive(true);

            if (ChamNum == 0)
            {
                CCCOn = 0;
                CCCTime_Delay = 5f;
                Invoke("StillPower", 0f);
                ChamHand.GetComponent<Animator>().SetTrigger("Right");
                CCCTimeFail_Delay = 2.5f;
            }

            else if (ChamNum == 1)
            {
                Invoke("StillPower", 0f);
                ChamHand.GetComponent<Animator>().SetTrigger("2");
                HeroBackChamFirst[0].SetActive(false);
                HeroBackChamFirst[1].SetActive(false);
                HeroBackChamFirst[2].SetActive(true);
            }
            ChamChoiceBtn.SetActive(false);
        }

        else if (GameManager.instance.tutorialNum == 0)
        {
            // The non-tutorial strike round mirrors ChamLeft with the hand set to Right. It queues
            // no StillPower, unlike the tutorial branch above.
            if (ChamNum == 0)
            {
                CCCOn = 0;
                CCCTime_Delay = 5f;
                ChamHand.GetComponent<Animator>().SetTrigger("Right");

                if (MonFaceRand == 0)
                {
                    EnemyBackCham.GetComponent<Animator>().SetTrigger("Center");
                }
                else if (MonFaceRand == 1)
                {
                    EnemyBackCham.GetComponent<Animator>().SetTrigger("Right");
                }
                else if (MonFaceRand == 2)
                {
                    EnemyBackCham.GetComponent<Animator>().SetTrigger("Left");
                }
                ChamChoiceBtn.SetActive(false);
                CCCTimeFail_Delay = 2.5f;
            }

            else if (ChamNum == 1)
            {
                HeroBackChamFirst[0].SetActive(false);
                HeroBackChamFirst[1].SetActive(false);
                HeroBackChamFirst[2].SetActive(true);
            }
        }
    }

    /// <summary>
    /// ChamCenter does not read tutorialNum, so tutorial and normal play take the same steps: hand
    /// Center plus the drawn enemy turn in the strike round, and pose 0 in the dodge round.
    /// </summary>
    public void ChamCenter()
    {
        if (ChamNum == 0)
        {
            CCCOn = 0;
            CCCTime_Delay = 5f;
            ChamHand.GetComponent<Animator>().SetTrigger("Center");

            if (MonFaceRand == 0)
            {
                EnemyBackCham.GetComponent<Animator>().SetTrigger("Center");
            }
            else if (MonFaceRand == 1)
            {
                EnemyBackCham.GetComponent<Animator>().SetTrigger("Right");
            }
            else if (MonFaceRand == 2)
            {
                EnemyBackCham.GetComponent<Animator>().SetTrigger("Left");
            }
            ChamChoiceBtn.SetActive(false);
            CCCTimeFail_Delay = 2.5f;
        }

        else if (ChamNum == 1)
        {
            HeroBackChamFirst[0].SetActive(true);
            HeroBackChamFirst[1].SetActive(false);
            HeroBackChamFirst[2].SetActive(false);
        }
    }

    /// <summary>
    /// Each button maps to one less than its suffix: AtkTypeNum1 sets AttackType 0, AtkTypeNum2
    /// sets 1 and AtkTypeNum3 sets 2.
    /// </summary>
    public void AtkTypeNum1()
    {
        AttackType = 0;
    }

    public void AtkTypeNum2()
    {
        AttackType = 1;
    }

    public void AtkTypeNum3()
    {
        AttackType = 2;
    }

    /// <summary>
    /// HeroSkillNum1 to HeroSkillNum6 each write one skill's description into heroDialog and set
    /// heroDialogNum to one less than the suffix. Languages 0 to 5 have their own text, 6 and above
    /// get the English line, and a negative mLanguage leaves the old text.
    /// </summary>
    public void HeroSkillNum1()
    {
        if (MainScene.instance.mLanguage == 0)
        {
            heroDialog.text = "ATK 80% 방어무시 공격.";
        }

        else if (MainScene.instance.mLanguage == 1)
        {
            heroDialog.text = "ATK 80% Defense ignore attack.";
        }

        else if (MainScene.instance.mLanguage == 2)
        {
            heroDialog.text = "ATK80% 防御無視攻撃";
        }

        else if (MainScene.instance.mLanguage == 3)
        {
            heroDialog.text = "ATK 80% 无视防御 攻击。";
        }

        else if (MainScene.instance.mLanguage == 4)
        {
            heroDialog.text = "ATK 80% Defesa do ataque.";
        }

        else if (MainScene.instance.mLanguage == 5)
        {
            heroDialog.text = "ATT 80% Attacco che ignora la difesa.";
        }

        else if (MainScene.instance.mLanguage >= 6)
        {
            heroDialog.text = "ATK 80% Defense ignore attack.";
        }

        // heroDialogNum is set after the language branches with no condition, so it changes even
        // when no text branch matched.
        heroDialogNum = 0;
    }

    /// <summary>
    /// Sets the description for the second skill, doubled defense for two turns, and records index
    /// 1.
    /// </summary>
    public void HeroSkillNum2()
    {
        if (MainScene.instance.mLanguage == 0)
        {
            heroDialog.text = "DFN 200% 2턴 방어 업.";
        }

        else if (MainScene.instance.mLanguage == 1)
        {
            heroDialog.text = "DFN 200% 2turn Defense Up.";
        }

        else if (MainScene.instance.mLanguage == 2)
        {
            heroDialog.text = "DFN200% 2ターンの間防御アップ";
        }

        else if (MainScene.instance.mLanguage == 3)
        {
            heroDialog.text = "DFN 200% 2回 加强防御。";
        }

        else if (MainScene.instance.mLanguage == 4)
        {
            heroDialog.text = "DFN 200% Defesa 2 melhorada.";
        }

        else if (MainScene.instance.mLanguage == 5)
        {
            heroDialog.text = "DIF 200% Aumento Difesa per 2 turno.";
        }

        else if (MainScene.instance.mLanguage >= 6)
        {
            heroDialog.text = "DFN 200% 2turn Defense Up.";
        }

        heroDialogNum = 1;
    }

    /// <summary>
    /// Sets the description for the third skill, an attack at 130% ATK, and records index 2.
    /// </summary>
    public void HeroSkillNum3()
    {
        if (MainScene.instance.mLanguage == 0)
        {
            heroDialog.text = "ATK 130% 공격.";
        }

        else if (MainScene.instance.mLanguage == 1)
        {
            heroDialog.text = "ATK 130% attack.";
        }

        else if (MainScene.instance.mLanguage == 2)
        {
            heroDialog.text = "ATK 130％ 攻撃";
        }

        else if (MainScene.instance.mLanguage == 3)
        {
            heroDialog.text = "ATK 130% 攻击。";
        }

        else if (MainScene.instance.mLanguage == 4)
        {
            heroDialog.text = "ATK ataque de 130%.";
        }

        else if (MainScene.instance.mLanguage == 5)
        {
            heroDialog.text = "ATT 130% Attacco.";
        }

        else if (MainScene.instance.mLanguage >= 6)
        {
            heroDialog.text = "ATK 130% attack.";
        }

        heroDialogNum = 2;
    }

    /// <summary>
    /// Sets the description for the fourth skill, an ATK increase to 200%, and records index 3.
    /// </summary>
    public void HeroSkillNum4()
    {
        if (MainScene.instance.mLanguage == 0)
        {
            heroDialog.text = "ATK 200% 1턴 공격 업.";
        }

        else if (MainScene.instance.mLanguage == 1)
        {
            heroDialog.text = "ATK 200% 1turn Attack up.";
        }

        else if (MainScene.instance.mLanguage == 2)
        {
            heroDialog.text = "ATK200% 1ターンの間攻撃アップ";
        }

        else if (MainScene.instance.mLanguage == 3)
        {
            heroDialog.text = "ATK 200% 1回 加强攻击。";
        }

        else if (MainScene.instance.mLanguage == 4)
        {
            heroDialog.text = "ATK 200% Ataque 2 melhorado.";
        }

        else if (MainScene.instance.mLanguage == 5)
        {
            heroDialog.text = "ATK 200% Aumento Attacco per 2 turno.";
        }

        else if (MainScene.instance.mLanguage >= 6)
        {
            heroDialog.text = "ATK 200% 1turn Attack up.";
        }

        heroDialogNum = 3;
    }

    /// <summary>
    /// Sets the description for the fifth skill, energy recovery equal to 70% of ATK, and records
    /// index 4.
    /// </summary>
    public void HeroSkillNum5()
    {
        if (MainScene.instance.mLanguage == 0)
        {
            heroDialog.text = "ATK 70% 만큼 에너지 회복.";
        }

        else if (MainScene.instance.mLanguage == 1)
        {
            heroDialog.text = "Energy Recovery by ATK 70%.";
        }

        else if (MainScene.instance.mLanguage == 2)
        {
            heroDialog.text = "ATK 70%分エネルギー回復";
        }

        else if (MainScene.instance.mLanguage == 3)
        {
            heroDialog.text = "ATK 回复70% 的元气。";
        }

        else if (MainScene.instance.mLanguage == 4)
        {
            heroDialog.text = "Recuperação de Energia por ATK 70%";
        }

        else if (MainScene.instance.mLanguage == 5)
        {
            heroDialog.text = "Ripristino Energia con ATK 70%";
        }

        else if (MainScene.instance.mLanguage >= 6)
        {
            heroDialog.text = "Energy Recovery by ATK 70%.";
        }

        heroDialogNum = 4;
    }

    /// <summary>
    /// Sets the description for the sixth skill, a 300% ATK attack with a 10% HP cost, and records
    /// index 5, the highest value these methods write.
    /// </summary>
    public void HeroSkillNum6()
    {
        if (MainScene.instance.mLanguage == 0)
        {
            heroDialog.text = "ATK 300% HP 10% 감소 공격.";
        }

        else if (MainScene.instance.mLanguage == 1)
        {
            heroDialog.text = "ATK 300% HP 10% Decrease Attack.";
        }

        else if (MainScene.instance.mLanguage == 2)
        {
            heroDialog.text = "ATK 300％ HP 10%減少攻撃";
        }

        else if (MainScene.instance.mLanguage == 3)
        {
            heroDialog.text = "ATK 300% HP 10% 减少 攻击。";
        }

        else if (MainScene.instance.mLanguage == 4)
        {
            heroDialog.text = "ATK 300% HP 10% Ataque reduzido.";
        }

        else if (MainScene.instance.mLanguage == 5)
        {
            heroDialog.text = "ATK 300% HP 10% Diminuisce l'attacco.";
        }

        else if (MainScene.instance.mLanguage >= 6)
        {
            heroDialog.text = "ATK 300% HP 10% Decrease Attack.";
        }

        heroDialogNum = 5;
    }
    
    
}
