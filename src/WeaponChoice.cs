/*
 * Fills a label with the bonus text for the item equipped in one slot. weaponType picks the slot,
 * and the matching GameManager level (WeaponNum, ArmorNum or ringNum) from 1 to 10 picks a fixed
 * string, while level 0 clears the label. Any other slot or level leaves the text unchanged. The
 * strings are for display only; nothing here applies the bonuses.
 */
using UnityEngine;

public class WeaponChoice : MonoBehaviour {
	/// <summary>
	/// 0 reads WeaponNum, 1 reads ArmorNum, 2 reads ringNum; set separately on each instance.
	/// </summary>
	public int weaponType;
	/// <summary>
	/// Written only when both weaponType and the level match a branch.
	/// </summary>
	public UILabel weaponInfor;

	/// <summary>
	/// The label is set only here, so it has to be called again after the equipped level changes.
	/// </summary>
	public void WeaponInforInput(){
		if (weaponType == 0) {//무기
			if (GameManager.instance.WeaponNum == 1) {
				weaponInfor.text = "ATK+2%";
			} else if (GameManager.instance.WeaponNum == 2) {
				weaponInfor.text = "ATK+3%";
			} else if (GameManager.instance.WeaponNum == 3) {
				weaponInfor.text = "ATK+5%";
			} else if (GameManager.instance.WeaponNum == 4) {
				weaponInfor.text = "ATK+10%";
			} else if (GameManager.instance.WeaponNum == 5) {
				weaponInfor.text = "ATK+15%";
			} else if (GameManager.instance.WeaponNum == 6) {
				// Levels 6 and 9 add a DEF bonus alongside ATK.
				weaponInfor.text = "ATK+20% DEF+5%";
			} else if (GameManager.instance.WeaponNum == 7) {
				weaponInfor.text = "ATK+25%";
			} else if (GameManager.instance.WeaponNum == 8) {
				weaponInfor.text = "ATK+30%";
			} else if (GameManager.instance.WeaponNum == 9) {
				weaponInfor.text = "ATK+35% DEF+10%";
			} else if (GameManager.instance.WeaponNum == 10) {
				weaponInfor.text = "ATK+50%";
			} else if (GameManager.instance.WeaponNum == 0) {
				weaponInfor.text = string.Empty;
			}
		}
		else if (weaponType == 1) {//갑옷
			if (GameManager.instance.ArmorNum == 1) {
				weaponInfor.text = "DEF+2%";
			} else if (GameManager.instance.ArmorNum == 2) {
				weaponInfor.text = "DEF+3%";
			} else if (GameManager.instance.ArmorNum == 3) {
				weaponInfor.text = "DEF+5%";
			} else if (GameManager.instance.ArmorNum == 4) {
				weaponInfor.text = "DEF+10%";
			} else if (GameManager.instance.ArmorNum == 5) {
				// Levels 5 and 8 trade ATK for DEF, shown as a negative ATK; level 6 repeats
				// DEF+15% without the penalty.
				weaponInfor.text = "ATK-3% DEF+15%";
			} else if (GameManager.instance.ArmorNum == 6) {
				weaponInfor.text = "DEF+15%";
			} else if (GameManager.instance.ArmorNum == 7) {
				weaponInfor.text = "DEF+20%";
			} else if (GameManager.instance.ArmorNum == 8) {
				weaponInfor.text = "ATK-5% DEF+25%";
			} else if (GameManager.instance.ArmorNum == 9) {
				weaponInfor.text = "DEF+30%";
			} else if (GameManager.instance.ArmorNum == 10) {
				weaponInfor.text = "DEF+35%";
			} else if (GameManager.instance.ArmorNum == 0) {
				weaponInfor.text = string.Empty;
			}
		}
		else if (weaponType == 2) {//반지
			// Ring levels mix ATK-only, DEF-only and combined bonuses instead of growing one stat,
			// e.g. 2 gives ATK+4% while 3 gives DEF+6%.
			if (GameManager.instance.ringNum == 1) {
				weaponInfor.text = "ATK+2% DEF+2%";
			} else if (GameManager.instance.ringNum == 2) {
				weaponInfor.text = "ATK+4%";
			} else if (GameManager.instance.ringNum == 3) {
				weaponInfor.text = "DEF+6%";
			} else if (GameManager.instance.ringNum == 4) {
				weaponInfor.text = "ATK+6%";
			} else if (GameManager.instance.ringNum == 5) {
				weaponInfor.text = "DEF+8%";
			} else if (GameManager.instance.ringNum == 6) {
				weaponInfor.text = "ATK+5% DEF+5%";
			} else if (GameManager.instance.ringNum == 7) {
				weaponInfor.text = "ATK+10%";
			} else if (GameManager.instance.ringNum == 8) {
				weaponInfor.text = "ATK+6% DEF+6%";
			} else if (GameManager.instance.ringNum == 9) {
				weaponInfor.text = "ATK+14%";
			} else if (GameManager.instance.ringNum == 10) {
				weaponInfor.text = "ATK+8% DEF+8%";
			} else if (GameManager.instance.ringNum == 0) {
				weaponInfor.text = string.Empty;
			}
		}
	}
}
