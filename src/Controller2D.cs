using UnityEngine;

/// <summary>
/// The player's controller; WallHolderScript finds it on its parent.
/// </summary>
public class Controller2D : MonoBehaviour {
}
