/*
 * Two static flags, false at start, that other code may read or set.
 */
using UnityEngine;

public class Cheats : MonoBehaviour {
	public static bool LEVELSUNLOCKED = false;
	public static bool NOADS = false;
}
