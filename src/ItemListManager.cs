/*
 * Pickup trigger for a collectible. When a collider tagged Hero enters, it shows the shared item
 * notice and plays a sound. It then uses itemDNum to grant a normal, rare or unique key, gold,
 * attack, defense or HP on the GameManager singleton, and writes a message in the language chosen
 * by MainScene's language index. Each of the seven reward branches saves the changed counter to
 * PlayerPrefs under its own key and deactivates this object. After the branch, it recomputes total
 * attack and defense from hero and equipment parts, rewrites every HUD label and the HP and EXP
 * bars, then calls GameManager.StatReset.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemListManager : MonoBehaviour {

    /// <summary>
    /// Selects the reward: 0 normal key, 1 rare key, 2 unique key, 3 gold, 4 attack, 5 defense, 6
    /// HP. Any other value still shows the notice and plays the sound, but grants nothing and
    /// leaves the object active.
    /// </summary>
    public int itemDNum;

    /// <summary>
    /// Amount used by itemDNum 3 to 6: gold added, attack or defense raised, or HP restored, and
    /// also the number placed in the message. The key branches ignore it.
    /// </summary>
    public int coinGet;

    private void OnTriggerEnter2D(Collider2D col)
    {
        // Only the hero collects rewards, but the total recompute and label refresh after this
        // block run for any collider that enters.
        if(col.gameObject.tag == "Hero")
        {
            // The notice panel is switched on before the text is chosen, so it appears even when
            // no branch writes new text.
            GameManager.instance.GetItemNotice.SetActive(true);
            SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.preSkillSnd);

            if(itemDNum == 0)
            {
                // Language index 0 is Korean, 1 English, 2 Japanese, 3 Chinese, 4 Portuguese and 5
                // Italian, and 6 or above falls back to English. A negative index matches no
                // branch, so the label keeps whatever text it had before.
                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.getItemLabel.text = "노멀키를 얻었다!";
                }
                else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.getItemLabel.text = "Gained the normal key!";
                }
                else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.getItemLabel.text = "ノーマルキーを手に入れた！";
                }
                else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.getItemLabel.text = "获得了普通钥匙！";
                }
                else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.getItemLabel.text = "Ganhou a chave normal!";
                }
                else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.getItemLabel.text = "Hai ottenuto la chiave normale!";
                }
                else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.getItemLabel.text = "Gained the normal key!";
                }
                // The counter is raised before the label and save read it, so both get the new
                // count: 2 normal keys become 3 on screen and in PlayerPrefs.
                GameManager.instance.normalKey++;
                GameManager.instance.heroNormalKeyLabel.text = "" + GameManager.instance.normalKey;

               
                
                // Persisted under "normalKey", the same value the LockManager trigger later
                // decrements when a normal lock is opened.
                PlayerPrefs.SetInt("normalKey", GameManager.instance.normalKey);
                // Deactivating the object stops further trigger callbacks, so the item cannot be
                // collected twice while it stays inactive.
                gameObject.SetActive(false);

            }
            else if(itemDNum == 1)
            {
                if(MainScene.instance.mLanguage == 0)
                {
                    GameManager.instance.getItemLabel.text = "레어키를 얻었다!";                 
                }
                else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.getItemLabel.text = "Gained the rare key!";
                }
                else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.getItemLabel.text = "レアキーを手に入れた！";
                }
                else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.getItemLabel.text = "获得了珍贵钥匙！";
                }
                else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.getItemLabel.text = "Ganhou a chave rara!";
                }
                else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.getItemLabel.text = "Hai ottenuto la chiave rara!";
                }
                else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.getItemLabel.text = "Gained the rare key!";
                }
                // Same pattern as the normal key: increment first, then label and the "rareKey"
                // save read the new count.
                GameManager.instance.rareKey++;
                GameManager.instance.heroRareKeyLabel.text = "" + GameManager.instance.rareKey;

               
                
                PlayerPrefs.SetInt("rareKey", GameManager.instance.rareKey);
                gameObject.SetActive(false);


            }
            else if (itemDNum == 2)
            {
                if (MainScene.instance.mLanguage == 0)
                {
                    GameManager.instance.getItemLabel.text = "유니크키를 얻었다!";                   
                }
                else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.getItemLabel.text = "Gained the unique key!";
                }
                else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.getItemLabel.text = "ユニークキーを手に入れた！";
                }
                else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.getItemLabel.text = "获得了独特钥匙！";
                }
                else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.getItemLabel.text = "Ganhou a chave única!";
                }
                else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.getItemLabel.text = "Hai ottenuto la chiave unica!";
                }
                else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.getItemLabel.text = "Gained the unique key!";
                }
                // Unique keys use the field and save key spelled "uniqeKey"; LockManager reads the
                // same field when opening a lockNum 2 lock.
                GameManager.instance.uniqeKey++;
                GameManager.instance.heroUniqeKeyLabel.text = "" + GameManager.instance.uniqeKey;

                
                
                PlayerPrefs.SetInt("uniqeKey", GameManager.instance.uniqeKey);
                gameObject.SetActive(false);

            }
            else if (itemDNum == 3)
            {
                if (MainScene.instance.mLanguage == 0) {
                    // coinGet is concatenated with no formatting; with coinGet 50 the English
                    // branch produces "Gained the coin50".
                    GameManager.instance.getItemLabel.text = "코인" + coinGet + "을 얻었다!";
                }
                else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.getItemLabel.text = "Gained the coin" + coinGet;
                }
                else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.getItemLabel.text = "コイン" + coinGet + "を手に入れた！";
                }
                else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.getItemLabel.text = "获得了" + coinGet + "游戏币!";
                }
                else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.getItemLabel.text = "Ganhou a moeda" + coinGet;
                }
                else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.getItemLabel.text = "Hai ottenuto " + coinGet + " monete!";
                }
                else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.getItemLabel.text = "Gained the coin" + coinGet;
                }
                // Gold is added, not set: 100 gold plus coinGet 50 leaves 150, which both the
                // label and the "gold" save key receive.
                GameManager.instance.gold += coinGet;
                GameManager.instance.goldLabel.text = "" + GameManager.instance.gold;

                
                
                PlayerPrefs.SetInt("gold", GameManager.instance.gold);
                gameObject.SetActive(false);

            }
            else if (itemDNum == 4)
            {
                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.getItemLabel.text = "공격력" + coinGet + "이 올랐다!";
                }
                else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.getItemLabel.text = coinGet + "Power is increased!";
                }
                else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.getItemLabel.text = "攻撃力が" + coinGet + "上がった！";
                }
                else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.getItemLabel.text = "攻击力加强了" + coinGet + "点！";
                }
                else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.getItemLabel.text = "Potência" + coinGet + "aumentada!";
                }
                else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.getItemLabel.text = coinGet + "Potenza è aumentata!";
                }
                else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.getItemLabel.text = coinGet + "Power is increased!";
                }
                // Only the base heroAtk grows. The label written next shows totalAtk as it was
                // before this pickup, until the refresh below recomputes totalAtk from heroAtk
                // plus the weapon, armor and ring bonuses and writes it again.
                GameManager.instance.heroAtk += coinGet;
                GameManager.instance.heroAtkLabel.text = "" + GameManager.instance.totalAtk;

              
                
                PlayerPrefs.SetInt("heroAtk", GameManager.instance.heroAtk);
                gameObject.SetActive(false);

            }
            else if (itemDNum == 5)
            {
                if (MainScene.instance.mLanguage == 0)
                {
                    GameManager.instance.getItemLabel.text = "방어력" + coinGet + "이 올랐다!";                    
                }
                else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.getItemLabel.text = coinGet + "Defense is increased!";
                }
                else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.getItemLabel.text = "防御力が" + coinGet + "上がった！";
                }
                else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.getItemLabel.text = "防御力加强了" + coinGet + "点！";
                }
                else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.getItemLabel.text = "Defesa" + coinGet + "aumentada!";
                }
                else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.getItemLabel.text = coinGet + "Difesa è aumentata!";
                }
                else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.getItemLabel.text = coinGet + "Defense is increased!";
                }
                // heroDfn is the base value saved under "heroDfn"; the label set just after this
                // is overwritten by the refresh below with the recomputed totalDef.
                GameManager.instance.heroDfn += coinGet;
                GameManager.instance.heroDfnLabel.text = "" + GameManager.instance.heroDfn + GameManager.instance.totalDef;

              
                
                PlayerPrefs.SetInt("heroDfn", GameManager.instance.heroDfn);
                gameObject.SetActive(false);

            }
            else if (itemDNum == 6)
            {
                if(MainScene.instance.mLanguage == 0)
                {
                    GameManager.instance.getItemLabel.text = "에너지" + coinGet + "회복!";
                }
                else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.getItemLabel.text = "Energy" + coinGet + "Recovery!";
                }
                else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.getItemLabel.text = "エネルギー" + coinGet + "回復！";
                }
                else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.getItemLabel.text = "回复了" + coinGet + "元气!";
                }
                else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.getItemLabel.text = "Recuperação de energia!" + coinGet;
                }
                else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.getItemLabel.text = coinGet + "Energia ripristinata!";
                }
                else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.getItemLabel.text = "Energy" + coinGet + "Recovery!";
                }
                // HP rises by coinGet and is saved under "heroHp"; the HP label and bar reflect it
                // only after the refresh below.
                GameManager.instance.heroHp += coinGet;
                GameManager.instance.heroUniqeKeyLabel.text = "" + GameManager.instance.heroHp;


        
                
                PlayerPrefs.SetInt("heroHp", GameManager.instance.heroHp);
                gameObject.SetActive(false);

            }
               
           
            

        }
        // Totals are derived rather than stored: heroAtk 10, weapon 5, armor 2 and ring 3 give
        // totalAtk 20. They must be computed before the labels below read them.
        GameManager.instance.totalAtk = GameManager.instance.heroAtk + GameManager.instance.weaponATK + GameManager.instance.armorATK + GameManager.instance.ringATK;
        GameManager.instance.totalDef = GameManager.instance.heroDfn + GameManager.instance.weaponDEF + GameManager.instance.armorDEF + GameManager.instance.ringDEF;

        // Every HUD label is rewritten, not only the one for this item, so any label set inside a
        // branch ends with the current GameManager value.
        GameManager.instance.heroLvLabel.text = "" + GameManager.instance.heroLv;
        GameManager.instance.heroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
        GameManager.instance.heroExpLabel.text = GameManager.instance.heroExp + " / " + GameManager.instance.FullExp;
        GameManager.instance.heroAtkLabel.text = "" + GameManager.instance.totalAtk;
        GameManager.instance.heroDfnLabel.text = "" + GameManager.instance.totalDef;
        GameManager.instance.goldLabel.text = "" + GameManager.instance.gold;
        GameManager.instance.heroNormalKeyLabel.text = "" +  GameManager.instance.normalKey;
        GameManager.instance.heroRareKeyLabel.text = "" + GameManager.instance.rareKey;
        GameManager.instance.heroUniqeKeyLabel.text = "" + GameManager.instance.uniqeKey;
        GameManager.instance.statPointLabel.text = "" + GameManager.instance.statPoint;
        GameManager.instance.floorNumLabel.text = "" + GameManager.instance.FloorNum;
        GameManager.instance.rCoinLabel.text = "" + GameManager.instance.GtempCoin;



        // Multiplying by 1.0f forces float division: with heroHp 45 and FullHp 60, integer
        // division would give 0, but this gives 0.75. A FullHp of 0 yields infinity or NaN rather
        // than an exception.
        GameManager.instance.heroHpBar.fillAmount = GameManager.instance.heroHp * 1.0f / GameManager.instance.FullHp;
        GameManager.instance.heroExpBar.fillAmount = GameManager.instance.heroExp * 1.0f / GameManager.instance.FullExp;
     


        // StatReset runs last, after the totals and every label are up to date.
        GameManager.instance.StatReset();
    }
}
