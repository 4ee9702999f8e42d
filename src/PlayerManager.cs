using UnityEngine;
using System.Collections;

public class PlayerManager : MonoBehaviour
{
	public GameObject Player;
	public static GameObject PLAYER;
	public static Vector3 SPAWNPOINT;
	public static bool RESPAWNPLAYER = false;
	public static bool PLAYERDEAD = false;
	public GameObject TouchControls;
	public static int REFILLAMOUNT = 5;

	public static bool SuperPackPurchased;
	public static int LIFECOUNT;
	public static int DEATHCOUNT;

	private void Start()
	{
		// The level's spawn point is where its PlayerManager stands. Start only raises the flag;
		// the spawn itself happens in Update.
		SPAWNPOINT = transform.position;
		RESPAWNPLAYER = true;
	}

	private void Update()
	{
		if(RESPAWNPLAYER)
		{
			Respawn();
			TouchControls.BroadcastMessage("NewLife", SendMessageOptions.DontRequireReceiver);
		}

		if(GameManager.Instance.loading && PLAYER != null)
		{
			PLAYER.SetActive(false);
		}

		// This block runs once per death: it clears the flag, so the death counts once.
		if(PLAYERDEAD)
		{
			PauseButton.canPause = false;
			DEATHCOUNT++;
			LIFECOUNT--;
			PLAYER.GetComponent<BoxCollider2D>().enabled = false;
			PLAYERDEAD = false;
		}

	}
	// Respawns the Player
	private void Respawn()
	{
		// Only if player has a spawn point
		if(SPAWNPOINT == Vector3.zero)
		{
			// A spawn point at the world origin counts as unset. RESPAWNPLAYER stays true, so
			// Update tries again next frame.
			return;
		}

		// If the player doesn't exist already
		if(PLAYER == null)
		{
			// Instantiate a 'new' player
			PLAYER = (GameObject)Instantiate(Player, SPAWNPOINT, Quaternion.identity);
		}
		// If the player does exist already
		else
		{
			// Move the existing player character to the new spawn point
			PLAYER.transform.position = SPAWNPOINT;
		}
		// Recharge - set playerDead to false
		PLAYERDEAD = false;
		// The player may have been deactivated during loading, so reactivate it here, and turn
		// back on the collider its death turned off.
		PLAYER.SetActive(true);
		PLAYER.GetComponent<BoxCollider2D>().enabled = true;
		PLAYER.transform.position = SPAWNPOINT;
		RESPAWNPLAYER = false;
		PauseButton.canPause = true;
	}

	IEnumerator DisablePlayer()
	{
		yield return new WaitForSeconds(2f);
		PLAYER.SetActive(false);
	}

	public void RefillLives()
	{
		LIFECOUNT += REFILLAMOUNT;
	}
}
