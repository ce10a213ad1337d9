/*
 * Runs the timed phases of a battle and its ending for the BattleManager component. The Check
 * methods read Time.deltaTime, so they expect one call per frame: each counts a delay field down
 * by scaled frame time and acts once that delay falls to its threshold, most of them also
 * mirroring the delay on a fill bar. Control moves on through Invoke with method names as strings,
 * so a renamed target method silently stops being called. A resolved round schedules the next
 * step, and a final-skill prompt either succeeds when three sum flags total 3 or times out, costs
 * 6 skill gauge and leads back to a new round. ResultGame pays out rewards, applies level-ups and
 * re-shows the current floor's surviving monsters, while BattleOver resets battle state, the map
 * UI and the time scale; shared state lives in the GameManager, MainScene and SoundManager
 * singletons.
 */
using UnityEngine;

public partial class BattleManager : MonoBehaviour {
        /// <summary>
        /// Sets the hero's speech line from the language index in MainScene.mLanguage. Indexes 0 to
        /// 8 each have a text, 1 and 6 share the same English line, and any other value leaves
        /// heroDialog.text unchanged.
        /// </summary>
        public void HeroSkillNum0()
        {
                if (MainScene.instance.mLanguage == 0)
                {
                        this.heroDialog.text = "뭘 내야할까?.";
                }
                else if (MainScene.instance.mLanguage == 1)
                {
                        this.heroDialog.text = "What should I show?";
                }
                else if (MainScene.instance.mLanguage == 2)
                {
                        this.heroDialog.text = "どれを出そうか？";
                }
                else if (MainScene.instance.mLanguage == 3)
                {
                        this.heroDialog.text = "该要出什么？";
                }
                else if (MainScene.instance.mLanguage == 4)
                {
                        this.heroDialog.text = "O que devo mostrar?";
                }
                else if (MainScene.instance.mLanguage == 5)
                {
                        this.heroDialog.text = "Che mossa scelgo?";
                }
                else if (MainScene.instance.mLanguage == 6)
                {
                        this.heroDialog.text = "What should I show?";
                }
                else if (MainScene.instance.mLanguage == 7)
                {
                        this.heroDialog.text = "¿Que debo de sacar?";
                }
                else if (MainScene.instance.mLanguage == 8)
                {
                        this.heroDialog.text = "Was soll ich zeigen?";
                }
        }
        /// <summary>
        /// Per-frame timer for a round: while RSPOn is 1 it counts RSPTime_Delay down. When the
        /// delay reaches RSPTime, it picks the hero's hand at random, looks up the outcome against
        /// DialogBattleNum and plays the matching BattleR animator trigger. It then schedules
        /// either a draw result or ChamChamCham.
        /// </summary>
        public void CheckRSPTime()
        {
                // RSPOn acts as the enable flag, so the countdown and the bar update below only
                // run while a round is open.
                if (RSPOn == 1)
                {
                        // The delay counts down toward RSPTime rather than a timer counting up, so
                        // the round resolves on the first frame the delay drops to RSPTime or
                        // below; with RSPTime at 0 that is about 10 seconds of scaled time after a
                        // reset to 10.
                        if (RSPTime >= RSPTime_Delay)
                        {
                                // Clearing RSPOn first makes the resolution happen once: on later
                                // frames the outer check fails and nothing below runs again until
                                // something sets RSPOn back to 1.
                                RSPOn = 0;
                                // Resetting to 10 arms the next round and refills the bar to 1
                                // once it is shown again.
                                RSPTime_Delay = 10;
                                // Random.Range with int bounds excludes the upper bound, so the
                                // hero's hand is 0, 1 or 2, each with chance 1/3.
                                HeroRSPNum = Random.Range(0, 3);
                                // EnemyRSPNum is 0 to 9 and is read only when DialogBattleNum is
                                // 6, where it picks which opposing hand the hero faces.
                                EnemyRSPNum = Random.Range(0, 10);
                                Rsp.SetActive(false);
                                BattleR.SetActive(true);
                                // Outcome table: DialogBattleNum values pair up as {0,3}, {1,4}
                                // and {2,5}. Hero 0 draws, wins and loses against those groups in
                                // that order, hero 1 loses, draws and wins, and hero 2 wins, loses
                                // and draws. Each hand draws against one group, beats one and
                                // loses to one.
                                if (HeroRSPNum == 0)
                                {
                                        if (DialogBattleNum == 0 || DialogBattleNum == 3)
                                        {
                                                // On a draw, StillPower is scheduled at 0.9 s so it
                                                // runs just before the draw result at 1 s; both
                                                // delays use scaled time, so the order holds at any
                                                // speed setting.
                                                Invoke("StillPower",0.9f);
                                                BattleR.GetComponent<Animator>().SetTrigger("RockDraw");
                                                Invoke("RockDrawResult", 1f);
                                        }
                                        else if (DialogBattleNum == 1 || DialogBattleNum == 4)
                                        {
                                                BattleR.GetComponent<Animator>().SetTrigger("RockWin");
                                                // ChamNum records the round winner for ChamChamCham:
                                                // 0 after a hero win, 1 after a hero loss. It must
                                                // be set before the 1.5 s Invoke fires, and it is
                                                // set here on the same frame.
                                                ChamNum = 0;
                                                Invoke("ChamChamCham", 1.5f);
                                        }
                                        else if (DialogBattleNum == 2 || DialogBattleNum == 5)
                                        {
                                                BattleR.GetComponent<Animator>().SetTrigger("RockLose");
                                                ChamNum = 1;
                                                Invoke("ChamChamCham", 1.5f);
                                        }
                                        else if (DialogBattleNum == 6)
                                        {
                                                // When DialogBattleNum is 6, the enemy hand is
                                                // random and uneven: EnemyRSPNum 0 to 3 (4 of 10,
                                                // 40%) acts like group {0,3}, 4 to 6 (30%) like
                                                // {1,4}, and 7 to 9 (30%) like {2,5}. For hero 0
                                                // that means a 40% draw, 30% win and 30% loss.
                                                if (EnemyRSPNum <= 3)
                                                {
                                                        Invoke("StillPower", 0.9f);
                                                        BattleR.GetComponent<Animator>().SetTrigger("RockDraw");
                                                        Invoke("RockDrawResult", 1f);
                                                }
                                                else if (EnemyRSPNum == 4 || EnemyRSPNum == 5 || EnemyRSPNum == 6)
                                                {
                                                        BattleR.GetComponent<Animator>().SetTrigger("RockWin");
                                                        ChamNum = 0;
                                                        Invoke("ChamChamCham", 1.5f);
                                                }
                                                else if (EnemyRSPNum >= 7)
                                                {
                                                        BattleR.GetComponent<Animator>().SetTrigger("RockLose");
                                                        ChamNum = 1;
                                                        Invoke("ChamChamCham", 1.5f);
                                                }
                                        }
                                }
                                else if (HeroRSPNum == 1)
                                {
                                        // Hero hand 1 follows the same pattern shifted by one
                                        // group: a loss against {0,3}, a draw against {1,4} and a
                                        // win against {2,5}.
                                        if (DialogBattleNum == 0 || DialogBattleNum == 3)
                                        {
                                                BattleR.GetComponent<Animator>().SetTrigger("SissorLose");
                                                ChamNum = 1;
                                                Invoke("ChamChamCham", 1.5f);
                                        }
                                        else if (DialogBattleNum == 1 || DialogBattleNum == 4)
                                        {
                                                Invoke("StillPower", 0.9f);
                                                BattleR.GetComponent<Animator>().SetTrigger("SissorDraw");
                                                Invoke("SissorDrawResult", 1f);
                                        }
                                        else if (DialogBattleNum == 2 || DialogBattleNum == 5)
                                        {
                                                BattleR.GetComponent<Animator>().SetTrigger("SissorWin");
                                                ChamNum = 0;
                                                Invoke("ChamChamCham", 1.5f);
                                        }
                                        else if (DialogBattleNum == 6)
                                        {
                                                // With the random enemy hand, hero 1 loses on 0 to 3
                                                // (40%), draws on 4 to 6 (30%) and wins on 7 to 9
                                                // (30%).
                                                if (EnemyRSPNum <= 3)
                                                {
                                                        BattleR.GetComponent<Animator>().SetTrigger("SissorLose");
                                                        ChamNum = 1;
                                                        Invoke("ChamChamCham", 1.5f);
                                                }
                                                else if (EnemyRSPNum == 4 || EnemyRSPNum == 5 || EnemyRSPNum == 6)
                                                {
                                                        Invoke("StillPower", 0.9f);
                                                        BattleR.GetComponent<Animator>().SetTrigger("SissorDraw");
                                                        Invoke("SissorDrawResult", 1f);
                                                }
                                                else if (EnemyRSPNum >= 7)
                                                {
                                                        BattleR.GetComponent<Animator>().SetTrigger("SissorWin");
                                                        ChamNum = 0;
                                                        Invoke("ChamChamCham", 1.5f);
                                                }
                                        }
                                }
                                else if (HeroRSPNum == 2)
                                {
                                        // Hero hand 2 wins against {0,3}, loses against {1,4} and
                                        // draws against {2,5}, so each of the three draw triggers
                                        // belongs to one hero hand.
                                        if (DialogBattleNum == 0 || DialogBattleNum == 3)
                                        {
                                                BattleR.GetComponent<Animator>().SetTrigger("PaperWin");
                                                ChamNum = 0;
                                                Invoke("ChamChamCham", 1.5f);
                                        }
                                        else if (DialogBattleNum == 1 || DialogBattleNum == 4)
                                        {
                                                BattleR.GetComponent<Animator>().SetTrigger("PaperLose");
                                                ChamNum = 1;
                                                Invoke("ChamChamCham", 1.5f);
                                        }
                                        else if (DialogBattleNum == 2 || DialogBattleNum == 5)
                                        {
                                                Invoke("StillPower", 0.9f);
                                                BattleR.GetComponent<Animator>().SetTrigger("PaperDraw");
                                                Invoke("PaperDrawResult", 1f);
                                        }
                                        else if (DialogBattleNum == 6)
                                        {
                                                // With the random enemy hand, hero 2 wins on 0 to 3
                                                // (40%), loses on 4 to 6 (30%) and draws on 7 to 9
                                                // (30%).
                                                if (EnemyRSPNum <= 3)
                                                {
                                                        BattleR.GetComponent<Animator>().SetTrigger("PaperWin");
                                                        ChamNum = 0;
                                                        Invoke("ChamChamCham", 1.5f);
                                                }
                                                else if (EnemyRSPNum == 4 || EnemyRSPNum == 5 || EnemyRSPNum == 6)
                                                {
                                                        BattleR.GetComponent<Animator>().SetTrigger("PaperLose");
                                                        ChamNum = 1;
                                                        Invoke("ChamChamCham", 1.5f);
                                                }
                                                else if (EnemyRSPNum >= 7)
                                                {
                                                        Invoke("StillPower", 0.9f);
                                                        BattleR.GetComponent<Animator>().SetTrigger("PaperDraw");
                                                        Invoke("PaperDrawResult", 1f);
                                                }
                                        }
                                }

                        }
                        // This runs on every frame RSPOn is 1, including the frame that resolved
                        // the round. The delay therefore ends that frame at 10 minus one frame's
                        // time, and later frames skip it because RSPOn is now 0.
                        RSPTime_Delay -= Time.deltaTime;
                        // The bar shows the remaining fraction of a 10-second window: a delay of
                        // 7.5 gives 0.75 and a delay of 2.5 gives 0.25.
                        RSPTimeBar.fillAmount = RSPTime_Delay * 1f / 10f;
                }
        }
        /// <summary>
        /// Per-frame timer for the follow-up phase gated by CCCOn. When CCCTime_Delay drops to
        /// CCCTime, it picks one of ChamLeft, ChamCenter or ChamRight with equal odds.
        /// </summary>
        public void CheckCCCTime()
        {
                if (CCCOn == 1)
                {
                        // Nothing in this method clears CCCOn or resets CCCTime_Delay, so ending
                        // the phase is left to the called Cham method; otherwise the roll would
                        // repeat on each following frame.
                        if (CCCTime >= CCCTime_Delay)
                        {
                                // roll is 0, 1 or 2 because the int upper bound is exclusive; the
                                // last branch's >= 2 therefore matches only 2.
                                int roll = Random.Range(0, 3);
                                if (roll == 0)
                                {
                                        ChamLeft();
                                }
                                else if (roll == 1)
                                {
                                        ChamCenter();

                                }
                                else if (roll >= 2)
                                {
                                        ChamRight();
                                }
                        }
                        // The countdown continues on the frame the roll happens, as in
                        // CheckRSPTime.
                        CCCTime_Delay -= Time.deltaTime;
                        // This bar uses a 5-second scale, so a delay of 2.5 shows half full; a
                        // delay above 5 would ask for a fill above 1.
                        CCCTimeBar.fillAmount = CCCTime_Delay * 1f / 5f;
                }
        }
        /// <summary>
        /// Fallback timer with no enable flag: every call counts CCCTimeFail_Delay down, and once
        /// it reaches CCCTimeFail a new round starts through FirstRSP. The final-skill success
        /// paths below push the delay back to 30, which keeps this fallback from firing during
        /// their attack sequences.
        /// </summary>
        public void CheckCCCTimeFail()
        {
                if (CCCTimeFail >= CCCTimeFail_Delay)
                {
                        // Invoke with 0 seconds runs FirstRSP through Unity's invoke scheduling
                        // rather than on this line. The delay is not reset here, so this keeps
                        // firing on each call until something raises CCCTimeFail_Delay again.
                        Invoke("FirstRSP", 0f);
                }
                CCCTimeFail_Delay -= Time.deltaTime;
        }
        /// <summary>
        /// Per-frame timer for the final-skill prompt opened with FNSOn. Success means the three
        /// finalSkillSumNum flags add up to 3, which starts one of the three winning attack
        /// sequences chosen by finalSkillTypeNum. Timing out shows a miss, costs 6 skill gauge,
        /// clears the prompt's visuals and starts a new round after 1 s.
        /// </summary>
        public void CheckFNSTime()
        {
                if (FNSOn == 1)
                {
                        // The timeout is checked before success, so on a frame where both hold,
                        // the timeout runs first and zeroes the sums, and the success check below
                        // then sees 0 and does nothing.
                        if (FNSTime >= FNSTime_Delay)
                        {
                                MissLabel.SetActive(true);
                                // A miss costs a fixed 6 points of f_skillGage; there is no clamp
                                // here, so the gauge can go below zero if it held less than 6.
                                f_skillGage -= 6;
                                FNSOn = 0;
                                // The icon reset shows icon 0 and hides icons 2 and 3 while
                                // leaving icon 1 as it was, matching AttackType being set back to
                                // 0 below.
                                FinalEffect2[0].SetActive(false);
                                AttackTypeIcones[0].SetActive(true);
                                AttackTypeIcones[2].SetActive(false);
                                AttackTypeIcones[3].SetActive(false);
                                AttackType = 0;
                                // The three sums are the per-step progress of the prompt; zeroing
                                // them keeps a stale partial input from counting toward the next
                                // prompt.
                                finalSkillSumNum1 = 0;
                                finalSkillSumNum2 = 0;
                                finalSkillSumNum3 = 0;
                                // Only finalAttackObj entries 1 to 3 are hidden; entry 0 is not
                                // touched by the timeout.
                                finalAttackObj[1].SetActive(false);
                                finalAttackObj[2].SetActive(false);
                                finalAttackObj[3].SetActive(false);
                                // The 1 s delay gives the miss label a moment on screen before the
                                // next round starts.
                                Invoke("FirstRSP", 1f);
                        }


                        // Success needs all three parts: the sum is 3 when each of the three flags
                        // is 1. For example, flags 1, 1, 0 give 2 and the prompt keeps waiting.
                        int sum = finalSkillSumNum1 + finalSkillSumNum2 + finalSkillSumNum3;
                        if (sum == 3)
                        {
                                // Pushing the fallback delay to 30 stops CheckCCCTimeFail from
                                // starting a new round while the attack sequence plays.
                                CCCTimeFail_Delay = 30;
                                // In tutorial state 1, the matching tutorial hint is hidden once
                                // the prompt succeeds.
                                if (GameManager.instance.tutorialNum == 1)
                                {
                                        tutoObj[17].SetActive(false);
                                }
                                // finalSkillTypeNum 0, 1 and 2 map to HeroFinalAttack_Win,
                                // HeroFinalAttack2_Win and HeroFinalAttack3_Win. Each branch also
                                // clears FNSOn and hides finalSkill so the prompt can't succeed
                                // twice; any other type value leaves the prompt open.
                                if (finalSkillTypeNum == 0)
                                {
                                        FNSOn = 0;
                                        finalSkill.SetActive(false);
                                        Invoke("HeroFinalAttack_Win", 0f);
                                }
                                else if (finalSkillTypeNum == 1)
                                {
                                        FNSOn = 0;
                                        finalSkill.SetActive(false);
                                        Invoke("HeroFinalAttack2_Win", 0f);
                                }
                                else if (finalSkillTypeNum == 2)
                                {
                                        FNSOn = 0;
                                        finalSkill.SetActive(false);
                                        Invoke("HeroFinalAttack3_Win", 0f);
                                }
                        }
                        // The countdown only runs when tutorialNum is 0, so during any tutorial
                        // state the prompt waits without timing out, although the bar below is
                        // still redrawn.
                        if (GameManager.instance.tutorialNum == 0)
                        {
                                FNSTime_Delay -= Time.deltaTime;
                        }
                        // The bar uses the same 5-second scale as the follow-up timer: a delay of
                        // 1 shows 0.2.
                        FNSTimeBar.fillAmount = FNSTime_Delay * 1f / 5f;
                }

        }
        /// <summary>
        /// Twin of CheckFNSTime for the prompt opened with FNSOn2, with its own FNSTime2 and
        /// FNSTime_Delay2. A timeout here also hides finalSkill and then makes the enemy choose its
        /// own move. A success runs the plain HeroFinalAttack sequences and schedules
        /// FinalSkillTest1 after each, instead of the _Win variants.
        /// </summary>
        public void CheckFNSTimeDraw()
        {
                if (FNSOn2 == 1)
                {
                        // As in CheckFNSTime, the timeout is handled before the sum check, so
                        // zeroing the sums on a timeout frame blocks a success on that same frame.
                        if (FNSTime2 >= FNSTime_Delay2)
                        {
                                f_skillGage -= 6;
                                MissLabel.SetActive(true);
                                // Unlike the FNSOn timeout, this path hides the finalSkill panel
                                // itself, and it does not invoke FirstRSP; the enemy move chosen
                                // below takes over instead.
                                finalSkill.SetActive(false);
                                FNSOn2 = 0;
                                FinalEffect2[0].SetActive(false);
                                AttackTypeIcones[0].SetActive(true);
                                AttackTypeIcones[2].SetActive(false);
                                AttackTypeIcones[3].SetActive(false);
                                AttackType = 0;
                                finalSkillSumNum1 = 0;
                                finalSkillSumNum2 = 0;
                                finalSkillSumNum3 = 0;
                                finalAttackObj[1].SetActive(false);
                                finalAttackObj[2].SetActive(false);
                                finalAttackObj[3].SetActive(false);

                                // The enemy's reply depends on whether its gauge is exactly 10 and
                                // whether any enemy buff is active. Both health branches run the
                                // same choice table, and exactly half health takes this first
                                // branch.
                                if (EnemyHp >= (EnemyFullHp / 2))
                                {
                                        // The seven-way table is used only when f_MskillGage
                                        // equals 10 exactly; any value below 10 uses the six-way
                                        // table further down.
                                        if (f_MskillGage == 10f)
                                        {
                                                // E_AttackType is 0 to 6. With no buff active, 0 to
                                                // 3 (4 in 7) picks MonsterFChoice, 4 picks
                                                // MonsterDefend, 5 picks MonsterAttackUp and 6 picks
                                                // EnemyAttack.
                                                E_AttackType = Random.Range(0, 7);
                                                // EnemyDEFInB and EnemyATKInB both at 0 means no
                                                // enemy buff is running, so the buff moves are only
                                                // offered then.
                                                if (EnemyDEFInB == 0 && EnemyATKInB == 0)
                                                {
                                                        if (E_AttackType <= 3)
                                                        {
                                                                MonsterFChoice();
                                                        }
                                                        else if (E_AttackType == 4)
                                                        {
                                                                Invoke("MonsterDefend", 0);
                                                        }
                                                        else if (E_AttackType == 5)
                                                        {
                                                                Invoke("MonsterAttackUp", 0);
                                                        }
                                                        else if (E_AttackType >= 6)
                                                        {
                                                                Invoke("EnemyAttack", 0);
                                                        }
                                                }
                                                else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
                                                {
                                                        // With a buff already active, the roll is 0 to 2: 0
                                                        // and 1 (2 in 3) pick MonsterFChoice and 2 picks
                                                        // EnemyAttack, so no second buff can start.
                                                        int roll = Random.Range(0, 3);
                                                        if (roll < 2)
                                                        {
                                                                MonsterFChoice();

                                                        }
                                                        else if (roll >= 2)
                                                        {
                                                                Invoke("EnemyAttack", 0);
                                                        }
                                                }
                                        }
                                        else if (f_MskillGage < 10f)
                                        {
                                                // Below a full gauge, E_AttackType is 0 to 5 and
                                                // MonsterFChoice is not offered. With no buff, 0 to
                                                // 3 (4 in 6) picks EnemyAttack, 4 picks
                                                // MonsterDefend and 5 picks MonsterAttackUp.
                                                E_AttackType = Random.Range(0, 6);
                                                if (EnemyDEFInB == 0 && EnemyATKInB == 0)
                                                {
                                                        if (E_AttackType <= 3)
                                                        {
                                                                Invoke("EnemyAttack", 0);
                                                        }
                                                        else if (E_AttackType == 4)
                                                        {
                                                                Invoke("MonsterDefend", 0);
                                                        }
                                                        else if (E_AttackType >= 5)
                                                        {
                                                                Invoke("MonsterAttackUp", 0);
                                                        }
                                                }
                                                else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
                                                {
                                                        // Below a full gauge with a buff active, the only
                                                        // reply is a plain EnemyAttack.
                                                        Invoke("EnemyAttack", 0);
                                                }
                                        }
                                }
                                else if (EnemyHp <= (EnemyFullHp / 2))
                                {
                                        // Same tables as the upper health branch: a full gauge
                                        // gives the seven-way pick (or two MonsterFChoice to one
                                        // EnemyAttack while buffed), and a lower gauge gives the
                                        // six-way pick (or EnemyAttack while buffed).
                                        if (f_MskillGage == 10f)
                                        {
                                                E_AttackType = Random.Range(0, 7);
                                                if (EnemyDEFInB == 0 && EnemyATKInB == 0)
                                                {
                                                        if (E_AttackType <= 3)
                                                        {
                                                                MonsterFChoice();
                                                        }
                                                        else if (E_AttackType == 4)
                                                        {
                                                                Invoke("MonsterDefend", 0);
                                                        }
                                                        else if (E_AttackType == 5)
                                                        {
                                                                Invoke("MonsterAttackUp", 0);
                                                        }
                                                        else if (E_AttackType >= 6)
                                                        {
                                                                Invoke("EnemyAttack", 0);
                                                        }
                                                }
                                                else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
                                                {
                                                        int roll = Random.Range(0, 3);
                                                        if (roll < 2)
                                                        {
                                                                MonsterFChoice();

                                                        }
                                                        else if (roll >= 2)
                                                        {
                                                                Invoke("EnemyAttack", 0);
                                                        }
                                                }
                                        }
                                        else if (f_MskillGage < 10f)
                                        {
                                                E_AttackType = Random.Range(0, 6);
                                                if (EnemyDEFInB == 0 && EnemyATKInB == 0)
                                                {
                                                        if (E_AttackType <= 3)
                                                        {
                                                                Invoke("EnemyAttack", 0);
                                                        }
                                                        else if (E_AttackType == 4)
                                                        {
                                                                Invoke("MonsterDefend", 0);
                                                        }
                                                        else if (E_AttackType >= 5)
                                                        {
                                                                Invoke("MonsterAttackUp", 0);
                                                        }
                                                }
                                                else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
                                                {
                                                        Invoke("EnemyAttack", 0);
                                                }
                                        }
                                }

                        }

                        // Same success rule as CheckFNSTime: the three flags must sum to 3.
                        int sum = finalSkillSumNum1 + finalSkillSumNum2 + finalSkillSumNum3;
                        if (sum == 3)
                        {
                                // The 30-second push keeps the CheckCCCTimeFail fallback quiet
                                // during the longer attack sequences started below.
                                CCCTimeFail_Delay = 30;
                                if (GameManager.instance.tutorialNum == 1)
                                {
                                        tutoObj[17].SetActive(false);
                                }
                                if (finalSkillTypeNum == 0)
                                {
                                        FNSOn2 = 0;
                                        finalSkill.SetActive(false);
                                        // Each attack is paired with FinalSkillTest1 at a fixed
                                        // delay per type: 8.5 s for type 0, 9.5 s for type 1 and
                                        // 7.5 s for type 2. These are scaled-time delays, so at
                                        // time scale 1.4 type 0 arrives after about 6.1 real
                                        // seconds.
                                        Invoke("HeroFinalAttack", 0f);
                                        Invoke("FinalSkillTest1", 8.5f);
                                }
                                else if (finalSkillTypeNum == 1)
                                {
                                        FNSOn2 = 0;
                                        finalSkill.SetActive(false);
                                        Invoke("HeroFinalAttack2", 0f);
                                        Invoke("FinalSkillTest1", 9.5f);
                                }
                                else if (finalSkillTypeNum == 2)
                                {
                                        FNSOn2 = 0;
                                        finalSkill.SetActive(false);
                                        Invoke("HeroFinalAttack3", 0f);
                                        Invoke("FinalSkillTest1", 7.5f);
                                }
                        }
                        // As in CheckFNSTime, the countdown is frozen whenever tutorialNum is not
                        // 0.
                        if (GameManager.instance.tutorialNum == 0)
                        {
                                FNSTime_Delay2 -= Time.deltaTime;
                        }
                        // The bar reads this prompt's own delay, FNSTime_Delay2, on the 5-second
                        // scale, so both prompts share FNSTimeBar.
                        FNSTimeBar.fillAmount = FNSTime_Delay2 * 1f / 5f;
                }
        }
        /// <summary>
        /// Normal-speed setting: it shows speed2x[1], stores 0 in GameManager.speedx and in the
        /// MainSpeedX preference, and sets the time scale and music pitch.
        /// </summary>
        public void SpeedX1()
        {
                speed2x[0].SetActive(false);
                speed2x[1].SetActive(true);
                // Saving to PlayerPrefs as well as the GameManager field lets the choice outlive
                // the scene, under the key MainSpeedX.
                GameManager.instance.speedx = 0;
                PlayerPrefs.SetInt("MainSpeedX", 0);
                // Even normal battle speed runs at 1.2 times real time. Because every countdown
                // above uses Time.deltaTime and every Invoke uses scaled time, the 10-second round
                // window lasts about 8.3 real seconds here.
                Time.timeScale = 1.2f;
                SoundManager.instance.myAudio.pitch = 1f;

        }
        /// <summary>
        /// Fast-speed setting, mirroring SpeedX1 with speedx and MainSpeedX set to 1 and speed2x[0]
        /// shown instead.
        /// </summary>
        public void SpeedX2()
        {
                speed2x[0].SetActive(true);
                speed2x[1].SetActive(false);
                GameManager.instance.speedx = 1;
                PlayerPrefs.SetInt("MainSpeedX", 1);
                // At 1.4 the 10-second round window lasts about 7.1 real seconds, and the 5-second
                // prompt windows about 3.6. The pitch of 1.3 speeds the music roughly in step with
                // the time scale.
                Time.timeScale = 1.4f;
                SoundManager.instance.myAudio.pitch = 1.3f;
        }
        /// <summary>
        /// Victory handler: it stops battle timers, plays the win sound, shows the result panel,
        /// credits gold, experience and possibly rare coins, applies up to nine level-ups, and
        /// refreshes both result and map labels. It then re-shows or hides the current floor's
        /// monsters from the shared life table.
        /// </summary>
        public void ResultGame()
        {
                // battleOverNum is set to 1 here as in BattleOver, so a win marks the battle as
                // over before the result panel is dismissed.
                battleOverNum = 1;
                resultObject.SetActive(true);
                // The battle music is stopped before the one-shot victory sound so the two don't
                // overlap.
                SoundManager.instance.normalBg.GetComponent<AudioSource>().Stop();
                SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.victorySnd);
                // battleSaveReset is cleared both in MainScene and in PlayerPrefs so the cleared
                // value persists across sessions.
                MainScene.instance.battleSaveReset = 0;
                PlayerPrefs.SetInt("battleSaveReset", MainScene.instance.battleSaveReset);
                battleTimeControl = 0;
                Rsp.SetActive(false);
                BattleR.SetActive(false);
                Chamx3[0].SetActive(false);
                Chamx3[1].SetActive(false);
                // The flags are set as in BattleOver: RSPOn goes back to 1 while the follow-up and
                // both final-skill timers are switched off.
                RSPOn = 1;
                CCCOn = 0;
                FNSOn = 0;
                FNSOn2 = 0;
                resultObject.SetActive(true);
                // This first level label shows the level before any level-up; the level-up branch
                // below overwrites it with the new level.
                rLv.text = string.Empty + GameManager.instance.heroLv;
                rGold.text = string.Empty + EnemyMoney;
                rExp.text = string.Empty + EnemyExp;
                // Rare coins are only granted when GRareBoolNum is 1: 1 or 2 coins, since
                // Random.Range(1, 3) excludes 3. They are added to GtempCoin, saved under
                // tempCoin, and StatReset is run. If GRareBoolNum is 0 the label shows 0, and any
                // other value leaves the label as it was.
                if (GameManager.instance.GRareBoolNum == 1)
                {
                        int coinNum = Random.Range(1, 3);
                        rRareCoin.text = string.Empty + coinNum;
			GameManager.instance.GtempCoin += coinNum;
                        PlayerPrefs.SetInt("tempCoin", GameManager.instance.GtempCoin);
                        GameManager.instance.StatReset();
                }
                else if (GameManager.instance.GRareBoolNum == 0)
                {
                        rRareCoin.text = "0";
                }
                // Language indexes 0 to 5 each have their own result texts, and every index of 6
                // or more falls back to the English texts. Languages 7 and 8 therefore see English
                // here even though HeroSkillNum0 has lines of their own.
                if (MainScene.instance.mLanguage == 0)
                {
                        resultLabel.text = "전투결과";
                        resultOk.text = "확인";
                }
                else if (MainScene.instance.mLanguage == 1)
                {
                        resultLabel.text = "Battle result";
                        resultOk.text = "OK";
                }
                else if (MainScene.instance.mLanguage == 2)
                {
                        resultLabel.text = "戦闘結果";
                        resultOk.text = "確認";
                }
                else if (MainScene.instance.mLanguage == 3)
                {
                        resultLabel.text = "战斗结果";
                        resultOk.text = "确认";
                }
                else if (MainScene.instance.mLanguage == 4)
                {
                        resultLabel.text = "Resultado da Batalha";
                        resultOk.text = "Ok";
                }
                else if (MainScene.instance.mLanguage == 5)
                {
                        resultLabel.text = "Risultato della battaglia";
                        resultOk.text = "Ok";
                }
                else if (MainScene.instance.mLanguage >= 6)
                {
                        resultLabel.text = "Battle result";
                        resultOk.text = "OK";
                }
                // Rewards are added before the level check, so the check below sees the experience
                // total including this battle.
                GameManager.instance.gold += EnemyMoney;
                GameManager.instance.heroExp += EnemyExp;
                // Both level-up panels are shown when at least one level is due. When none is due
                // only lvupObject is hidden, and lvupObject2 keeps whatever state it had.
                if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
                {
                        lvupObject.SetActive(true);
                        lvupObject2.SetActive(true);

                }
                else if (GameManager.instance.heroExp < GameManager.instance.FullExp)
                {
                        lvupObject.SetActive(false);
                }
                // Level-ups are applied by nesting LvUpHelp, each call guarded by the same test,
                // so one result can raise the level at most nine times. Example: level 3 with
                // FullExp 200 and 450 experience gives a first call to level 4 (250 left, FullExp
                // 250) and a second to level 5 (0 left, FullExp 300), which then stops.
                if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
                {
                        LvUpHelp();
                        if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
                        {
                                LvUpHelp();
                                if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
                                {
                                        LvUpHelp();
                                        if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
                                        {
                                                LvUpHelp();
                                                if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
                                                {
                                                        LvUpHelp();
                                                        if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
                                                        {
                                                                LvUpHelp();
                                                                if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
                                                                {
                                                                        LvUpHelp();
                                                                        if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
                                                                        {
                                                                                LvUpHelp();
                                                                                if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
                                                                                {
                                                                                        LvUpHelp();
                                                                                }
                                                                        }
                                                                }
                                                        }
                                                }
                                        }
                                }
                        }

                        // After the level-ups the result and map labels are refreshed with the new
                        // level and stats.
                        rLv.text = string.Empty + GameManager.instance.heroLv;
                        GameManager.instance.heroLvLabel.text = string.Empty + GameManager.instance.heroLv;
                        // A level-up also fully heals the hero, using the FullHp already raised by
                        // 100 for each level gained.
                        GameManager.instance.heroHp = GameManager.instance.FullHp;
                        rHpLabel.text = GameManager.instance.heroHp + "/" + GameManager.instance.FullHp;
                        rExpLabel.text = GameManager.instance.heroExp + "/" + GameManager.instance.FullExp;
                        rheroHpBar.fillAmount = GameManager.instance.heroHp * 1f / GameManager.instance.FullHp;
                        rheroExpBar.fillAmount = GameManager.instance.heroExp * 1f / GameManager.instance.FullExp;
                        GameManager.instance.heroHpLabel.text = GameManager.instance.heroHp + "/" + GameManager.instance.FullHp;
                        GameManager.instance.heroExpLabel.text = GameManager.instance.heroExp + "/" + GameManager.instance.FullExp;
                        GameManager.instance.statPointLabel.text = string.Empty + GameManager.instance.statPoint;
                        GameManager.instance.heroExpLabel.text = GameManager.instance.heroExp + "/" + GameManager.instance.FullExp;
                        GameManager.instance.heroExpBar.fillAmount = GameManager.instance.heroExp * 1f / GameManager.instance.FullExp;
                        GameManager.instance.heroHpBar.fillAmount = GameManager.instance.heroHp * 1f / GameManager.instance.FullHp;
                }
                else if (GameManager.instance.heroExp < GameManager.instance.FullExp)
                {
                        // Without a level-up, health stays as it is. The rare-coin counter label
                        // is refreshed only in this branch.
                        rHpLabel.text = GameManager.instance.heroHp + "/" + GameManager.instance.FullHp;
                        rExpLabel.text = GameManager.instance.heroExp + "/" + GameManager.instance.FullExp;
                        rheroHpBar.fillAmount = GameManager.instance.heroHp * 1f / GameManager.instance.FullHp;
                        rheroExpBar.fillAmount = GameManager.instance.heroExp * 1f / GameManager.instance.FullExp;
                        GameManager.instance.heroHpLabel.text = GameManager.instance.heroHp + "/" + GameManager.instance.FullHp;
                        GameManager.instance.heroExpLabel.text = GameManager.instance.heroExp + "/" + GameManager.instance.FullExp;
                        GameManager.instance.rCoinLabel.text = string.Empty + GameManager.instance.GtempCoin;
                        GameManager.instance.heroExpBar.fillAmount = GameManager.instance.heroExp * 1f / GameManager.instance.FullExp;
                        GameManager.instance.heroHpBar.fillAmount = GameManager.instance.heroHp * 1f / GameManager.instance.FullHp;
                }
                // Monster visibility for the floor just left: each floor's local monster index i
                // maps to one contiguous range of GameManager.inGameMonLife by adding a fixed
                // offset. A life value of 1 hides the monster, 0 shows it, and any other value
                // leaves it untouched.
                if (MainScene.instance.stageFloor == 0)
                {
                        // Floor 0 has a single monster, which reads slot 0.
                        if (GameManager.instance.inGameMonLife[0] == 1)
                        {
                                MonsterLifeManager.instance.monsteres[0].SetActive(false);
                        }
                        else if (GameManager.instance.inGameMonLife[0] == 0)
                        {
                                MonsterLifeManager.instance.monsteres[0].SetActive(true);
                        }

                }
                else if (MainScene.instance.stageFloor == 1)
                {
                        // Floor 1 has 11 monsters on slots 1 to 11.
                        for (int i = 0; i < 11; i++)
                        {
                                // Each floor's offset is the previous offset plus the previous
                                // floor's count: 1, 12, 55, 76, 142, 183, 227, 298 and 332. The
                                // ranges therefore never overlap, and floor 9 reaches slot 365, so
                                // inGameMonLife needs at least 366 entries.
                                int slot = i + 1;
                                if (GameManager.instance.inGameMonLife[slot] == 1)
                                {
                                        MonsterLifeManager.instance.monsteres[i].SetActive(false);
                                }
                                else if (GameManager.instance.inGameMonLife[slot] == 0)
                                {
                                        MonsterLifeManager.instance.monsteres[i].SetActive(true);
                                }
                        }
                }
                else if (MainScene.instance.stageFloor == 2)
                {
                        // Floor 2 has 43 monsters on slots 12 to 54, for example local index 5
                        // reads slot 17.
                        for (int i = 0; i < 43; i++)
                        {
                                int slot = i + 12;
                                if (GameManager.instance.inGameMonLife[slot] == 1)
                                {
                                        MonsterLifeManager.instance.monsteres[i].SetActive(false);
                                }
                                else if (GameManager.instance.inGameMonLife[slot] == 0)
                                {
                                        MonsterLifeManager.instance.monsteres[i].SetActive(true);
                                }
                        }
                }
                else if (MainScene.instance.stageFloor == 3)
                {
                        // Floor 3 has 21 monsters on slots 55 to 75.
                        for (int i = 0; i < 21; i++)
                        {
                                int slot = i + 55;
                                if (GameManager.instance.inGameMonLife[slot] == 1)
                                {
                                        MonsterLifeManager.instance.monsteres[i].SetActive(false);
                                }
                                else if (GameManager.instance.inGameMonLife[slot] == 0)
                                {
                                        MonsterLifeManager.instance.monsteres[i].SetActive(true);
                                }
                        }
                }
                else if (MainScene.instance.stageFloor == 4)
                {
                        // Floor 4 has 66 monsters on slots 76 to 141; MonsterLifeManager.monsteres
                        // must hold at least 66 entries when this floor is active.
                        for (int i = 0; i < 66; i++)
                        {
                                int slot = i + 76;
                                if (GameManager.instance.inGameMonLife[slot] == 1)
                                {
                                        MonsterLifeManager.instance.monsteres[i].SetActive(false);
                                }
                                else if (GameManager.instance.inGameMonLife[slot] == 0)
                                {
                                        MonsterLifeManager.instance.monsteres[i].SetActive(true);
                                }
                        }
                }
                else if (MainScene.instance.stageFloor == 5)
                {
                        // Floor 5 has 41 monsters on slots 142 to 182.
                        for (int i = 0; i < 41; i++)
                        {
                                int slot = i + 142;
                                if (GameManager.instance.inGameMonLife[slot] == 1)
                                {
                                        MonsterLifeManager.instance.monsteres[i].SetActive(false);
                                }
                                else if (GameManager.instance.inGameMonLife[slot] == 0)
                                {
                                        MonsterLifeManager.instance.monsteres[i].SetActive(true);
                                }
                        }
                }
                else if (MainScene.instance.stageFloor == 6)
                {
                        // Floor 6 has 44 monsters on slots 183 to 226.
                        for (int i = 0; i < 44; i++)
                        {
                                int slot = i + 183;
                                if (GameManager.instance.inGameMonLife[slot] == 1)
                                {
                                        MonsterLifeManager.instance.monsteres[i].SetActive(false);
                                }
                                else if (GameManager.instance.inGameMonLife[slot] == 0)
                                {
                                        MonsterLifeManager.instance.monsteres[i].SetActive(true);
                                }
                        }
                }
                else if (MainScene.instance.stageFloor == 7)
                {
                        // Floor 7 has 71 monsters on slots 227 to 297, the largest count in this
                        // file, so monsteres needs at least 71 entries here.
                        for (int i = 0; i < 71; i++)
                        {
                                int slot = i + 227;
                                if (GameManager.instance.inGameMonLife[slot] == 1)
                                {
                                        MonsterLifeManager.instance.monsteres[i].SetActive(false);
                                }
                                else if (GameManager.instance.inGameMonLife[slot] == 0)
                                {
                                        MonsterLifeManager.instance.monsteres[i].SetActive(true);
                                }
                        }
                }
                else if (MainScene.instance.stageFloor == 8)
                {
                        // Floor 8 has 34 monsters on slots 298 to 331.
                        for (int i = 0; i < 34; i++)
                        {
                                int slot = i + 298;
                                if (GameManager.instance.inGameMonLife[slot] == 1)
                                {
                                        MonsterLifeManager.instance.monsteres[i].SetActive(false);
                                }
                                else if (GameManager.instance.inGameMonLife[slot] == 0)
                                {
                                        MonsterLifeManager.instance.monsteres[i].SetActive(true);
                                }
                        }
                }
                else if (MainScene.instance.stageFloor == 9)
                {
                        // Floor 9 has 34 monsters on slots 332 to 365. A stageFloor outside 0 to 9
                        // matches no branch and changes no monster.
                        for (int i = 0; i < 34; i++)
                        {
                                int slot = i + 332;
                                if (GameManager.instance.inGameMonLife[slot] == 1)
                                {
                                        MonsterLifeManager.instance.monsteres[i].SetActive(false);
                                }
                                else if (GameManager.instance.inGameMonLife[slot] == 0)
                                {
                                        MonsterLifeManager.instance.monsteres[i].SetActive(true);
                                }
                        }
                }
        }
        /// <summary>
        /// Applies one level-up. It does not check experience itself, so the caller must first
        /// confirm heroExp &gt;= FullExp; calling it without that check would drive heroExp
        /// negative.
        /// </summary>
        public void LvUpHelp()
        {
                // The leftover experience carries over to the next level rather than being reset
                // to zero.
                GameManager.instance.heroExp = GameManager.instance.heroExp - GameManager.instance.FullExp;
                GameManager.instance.heroLv++;
                // The test uses the new level. Reaching levels 2 to 9 grants two points per level
                // number (reaching 4 grants 8) and raises FullExp by 50. Reaching level 10 or more
                // grants one point per level number (reaching 10 grants 10) and raises FullExp by
                // 100.
                if (GameManager.instance.heroLv < 10)
                {
                        // The loop runs heroLv times, so the total added is 2 × heroLv.
                        for (int a = 0; a < GameManager.instance.heroLv; a++)
                        {
                                GameManager.instance.statPoint += 2;
                        }
                        GameManager.instance.FullExp += 50;
                }
                else if (GameManager.instance.heroLv >= 10)
                {
                        // Here the total added is 1 × heroLv.
                        for (int a = 0; a < GameManager.instance.heroLv; a++)
                        {
                                GameManager.instance.statPoint += 1;
                        }
                        GameManager.instance.FullExp += 100;
                }
                // Maximum health grows by 100 on every level regardless of level.
                GameManager.instance.FullHp += 100;
        }
        /// <summary>
        /// Returns from battle to the map. It clears all battle timers and buffs, recomputes total
        /// attack and defence from base stats plus equipment, restores map music (boss music after
        /// the last boss), UI and normal time, and refreshes every map label.
        /// </summary>
        public void BattleOver()
        {
                // These flags are set before any music or UI change.
                GameManager.instance.herowalkNum = 1;
                battleOverNum = 1;
                // The boss music is started before the shared reset; the LastBossNum == 0 check
                // further down picks the map music otherwise. A flag value other than 0 or 1
                // starts neither track.
                if (EventFloorManager.instance.LastBossNum == 1)
                {
                        EventFloorManager.instance.eventDiaBlock.SetActive(true);
                        EventFloorManager.instance.eventDialog.SetActive(true);
                        // When the last-boss flag is set, the boss music and event dialog start
                        // here, and the map music below is left out.
                        SoundManager.instance.normalBg.GetComponent<AudioSource>().clip = SoundManager.instance.BossBgm;
                        SoundManager.instance.normalBg.GetComponent<AudioSource>().Play();
                }
                // The timer flags end as in ResultGame, with RSPOn back at 1 and the other three
                // phases off.
                battleTimeControl = 0;
                Rsp.SetActive(false);
                BattleR.SetActive(false);
                Chamx3[0].SetActive(false);
                Chamx3[1].SetActive(false);
                RSPOn = 1;
                CCCOn = 0;
                FNSOn = 0;
                FNSOn2 = 0;
                // The speed icons are put back to the layout SpeedX2 uses, but speedx and the
                // saved MainSpeedX preference are left unchanged.
                speed2x[0].SetActive(true);
                speed2x[1].SetActive(false);
                battleBlack.SetActive(false);
                // The buff values and their counters are zeroed for both sides, so no buff carries
                // into the next battle.
                heroATKInB = 0;
                heroDEFInB = 0;
                EnemyATKInB = 0;
                EnemyDEFInB = 0;
                H_defCountNum = 0;
                H_atkCountNum = 0;
                E_defCountNum = 0;
                E_atkCountNum = 0;
                // The totals are rebuilt from the base stats plus the three equipment parts, which
                // drops any battle-only changes to totalAtk and totalDef.
                GameManager.instance.totalAtk = GameManager.instance.heroAtk + GameManager.instance.weaponATK + GameManager.instance.armorATK + GameManager.instance.ringATK;
                GameManager.instance.totalDef = GameManager.instance.heroDfn + GameManager.instance.weaponDEF + GameManager.instance.armorDEF + GameManager.instance.ringDEF;
                if (EventFloorManager.instance.LastBossNum == 0)
                {
                        SoundManager.instance.normalBg.GetComponent<AudioSource>().clip = SoundManager.instance.nonBattleBg;
                        SoundManager.instance.normalBg.GetComponent<AudioSource>().Play();
                }
                GameManager.instance.NormalUI[0].SetActive(true);
                GameManager.instance.NormalUI[1].SetActive(true);
                GameManager.instance.BattleUI[0].SetActive(false);
                GameManager.instance.BattleUI[1].SetActive(false);
                // The time scale goes back to exactly 1 on the map, whichever of the 1.2 or 1.4
                // battle speeds was active.
                Time.timeScale = 1f;
                SoundManager.instance.myAudio.pitch = 1f;
                GameManager.instance.heroLvLabel.text = string.Empty + GameManager.instance.heroLv;
                // The map labels use " / " with spaces, while the result panel labels in
                // ResultGame use "/" without them.
                GameManager.instance.heroHpLabel.text = string.Empty + GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
                GameManager.instance.heroExpLabel.text = string.Empty + GameManager.instance.heroExp + " / " + GameManager.instance.FullExp;
                GameManager.instance.heroAtkLabel.text = string.Empty + GameManager.instance.totalAtk;
                GameManager.instance.heroDfnLabel.text = string.Empty + GameManager.instance.totalDef;
                GameManager.instance.goldLabel.text = string.Empty + GameManager.instance.gold;
                GameManager.instance.heroNormalKeyLabel.text = string.Empty + GameManager.instance.normalKey;
                GameManager.instance.heroRareKeyLabel.text = string.Empty + GameManager.instance.rareKey;
                GameManager.instance.heroUniqeKeyLabel.text = string.Empty + GameManager.instance.uniqeKey;
                GameManager.instance.statPointLabel.text = string.Empty + GameManager.instance.statPoint;
                GameManager.instance.floorNumLabel.text = string.Empty + GameManager.instance.FloorNum;
                GameManager.instance.heroHpBar.fillAmount = GameManager.instance.heroHp * 1f / GameManager.instance.FullHp;
                GameManager.instance.heroExpBar.fillAmount = GameManager.instance.heroExp * 1f / GameManager.instance.FullExp;
                // Every enemy marker in EnemyNumB is hidden; an empty array simply skips the loop.
                for (int a = 0; a < EnemyNumB.Length; a++)
                {
                        EnemyNumB[a].SetActive(false);
                }
                // StatReset runs last, after all the labels above have been written.
                GameManager.instance.StatReset();
        }
        public void FadeFalse()
        {
                BattleFade.SetActive(false);
        }
}
