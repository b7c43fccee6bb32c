using UnityEngine;

public class junk : MonoBehaviour {

	public Mesh[] junks;

	// Use this for initialization
	void Start () {
	
		// Indices 0 to 6, so junks needs at least seven meshes.
		this.gameObject.GetComponent<MeshFilter> ().mesh =junks [Random.Range (0, 7)];
		// Each axis gets an integer spin from -2 to 1.
		this.gameObject.rigidbody.angularVelocity = new Vector3 (Random.Range (-2, 2), Random.Range (-2, 2), Random.Range (-2, 2));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
