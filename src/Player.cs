using UnityEngine;

/// <summary>
/// The player the touch controls drive: walks by xInput, jumps and falls back to the floor it jumped
/// from, holds WallJump surfaces in the air, and dies on a Hazard.
/// </summary>
public class Player : MonoBehaviour
{
	public static float xInput;

	public float speed = 5f;
	public float jumpSpeed = 10f;
	public float fallSpeed = 10f;

	public bool falling;
	public bool onLadder;
	public bool wallHolding;
	public bool onGround;

	bool rising;
	bool jumpWasPressed;
	float floorY;
	WallHolderScript wallHolder;

	void Start()
	{
		wallHolder = GetComponentInChildren<WallHolderScript>();
	}

	// A new life starts standing where the player is placed.
	void OnEnable()
	{
		floorY = transform.position.y;
		onGround = true;
		falling = rising = wallHolding = false;
	}

	void Update()
	{
		Vector3 pos = transform.position;
		pos.x += xInput * speed * Time.deltaTime;

		// A jump starts on a new press, from the ground or from a wall.
		bool jump = Jump.JumpPressed && !jumpWasPressed;
		jumpWasPressed = Jump.JumpPressed;
		if (jump && (onGround || wallHolding))
		{
			onGround = wallHolding = falling = false;
			rising = true;
		}

		// Rises while jump is held; Jump drops the flag after 0.2 s.
		if (rising && !Jump.JumpPressed)
		{
			rising = false;
			falling = true;
		}

		if (rising)
		{
			pos.y += jumpSpeed * Time.deltaTime;
		}
		else if (falling && !wallHolding)
		{
			pos.y -= fallSpeed * Time.deltaTime;
			if (pos.y <= floorY)
			{
				pos.y = floorY;
				falling = false;
				onGround = true;
			}
		}
		transform.position = pos;
	}

	void OnTriggerEnter2D(Collider2D c)
	{
		if (c.tag == "WallJump" && !onGround && !wallHolder.stopWallHolding)
		{
			wallHolding = true;
			rising = falling = false;
		}

		if (c.tag == "Hazard")
		{
			PlayerManager.PLAYERDEAD = true;
			GameManager.Instance.retryLevel = true;
		}
	}

	void OnTriggerExit2D(Collider2D c)
	{
		if (c.tag == "WallJump" && wallHolding)
		{
			wallHolding = false;
			falling = true;
		}
	}
}
