/*
 * Rolls a rock sideways while spinning it, and snaps it back to where it started on a timer. Start
 * saves the start position and components, then schedules RespawnRock at once and every
 * respawnTime seconds; Update moves it in between.
 */
using UnityEngine;

public class RollingRock: MonoBehaviour
{
	public float speed = 5f;
	public Vector3 rotationSpeed = new Vector3(0,0,5);
	public float respawnTime = 5f;
	private Vector3 spawnPos;
	private Collider2D col;
	private SpriteRenderer ren;
	private Rigidbody2D rbody;

	void Start () 
	{
		spawnPos = transform.position;
		col = GetComponent<Collider2D>();
		ren = GetComponent<SpriteRenderer>();
		rbody = GetComponent<Rigidbody2D>();
		InvokeRepeating("RespawnRock", 0f , respawnTime);
	}
	
	// Update is called once per frame
	void Update () 
	{
		Vector3 currRotation = transform.eulerAngles;
		currRotation += rotationSpeed;
		transform.eulerAngles = currRotation;

		Vector3 Newpos = transform.position;
		// Mathf.Sign gives 1 for zero as well, so a z of 5 or 0 moves left at speed per second and
		// a negative z moves right.
		Newpos.x -= speed * Mathf.Sign(rotationSpeed.z) * Time.deltaTime;
		transform.position = Newpos;
	}

	private void RespawnRock()
	{
		ren.enabled = false;
		col.enabled = false;
		transform.position = spawnPos;
		transform.eulerAngles = Vector3.zero;
		rbody.velocity = Vector3.zero;
		ren.enabled = true;
		col.enabled = true;
	}

}
