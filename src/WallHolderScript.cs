using UnityEngine;
using System.Collections;

/// <summary>
/// After leaving a trigger tagged "WallJump", stopWallHolding stays true for 0.05 seconds, then a
/// coroutine clears it.
/// </summary>
public class WallHolderScript : MonoBehaviour {
	
	public Controller2D controller;
	public bool stopWallHolding = false;
	
	// Use this for initialization
	void Start () {
		// Searches this object and then its parents.
		controller = GetComponentInParent<Controller2D> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnTriggerExit2D(Collider2D c) {
		if (c.tag == "WallJump") {
			stopWallHolding = true;
			// Each exit starts its own timer, and whichever finishes first clears the flag.
			StartCoroutine ("canhold", 0.05f);
		}
	}
	
	IEnumerator canhold(float time) {
		yield return new WaitForSeconds( time);
		stopWallHolding = false;
	}
}
