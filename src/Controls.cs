/*
 * Each frame, puts this object at the rocket's x and y with z fixed at -10; Start overwrites the
 * public rocket field with the object found by tag.
 */
using UnityEngine;
using GooglePlayGames;


public class Controls : MonoBehaviour {

	public GameObject rocket;
	public GameObject failBackground;
	
	void Start () {

		rocket = GameObject.FindGameObjectWithTag ("rocket");
		
	}
	
	
	void Update () {
	
		this.gameObject.transform.position = new Vector3  (rocket.transform.position.x, rocket.transform.position.y, -10);

	}
}
