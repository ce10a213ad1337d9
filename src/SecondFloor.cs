/*
 * When a Hero-tagged collider enters, zeroes herowalkNum, shows the notice with Sndla as its label
 * text, then invokes UnPause after 0.3 seconds.
 */
using UnityEngine;

public class SecondFloor : MonoBehaviour
{
    public GameObject SecondNotice;
    public UILabel SecondLabel;
    public string Sndla;
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Hero")
        {
            GameManager.instance.herowalkNum = 0;
            SecondNotice.SetActive(true);
            SecondLabel.text = Sndla;

            GameManager.instance.Invoke("UnPause", 0.3f);
        }
    }
}
