/*
 * Equips the item picked from a box. EquipBoxItem first hides every entry of the three right-side
 * lists in GameManager. It then uses ChangeBoxNum to overwrite the stats and item number of one
 * slot (weapon, armor or ring), saves that number to PlayerPrefs and hides one object in
 * ItemLifeManager's items. ChangeBoxNum must be set before EquipBoxItem is called, and the static
 * instance lets other scripts reach this component.
 */
using UnityEngine;

public class BoxChoice : MonoBehaviour {

    /// <summary>
    /// Static handle other scripts use to reach this component; Awake decides which instance it
    /// holds.
    /// </summary>
    public static BoxChoice instance;
    /// <summary>
    /// Selects the item EquipBoxItem applies: values 0 to 21 each map to one item, and any other
    /// value only hides the three lists.
    /// </summary>
    public int ChangeBoxNum;

    // Use this for initialization
    void Awake()
    {
        // Only the first BoxChoice to wake is stored; a later one does not replace it and is not
        // destroyed.
        if (instance == null)
        {
            instance = this;
        }
    }

    /// <summary>
    /// Stats change only in memory; only the slot number is written to PlayerPrefs, under
    /// WeaponNum, ArmorNum or ringNum.
    /// </summary>
    public void EquipBoxItem()
    {
        // Each of the three loops touches indices 0 to 9, so rightW, rightA and rightR each need
        // at least ten entries or the loop throws.
        for (int i = 0; i < 10; i++)
        {
            GameManager.instance.rightW[i].SetActive(false);
        }
        for (int i = 0; i < 10; i++)
        {
            GameManager.instance.rightA[i].SetActive(false);
        }
        for (int i = 0; i < 10; i++)
        {
            GameManager.instance.rightR[i].SetActive(false);
        }

        // Weapons use WeaponNum 1 and 3 to 9, armors use ArmorNum 1, 4 and 6 to 9, and rings use
        // ringNum 1 to 7 and 9.
        if (ChangeBoxNum == 0)
        {
            // Each branch sets both stats of its slot, so nothing of the item before it stays.
            GameManager.instance.weaponATK = 1;
            GameManager.instance.weaponDEF = 0;
            GameManager.instance.WeaponNum = 1;
            PlayerPrefs.SetInt("WeaponNum", 1);
            // The items index hidden is not the item number, and several indices, such as 15, 16,
            // 17, 18 and 22, are hidden by more than one ChangeBoxNum.
            ItemLifeManager.instance.items[6].SetActive(false);
        }
        else if (ChangeBoxNum == 1)
        {
            GameManager.instance.armorDEF = 1;
            GameManager.instance.armorATK = 0;
            GameManager.instance.ArmorNum = 1;
            PlayerPrefs.SetInt("ArmorNum", 1);
            ItemLifeManager.instance.items[7].SetActive(false);
        }
        else if (ChangeBoxNum == 2)
        {
            // This ring gives 1 ATK and 1 DEF; ringNum 6 also gives both, while the other rings
            // give only one of the two.
            GameManager.instance.ringATK = 1;
            GameManager.instance.ringNum = 1;
            GameManager.instance.ringDEF = 1;
            PlayerPrefs.SetInt("ringNum", 1);
            ItemLifeManager.instance.items[26].SetActive(false);
        }
        else if (ChangeBoxNum == 3)
        {
            GameManager.instance.ringATK = 5;
            GameManager.instance.ringDEF = 0;
            GameManager.instance.ringNum = 2;
            PlayerPrefs.SetInt("ringNum", 2);
            ItemLifeManager.instance.items[27].SetActive(false);
        }
        else if (ChangeBoxNum == 4)
        {
            GameManager.instance.ringDEF = 5;
            GameManager.instance.ringATK = 0;
            GameManager.instance.ringNum = 3;
            PlayerPrefs.SetInt("ringNum", 3);
            ItemLifeManager.instance.items[28].SetActive(false);
        }
        else if (ChangeBoxNum == 5)
        {
            // Weapon ATK rises with WeaponNum: 1, 5, 10, 35, 50, 70, 120 and 150 for numbers 1 and
            // 3 to 9.
            GameManager.instance.weaponATK = 5;
            GameManager.instance.weaponDEF = 0;
            GameManager.instance.WeaponNum = 3;
            PlayerPrefs.SetInt("WeaponNum", 3);
            ItemLifeManager.instance.items[29].SetActive(false);
        }
        else if (ChangeBoxNum == 6)
        {
            GameManager.instance.armorDEF = 10;
            GameManager.instance.armorATK = 0;
            GameManager.instance.ArmorNum = 4;
            PlayerPrefs.SetInt("ArmorNum", 4);
            ItemLifeManager.instance.items[30].SetActive(false);
        }
        else if (ChangeBoxNum == 7)
        {
            GameManager.instance.weaponATK = 10;
            GameManager.instance.weaponDEF = 0;
            GameManager.instance.WeaponNum = 4;
            PlayerPrefs.SetInt("WeaponNum", 4);
            ItemLifeManager.instance.items[22].SetActive(false);
        }
        else if (ChangeBoxNum == 8)
        {
            GameManager.instance.ringATK = 10;
            GameManager.instance.ringDEF = 0;
            GameManager.instance.ringNum = 4;
            PlayerPrefs.SetInt("ringNum", 4);
            ItemLifeManager.instance.items[16].SetActive(false);
        }
        else if (ChangeBoxNum == 9)
        {
            GameManager.instance.weaponATK = 35;
            GameManager.instance.weaponDEF = 0;
            GameManager.instance.WeaponNum = 5;
            PlayerPrefs.SetInt("WeaponNum", 5);
            ItemLifeManager.instance.items[36].SetActive(false);
        }
        else if (ChangeBoxNum == 10)
        {
            GameManager.instance.armorDEF = 50;
            GameManager.instance.armorATK = 0;
            GameManager.instance.ArmorNum = 7;
            PlayerPrefs.SetInt("ArmorNum", 7);
            ItemLifeManager.instance.items[37].SetActive(false);
        }
        else if (ChangeBoxNum == 11)
        {
            GameManager.instance.ringDEF = 10;
            GameManager.instance.ringATK = 0;
            GameManager.instance.ringNum = 5;
            PlayerPrefs.SetInt("ringNum", 5);
            ItemLifeManager.instance.items[38].SetActive(false);
        }
        else if (ChangeBoxNum == 12)
        {
            GameManager.instance.armorDEF = 35;
            GameManager.instance.armorATK = 0;
            GameManager.instance.ArmorNum = 6;
            PlayerPrefs.SetInt("ArmorNum", 6);
            ItemLifeManager.instance.items[23].SetActive(false);
        }
        else if (ChangeBoxNum == 13)
        {
            GameManager.instance.weaponATK = 50;
            // This weapon adds 10 DEF on top of its 50 ATK, as WeaponNum 9 does with 150 ATK;
            // every other weapon sets weaponDEF to 0.
            GameManager.instance.weaponDEF = 10;
            GameManager.instance.WeaponNum = 6;
            PlayerPrefs.SetInt("WeaponNum", 6);
            ItemLifeManager.instance.items[22].SetActive(false);
        }
        else if (ChangeBoxNum == 14)
        {
            GameManager.instance.ringATK = 10;
            GameManager.instance.ringDEF = 10;
            GameManager.instance.ringNum = 6;
            PlayerPrefs.SetInt("ringNum", 6);
            ItemLifeManager.instance.items[15].SetActive(false);
        }
        else if (ChangeBoxNum == 15)
        {
            // This armor lowers attack by 20 in exchange for 150 DEF. Other armors set armorATK
            // back to 0.
            GameManager.instance.armorATK = -20;
            GameManager.instance.armorDEF = 150;
            GameManager.instance.ArmorNum = 8;
            PlayerPrefs.SetInt("ArmorNum", 8);
            ItemLifeManager.instance.items[16].SetActive(false);
        }
        else if (ChangeBoxNum == 16)
        {
            GameManager.instance.weaponATK = 70;
            GameManager.instance.weaponDEF = 0;
            GameManager.instance.WeaponNum = 7;
            PlayerPrefs.SetInt("WeaponNum", 7);
            ItemLifeManager.instance.items[17].SetActive(false);
        }
        else if (ChangeBoxNum == 17)
        {
            GameManager.instance.ringATK = 30;
            GameManager.instance.ringDEF = 0;
            GameManager.instance.ringNum = 7;
            PlayerPrefs.SetInt("ringNum", 7);
            ItemLifeManager.instance.items[18].SetActive(false);
        }
        else if (ChangeBoxNum == 18)
        {
            GameManager.instance.weaponATK = 120;
            GameManager.instance.weaponDEF = 0;
            GameManager.instance.WeaponNum = 8;
            PlayerPrefs.SetInt("WeaponNum", 8);
            ItemLifeManager.instance.items[15].SetActive(false);
        }
        else if (ChangeBoxNum == 19)
        {
            GameManager.instance.weaponATK = 150;
            GameManager.instance.weaponDEF = 10;
            GameManager.instance.WeaponNum = 9;
            PlayerPrefs.SetInt("WeaponNum", 9);
            ItemLifeManager.instance.items[16].SetActive(false);
        }
        else if (ChangeBoxNum == 20)
        {
            // ArmorNum 9 gives 120 DEF with no attack penalty, against 150 DEF and -20 ATK for
            // ArmorNum 8.
            GameManager.instance.armorDEF = 120;
            GameManager.instance.armorATK = 0;
            GameManager.instance.ArmorNum = 9;
            PlayerPrefs.SetInt("ArmorNum", 9);
            ItemLifeManager.instance.items[17].SetActive(false);
        }
        else if (ChangeBoxNum == 21)
        {
            // ringNum 9 gives 50 ATK, the highest ring attack set here; ChangeBoxNum above 21
            // falls through with only the lists hidden.
            GameManager.instance.ringATK = 50;
            GameManager.instance.ringDEF = 0;
            GameManager.instance.ringNum = 9;
            PlayerPrefs.SetInt("ringNum", 9);
            ItemLifeManager.instance.items[18].SetActive(false);
        }
    }
}
