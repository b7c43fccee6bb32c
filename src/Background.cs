/*
 * Stretches this object's x scale with the rocket's speed divided by 7 and scales the pause object
 * with it; in Start, 9 of the 20 integer values from Random.Range(-10,10) flip x, so growth keeps
 * the flipped sign.
 */
using UnityEngine;



public class Background : MonoBehaviour {
	
	GameObject rocket;
	public GameObject pause;

	Vector3 size;
	float speed;
	bool mirrored = false;
	
	void Start () {
		size = this.transform.localScale;
		rocket = GameObject.FindGameObjectWithTag ("rocket");

		if (Random.Range(-10,10) > 0) {
			mirrored = true;
			size = new Vector3(size.x*-1,size.y,size.z);
		}
		
	}
	void Update () {

		speed= rocket.GetComponent<player> ().speed / 7;

		if (!mirrored) {
			this.transform.localScale = new Vector3 (size.x + speed, size.y, size.z);
		} else {
			this.transform.localScale = new Vector3 (size.x - speed, size.y, size.z);
		}

		pause.transform.localScale = new Vector3(0.65f + speed/2,0.65f + speed/2,0.65f);

	}
}
