/*
 * When the Hero-tagged collider enters while total attack exceeds enemy defence, the hero snaps to
 * whole-number x and y.
 */
using UnityEngine;

public class MapBackTest : MonoBehaviour
{
	public GameObject Hero;

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "Hero" && GameManager.instance.totalAtk > BattleManager.instance.EnemyDfn)
		{
			Hero.transform.position = new Vector3(Mathf.Round(Hero.transform.position.x), Mathf.Round(Hero.transform.position.y), 0f);
		}
	}
}
