/*
 * Toggles the SpriteRenderer every 0.2 seconds, turning it on first, and destroys the object after
 * 3 seconds.
 */
using UnityEngine;

public class blink : MonoBehaviour {
	
	bool active = true;
	float blinks = 0.2f;
	
	void Start () {
			Destroy (this.gameObject, 3f);
	}
	
	
	void Update () {

		blinks -= Time.deltaTime;

		if (blinks <= 0) {
			if (active) {
				this.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				active = false;
			}else{
				this.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
				active = true;
			}
		blinks = 0.2f;
		}

		

	}
}
