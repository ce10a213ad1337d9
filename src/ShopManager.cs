/*
 * Handles shop button purchases: each method checks a price against gold or GtempCoin, then either
 * deducts it and raises one GameManager value or shows the no-money popups. Gold purchases change
 * GameManager in memory only, and the save point later writes gold and stats. Coin purchases write
 * tempCoin and the bought count to PlayerPrefs at once. Every method ends with
 * GameManager.StatReset and a button sound on both paths. TentSave spends coins on a save through
 * TempSaveManager and reuses SaveManager's banner.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShopManager : MonoBehaviour
{
    /// <summary>
    /// Shown together with the noMoneyPop2 objects on every failed purchase.
    /// </summary>
    public GameObject noMoneyPop;

    /// <summary>
    /// Indexed 0 to 3 on every failure path, so the array must hold at least four entries.
    /// </summary>
    public GameObject[] noMoneyPop2;
    public void AtkUpShop()
    {
        // The two conditions are exact complements, so one branch always runs. Example: with 70
        // gold, one press buys an attack point and leaves 20; a second press shows the popups.
        if (GameManager.instance.gold >= 50)
        {
            GameManager.instance.gold -= 50;
            GameManager.instance.heroAtk++;
        }
        else if (GameManager.instance.gold < 50)
        {
            noMoneyPop.SetActive(true);
            noMoneyPop2[0].SetActive(true);
            noMoneyPop2[1].SetActive(true);
            noMoneyPop2[2].SetActive(true);
            noMoneyPop2[3].SetActive(true);
            // btnBack is raised once for each failure popup shown; TentSave lowers it when it
            // closes its panel.
            BackBtn.instance.btnBack++;
        }

        // StatReset runs on both outcomes, after gold and stats have changed.
        GameManager.instance.StatReset();
        SoundManager.instance.BtnSound();
    }

    public void AtkUpShop_random()
    {
        if (GameManager.instance.gold >= 300)
        {
            GameManager.instance.gold -= 300;
            // Random.Range with integer bounds excludes the upper bound, so 300 gold adds 3 to 13.
            GameManager.instance.heroAtk += Random.Range(3, 14);
        }
        else if (GameManager.instance.gold < 300)
        {
            noMoneyPop2[0].SetActive(true);
            noMoneyPop2[1].SetActive(true);
            noMoneyPop2[2].SetActive(true);
            noMoneyPop2[3].SetActive(true);
            noMoneyPop.SetActive(true);
            BackBtn.instance.btnBack++;
        }

        GameManager.instance.StatReset();
        SoundManager.instance.BtnSound();
    }

    public void DefUpShop()
    {
        if (GameManager.instance.gold >= 50)
        {
            GameManager.instance.gold -= 50;
            GameManager.instance.heroDfn++;
        }
        else if (GameManager.instance.gold < 50)
        {
            noMoneyPop.SetActive(true);
            noMoneyPop2[0].SetActive(true);
            noMoneyPop2[1].SetActive(true);
            noMoneyPop2[2].SetActive(true);
            noMoneyPop2[3].SetActive(true);
            BackBtn.instance.btnBack++;
        }

        GameManager.instance.StatReset();
        SoundManager.instance.BtnSound();
    }

    public void DefUpShop_random()
    {
        if (GameManager.instance.gold >= 300)
        {
            GameManager.instance.gold -= 300;
            GameManager.instance.heroDfn += Random.Range(3, 14);
        }
        else if (GameManager.instance.gold < 300)
        {
            noMoneyPop.SetActive(true);
            noMoneyPop2[0].SetActive(true);
            noMoneyPop2[1].SetActive(true);
            noMoneyPop2[2].SetActive(true);
            noMoneyPop2[3].SetActive(true);
            BackBtn.instance.btnBack++;
        }

        GameManager.instance.StatReset();
        SoundManager.instance.BtnSound();
    }

    public void HpUpShop()
    {
        if (GameManager.instance.gold >= 50)
        {
            GameManager.instance.gold -= 50;
            // Raises FullHp by 30; heroHp is not changed here.
            GameManager.instance.FullHp += 30;
        }
        else if (GameManager.instance.gold < 50)
        {
            noMoneyPop.SetActive(true);
            noMoneyPop2[0].SetActive(true);
            noMoneyPop2[1].SetActive(true);
            noMoneyPop2[2].SetActive(true);
            noMoneyPop2[3].SetActive(true);
            BackBtn.instance.btnBack++;
        }

        GameManager.instance.StatReset();
        SoundManager.instance.BtnSound();
    }

    public void HpUpShop_random()
    {
        if (GameManager.instance.gold >= 300)
        {
            GameManager.instance.gold -= 300;
            // Adds 100 to 599, because the upper bound is excluded.
            GameManager.instance.FullHp += Random.Range(100, 600);
        }
        else if (GameManager.instance.gold < 300)
        {
            noMoneyPop.SetActive(true);
            noMoneyPop2[0].SetActive(true);
            noMoneyPop2[1].SetActive(true);
            noMoneyPop2[2].SetActive(true);
            noMoneyPop2[3].SetActive(true);
            BackBtn.instance.btnBack++;
        }

        GameManager.instance.StatReset();
        SoundManager.instance.BtnSound();
    }

    public void NormalKeyShop ()
    {
        if (GameManager.instance.gold >= 100)
        {
            GameManager.instance.gold -= 100;
            // Keys cost 100, 200 and 300 gold for normal, rare and unique.
            GameManager.instance.normalKey++;

        }
        else if(GameManager.instance.gold < 100)
        {
            noMoneyPop.SetActive(true);
            noMoneyPop2[0].SetActive(true);
            noMoneyPop2[1].SetActive(true);
            noMoneyPop2[2].SetActive(true);
            noMoneyPop2[3].SetActive(true);
            BackBtn.instance.btnBack++;


        }

        GameManager.instance.StatReset();
        SoundManager.instance.BtnSound();
    }


    public void RareKeyShop()
    {
        if (GameManager.instance.gold >= 200)
        {
            GameManager.instance.gold -= 200;
            GameManager.instance.rareKey++;

        }
        else if (GameManager.instance.gold < 200)
        {
            noMoneyPop.SetActive(true);
            noMoneyPop2[0].SetActive(true);
            noMoneyPop2[1].SetActive(true);
            noMoneyPop2[2].SetActive(true);
            noMoneyPop2[3].SetActive(true);
            BackBtn.instance.btnBack++;

        }

        GameManager.instance.StatReset();
        SoundManager.instance.BtnSound();
    }


    public void UniqeKeyShop()
    {
        if (GameManager.instance.gold >= 300)
        {
            GameManager.instance.gold -= 300;
            GameManager.instance.uniqeKey++;

        }
        else if (GameManager.instance.gold < 300)
        {
            noMoneyPop.SetActive(true);
            noMoneyPop2[0].SetActive(true);
            noMoneyPop2[1].SetActive(true);
            noMoneyPop2[2].SetActive(true);
            noMoneyPop2[3].SetActive(true);
            BackBtn.instance.btnBack++;

        }

        GameManager.instance.StatReset();
        SoundManager.instance.BtnSound();
    }

    public void FiveHpShop()
    {
        // Coin prices are 25 coins for 5 of an item and 75 coins for 20.
        if (GameManager.instance.GtempCoin >= 25)
        {
            GameManager.instance.GtempCoin -= 25;
            GameManager.instance.GhealPotionNum += 5;
            // The coin balance and potion count are written to PlayerPrefs immediately, so they
            // persist without a save point, unlike gold purchases.
            PlayerPrefs.SetInt("tempCoin", GameManager.instance.GtempCoin);
            PlayerPrefs.SetInt("mainHealPotionNum", GameManager.instance.GhealPotionNum);
        }
        else if (GameManager.instance.GtempCoin < 25)
        {
            noMoneyPop.SetActive(true);
            noMoneyPop2[0].SetActive(true);
            noMoneyPop2[1].SetActive(true);
            noMoneyPop2[2].SetActive(true);
            noMoneyPop2[3].SetActive(true);
            BackBtn.instance.btnBack++;

        }

        GameManager.instance.StatReset();
        SoundManager.instance.BtnSound();
    }

    public void TwentyHpShop()
    {
        if (GameManager.instance.GtempCoin >= 75)
        {
            GameManager.instance.GtempCoin -= 75;
            GameManager.instance.GhealPotionNum += 20;
            PlayerPrefs.SetInt("tempCoin", GameManager.instance.GtempCoin);
            PlayerPrefs.SetInt("mainHealPotionNum", GameManager.instance.GhealPotionNum);

        }
        else if (GameManager.instance.GtempCoin < 75)
        {
            noMoneyPop.SetActive(true);
            noMoneyPop2[0].SetActive(true);
            noMoneyPop2[1].SetActive(true);
            noMoneyPop2[2].SetActive(true);
            noMoneyPop2[3].SetActive(true);
            BackBtn.instance.btnBack++;

        }

        GameManager.instance.StatReset();
        SoundManager.instance.BtnSound();
    }


    public void FivePowerShop()
    {
        if (GameManager.instance.GtempCoin >= 25)
        {
            GameManager.instance.GtempCoin -= 25;
            GameManager.instance.GpowerPotionNum += 5;
            PlayerPrefs.SetInt("tempCoin", GameManager.instance.GtempCoin);
            PlayerPrefs.SetInt("mainPowerPotionNum", GameManager.instance.GpowerPotionNum);
        }
        else if (GameManager.instance.GtempCoin < 25)
        {
            noMoneyPop.SetActive(true);
            noMoneyPop2[0].SetActive(true);
            noMoneyPop2[1].SetActive(true);
            noMoneyPop2[2].SetActive(true);
            noMoneyPop2[3].SetActive(true);
            BackBtn.instance.btnBack++;

        }

        GameManager.instance.StatReset();
        SoundManager.instance.BtnSound();
    }


    public void TwentyPowerShop()
    {
        if (GameManager.instance.GtempCoin >= 75)
        {
            GameManager.instance.GtempCoin -= 75;
            GameManager.instance.GpowerPotionNum += 20;
            PlayerPrefs.SetInt("tempCoin", GameManager.instance.GtempCoin);
            PlayerPrefs.SetInt("mainPowerPotionNum", GameManager.instance.GpowerPotionNum);
        }
        else if (GameManager.instance.GtempCoin < 75)
        {
            noMoneyPop.SetActive(true);
            noMoneyPop2[0].SetActive(true);
            noMoneyPop2[1].SetActive(true);
            noMoneyPop2[2].SetActive(true);
            noMoneyPop2[3].SetActive(true);
            BackBtn.instance.btnBack++;

        }

        GameManager.instance.StatReset();
        SoundManager.instance.BtnSound();
    }

    public void FiveLifeShop()
    {
        if (GameManager.instance.GtempCoin >= 25)
        {
            GameManager.instance.GtempCoin -= 25;
            GameManager.instance.GHeroLifeNum += 5;
            PlayerPrefs.SetInt("tempCoin", GameManager.instance.GtempCoin);
            // Lives are stored under the mHeroLifeNum key.
            PlayerPrefs.SetInt("mHeroLifeNum", GameManager.instance.GHeroLifeNum);
        }
        else if (GameManager.instance.GtempCoin < 25)
        {
            noMoneyPop.SetActive(true);
            noMoneyPop2[0].SetActive(true);
            noMoneyPop2[1].SetActive(true);
            noMoneyPop2[2].SetActive(true);
            noMoneyPop2[3].SetActive(true);
            BackBtn.instance.btnBack++;

        }

        GameManager.instance.StatReset();
        SoundManager.instance.BtnSound();
    }

    public void TwentyLifeShop()
    {
        if (GameManager.instance.GtempCoin >= 75)
        {
            GameManager.instance.GtempCoin -= 75;
            GameManager.instance.GHeroLifeNum += 20;
            PlayerPrefs.SetInt("tempCoin", GameManager.instance.GtempCoin);
            PlayerPrefs.SetInt("mHeroLifeNum", GameManager.instance.GHeroLifeNum);
        }
        else if (GameManager.instance.GtempCoin < 75)
        {
            noMoneyPop.SetActive(true);
            noMoneyPop2[0].SetActive(true);
            noMoneyPop2[1].SetActive(true);
            noMoneyPop2[2].SetActive(true);
            noMoneyPop2[3].SetActive(true);
            BackBtn.instance.btnBack++;

        }

        GameManager.instance.StatReset();
        SoundManager.instance.BtnSound();
    }



    //tent
    public void TentSave ()
    {
        // Costs 5 coins. On success, tent panel backBtnObj[20] closes, btnBack is lowered to
        // match, the save runs through TempSaveManager.ShopSaveManager, and UnPause is called at
        // once rather than through a delayed Invoke.
        if (GameManager.instance.GtempCoin >= 5)
        {
            GameManager.instance.GtempCoin -= 5;
            GameManager.instance.backBtnObj[20].SetActive(false);
            SaveManager.instance.savePopBannar.SetActive(true);
            TempSaveManager.instance.ShopSaveManager();
            BackBtn.instance.btnBack--;
            SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.preSkillSnd);
            PlayerPrefs.SetInt("tempCoin", GameManager.instance.GtempCoin);
            GameManager.instance.UnPause();


        }
        else if (GameManager.instance.GtempCoin < 5)
        {
            // A failed tent save opens backBtnObj[21] instead of noMoneyPop and raises btnBack for
            // it.
            GameManager.instance.backBtnObj[21].SetActive(true);
            BackBtn.instance.btnBack++;

        }

        // Also runs after a failed tent save.
        GameManager.instance.StatReset();
        SoundManager.instance.BtnSound();
    }
    
}
