/*
 * Calls SaveLoad.Load once, in Awake, when Unity initialises this component.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;


public class LoadGame : MonoBehaviour {


	void Awake() {
	
	SaveLoad.Load();
	}
}
