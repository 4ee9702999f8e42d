using UnityEngine;

// Sword class is Player's child, works on the collissions of the Sword gameObject.

[RequireComponent (typeof(BoxCollider2D))]
public class Sword : MonoBehaviour
{
	#region Variables (private)
	// Assign these in Instpector
	public int swordDamage;
	public bool equipped;
	public bool downwardStab;
	public bool swingDown;

	// Generated at run-time
	private Animator animator;
	public Player controller;
	public Collider2D swordCollider;
	public string fireButton;
	#endregion
	#region Start & Update
	private void Awake()
	{
		// Set defaults
		swordCollider = this.GetComponent<Collider2D>();
	}
	// Use this for initialization
	private void Start()
	{
		// Animator and controller are found on the parent
		animator = GetComponentInParent<Animator>();
		controller = GetComponentInParent<Player>();
		// Start runs after Awake, so this default of "Fire2" overrides any value set in the
		// Inspector.
		SetFireButton(2);
	}

	// When the sword is equipped
	private void OnEnable()
	{
		// Clearing both flags here and on disable means a stab or swing never carries over from
		// one equip to the next. The collider that OnDisable turned off is turned back on.
		swingDown = downwardStab = false;
		swordCollider.enabled = true;
	}

	// When the sword is unequipped
	private void OnDisable()
	{
		swingDown = downwardStab = false;
		// Turn the collider off so an unequipped sword cannot register hits.
		swordCollider.enabled = false;
	}
	#endregion

	#region Animations & calculations
    private void Update()
    {
        // Determines Sword Type: GROUND SWING
        if (DownArrow.DownPressed)
        {
            // If the player is not falling and not on ladder
            if (!controller.falling && !controller.onLadder)
            {
                swingDown = true;
            }
            else
            {
                if (controller.falling)
                {
                    // Play downward stab animation
                    controller.wallHolding = false;
                    downwardStab = true;
                }
            }
        }
        // Holding a wall turns into a falling stab. The check below then cancels the stab unless
        // the player is airborne.
        if (DownArrow.DownPressed)
        {
            if (controller.falling)
            {
                downwardStab = true;
            }
            else
            {
                if (controller.wallHolding)
                {
                    controller.falling = true;
                    controller.wallHolding = false;
                    downwardStab = true;
                }
            }
            if (!controller.falling || controller.onGround)
            {
                downwardStab = false;
            }
        }

        // Releasing either the fire button or down ends the stab.
        if (Input.GetButtonUp(fireButton) || DownArrow.DownReleased)
        {
            downwardStab = false;
        }

        // Animations
        animator.SetBool("DownwardStab", downwardStab);
    }

    /// <summary>
    /// Only 1 and 2 are handled, and any other value leaves fireButton unchanged. The names must
    /// exist as Input Manager buttons.
    /// </summary>
    public void SetFireButton(int num)
    {
        if (num == 1)
        {
            fireButton = "Fire1";
        }
        if (num == 2)
        {
            fireButton = "Fire2";
        }
        else
        {
            return;
        }
    }

    /// <summary>
    /// This only clears swingDown. Update clears downwardStab.
    /// </summary>
    public void EndSwing()
    {
        swingDown = false;
    }

    #endregion
}
