/*
 * Moves the hero to the whole-number point (telleX, telleY, 0) when it enters this trigger.
 */
using UnityEngine;

public class Telleport : MonoBehaviour
{
	public int telleX;
	public int telleY;
	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "Hero")
		{
			{
				GameManager.instance.Hero.transform.position = new Vector3(telleX, telleY, 0);
			}
		}
	}
}
