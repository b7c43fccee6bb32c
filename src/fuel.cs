/*
 * Tumbles at a random rate. When a collider tagged "rocket" enters, it refills that player's fuel
 * to 100, increments an achievement and removes itself.
 */
using UnityEngine;
using GooglePlayGames;

public class fuel : MonoBehaviour {
	
	Vector3 rotate;
	float k;
	
	void Start () {
		k = Random.Range(-4,4);
		this.transform.rotation = Random.rotation;
		rotate = new Vector3(Random.Range(-10f, 10f),0,Random.Range(-10f, 10f));
	}


	void Update () {
		this.transform.Rotate(rotate*Time.deltaTime*k);
	}

	void OnTriggerEnter (Collider other){
		if(other.tag == "rocket"){

			other.gameObject.GetComponent<player>().fuel = 100;

			PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_FUEL", 1, (bool success) => {
			});


			Destroy(this.gameObject);}
	}
}
