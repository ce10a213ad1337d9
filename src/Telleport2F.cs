/*
 * On hero entry this resets herowalkNum, fires the Fall trigger on the hero and Start on
 * teleportBlack, moves the hero to (telleX, telleY, 0), then calls GameManager's UnPause after 0.3
 * seconds.
 */
using UnityEngine;

public class Telleport2F : MonoBehaviour
{
	public int telleX;
	public int telleY;
	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "Hero")
		{
			GameManager.instance.herowalkNum = 0;
			GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("Fall");
			GameManager.instance.teleportBlack.GetComponent<Animator>().SetTrigger("Start");
			{
				GameManager.instance.Hero.transform.position = new Vector3(telleX, telleY, 0);
			}
			GameManager.instance.Invoke("UnPause", 0.3f);
		}
	}




}
