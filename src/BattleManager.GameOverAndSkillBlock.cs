/*
 * Ends a battle and keeps the skill blockers in step with the hero's state. Gameover stops the
 * battle checks by setting battleTimeControl to 0, which Update reads each frame. It also hides
 * the battle widgets, fills the game-over panel in the chosen language and starts Count. After its
 * countdown, Count either flags the save for reset or reloads the title scene with reduced HP,
 * depending on GSaveProtect; GameFinall takes the reset path at once. SkillBlock shows or hides
 * two rows of six blocker objects from the skill gauge and the hero level, and Update runs the
 * per-frame timing checks that the current tutorial number allows.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public partial class BattleManager : MonoBehaviour
{
    public void Gameover()
    {
        // The game-over button is shown only when GHeroLifeNum is 0 or below; with one or more
        // lives left it is hidden.
        if (GameManager.instance.GHeroLifeNum < 1)
        {
            GameManager.instance.GameOverBtn.SetActive(true);
        }
        else
        {
            GameManager.instance.GameOverBtn.SetActive(false);
        }
        SoundManager.instance.normalBg.GetComponent<AudioSource>().Stop();
        SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.gameOverSnd);

        // Restores normal game speed and pitch before the countdown. Count waits in scaled time,
        // so a slowed or sped-up battle would otherwise stretch or shrink it. Setting
        // battleTimeControl to 0 stops Update's battle checks while tutorialNum is 0.
        Time.timeScale = 1f;
        SoundManager.instance.myAudio.pitch = 1f;
        battleTimeControl = 0;

        // Only the first two entries of Chamx3 are hidden here.
        Rsp.SetActive(false);
        BattleR.SetActive(false);
        Chamx3[0].SetActive(false);
        Chamx3[1].SetActive(false);
        
        // Leaves the round flags with RSPOn at 1 and the CCC and both FNS flags at 0.
        RSPOn = 1;
        CCCOn = 0;
        FNSOn = 0;
        FNSOn2 = 0;
        gameOver.SetActive(true);
        // Picks label text by mLanguage: values 0 to 5 each have their own set, 6 and above reuse
        // the set used for 1, and a negative value leaves the labels as they were.
        if (MainScene.instance.mLanguage == 0)
        {
            goLabel1.text = "당신의 의지, 이곳에 잠들다..";
            goLabel2.text = "다시, 의지를 불태워라!!";
            goLabel3.text = "세이브 파일 초기화 방지";
            goLabel4.text = "-1";
            goLabel5.text = "남은 라이프 갯수는?";
        }
        else if (MainScene.instance.mLanguage == 1)
        {
            goLabel1.text = "Your will sleeps here....";
            goLabel2.text = "Burn your will again!!";
            goLabel3.text = "Prevent save file initialization";
            goLabel4.text = "-1";
            goLabel5.text = "How many Hero's Life left?";
        }
        else if (MainScene.instance.mLanguage == 2)
        {
            goLabel1.text = "あなたの意志、ここで挫ける";
            goLabel2.text = "もう一度、意志を燃やせ！！";
            goLabel3.text = "セーブデータ初期化防止";
            goLabel4.text = "-1";
            goLabel5.text = "残っているライフの数は？";
        }
        else if (MainScene.instance.mLanguage == 3)
        {
            goLabel1.text = "您的意志，睡在这里..";
            goLabel2.text = "重新，激奋意志！！";
            goLabel3.text = "预防保存文档初始化";
            goLabel4.text = "-1";
            goLabel5.text = "剩下的游戏性命？";
        }
        else if (MainScene.instance.mLanguage == 4)
        {
            goLabel1.text = "A sua vontade dorme aqui....";
            goLabel2.text = "Queime a sua vontade novamente!!";
            goLabel3.text = "Impedir salvar inicialização de arquivo";
            goLabel4.text = "-1";
            goLabel5.text = "Quantas vidas de heróis são deixados";
        }
        else if (MainScene.instance.mLanguage == 5)
        {
            goLabel1.text = "Dormirai qui ....";
            goLabel2.text = "Fai accendere di nuovo la tua volontà !!";
            goLabel3.text = "Impedisci l'inizializzazione dei file salvati";
            goLabel4.text = "-1";
            goLabel5.text = "Quanti anni ha lasciato la vita di un eroe?";
        }
        else if (MainScene.instance.mLanguage >= 6)
        {
            goLabel1.text = "Your will sleeps here....";
            goLabel2.text = "Burn your will again!!";
            goLabel3.text = "Prevent save file initialization";
            goLabel4.text = "-1";
            goLabel5.text = "How many Hero's Life left?";
        }

        // Concatenating with an empty string turns the coin count into text.
        goLabel6.text = "" + GameManager.instance.GtempCoin;

        countNum.text = "5";
        // The coroutine belongs to this MonoBehaviour, so deactivating its GameObject stops the
        // countdown before the save step is reached.
        StartCoroutine(Count());

    }
    /// <summary>
    /// Steps from 5 down to 0, playing a click at each step, with 2 seconds between steps and 2
    /// more after 0. The save step therefore runs 12 seconds of scaled time after the start.
    /// </summary>
    IEnumerator Count()
    {
        SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.btnSound);
        countNum.text = "5";
        yield return new WaitForSeconds(2f);
        SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.btnSound);
        countNum.text = "4";
        yield return new WaitForSeconds(2f);
        SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.btnSound);
        countNum.text = "3";
        yield return new WaitForSeconds(2f);
        SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.btnSound);
        countNum.text = "2";
        yield return new WaitForSeconds(2f);
        SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.btnSound);
        countNum.text = "1";
        yield return new WaitForSeconds(2f);
        SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.btnSound);
        countNum.text = "0";
        yield return new WaitForSeconds(2f);

        // With GSaveProtect 0, the title becomes the next map, battleSaveReset 1 is stored in
        // memory and in PlayerPrefs, and the black overlay is shown.
        if (GameManager.instance.GSaveProtect == 0)
        {
            PlayerPrefs.SetString("MapNumLoding", "MainTitle");
            
            MainScene.instance.battleSaveReset = 1;
            PlayerPrefs.SetInt("battleSaveReset", MainScene.instance.battleSaveReset);

            gameOverBlack.SetActive(true);
        }
        else if (GameManager.instance.GSaveProtect == 1)
        {
            // With GSaveProtect 1, LoadScene completes on a later frame, so the PlayerPrefs writes
            // below still run in this call. Any GSaveProtect value other than 0 or 1 does nothing
            // after the countdown.
            SceneManager.LoadScene("MainTitle");
            PlayerPrefs.SetInt("battleSaveReset", 0);

            // Revived HP is 10% of FullHp rounded to the nearest integer; for example, FullHp 243
            // gives 24.3, which is stored as 24.
            int revivedHp = (int)Mathf.Round(GameManager.instance.FullHp * 0.1f);
            PlayerPrefs.SetInt("MainHeroHp", revivedHp);
        }           
    }

    /// <summary>
    /// Ends the run without the countdown: marks the save for reset, sets the title as the next
    /// map, clears gameStart, persists those values and shows the black overlay.
    /// </summary>
    public void GameFinall()
    {
        MainScene.instance.battleSaveReset = 1;
        PlayerPrefs.SetInt("battleSaveReset", MainScene.instance.battleSaveReset);

        PlayerPrefs.SetString("MapNumLoding", "MainTitle");
        MainScene.instance.gameStart = 0;
        PlayerPrefs.SetInt("gameStart", MainScene.instance.gameStart);

        gameOverBlack.SetActive(true);
    }

    /// <summary>
    /// Reads only the current values, so it has to be called again whenever f_skillGage or heroLv
    /// changes.
    /// </summary>
    public void SkillBlock()
    {
        // The gauge branches use exact float equality, so only 0, 0.5, 1, 1.5, 2, 2.5 and 3 or
        // more match; a value such as 0.7 leaves all six gauge blockers as they were. From 1 to
        // 2.5 only index 5 stays shown, and at 3 or more all six are hidden.
        if (f_skillGage == 0)
        {
            skillBlockBtn[0].SetActive(true);
            skillBlockBtn[1].SetActive(true);
            skillBlockBtn[2].SetActive(true);
            skillBlockBtn[3].SetActive(true);
            skillBlockBtn[4].SetActive(true);
            skillBlockBtn[5].SetActive(true);
        }
        else if (f_skillGage == 0.5)
        {
            skillBlockBtn[0].SetActive(false);
            skillBlockBtn[1].SetActive(true);
            skillBlockBtn[2].SetActive(true);
            skillBlockBtn[3].SetActive(true);
            skillBlockBtn[4].SetActive(true);
            skillBlockBtn[5].SetActive(true);
        }
        else if (f_skillGage == 1f)
        {
            skillBlockBtn[0].SetActive(false);
            skillBlockBtn[1].SetActive(false);
            skillBlockBtn[2].SetActive(false);
            skillBlockBtn[3].SetActive(false);
            skillBlockBtn[4].SetActive(false);
            skillBlockBtn[5].SetActive(true);
        }
        else if (f_skillGage == 1.5 || f_skillGage == 2f || f_skillGage == 2.5)
        {
            skillBlockBtn[0].SetActive(false);
            skillBlockBtn[1].SetActive(false);
            skillBlockBtn[2].SetActive(false);
            skillBlockBtn[3].SetActive(false);
            skillBlockBtn[4].SetActive(false);
            skillBlockBtn[5].SetActive(true);
        }
        else if (f_skillGage >= 3f)
        {
            skillBlockBtn[0].SetActive(false);
            skillBlockBtn[1].SetActive(false);
            skillBlockBtn[2].SetActive(false);
            skillBlockBtn[3].SetActive(false);
            skillBlockBtn[4].SetActive(false);
            skillBlockBtn[5].SetActive(false);
        }

        // Each level threshold hides one more blocker: 3 hides index 0, 5 hides up to 1, 10 up to
        // 2, 12 up to 3, 15 up to 4, and 20 hides all six. For example, heroLv 11 hides indices 0
        // to 2 and shows 3 to 5.
        if (GameManager.instance.heroLv < 3)
        {
            // Below level 3, index 0 is shown when tutorialNum is 0 and hidden when it is 1; any
            // other tutorialNum leaves it unchanged.
            if (GameManager.instance.tutorialNum == 0)
            {
                skillLVBlockBtn[0].SetActive(true);
            }
            else if (GameManager.instance.tutorialNum == 1)
            {
                skillLVBlockBtn[0].SetActive(false);
            }
            skillLVBlockBtn[1].SetActive(true);
            skillLVBlockBtn[2].SetActive(true);
            skillLVBlockBtn[3].SetActive(true);
            skillLVBlockBtn[4].SetActive(true);
            skillLVBlockBtn[5].SetActive(true);
        }
        else if (GameManager.instance.heroLv == 3 || GameManager.instance.heroLv == 4)
        {
            skillLVBlockBtn[0].SetActive(false);
            skillLVBlockBtn[1].SetActive(true);
            skillLVBlockBtn[2].SetActive(true);
            skillLVBlockBtn[3].SetActive(true);
            skillLVBlockBtn[4].SetActive(true);
            skillLVBlockBtn[5].SetActive(true);
        }
        else if (GameManager.instance.heroLv == 5 || GameManager.instance.heroLv == 6 || GameManager.instance.heroLv == 7 || GameManager.instance.heroLv == 8 || GameManager.instance.heroLv == 9)
        {
            skillLVBlockBtn[0].SetActive(false);
            skillLVBlockBtn[1].SetActive(false);
            skillLVBlockBtn[2].SetActive(true);
            skillLVBlockBtn[3].SetActive(true);
            skillLVBlockBtn[4].SetActive(true);
            skillLVBlockBtn[5].SetActive(true);
        }
        else if (GameManager.instance.heroLv == 10 || GameManager.instance.heroLv == 11)
        {
            skillLVBlockBtn[0].SetActive(false);
            skillLVBlockBtn[1].SetActive(false);
            skillLVBlockBtn[2].SetActive(false);
            skillLVBlockBtn[3].SetActive(true);
            skillLVBlockBtn[4].SetActive(true);
            skillLVBlockBtn[5].SetActive(true);
        }
        else if (GameManager.instance.heroLv == 12 || GameManager.instance.heroLv == 13 || GameManager.instance.heroLv == 14)
        {
            skillLVBlockBtn[0].SetActive(false);
            skillLVBlockBtn[1].SetActive(false);
            skillLVBlockBtn[2].SetActive(false);
            skillLVBlockBtn[3].SetActive(false);
            skillLVBlockBtn[4].SetActive(true);
            skillLVBlockBtn[5].SetActive(true);
        }
        else if (GameManager.instance.heroLv == 15 || GameManager.instance.heroLv == 16 || GameManager.instance.heroLv == 17 || GameManager.instance.heroLv == 18 || GameManager.instance.heroLv == 19)
        {
            skillLVBlockBtn[0].SetActive(false);
            skillLVBlockBtn[1].SetActive(false);
            skillLVBlockBtn[2].SetActive(false);
            skillLVBlockBtn[3].SetActive(false);
            skillLVBlockBtn[4].SetActive(false);
            skillLVBlockBtn[5].SetActive(true);
        }
        else if (GameManager.instance.heroLv >= 20)
        {
            skillLVBlockBtn[0].SetActive(false);
            skillLVBlockBtn[1].SetActive(false);
            skillLVBlockBtn[2].SetActive(false);
            skillLVBlockBtn[3].SetActive(false);
            skillLVBlockBtn[4].SetActive(false);
            skillLVBlockBtn[5].SetActive(false);
        }
    }

    public void TutoCancel()
    {
        // Sets tutorialNum to 0 in memory and under MaintutoNum in PlayerPrefs, which switches
        // Update to the full set of battle checks.
        GameManager.instance.tutorialNum = 0;
        PlayerPrefs.SetInt("MaintutoNum", 0);
    }

    void Update()
    {
        // With tutorialNum 0, all five checks run, but only while battleTimeControl is 1, so
        // Gameover's reset halts them. With tutorialNum 1, only the two FNS checks run, whatever
        // battleTimeControl is; any other value runs nothing. The FNS draw check runs before the
        // FNS time check on both paths.
        if (GameManager.instance.tutorialNum == 0)
        {
            if (battleTimeControl == 1)
            {
                CheckFNSTimeDraw();
                CheckFNSTime();
                CheckRSPTime();
                CheckCCCTime();
                CheckCCCTimeFail();
            }
        }
        else if (GameManager.instance.tutorialNum == 1)
        {
            CheckFNSTimeDraw();
            CheckFNSTime();
        }
    }
}
