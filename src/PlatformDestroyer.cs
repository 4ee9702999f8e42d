/*
 * Deactivates any object tagged MovingPlatform whose 2D collider enters this trigger.
 */
using UnityEngine;

public class PlatformDestroyer : MonoBehaviour {
	
	void OnTriggerEnter2D(Collider2D c)  {
		if(c.tag == "MovingPlatform") {
			c.gameObject.SetActive(false);
		}
	}
}
