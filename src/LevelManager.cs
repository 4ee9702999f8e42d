/*
 * Holds game-wide progress as static fields for ten levels in each of the Desert, Grass and Ice
 * worlds: finishing times, gold, silver and bronze time thresholds, and earned-medal flags. A
 * LevelManager component in the scene turns those flags into world-level summaries. Once
 * CHECKALLLISTS is set, the next Update runs CheckAll. CheckAll copies the flags into nine lists,
 * tests each list with CheckList, writes the summary and secret flags back to the statics, and
 * clears the request. When all three worlds are fully gold, it reports an achievement through
 * Unity's Social API.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Events;
using GooglePlayGames;
using System;
[System.Serializable]
public class LevelManager : MonoBehaviour {
	
	public static float HighestCompletedLevel;
	public static List<float> SecretLevels = new List<float>();
	/// <summary>
	/// Request flag polled by Update every frame. While it is false CheckAll never runs, and
	/// CheckAll sets it back to false as its last step, so a request is served once rather than
	/// every frame.
	/// </summary>
	public static bool CHECKALLLISTS;
	public static bool DesertSecret1;
	// Have the first nine desert levels been completed with gold?
	public static bool DesertSecret2;
	public static bool GrassSecret1;
	/// <summary>
	/// Same rule as DesertSecret2: CheckAll sets it from Grass levels 1 to 9 only.
	/// </summary>
	public static bool GrassSecret2;
	public static bool IceSecret1;
	/// <summary>
	/// Set by CheckAll from Ice levels 1 to 9 only; Ice10Gold is checked separately for AllIceGold.
	/// </summary>
	public static bool IceSecret2;
	
	//Time that the player has completed the level in for all Desert levels
	public static float Desert1Time;
	public static float Desert2Time;
	public static float Desert3Time;
	public static float Desert4Time;
	public static float Desert5Time;
	public static float Desert6Time;
	public static float Desert7Time;
	public static float Desert8Time;
	public static float Desert9Time;
	public static float Desert10Time;
	
	//Time that the player needs to reach to complete the level with a gold medal
	public static float Desert1GoldTime = 20f;
	public static float Desert2GoldTime = 20f;
	public static float Desert3GoldTime = 25f;
	public static float Desert4GoldTime = 30f;
	public static float Desert5GoldTime = 35f;
	public static float Desert6GoldTime = 40f;
	public static float Desert7GoldTime = 30f;
	public static float Desert8GoldTime = 40f;
	public static float Desert9GoldTime = 45f;
	public static float Desert10GoldTime = 60f;
	// Time that the player needs to reach to complete the level wiht a silver medal
	public static float Desert1SilverTime = 30f;
	public static float Desert2SilverTime = 30f;
	public static float Desert3SilverTime = 30f;
	public static float Desert4SilverTime = 40f;
	public static float Desert5SilverTime = 45f;
	public static float Desert6SilverTime = 50f;
	public static float Desert7SilverTime = 40f;
	public static float Desert8SilverTime = 50f;
	public static float Desert9SilverTime = 55f;
	public static float Desert10SilverTime = 70f;
	// Time that the player needs to reach to complete the level wiht a bronze medal
	public static float Desert1BronzeTime = 99999f;
	public static float Desert2BronzeTime = 99999f;
	public static float Desert3BronzeTime = 99999f;
	public static float Desert4BronzeTime = 99999f;
	public static float Desert5BronzeTime = 99999f;
	public static float Desert6BronzeTime = 99999f;
	public static float Desert7BronzeTime = 99999f;
	public static float Desert8BronzeTime = 99999f;
	public static float Desert9BronzeTime = 99999f;
	public static float Desert10BronzeTime = 99999f;

	// Has the medal been earned 
	public static bool Desert1Gold;
	public static bool Desert1Silver;
	public static bool Desert1Bronze;
	public static bool Desert2Gold;
	public static bool Desert2Silver;
	public static bool Desert2Bronze;
	public static bool Desert3Gold;
	public static bool Desert3Silver;
	public static bool Desert3Bronze;
	public static bool Desert4Gold;
	public static bool Desert4Silver;
	public static bool Desert4Bronze;
	public static bool Desert5Gold;
	public static bool Desert5Silver;
	public static bool Desert5Bronze;
	public static bool Desert6Gold;
	public static bool Desert6Silver;
	public static bool Desert6Bronze;
	public static bool Desert7Gold;
	public static bool Desert7Silver;
	public static bool Desert7Bronze;
	public static bool Desert8Gold;
	public static bool Desert8Silver;
	public static bool Desert8Bronze;
	public static bool Desert9Gold;
	public static bool Desert9Silver;
	public static bool Desert9Bronze;
	/// <summary>
	/// Left out of the DesertGold list by CreateList. CheckAll reads it directly, and only after
	/// the other nine golds pass, to decide AllDesertGold.
	/// </summary>
	public static bool Desert10Gold;
	public static bool Desert10Silver;
	public static bool Desert10Bronze;
	// Have all medals been earned? Desert
	public static bool AllDesertGold;
	/// <summary>
	/// CheckAll overwrites the silver and bronze summaries on every run from all ten levels,
	/// whereas it only ever sets AllDesertGold to true and never resets it.
	/// </summary>
	public static bool AllDesertSilver;
	public static bool AllDesertBronze;
	

	
	//Grass Levels!! Same as Desert Levels
	
	
	// What is the player's completion time
	public static float Grass1Time;
	public static float Grass2Time;
	public static float Grass3Time;
	public static float Grass4Time;
	public static float Grass5Time;
	public static float Grass6Time;
	public static float Grass7Time;
	public static float Grass8Time;
	public static float Grass9Time;
	public static float Grass10Time;
	
	// What is the time required for a gold medal?
	public static float Grass1GoldTime = 20f;
	public static float Grass2GoldTime = 20f;
	public static float Grass3GoldTime = 20f;
	public static float Grass4GoldTime = 20f;
	public static float Grass5GoldTime = 40f;
	public static float Grass6GoldTime = 60f;
	public static float Grass7GoldTime = 60f;
	public static float Grass8GoldTime = 60f;
	public static float Grass9GoldTime = 60f;
	public static float Grass10GoldTime = 80f;
	// What is the time required for a silver medal?
	public static float Grass1SilverTime = 30f;
	public static float Grass2SilverTime = 30f;
	public static float Grass3SilverTime = 30f;
	public static float Grass4SilverTime = 30f;
	public static float Grass5SilverTime = 50f;
	public static float Grass6SilverTime = 80f;
	public static float Grass7SilverTime = 80f;
	public static float Grass8SilverTime = 80f;
	public static float Grass9SilverTime = 80f;
	public static float Grass10SilverTime = 95f;
	// What is the time required for a bronze medal?
	public static float Grass1BronzeTime = 99999f;
	public static float Grass2BronzeTime = 99999f;
	public static float Grass3BronzeTime = 99999f;
	public static float Grass4BronzeTime = 99999f;
	public static float Grass5BronzeTime = 99999f;
	public static float Grass6BronzeTime = 99999f;
	public static float Grass7BronzeTime = 99999f;
	public static float Grass8BronzeTime = 99999f;
	public static float Grass9BronzeTime = 99999f;
	public static float Grass10BronzeTime = 99999f;
	
	// Have medals been earned
	public static bool Grass1Gold;
	public static bool Grass1Silver;
	public static bool Grass1Bronze;
	public static bool Grass2Gold;
	public static bool Grass2Silver;
	public static bool Grass2Bronze;
	public static bool Grass3Gold;
	public static bool Grass3Silver;
	public static bool Grass3Bronze;
	public static bool Grass4Gold;
	public static bool Grass4Silver;
	public static bool Grass4Bronze;
	public static bool Grass5Gold;
	public static bool Grass5Silver;
	public static bool Grass5Bronze;
	public static bool Grass6Gold;
	public static bool Grass6Silver;
	public static bool Grass6Bronze;
	public static bool Grass7Gold;
	public static bool Grass7Silver;
	public static bool Grass7Bronze;
	public static bool Grass8Gold;
	public static bool Grass8Silver;
	public static bool Grass8Bronze;
	public static bool Grass9Gold;
	public static bool Grass9Silver;
	public static bool Grass9Bronze;
	/// <summary>
	/// As with Desert10Gold, kept out of GrassGold and checked on its own in CheckAll.
	/// </summary>
	public static bool Grass10Gold;
	public static bool Grass10Silver;
	public static bool Grass10Bronze;
	
	// Have all the medals been erned Grass
	public static bool AllGrassGold;
	public static bool AllGrassSilver;
	public static bool AllGrassBronze;

	
	
	
	
	//Ice Levels! Same as Desert Levels
	public static float Ice1Time;
	public static float Ice2Time;
	public static float Ice3Time;
	public static float Ice4Time;
	public static float Ice5Time;
	public static float Ice6Time;
	public static float Ice7Time;
	public static float Ice8Time;
	public static float Ice9Time;
	public static float Ice10Time;
	
	/// <summary>
	/// In all three worlds, each level's gold time is below its silver time, e.g. Ice 4 has 55
	/// against 75, and every bronze time is 99999, above both.
	/// </summary>
	public static float Ice1GoldTime = 20f;
	public static float Ice2GoldTime = 20f;
	public static float Ice3GoldTime = 40f;
	public static float Ice4GoldTime = 55f;
	public static float Ice5GoldTime = 40f;
	public static float Ice6GoldTime = 35f;
	public static float Ice7GoldTime = 55f;
	public static float Ice8GoldTime = 70f;
	public static float Ice9GoldTime = 65f;
	public static float Ice10GoldTime = 80f;
	
	public static float Ice1SilverTime = 30f;
	public static float Ice2SilverTime = 40f;
	public static float Ice3SilverTime = 50f;
	public static float Ice4SilverTime = 75f;
	public static float Ice5SilverTime = 50f;
	public static float Ice6SilverTime = 50f;
	public static float Ice7SilverTime = 70f;
	public static float Ice8SilverTime = 90f;
	public static float Ice9SilverTime = 70f;
	public static float Ice10SilverTime = 100f;
/////Bronze times for Ice levels
	public static float Ice1BronzeTime = 99999f;
	public static float Ice2BronzeTime = 99999f;
	public static float Ice3BronzeTime = 99999f;
	public static float Ice4BronzeTime = 99999f;
	public static float Ice5BronzeTime = 99999f;
	public static float Ice6BronzeTime = 99999f;
	public static float Ice7BronzeTime = 99999f;
	public static float Ice8BronzeTime = 99999f;
	public static float Ice9BronzeTime = 99999f;
	public static float Ice10BronzeTime = 99999f;
	//Ice Medals
	public static bool Ice1Gold;
	public static bool Ice1Silver;
	public static bool Ice1Bronze;
	public static bool Ice2Gold;
	public static bool Ice2Silver;
	public static bool Ice2Bronze;
	public static bool Ice3Gold;
	public static bool Ice3Silver;
	public static bool Ice3Bronze;
	public static bool Ice4Gold;
	public static bool Ice4Silver;
	public static bool Ice4Bronze;
	public static bool Ice5Gold;
	public static bool Ice5Silver;
	public static bool Ice5Bronze;
	public static bool Ice6Gold;
	public static bool Ice6Silver;
	public static bool Ice6Bronze;
	public static bool Ice7Gold;
	public static bool Ice7Silver;
	public static bool Ice7Bronze;
	public static bool Ice8Gold;
	public static bool Ice8Silver;
	public static bool Ice8Bronze;
	public static bool Ice9Gold;
	public static bool Ice9Silver;
	public static bool Ice9Bronze;
	/// <summary>
	/// Checked on its own in CheckAll, after IceSecret2 passes, before AllIceGold can become true.
	/// </summary>
	public static bool Ice10Gold;
	public static bool Ice10Silver;
	public static bool Ice10Bronze;
	
	// Have all the medals been earned; Ice
	public static bool AllIceGold;
	public static bool AllIceSilver;
	public static bool AllIceBronze;
	
	/// <summary>
	/// Per-instance working lists, null until CreateList first runs. Because bool is a value type,
	/// each list holds copies of the static flags taken at that moment, so a later change to a
	/// medal flag is not seen until the lists are rebuilt. The gold lists hold levels 1 to 9; the
	/// silver and bronze lists hold levels 1 to 10.
	/// </summary>
	List<bool> DesertGold;
	List<bool> DesertSilver;
	List<bool> DesertBronze;
	List<bool> GrassGold;
	List<bool> GrassSilver;
	List<bool> GrassBronze;
	List<bool> IceGold;
	List<bool> IceSilver;
	List<bool> IceBronze;
	
	/// <summary>
	/// Unity calls this once per frame while the component is enabled; the recalculation only
	/// happens in frames where CHECKALLLISTS is true.
	/// </summary>
	void Update() {
		if(LevelManager.CHECKALLLISTS) {
			CheckAll();
		}
	}
	
	/// <summary>
	/// Allocates nine fresh lists, replacing any earlier ones, and fills them in level order from
	/// the static flags. Gold lists get nine entries and silver and bronze lists ten, so CheckList
	/// on a gold list answers only for levels 1 to 9.
	/// </summary>
	public void CreateList() {
		DesertGold = new List<bool>();
		DesertSilver = new List<bool>();
		DesertBronze = new List<bool>();
		GrassGold = new List<bool>();
		GrassSilver = new List<bool>();
		GrassBronze = new List<bool>();
		IceGold = new List<bool>();
		IceSilver = new List<bool>();
		IceBronze = new List<bool>();
		DesertGold.Add (LevelManager.Desert1Gold);
		DesertGold.Add (LevelManager.Desert2Gold);
		DesertGold.Add (LevelManager.Desert3Gold);
		DesertGold.Add (LevelManager.Desert4Gold);
		DesertGold.Add (LevelManager.Desert5Gold);
		DesertGold.Add (LevelManager.Desert6Gold);
		DesertGold.Add (LevelManager.Desert7Gold);
		DesertGold.Add (LevelManager.Desert8Gold);
		DesertGold.Add (LevelManager.Desert9Gold);
		DesertSilver.Add (LevelManager.Desert1Silver);
		DesertSilver.Add (LevelManager.Desert2Silver);
		DesertSilver.Add (LevelManager.Desert3Silver);
		DesertSilver.Add (LevelManager.Desert4Silver);
		DesertSilver.Add (LevelManager.Desert5Silver);
		DesertSilver.Add (LevelManager.Desert6Silver);
		DesertSilver.Add (LevelManager.Desert7Silver);
		DesertSilver.Add (LevelManager.Desert8Silver);
		DesertSilver.Add (LevelManager.Desert9Silver);
		DesertSilver.Add (LevelManager.Desert10Silver);
		DesertBronze.Add (LevelManager.Desert1Bronze);
		DesertBronze.Add (LevelManager.Desert2Bronze);
		DesertBronze.Add (LevelManager.Desert3Bronze);
		DesertBronze.Add (LevelManager.Desert4Bronze);
		DesertBronze.Add (LevelManager.Desert5Bronze);
		DesertBronze.Add (LevelManager.Desert6Bronze);
		DesertBronze.Add (LevelManager.Desert7Bronze);
		DesertBronze.Add (LevelManager.Desert8Bronze);
		DesertBronze.Add (LevelManager.Desert9Bronze);
		DesertBronze.Add (LevelManager.Desert10Bronze);
		
		GrassGold.Add (LevelManager.Grass1Gold);
		GrassGold.Add (LevelManager.Grass2Gold);
		GrassGold.Add (LevelManager.Grass3Gold);
		GrassGold.Add (LevelManager.Grass4Gold);
		GrassGold.Add (LevelManager.Grass5Gold);
		GrassGold.Add (LevelManager.Grass6Gold);
		GrassGold.Add (LevelManager.Grass7Gold);
		GrassGold.Add (LevelManager.Grass8Gold);
		GrassGold.Add (LevelManager.Grass9Gold);
		GrassSilver.Add (LevelManager.Grass1Silver);
		GrassSilver.Add (LevelManager.Grass2Silver);
		GrassSilver.Add (LevelManager.Grass3Silver);
		GrassSilver.Add (LevelManager.Grass4Silver);
		GrassSilver.Add (LevelManager.Grass5Silver);
		GrassSilver.Add (LevelManager.Grass6Silver);
		GrassSilver.Add (LevelManager.Grass7Silver);
		GrassSilver.Add (LevelManager.Grass8Silver);
		GrassSilver.Add (LevelManager.Grass9Silver);
		GrassSilver.Add (LevelManager.Grass10Silver);
		GrassBronze.Add (LevelManager.Grass1Bronze);
		GrassBronze.Add (LevelManager.Grass2Bronze);
		GrassBronze.Add (LevelManager.Grass3Bronze);
		GrassBronze.Add (LevelManager.Grass4Bronze);
		GrassBronze.Add (LevelManager.Grass5Bronze);
		GrassBronze.Add (LevelManager.Grass6Bronze);
		GrassBronze.Add (LevelManager.Grass7Bronze);
		GrassBronze.Add (LevelManager.Grass8Bronze);
		GrassBronze.Add (LevelManager.Grass9Bronze);
		GrassBronze.Add (LevelManager.Grass10Bronze);
		
		IceGold.Add (LevelManager.Ice1Gold);
		IceGold.Add (LevelManager.Ice2Gold);
		IceGold.Add (LevelManager.Ice3Gold);
		IceGold.Add (LevelManager.Ice4Gold);
		IceGold.Add (LevelManager.Ice5Gold);
		IceGold.Add (LevelManager.Ice6Gold);
		IceGold.Add (LevelManager.Ice7Gold);
		IceGold.Add (LevelManager.Ice8Gold);
		IceGold.Add (LevelManager.Ice9Gold);
		IceSilver.Add (LevelManager.Ice1Silver);
		IceSilver.Add (LevelManager.Ice2Silver);
		IceSilver.Add (LevelManager.Ice3Silver);
		IceSilver.Add (LevelManager.Ice4Silver);
		IceSilver.Add (LevelManager.Ice5Silver);
		IceSilver.Add (LevelManager.Ice6Silver);
		IceSilver.Add (LevelManager.Ice7Silver);
		IceSilver.Add (LevelManager.Ice8Silver);
		IceSilver.Add (LevelManager.Ice9Silver);
		IceSilver.Add (LevelManager.Ice10Silver);
		IceBronze.Add (LevelManager.Ice1Bronze);
		IceBronze.Add (LevelManager.Ice2Bronze);
		IceBronze.Add (LevelManager.Ice3Bronze);
		IceBronze.Add (LevelManager.Ice4Bronze);
		IceBronze.Add (LevelManager.Ice5Bronze);
		IceBronze.Add (LevelManager.Ice6Bronze);
		IceBronze.Add (LevelManager.Ice7Bronze);
		IceBronze.Add (LevelManager.Ice8Bronze);
		IceBronze.Add (LevelManager.Ice9Bronze);
		IceBronze.Add (LevelManager.Ice10Bronze);
	}
	
	/// <summary>
	/// Empties all nine lists in place. It dereferences each one, so CreateList must have run on
	/// this instance first; otherwise it throws NullReferenceException.
	/// </summary>
	public void ClearLists() {
		DesertGold.Clear();
		DesertSilver.Clear();
		DesertBronze.Clear();
		GrassGold.Clear();
		GrassSilver.Clear();
		GrassBronze.Clear();
		IceGold.Clear();
		IceSilver.Clear();
		IceBronze.Clear();
	}
	
	/// <summary>
	/// Scratch value of CheckList, kept on the instance between calls; each call resets it before
	/// use.
	/// </summary>
	bool result;
	/// <summary>
	/// Returns true only if every entry is true. It starts from true and sets result to false on
	/// any false entry, visiting all entries without stopping early, so an empty list gives true.
	/// Example: [true, false, true] turns result false at index 1 and returns false, while [true,
	/// true] returns true. A null list throws NullReferenceException when Count is read.
	/// </summary>
	public bool CheckList(List<bool> medalList) {
		result = true; //set result to true
		for(int i = 0; i < medalList.Count; i++) {
			if(!medalList[i]) {
				result = false;
			}
		}
		return result;
	}
	
	/// <summary>
	/// Recomputes all world summaries from the static medal flags, then clears the request. The
	/// order matters: lists are built before they are tested, the secret flags are written before
	/// the gold checks read them, and the achievement check reads the gold summaries only after
	/// they are updated.
	/// </summary>
	public void CheckAll() {
		// The first CreateList makes sure the lists exist before ClearLists touches them; the
		// second refills them from the current flags.
		CreateList();
		ClearLists();
		CreateList();
		// Each summary is overwritten with that world's CheckList result. The gold results go to
		// the secret flags, as the gold lists cover levels 1 to 9 only.
		LevelManager.DesertSecret2 = CheckList(DesertGold);
		LevelManager.AllDesertSilver = CheckList(DesertSilver);
		LevelManager.AllDesertBronze = CheckList(DesertBronze);
		LevelManager.GrassSecret2 = CheckList(GrassGold);
		LevelManager.AllGrassSilver = CheckList(GrassSilver);
		LevelManager.AllGrassBronze = CheckList(GrassBronze);
		LevelManager.IceSecret2 = CheckList(IceGold);
		LevelManager.AllIceSilver = CheckList(IceSilver);
		LevelManager.AllIceBronze = CheckList(IceBronze);
		
		// AllDesertGold needs both the nine-level check and level 10's own gold. Example: levels 1
		// to 9 gold with level 10 at silver only makes DesertSecret2 true but leaves AllDesertGold
		// unchanged.
		if (LevelManager.DesertSecret2) {
			if (LevelManager.Desert10Gold) {
				LevelManager.AllDesertGold = true;
			}
		}
		if (LevelManager.GrassSecret2) {
			if (LevelManager.Grass10Gold) {
				LevelManager.AllGrassGold = true;
			}
		}
		if (LevelManager.IceSecret2) {
			if (LevelManager.Ice10Gold) {
				LevelManager.AllIceGold = true;
			}
		}
        // Runs only when all three world-wide gold flags are true. CheckAll never clears them, so
        // every later CheckAll reports the achievement again.
        if (LevelManager.AllDesertGold && LevelManager.AllGrassGold && LevelManager.AllIceGold)
        {
            string achievementID = "ACHIEVEMENT_ID_PLACEHOLDER";
            // Progress 100.0 is a full percentage, which Unity's Social API treats as unlocking
            // the achievement; the empty callback ignores whether the report succeeded.
            Social.ReportProgress(achievementID, 100.0f, (bool success) =>
            {
            });
        }
		// Cleared last, so Update does not run CheckAll again in the next frame unless the flag is
		// set anew.
		LevelManager.CHECKALLLISTS = false;
	}
}
