/*
 * Resets herowalkNum to zero whenever an object tagged Hero collides with this wall.
 */
using UnityEngine;

public class Wall : MonoBehaviour {
	void OnCollisionEnter2D(Collision2D col){
		if (col.gameObject.tag == "Hero") {
			GameManager.instance.herowalkNum = 0;
		}
	}
}
