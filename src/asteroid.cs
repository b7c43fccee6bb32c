/*
 * Waits go_timer seconds, then sets velocity to (forcex, forcey, 0) once and starts tumbling. Any
 * collision replaces it with an explosion.
 */
using UnityEngine;

public class asteroid : MonoBehaviour {
	
	public GameObject explosion;

	public float forcex = 5;
	public float forcey = 5;
	public float go_timer = 3;
	bool go;
	float force;

	Vector3 direction;

	public Mesh[] mesh;
	Vector3 rotate;

	void Start () {
		rotate = new Vector3(Random.Range(-90, 90),Random.Range(-90, 90),Random.Range(-90, 90));
		direction = new Vector3(forcex,forcey,0);
		// Integer Range picks indices 0 to 3, so mesh needs at least four entries.
		this.gameObject.GetComponent<MeshFilter> ().sharedMesh = mesh [Random.Range(0,4)];
		force = Random.Range (1, 4);
	}
	void Update () {
	
		go_timer -= Time.deltaTime;

		if(go_timer < 0 && go == false){
			this.gameObject.rigidbody.velocity =  direction; 
			go = true;}

		if(go){
		this.transform.Rotate(rotate*Time.deltaTime*force);
		}

	}

	void OnCollisionEnter(){
		Destroy(this.gameObject);
		// Destroy takes effect at the end of the frame, so the position read here is still valid.
		Instantiate(explosion, this.gameObject.transform.position, Quaternion.identity);
	}

}
