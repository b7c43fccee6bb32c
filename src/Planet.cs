/*
 * Planets tumble at random and pull a rocket inside their trigger. An object named "blackhole"
 * instead spins steadily and, within deadhorizon, drags the player inward while shrinking it.
 * After timerdead runs out it reports an achievement once and sets the player's fail flag.
 */
using UnityEngine;
using GooglePlayGames;

public class Planet : MonoBehaviour {

	Vector3 rotate;
	float k;

	GameObject player;

	public float force_amount = 1f;
	public float deadhorizon = 3f;
	float timerdead = 2f;

	public GameObject glow;

	bool send;

	float spin = 1;

	// Use this for initialization
	void Start () {

		player = GameObject.FindGameObjectWithTag("rocket");

	if(this.gameObject.name != "blackhole"){
		// With the mesh shown, children are detached so they stop following this object's tumble;
		// otherwise the glow is destroyed.
		if(this.gameObject.GetComponent<MeshRenderer>().enabled == true){
			this.transform.DetachChildren ();
		}else{
			Destroy(glow);	
		}
		k = Random.Range(-4,4);
		this.transform.rotation = Random.rotation;
		rotate = new Vector3(Random.Range(-10f, 10f),0,Random.Range(-10f, 10f));
	}
	}
	
	// Update is called once per frame
	void Update () {

		if(this.gameObject.name != "blackhole"){
		this.transform.Rotate(rotate*Time.deltaTime*k);
		}else{
			this.transform.Rotate(Vector3.back*Time.deltaTime*50);
		}


		if(this.gameObject.name == "blackhole" && Vector3.Distance(this.transform.position, player.transform.position) < deadhorizon){ 

				player.rigidbody.angularVelocity = new Vector3(0,0,spin);
				// The pull speeds up: spin grows by 2 per second, and the MoveTowards step is
				// spin/100 per frame, starting at 0.01 units.
				spin += Time.deltaTime * 2f;
				player.rigidbody.velocity = Vector3.zero;

				player.transform.position = Vector3.MoveTowards(player.transform.position, this.transform.position, spin/100);

				timerdead-= Time.deltaTime;
				
				// Shrinks each axis by 1/6 per second, so the 2-second timer takes off about 0.33.
				player.transform.localScale = new Vector3(player.transform.localScale.x- Time.deltaTime/6,player.transform.localScale.y- Time.deltaTime/6, player.transform.localScale.z- Time.deltaTime/6);
				// send keeps the achievement report and fail from repeating on later frames.
				if 	(timerdead < 0 && send == false){ 	
					send = true;

					Social.ReportProgress("ACHIEVEMENT_ID_BLACKHOLE", 100.0f, (bool success) => {

					});
					
					player.GetComponent<player>().fail = true;
				}
			}


	}


	void OnTriggerStay(Collider col) {
	// A zero timeScale, such as while paused, skips the pull.
	if(Time.timeScale != 0){
		 if(col.name == "rocket")
         col.rigidbody.AddForce((transform.position - col.transform.position) .normalized * force_amount);
		}
	}


}
