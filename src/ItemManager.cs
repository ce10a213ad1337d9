/*
 * When the hero enters this trigger, it zeroes herowalkNum, marks item slot itemSaveNum as taken
 * in GameManager and PlayerPrefs, and schedules GameManager.UnPause 0.3 seconds later.
 */
using UnityEngine;

public class ItemManager : MonoBehaviour {

    public int itemSaveNum;

    private void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag =="Hero")
        {
            GameManager.instance.herowalkNum = 0;
            GameManager.instance.inGameItemLife[itemSaveNum] = 1;          
            PlayerPrefs.SetInt("inGameItemLife[" + itemSaveNum+ "]", 1);
            GameManager.instance.Invoke("UnPause", 0.3f);            
        }
    }
}
