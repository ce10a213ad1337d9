/*
 * Shows the equipment-swap panel when the object tagged "Hero" touches a treasure box, and fills
 * it with the box's item and the matching item the hero has now. On trigger, the box first passes
 * its boxNum to BoxChoice, then shows GameManager's notice panel and plays a sound. It then hides
 * every icon in six ten-slot arrays on GameManager and turns on the one left-side icon for this
 * box, with its stat string in beforeStat. Finally it calls WeaponNumList, ArmorNumList or
 * RingNumList, which read GameManager's current item number and set the right-side icon and
 * afterStat. All shared state lives in the GameManager, MainScene, SoundManager and BoxChoice
 * singletons, so those must exist before a trigger fires.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs a Collider2D set as a trigger on the same GameObject, or OnTriggerEnter2D is never called
/// and the panel never opens.
/// </summary>
public class BoxManager : MonoBehaviour {

    /// <summary>
    /// Static handle to the first BoxManager that ran Awake. Other boxes in the scene still handle
    /// their own triggers, because the trigger code uses each instance's own fields and never this
    /// reference.
    /// </summary>
    public static BoxManager instance;

    /// <summary>
    /// Picks which item this box holds, from 0 to 21, and chooses the branch in OnTriggerEnter2D.
    /// Weapon boxes are 0, 5, 7, 9, 13, 16, 18 and 19, armor boxes are 1, 6, 10, 12, 15 and 20, and
    /// the rest up to 21 are rings. Any other value shows the notice with no left or right icon and
    /// leaves the texts as they were.
    /// </summary>
    public int boxNum;


    /// <summary>
    /// Fills the singleton slot only while it is empty, so with several boxes the first to wake
    /// keeps it and later ones never overwrite it. Nothing here clears it when that box is
    /// destroyed.
    /// </summary>
    void Awake() {

        // Awake runs before any Start, so other scripts that read BoxManager.instance from Start
        // see it already set, as long as at least one box is active in the scene.
        if (instance == null) {
            instance = this;
        }
    }

    /// <summary>
    /// Runs once for each entry into the trigger. Staying inside or leaving does nothing here, so
    /// walking back in rebuilds the whole panel from scratch.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col) {

        // Compares the tag string exactly. Enemies, projectiles and anything else entering the box
        // are ignored, and the rest of the method is skipped for them.
        if (col.gameObject.tag == "Hero") {

            // Runs before the panel opens, so BoxChoice already holds this box's number by the
            // time the notice becomes visible and the player can pick an answer.
            InputItemInfor();

            // Turns the shared notice object on. It stays on after this method returns, so closing
            // it is left to other code.
            GameManager.instance.GetEqipNotice.SetActive(true);
            // PlayOneShot layers the clip over whatever myAudio is already playing instead of
            // replacing it, so a music track on the same source keeps going.
            SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.preSkillSnd);

            // Each of these six loops assumes its array has at least ten entries, because index 9
            // is read. A shorter array set up in the inspector throws IndexOutOfRangeException
            // here, and the panel is left half built.
            for (int i = 0; i < 10; i++) {
                GameManager.instance.rightW[i].SetActive(false);
            }

            // Clearing all six arrays stops icons left over from an earlier box of another kind
            // from showing. For example, opening a ring box and then a weapon box would otherwise
            // keep the old ring icon on screen next to the new weapon icon.
            for (int i = 0; i < 10; i++) {
                GameManager.instance.rightA[i].SetActive(false);
            }

            // The right-side ring icons are hidden here, and RingNumList hides them again when it
            // runs, so a ring box ends with at most one right ring icon visible.
            for (int i = 0; i < 10; i++) {
                GameManager.instance.rightR[i].SetActive(false);
            }

            // Left arrays hold the icon for the item in the box, and right arrays hold the icon
            // for what GameManager says is equipped now. Each box branch turns on exactly one left
            // icon.
            for (int i = 0; i < 10; i++) {
                GameManager.instance.leftW[i].SetActive(false);
            }

            // The armor left icons are cleared here even for weapon and ring boxes, so after this
            // method only the family that matches boxNum can show a left icon.
            for (int i = 0; i < 10; i++) {
                GameManager.instance.leftA[i].SetActive(false);
            }

            // Once this loop ends every left and right icon is off, and each branch below turns on
            // one left icon and lets a list method turn on at most one right icon.
            for (int i = 0; i < 10; i++) {
                GameManager.instance.leftR[i].SetActive(false);
            }

            // Each branch repeats the same steps: clear its left array again, show one left icon,
            // set the two button labels and beforeStat for the current language, then call the
            // right-side list method for its item family.
            if (boxNum == 0) {
                // This second clear of leftW makes no visible change, because the loop above has
                // already turned every leftW entry off.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftW[i].SetActive(false);
                }
                // Box 0 uses the first weapon icon slot. The weapon slot for a box does not follow
                // from boxNum itself, so boxes 5, 7 and 9 use slots 2, 3 and 4.
                GameManager.instance.leftW[0].SetActive(true);

                // mLanguage is read fresh on every trigger, so changing the language in MainScene
                // takes effect the next time a box is touched. A negative value matches none of
                // these tests and leaves all three texts unchanged.
                if (MainScene.instance.mLanguage == 0) {
                    // Only the two button labels change between languages. beforeStat holds the
                    // same stat string in every language branch of a box, because stat strings
                    // here are not localized.
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "ATK+2%";

                } else if (MainScene.instance.mLanguage == 1) {
                    // Index 1 and every index from 6 up write the same English pair, so a new
                    // language index added to MainScene falls back to these strings until it gets
                    // its own branch.
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+2%";

                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "ATK+2%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "ATK+2%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "ATK+2%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "ATK+2%";
                } else if (MainScene.instance.mLanguage >= 6) {
                    // This last test catches every value of 6 or more, so only negative values get
                    // past the whole chain without setting any text.
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+2%";
                }

                // Runs after beforeStat is set, so the panel shows the box weapon on the left and,
                // through afterStat and rightW, the weapon matching GameManager.WeaponNum on the
                // right. For example, with WeaponNum 3 the right side shows rightW[2] and
                // "ATK+5%".
                WeaponNumList();

            } else if (boxNum == 1) {

                // Box 1 is the first armor box. Clearing leftA again makes no change after the
                // full clear at the top.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftA[i].SetActive(false);
                }
                // Slot 0 of the armor icons belongs to box 1. ArmorNumList pairs rightA[0] with
                // ArmorNum 1 and the same "DEF+2%" string.
                GameManager.instance.leftA[0].SetActive(true);

                // The label pairs are the same text as in the weapon branch. Only beforeStat
                // differs, holding "DEF+2%" in every language.
                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "DEF+2%";

                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "DEF+2%";

                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "DEF+2%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "DEF+2%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "DEF+2%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "DEF+2%";
                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "DEF+2%";
                }

                // Armor boxes fill the right side from ArmorNum. If ArmorNum is 0, afterStat
                // becomes empty and no right armor icon shows.
                ArmorNumList();

            } else if (boxNum == 2) {

                // Box 2 is the first ring box and the only box whose beforeStat puts its two stats
                // on two lines with "\n". Boxes 13, 14, 15, 18 and 21 join two stats with ", " on
                // one line.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftR[i].SetActive(false);
                }
                // Ring slot 0 shows the same "ATK+2%" and "DEF+2%" pair that RingNumList shows for
                // ringNum 1.
                GameManager.instance.leftR[0].SetActive(true);

                // With mLanguage 0 this branch shows the box's two-line stat on the left.
                // RingNumList then fills the right side from ringNum.
                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "ATK+2%\nDEF+2%";

                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+2%\nDEF+2%";

                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "ATK+2%\nDEF+2%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "ATK+2%\nDEF+2%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "ATK+2%\nDEF+2%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "ATK+2%\nDEF+2%";

                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+2%\nDEF+2%";
                }

                // leftR[0] was already turned on above, so this second SetActive(true) leaves the
                // panel as it was.
                GameManager.instance.leftR[0].SetActive(true);

                // For a ring box the right side is decided by GameManager.ringNum alone. For
                // example, ringNum 4 shows rightR[3] with "ATK+6%" next to this box's two-stat
                // string.
                RingNumList();

            } else if (boxNum == 3) {

                // From here on each ring box clears leftR and turns on the next ring slot, with
                // box 3 taking slot 1.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftR[i].SetActive(false);
                }
                // Slot 1 with "ATK+4%" lines up with RingNumList's entry for ringNum 2, which uses
                // rightR[1] and the same string.
                GameManager.instance.leftR[1].SetActive(true);

                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "ATK+4%";

                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+4%";

                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "ATK+4%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "ATK+4%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "ATK+4%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "ATK+4%";

                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+4%";
                }

                // Any ringNum from 0 to 10 sets afterStat here. A value outside that range leaves
                // afterStat as an earlier panel set it, with every right ring icon hidden.
                RingNumList();

            } else if (boxNum == 4) {

                // Box 4 is a defense-only ring.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftR[i].SetActive(false);
                }
                // Slot 2 with "DEF+6%" matches RingNumList's entry for ringNum 3.
                GameManager.instance.leftR[2].SetActive(true);

                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "DEF+6%";

                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "DEF+6%";

                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "DEF+6%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "DEF+6%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "DEF+6%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "DEF+6%";

                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "DEF+6%";
                }
                // Shown code holds no stat value apart from these display strings, so this panel
                // only shows text and does not change the hero.
                RingNumList();

            } else if (boxNum == 5) {

                // Box 5 is the second weapon box, after box 0.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftW[i].SetActive(false);
                }
                // Box 5 uses weapon slot 2 and "ATK+5%", the same pair WeaponNumList uses for
                // WeaponNum 3. No box here uses weapon slot 1.
                GameManager.instance.leftW[2].SetActive(true);

                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "ATK+5%";

                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+5%";

                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "ATK+5%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "ATK+5%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "ATK+5%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "ATK+5%";

                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+5%";
                }
                // The right weapon side comes only from GameManager.WeaponNum, whatever the box
                // holds. Opening box 5 while WeaponNum is 3 shows two matching "ATK+5%" entries
                // side by side.
                WeaponNumList();

            } else if (boxNum == 6) {

                // Box 6 is an armor box.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftA[i].SetActive(false);
                }
                // Box 6 uses armor slot 3 and "DEF+10%", the same pair ArmorNumList uses for
                // ArmorNum 4.
                GameManager.instance.leftA[3].SetActive(true);

                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "DEF+10%";
                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "DEF+10%";
                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "DEF+10%";
                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "DEF+10%";
                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "DEF+10%";
                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "DEF+10%";
                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "DEF+10%";
                }
                // ArmorNumList hides every rightA icon before showing one, so only the icon for
                // the current ArmorNum stays on.
                ArmorNumList();

            } else if (boxNum == 7) {

                // Box 7 is a weapon box.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftW[i].SetActive(false);
                }
                // Slot 3 and "ATK+10%" here match WeaponNumList's entry for WeaponNum 4.
                GameManager.instance.leftW[3].SetActive(true);

                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "ATK+10%";
                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+10%";
                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "ATK+10%";
                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "ATK+10%";
                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "ATK+10%";
                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "ATK+10%";
                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+10%";
                }
                // A WeaponNum above 10 hides every right weapon icon and leaves afterStat as it
                // was, because no branch in WeaponNumList matches.
                WeaponNumList();

                
            } else if (boxNum == 8) {

                // Box 8 is an attack-only ring.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftR[i].SetActive(false);
                }
                // Ring slot 3 with "ATK+6%" matches RingNumList's entry for ringNum 4.
                GameManager.instance.leftR[3].SetActive(true);

                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "ATK+6%";

                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+6%";
                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "ATK+6%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "ATK+6%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "ATK+6%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "ATK+6%";
                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+6%";
                }
                // The right side keeps whatever afterStat the ring list writes, even when this
                // box's left text comes from a different slot.
                RingNumList();

            } else if (boxNum == 9) {

                // Box 9 is a weapon box.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftW[i].SetActive(false);
                }
                // Worked case: boxNum 9, mLanguage 1, WeaponNum 3 gives leftW[4] with beforeStat
                // "ATK+15%", English labels, and through WeaponNumList rightW[2] with afterStat
                // "ATK+5%".
                GameManager.instance.leftW[4].SetActive(true);

                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "ATK+15%";

                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+15%";

                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "ATK+15%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "ATK+15%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "ATK+15%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "ATK+15%";

                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+15%";
                }
                // Weapon boxes always finish with WeaponNumList, so rightA and rightR stay hidden
                // from the clearing loops at the top.
                WeaponNumList();

            } else if (boxNum == 10) {

                // Box 10 is an armor box.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftA[i].SetActive(false);
                }
                // Armor slot 6 with "DEF+20%" matches ArmorNumList's entry for ArmorNum 7. Box 12
                // below uses the lower slot 5, so armor box numbers and slots do not rise
                // together.
                GameManager.instance.leftA[6].SetActive(true);

                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "DEF+20%";

                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "DEF+20%";

                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "DEF+20%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "DEF+20%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "DEF+20%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "DEF+20%";

                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "DEF+20%";
                }
                // As in every armor branch, the right side comes from GameManager.ArmorNum and is
                // independent of boxNum.
                ArmorNumList();
                
            } else if (boxNum == 11) {

                // Box 11 is a defense-only ring.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftR[i].SetActive(false);
                }
                // Slot 4 with "DEF+8%" matches RingNumList's entry for ringNum 5.
                GameManager.instance.leftR[4].SetActive(true);

                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "DEF+8%";

                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "DEF+8%";

                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "DEF+8%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "DEF+8%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "DEF+8%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "DEF+8%";

                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "DEF+8%";
                }
                // ringNum 0 empties afterStat. Because all right ring icons were hidden first, the
                // right side then shows nothing.
                RingNumList();


            } else if (boxNum == 12) {

                // Box 12 is an armor box.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftA[i].SetActive(false);
                }
                // Slot 5 with "DEF+15%" matches ArmorNumList's entry for ArmorNum 6. ArmorNum 5
                // shows "DEF+15%" too, but with an attack penalty on the line above.
                GameManager.instance.leftA[5].SetActive(true);

                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "DEF+15%";

                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "DEF+15%";

                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "DEF+15%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "DEF+15%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "DEF+15%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "DEF+15%";

                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "DEF+15%";
                }
                // Calls the same armor list as the other armor boxes, so the comparison panel is
                // built the same way for every armor box.
                ArmorNumList();

            } else if (boxNum == 13) {

                // Box 13 is the first weapon box with two stats.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftW[i].SetActive(false);
                }
                // Weapon slot 5 here matches WeaponNumList's entry for WeaponNum 6, which shows
                // the same values over two lines.
                GameManager.instance.leftW[5].SetActive(true);

                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    // The left side joins the two stats with ", " on one line, while WeaponNumList
                    // writes the right side over two lines with "\n", so the panels differ in line
                    // count for the same values.
                    GameManager.instance.beforeStat.text = "ATK+20%, DEF+5%";

                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+20%, DEF+5%";

                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "ATK+20%, DEF+5%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "ATK+20%, DEF+5%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "ATK+20%, DEF+5%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "ATK+20%, DEF+5%";

                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+20%, DEF+5%";
                }
                // For example, with WeaponNum 6 the right shows rightW[5] and "ATK+20%" above
                // "DEF+5%", matching this box's stats.
                WeaponNumList();

            } else if (boxNum == 14) {

                // Box 14 is a ring with two stats.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftR[i].SetActive(false);
                }
                // Slot 5 with the two five-percent stats matches RingNumList's entry for ringNum
                // 6.
                GameManager.instance.leftR[5].SetActive(true);

                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "ATK+5%, DEF+5%";

                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+5%, DEF+5%";

                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "ATK+5%, DEF+5%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "ATK+5%, DEF+5%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "ATK+5%, DEF+5%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "ATK+5%, DEF+5%";

                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+5%, DEF+5%";
                }
                // The ring list is used here as for every ring box, so the right side follows
                // ringNum only.
                RingNumList();

            } else if (boxNum == 15) {

                // Box 15 is an armor box with a penalty on attack.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftA[i].SetActive(false);
                }
                // Armor slot 7 matches ArmorNumList's entry for ArmorNum 8, which shows the same
                // "ATK-5%" and "DEF+25%" pair on two lines.
                GameManager.instance.leftA[7].SetActive(true);

                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    // The minus sign is part of the display string only. Code that applies stats
                    // has to hold its own negative value for this item.
                    GameManager.instance.beforeStat.text = "ATK-5%, DEF+25%";

                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK-5%, DEF+25%";

                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "ATK-5%, DEF+25%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "ATK-5%, DEF+25%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "ATK-5%, DEF+25%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "ATK-5%, DEF+25%";

                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK-5%, DEF+25%";
                }
                // ArmorNumList's case for ArmorNum 8 holds the same pair as this box, so picking
                // box 15 while ArmorNum is 8 shows identical values on both sides.
                ArmorNumList();

            } else if (boxNum == 16) {

                // Box 16 is a weapon box.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftW[i].SetActive(false);
                }
                // Slot 6 with "ATK+25%" matches WeaponNumList's entry for WeaponNum 7.
                GameManager.instance.leftW[6].SetActive(true);

                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "ATK+25%";

                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+25%";

                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "ATK+25%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "ATK+25%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "ATK+25%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "ATK+25%";

                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+25%";
                }
                // The right side follows WeaponNum; for example WeaponNum 0 empties afterStat and
                // leaves every right weapon icon off.
                WeaponNumList();

            } else if (boxNum == 17) {

                // Box 17 is an attack-only ring.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftR[i].SetActive(false);
                }
                // Ring slot 6 here shows "ATK+14%", while RingNumList shows "ATK+10%" for slot 6
                // and "ATK+14%" for slot 8, so the text for a given slot can differ between the
                // left and right sides.
                GameManager.instance.leftR[6].SetActive(true);

                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "ATK+14%";

                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+14%";

                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "ATK+14%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "ATK+14%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "ATK+14%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "ATK+14%";

                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+14%";
                }
                // The ring list gives afterStat and the right icon from ringNum and never reads
                // boxNum.
                RingNumList();

            } else if (boxNum == 18) {

                // Box 18 is a weapon box with two stats.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftW[i].SetActive(false);
                }
                // Slot 7 here shows "ATK+35%, DEF+10%". WeaponNumList puts those values on
                // rightW[8] for WeaponNum 9 and shows "ATK+30%" on rightW[7] for WeaponNum 8.
                GameManager.instance.leftW[7].SetActive(true);

                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "ATK+35%, DEF+10%";

                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+35%, DEF+10%";

                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "ATK+35%, DEF+10%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "ATK+35%, DEF+10%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "ATK+35%, DEF+10%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "ATK+35%, DEF+10%";

                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+35%, DEF+10%";
                }
                // The weapon list sets the right side by WeaponNum. For example, WeaponNum 9 gives
                // rightW[8] with two lines.
                WeaponNumList();

            } else if (boxNum == 19) {

                // Box 19 is the last weapon box.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftW[i].SetActive(false);
                }
                // Slot 8 here holds "ATK+50%". WeaponNumList shows that value on rightW[9] for
                // WeaponNum 10, so left and right slots can differ for the same stat.
                GameManager.instance.leftW[8].SetActive(true);

                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "ATK+50%";

                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+50%";

                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "ATK+50%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "ATK+50%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "ATK+50%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "ATK+50%";

                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+50%";
                }
                // A WeaponNum of 10 sets afterStat to "ATK+50%", so the panel shows the same value
                // on both sides.
                WeaponNumList();

            } else if (boxNum == 20) {

                // Box 20 is the last armor box.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftA[i].SetActive(false);
                }
                // Armor slot 8 here holds "DEF+35%". ArmorNumList puts "DEF+30%" on rightA[8] for
                // ArmorNum 9 and "DEF+35%" on rightA[9] for ArmorNum 10.
                GameManager.instance.leftA[8].SetActive(true);

                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "DEF+35%";

                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "DEF+35%";

                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "DEF+35%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "DEF+35%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "DEF+35%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "DEF+35%";

                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "DEF+35%";
                }
                // The armor list fills the right side from ArmorNum, as for every armor box.
                ArmorNumList();

            } else if (boxNum == 21) {

                // Box 21 is the last ring box and the last value of boxNum with a branch.
                for (int i = 0; i < 10; i++) {
                    GameManager.instance.leftR[i].SetActive(false);
                }
                // This branch jumps to ring slot 8; no box here uses slot 7. RingNumList shows
                // this two-stat string on rightR[9] for ringNum 10.
                GameManager.instance.leftR[8].SetActive(true);

                if (MainScene.instance.mLanguage == 0) {
                    GameManager.instance.yesGetItem.text = "장비를 교체한다";
                    GameManager.instance.noGetItem.text = "상자에 다시 놓는다";
                    GameManager.instance.beforeStat.text = "ATK+8%, DEF+8%";

                } else if (MainScene.instance.mLanguage == 1) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+8%, DEF+8%";

                } else if (MainScene.instance.mLanguage == 2) {
                    GameManager.instance.yesGetItem.text = "装備を変える";
                    GameManager.instance.noGetItem.text = "箱に戻す";
                    GameManager.instance.beforeStat.text = "ATK+8%, DEF+8%";

                } else if (MainScene.instance.mLanguage == 3) {
                    GameManager.instance.yesGetItem.text = "换装";
                    GameManager.instance.noGetItem.text = "重新放回箱子";
                    GameManager.instance.beforeStat.text = "ATK+8%, DEF+8%";

                } else if (MainScene.instance.mLanguage == 4) {
                    GameManager.instance.yesGetItem.text = "Trocar a arma";
                    GameManager.instance.noGetItem.text = "Colocar de volta na caixa.";
                    GameManager.instance.beforeStat.text = "ATK+8%, DEF+8%";

                } else if (MainScene.instance.mLanguage == 5) {
                    GameManager.instance.yesGetItem.text = "Cambia arma";
                    GameManager.instance.noGetItem.text = "Rimettilo nella scatola.";
                    GameManager.instance.beforeStat.text = "ATK+8%, DEF+8%";

                } else if (MainScene.instance.mLanguage >= 6) {
                    GameManager.instance.yesGetItem.text = "Replace the weapon";
                    GameManager.instance.noGetItem.text = "Put it back in the box.";
                    GameManager.instance.beforeStat.text = "ATK+8%, DEF+8%";
                }
                // Once this call returns, the panel holds one left icon, two labels, beforeStat,
                // and the right side from ringNum. Any boxNum above 21 skips all of that.
                RingNumList();
            }
        }
    }


    /// <summary>
    /// Fills the right half of the panel for weapons: hides every rightW icon, then for WeaponNum n
    /// from 1 to 10 shows rightW[n-1] with its stat text. It is public, so other code can call it
    /// to refresh the right side alone.
    /// </summary>
    public void WeaponNumList() {

        // Hiding all ten first means the final state depends only on the current WeaponNum, not on
        // which icon was on before.
        for (int i = 0; i < 10; i++) {
            GameManager.instance.rightW[i].SetActive(false);
        }

        // The chain tests WeaponNum with ==. A value below 0 or above 10 matches nothing, so
        // afterStat keeps its previous text and no right weapon icon shows.
        if (GameManager.instance.WeaponNum == 1) {
            GameManager.instance.afterStat.text = "ATK+2%";
            GameManager.instance.rightW[0].SetActive(true);

        } else if (GameManager.instance.WeaponNum == 2) {
            GameManager.instance.afterStat.text = "ATK+3%";
            GameManager.instance.rightW[1].SetActive(true);

        }
        else if (GameManager.instance.WeaponNum == 3) {
            GameManager.instance.afterStat.text = "ATK+5%";
            GameManager.instance.rightW[2].SetActive(true);

        } else if (GameManager.instance.WeaponNum == 4) {
            GameManager.instance.afterStat.text = "ATK+10%";
            GameManager.instance.rightW[3].SetActive(true);

        } else if (GameManager.instance.WeaponNum == 5) {
            GameManager.instance.afterStat.text = "ATK+15%";
            GameManager.instance.rightW[4].SetActive(true);

        }

        else if (GameManager.instance.WeaponNum == 6) {
            // Two-stat entries use "\n", so afterStat needs room for two lines for WeaponNum 6 and
            // 9.
            GameManager.instance.afterStat.text = "ATK+20%\nDEF+5%";
            GameManager.instance.rightW[5].SetActive(true);

        }

        else if (GameManager.instance.WeaponNum == 7) {
            GameManager.instance.afterStat.text = "ATK+25%";
            GameManager.instance.rightW[6].SetActive(true);

        } else if (GameManager.instance.WeaponNum == 8) {
            GameManager.instance.afterStat.text = "ATK+30%";
            GameManager.instance.rightW[7].SetActive(true);

        } else if (GameManager.instance.WeaponNum == 9) {
            // WeaponNum 9 maps to rightW[8] with the two-line stat, continuing the n to n-1 index
            // rule used by every numbered case.
            GameManager.instance.afterStat.text = "ATK+35%\nDEF+10%";
            GameManager.instance.rightW[8].SetActive(true);

        } else if (GameManager.instance.WeaponNum == 10) {
            GameManager.instance.afterStat.text = "ATK+50%";
            GameManager.instance.rightW[9].SetActive(true);

        } else if (GameManager.instance.WeaponNum == 0) {
            // WeaponNum 0 empties the text and shows no icon, because the loop above already hid
            // every rightW entry.
            GameManager.instance.afterStat.text = "";

        }
    }

    /// <summary>
    /// Same pattern as the weapon list but for armor: ArmorNum n from 1 to 10 shows rightA[n-1]
    /// with its stat text, 0 clears afterStat, and any other value leaves afterStat unchanged.
    /// </summary>
    public void ArmorNumList() {
        // Hiding every right armor icon first means at most one stays visible after the chain
        // below runs.
        for (int i = 0; i < 10; i++) {
            GameManager.instance.rightA[i].SetActive(false);
        }

        // Worked case: ArmorNum 4 skips the first three tests, sets afterStat to "DEF+10%" and
        // shows rightA[3].
        if (GameManager.instance.ArmorNum == 1) {
            GameManager.instance.afterStat.text = "DEF+2%";
            GameManager.instance.rightA[0].SetActive(true);

        } else if (GameManager.instance.ArmorNum == 2) {
            GameManager.instance.afterStat.text = "DEF+3%";
            GameManager.instance.rightA[1].SetActive(true);

        } else if (GameManager.instance.ArmorNum == 3) {
            GameManager.instance.afterStat.text = "DEF+5%";
            GameManager.instance.rightA[2].SetActive(true);

        } else if (GameManager.instance.ArmorNum == 4) {
            GameManager.instance.afterStat.text = "DEF+10%";
            GameManager.instance.rightA[3].SetActive(true);

        }

        else if (GameManager.instance.ArmorNum == 5) {
            // Two armor numbers, 5 and 8, carry an attack penalty. Both are written on two lines
            // with the penalty first.
            GameManager.instance.afterStat.text = "ATK-3%\nDEF+15%";
            GameManager.instance.rightA[4].SetActive(true);

        }

        else if (GameManager.instance.ArmorNum == 6) {
            GameManager.instance.afterStat.text = "DEF+15%";
            GameManager.instance.rightA[5].SetActive(true);

        } else if (GameManager.instance.ArmorNum == 7) {
            GameManager.instance.afterStat.text = "DEF+20%";
            GameManager.instance.rightA[6].SetActive(true);

        } else if (GameManager.instance.ArmorNum == 8) {
            // ArmorNum 8 holds the same values that box 15 shows on the left, but over two lines
            // instead of one.
            GameManager.instance.afterStat.text = "ATK-5%\nDEF+25%";
            GameManager.instance.rightA[7].SetActive(true);

        } else if (GameManager.instance.ArmorNum == 9) {
            GameManager.instance.afterStat.text = "DEF+30%";
            GameManager.instance.rightA[8].SetActive(true);

        } else if (GameManager.instance.ArmorNum == 10) {
            GameManager.instance.afterStat.text = "DEF+35%";
            GameManager.instance.rightA[9].SetActive(true);

        } else if (GameManager.instance.ArmorNum == 0) {
            // ArmorNum 0 leaves afterStat empty and every right armor icon off, since the loop at
            // the top already hid them.
            GameManager.instance.afterStat.text = "";
        }
    }

    /// <summary>
    /// Ring counterpart of the weapon and armor lists. ringNum n from 1 to 10 shows rightR[n-1]
    /// with its stat text, and 0 clears afterStat. Unlike the other two, this one reads a field
    /// named ringNum.
    /// </summary>
    public void RingNumList() {
        // Clearing every right ring icon first keeps only the one for the current ringNum on.
        for (int i = 0; i < 10; i++) {
            GameManager.instance.rightR[i].SetActive(false);
        }

        // ringNum 1 gives the same two-line stat as ring box 2 and uses the same slot index 0 on
        // the right.
        if (GameManager.instance.ringNum == 1) {
            GameManager.instance.afterStat.text = "ATK+2%\nDEF+2%";
            GameManager.instance.rightR[0].SetActive(true);

        } else if (GameManager.instance.ringNum == 2) {
            GameManager.instance.afterStat.text = "ATK+4%";
            GameManager.instance.rightR[1].SetActive(true);

        } else if (GameManager.instance.ringNum == 3) {
            GameManager.instance.afterStat.text = "DEF+6%";
            GameManager.instance.rightR[2].SetActive(true);

        } else if (GameManager.instance.ringNum == 4) {
            GameManager.instance.afterStat.text = "ATK+6%";
            GameManager.instance.rightR[3].SetActive(true);

        }

        else if (GameManager.instance.ringNum == 5) {
            GameManager.instance.afterStat.text = "DEF+8%";
            GameManager.instance.rightR[4].SetActive(true);

        }

        else if (GameManager.instance.ringNum == 6) {
            GameManager.instance.afterStat.text = "ATK+5%\nDEF+5%";
            GameManager.instance.rightR[5].SetActive(true);

        } else if (GameManager.instance.ringNum == 7) {
            GameManager.instance.afterStat.text = "ATK+10%";
            GameManager.instance.rightR[6].SetActive(true);

        } else if (GameManager.instance.ringNum == 8) {
            GameManager.instance.afterStat.text = "ATK+6%\nDEF+6%";
            GameManager.instance.rightR[7].SetActive(true);

        } else if (GameManager.instance.ringNum == 9) {
            GameManager.instance.afterStat.text = "ATK+14%";
            GameManager.instance.rightR[8].SetActive(true);

        } else if (GameManager.instance.ringNum == 10) {
            GameManager.instance.afterStat.text = "ATK+8%\nDEF+8%";
            GameManager.instance.rightR[9].SetActive(true);

        } else if (GameManager.instance.ringNum == 0) {
            // ringNum 0 empties afterStat; values outside 0 to 10 leave it as it was, so a stale
            // string from an earlier panel can remain.
            GameManager.instance.afterStat.text = "";
        }
    }

    /// <summary>
    /// Public so other code can push this box's number to BoxChoice without a trigger. Inside this
    /// class it runs first in OnTriggerEnter2D.
    /// </summary>
    public void InputItemInfor() {
        // Copies only the number, so whatever reads ChangeBoxNum sees the box most recently
        // touched. Touching a second box before the first choice is made replaces the value.
        BoxChoice.instance.ChangeBoxNum = boxNum;
    }
}
