/*
 * Moves a blinking pickup that can orbit a father object, tumbles randomly and counts down its own
 * oxygen timer. Touching the rocket credits a rescue and removes it.
 */
using UnityEngine;
using GooglePlayGames;

public class Cosmonaut : MonoBehaviour {

	public float speed = 10; 
	public Vector3 relativeDistance = Vector3.zero;
	
	public bool right;

	public float blinking = 0.3f;
	bool active = true;

	public GameObject father;
	public GameObject light;

	Vector3 rotate;
	float k;
	
	public float oxygen;
	
	Vector3 heading;
	
	void Start () {

		if(father != null){
			relativeDistance = this.transform.position - father.transform.position;
		}

		if (right) {
			heading = Vector3.forward;
		}else{
			heading = Vector3.back;
		}
		
		this.transform.rotation = Random.rotation;
		rotate = new Vector3(Random.Range(-10f, 10f),0,Random.Range(-10f, 10f));
		// Integer Range gives -4 to 3, so a zero here leaves the object without tumble.
		k = Random.Range(-4,4);

		// Copies the rocket's oxygen once, so the countdown is per instance; with 30 it lasts
		// about 25 seconds before the below-5 check destroys it.
		oxygen = GameObject.FindGameObjectWithTag ("rocket").GetComponent<player>().oxygen;

	}
	
	
	void Update () {
	
		blinking -= Time.deltaTime;

		
		if (blinking < 0) {
			if (active) {
				light.SetActive (true);
				active = false;
			} else {
				light.SetActive (false);
				active = true;
			}
			blinking = 0.3f;
		}

		if(father != null){	
			
		// Rebuilds position from the stored offset before rotating, so the orbit follows the
		// father as it moves; the offset is re-saved afterwards for the next frame.
		this.transform.position = father.transform.position + relativeDistance;
		this.transform.RotateAround(father.transform.position,heading, speed*Time.deltaTime);
			
		relativeDistance = this.transform.position - father.transform.position;

		}

		this.transform.Rotate(rotate*Time.deltaTime*k);


		oxygen -= Time.deltaTime;

		if (oxygen < 5) {
			Destroy(this.gameObject);
		}
	}

	void OnTriggerEnter (Collider other){
		if(other.tag == "rocket"){

			PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_RESCUE", 1, (bool success) => {
				});

			other.gameObject.GetComponent<player>().rescued +=1; 
			Destroy(this.gameObject);
		}
	}

}
