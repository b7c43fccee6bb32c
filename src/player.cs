using UnityEngine;

public class player : MonoBehaviour {

	public float speed;
	public float oxygen = 30;
	public float fuel = 100;
	public int rescued;
	public bool fail;

	void Update () {
		// The speed that the background stretches by.
		speed = this.gameObject.rigidbody.velocity.magnitude;
	}
}
