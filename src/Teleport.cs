/*
 * Paired triggers: a Player entering one jumps to target, whose set flag stops it sending the
 * player straight back until the player leaves it.
 */
using UnityEngine;

public class Teleport : MonoBehaviour {
	public bool teleported = false;
	public Teleport target;
	void OnTriggerEnter (Collider other) {
		if(other.CompareTag("Player") && teleported == false){
			target.teleported = true;
			other.gameObject.transform.position = target.gameObject.transform.position;
		}
	}
	void OnTriggerExit (Collider other) {
		if(other.CompareTag("Player")){
			teleported = false;
		}
	}
}
