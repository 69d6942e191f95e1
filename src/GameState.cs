using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Everything the game keeps between turns; every member type is marked serializable.
/// </summary>
[Serializable]
public class GameState {
	/// <summary>
	/// While this is false, or scenario is 0 or 1, AchManager.UnlockAchievement does nothing.
	/// </summary>
	public bool can_get_achivments;
	public int party_turn;
	public DateTime next_elections = new DateTime();

	public int scenario, special_save_number = -1;
	public Party party;
	public int[] deputies = new int[7];
	public int vvp, cipr, mvf, monopoly, budget, prez_num;

	/// <summary>
	/// Each holds 1000 entries.
	/// </summary>
	public int[] somethings = new int[1000], modvars = new int[1000];
	public int[] modifies = new int[100];
	public int[] our_popularity = new int[3], agression = new int[3];
	/// <summary>
	/// Arrays of classes start with every slot null and must be filled before any member is read.
	/// </summary>
	public Region[] regions = new Region[5];
	public ThisParty[] parties = new ThisParty[7];
	public Faction[] factions = new Faction[7];
	public List<Meeting> meetings_active = new List<Meeting>();
	public Minister[] ministers = new Minister[14];
	public Foreigner[] countries = new Foreigner[2];
	public Relative[] family = new Relative[3];
	public DateTime date = new DateTime (1991, 1, 1);
	public IntArray dmz = new IntArray (0, 100, 7);
	/// <summary>
	/// These two hold 300 entries, while events holds 1000, so event numbers above 299 only fit
	/// events.
	/// </summary>
	public bool[] events_done = new bool[300];
	public int[] eventResults = new int[300];
	public int[] laws = new int[34];
	public List<float> graphLefeExpectancy = new List<float> ();
	public List<float> graph_low_cl = new List<float> (), graph_moddle_cl = new List<float> (), graph_high_cl = new List<float> ();
	public List<float> graph_low_dost = new List<float> (), graph_moddle_dost = new List<float> (), graph_high_dost = new List<float> ();
	public List<float> graph_budget = new List<float> ();
	public List<float> graph_party0_elections = new List<float> (), graph_party1_elections = new List<float> (),
	graph_party2_elections = new List<float> (), graph_party3_elections = new List<float> (), graph_party4_elections = new List<float> (),
	graph_party5_elections = new List<float> (), graph_party6_elections = new List<float> ();
	public List<float> graph_type_gos = new List<float> (), graph_type_smesh = new List<float> (), graph_type_kr = new List<float> (), graph_type_ko = new List<float> (), graph_type_small = new List<float> ();
	public List<float> graph_promka = new List<float> (), graph_vvp = new List<float> (), graph_vvp_people = new List<float> (), graph_ichr = new List<float> ();
	public Neighbors[] neighbors = new Neighbors[7];
	public Coalition[] coalitions = new Coalition[3];
	public BalansInfo[] balanceinfoes = new BalansInfo[6];
	/// <summary>
	/// Indexed by event number; EventImageManager reads photo from here.
	/// </summary>
	public EventsClass[] events = new EventsClass[1000];
	public List<ElectionHistory> elections = new List<ElectionHistory> ();

	public Decision[] decisions = new Decision[1];
	/// <summary>
	/// Replaces the array on GlobalScript.inst.gameState with an empty one, not necessarily on this
	/// instance.
	/// </summary>
	public void CreateDecisions(){ GlobalScript.inst.gameState.decisions=null; GlobalScript.inst.gameState.decisions = new Decision[0]; }
	/// <summary>
	/// Indices into dmz, which has seven slots clamped to 0..100; six are named.
	/// </summary>
	public const int dmz_nazmen = 0, dmz_loyal = 1, dmz_leader = 2, dmz_vector = 3, dmz_lifelevel=4, dmz_zavisim=5;
	/// <summary>
	/// Indices into factions, one per slot of its seven.
	/// </summary>
	public const int factions_cartels = 0, factions_army = 1, factions_mafia = 2, factions_sjw = 3, factions_rpc = 4, factions_profsoyuz = 5, factions_raf = 6;

	public bool modTurnOffEndings = false;
	public bool modTurnOffEvents = false;
}
