/*
 * Runs the prologue, a fixed chain of choice events shown one at a time, whose answers change the
 * shared GameState; it then prepares that state for the main game and loads the next scene. Awake
 * paints the year strip and shows the first event. After that, each button press either applies
 * the chosen answer through GetPrologueEventRes (event stage) or moves on to the next event
 * through StartEvent (result stage). The step counter now_i, which NextYear advances inside most
 * results, works together with flags that earlier answers write into GameState: they decide which
 * event GetNextPrologueEventNumber picks next and which text variants GetPrologueEventInfo shows.
 * Once event 27 has been answered, or the skip path is taken, StartChanges seeds the rest of the
 * game state, mods are switched on, an ironman save may be written and scene 5 loads.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Receives button and scroll callbacks from the scene. The int passed to OnButtonDown is used
/// directly as an answer index 0..2, and any negative value means skip.
/// </summary>
public class PrologueController : MonoBehaviour, IScrollReceiver, IButtonPressReceiver
{
	public TextMesh main_text;
	/// <summary>
	/// Seven year labels centred on the current step; RepaintYears fills them from years_num.
	/// </summary>
	public TextMesh[] years = new TextMesh[7];
	/// <summary>
	/// Year value for each step, indexed by now_i and its neighbours; an index outside the array
	/// leaves that label blank.
	/// </summary>
	public int[] years_num = new int[20];

	/// <summary>
	/// Answer labels and their button objects share the same index. An answer id of -1 hides the
	/// matching object in g_answers.
	/// </summary>
	public TextMesh[] answers = new TextMesh[3];
	public GameObject[] g_answers = new GameObject[3];
	/// <summary>
	/// Shows the extra line from GetEventResult during the result stage; every handled press hides
	/// it again.
	/// </summary>
	public TextMesh res_text;

	/// <summary>
	/// ProcessEvent switches this to 01 and StartEvent back to 00; OnButtonDown dispatches on it.
	/// </summary>
	private int stage; //00 - Event, 01 - Event_result
	/// <summary>
	/// The value 27 also marks the end: when StartEvent finds it here, it finishes the prologue
	/// instead of showing another event.
	/// </summary>
	private int now_event; // that event currently shows
	/// <summary>
	/// Set once the prologue ends, so presses made while the next scene loads asynchronously are
	/// ignored.
	/// </summary>
	private bool is_finishing;
	/// <summary>
	/// Prologue step counter, advanced only by NextYear; it drives both the event chain and the
	/// year strip.
	/// </summary>
	public int now_i;
	public GameObject ScrollSystem;

	public GenericScrollScript scrollScript;

	/// <summary>
	/// Local y of the text at rest, captured in Awake before any text is laid out; scrolling moves
	/// the text between this value and min_textmesh_position_y.
	/// </summary>
	private float max_textmesh_position_y;
	/// <summary>
	/// Scroll end position, computed by RepaintText for text that is too long; it lies above the
	/// rest position by the height of the overflowing lines.
	/// </summary>
	private float min_textmesh_position_y;

	/// <summary>
	/// Records whether the last RepaintText needed the scroll system.
	/// </summary>
	private bool is_scrolled;
	/// <summary>
	/// The world y positions of text_max and text_min are passed to fontMaterial as max_y and min_y
	/// in RepaintText.
	/// </summary>
	public GameObject text_max;
	public GameObject text_min;

	public Material fontMaterial;

	public TextMesh textMesh;

	public Font font;
	/// <summary>
	/// Number of lines that fit without scrolling; more than this turns the scroll system on.
	/// </summary>
	private const int max_lines = 7;
	/// <summary>
	/// Awake overwrites this with font.lineHeight * 0.1; RepaintText uses it as the height of one
	/// line.
	/// </summary>
	public float baseheight = 7.0f;
	/// <summary>
	/// Wrap width; it is divided by characterSize before being passed to the line wrapper.
	/// </summary>
	public float max_length = 28.08f;

	/// <summary>
	/// Routes a press by stage: a non-negative press answers the current event in stage 00 and
	/// continues to the next event in stage 01, while a negative one skips the whole prologue.
	/// </summary>
	void IButtonPressReceiver.OnButtonDown(int num)
	{
		if (is_finishing)
			return;
		// Hidden on every press; ProcessEvent shows it again only after an answer has been
		// applied.
		res_text.gameObject.SetActive(false);
		if (num >= 0)
		{
			if (stage == 00)
				ProcessEvent(num);
			else
				StartEvent();
		}
		else
			Skipit();
	}

	/// <summary>
	/// Hover callbacks required by IButtonPressReceiver; they do nothing here.
	/// </summary>
	void IButtonPressReceiver.OnButtonEnter(int num)
	{
	}

	void IButtonPressReceiver.OnButtonExit(int num)
	{

	}

	void IButtonPressReceiver.OnButtonStay(int num)
	{
	}

	public SpriteRenderer backg;

	/// <summary>
	/// One backdrop for each event number 0..27; GetPrologueEventInfo indexes it directly with the
	/// event number.
	/// </summary>
	public Sprite[] background = new Sprite[28];

	/// <summary>
	/// Maps the current step (now_i), plus flags set by earlier answers, to the next event number.
	/// Conditions are tested top to bottom and the first match wins.
	/// </summary>
	private int GetNextPrologueEventNumber(GameState a, int now_i)
	{
		// Step 0 shows event 0 until its answer sets modifies[40] to 1..3. Event 0 does not call
		// NextYear, so the next lookup still has now_i 0 and falls to event 1, provided
		// somethings[25] is still 0.
		if (now_i == 0 && a.modifies[40] == 0)
			return 0;
		if (now_i == 0 && a.modifies[40] > 0 && a.somethings[25] == 0)
			return 1;
		// From here each step maps either to one event or to a pair, chosen by somethings[25] (set
		// by event 1) or modifies[41] (set by event 3).
		if (now_i == 1)
			return 3;
		if (now_i == 2)
			return 4;
		// Example: answer 0 in event 1 sets somethings[25] to 1. Steps 1 and 2 then give events 3
		// and 4, step 3 gives event 5, and step 6 gives event 9.
		if (now_i == 3 && a.somethings[25] == 1)
			return 5;
		if (now_i == 3 && a.somethings[25] == 2)
			return 6;
		if (now_i == 4)
			return 7;
		if (now_i == 5)
			return 8;
		if (now_i == 6 && a.somethings[25] == 1)
			return 9;
		if (now_i == 6 && a.somethings[25] == 2)
			return 10;
		// Example: answer 2 in event 3 sets modifies[41] to 3, so step 7 gives event 12, step 8
		// gives event 15 and step 10 gives event 18. Answers 0 or 1 give event 11, then 13 or 14,
		// then 17.
		if (a.modifies[41] < 3 && now_i == 7)
			return 11;
		if (a.modifies[41] == 3 && now_i == 7)
			return 12;
		if (a.modifies[41] == 1 && now_i == 8)
			return 13;
		if (a.modifies[41] == 2 && now_i == 8)
			return 14;
		if (a.modifies[41] == 3 && now_i == 8)
			return 15;
		if (now_i == 9)
			return 16;
		if (a.modifies[41] != 3 && now_i == 10)
			return 17;
		if (a.modifies[41] == 3 && now_i == 10)
			return 18;
		if (now_i == 11)
			return 19;
		if (now_i == 12)
			return 20;
		if (now_i == 13)
			return 21;
		if (now_i == 14)
			return 22;
		if (now_i == 15)
			return 23;
		if (now_i == 16)
			return 24;
		if (now_i == 17)
			return 25;
		if (now_i == 18)
			return 26;
		// Step 19 reaches event 27, the last one. Its result does not advance now_i, and the next
		// StartEvent call finishes the prologue.
		if (now_i == 19)
			return 27;
		// Any step with no matching case, such as 20 or above, returns -1.
		return -1;
	}

	/// <summary>
	/// Fills the title id, body text id and three answer ids for an event; all of them are indices
	/// into LanguageManager.inst.event_text. The caller supplies the answers array, and -1 in a
	/// slot hides that answer. Text variants follow flags written by earlier results.
	/// </summary>
	private void GetPrologueEventInfo(GameState a, int number, out int name, out int text, int[] answers)
	{
		// The backdrop is set before any branch, so number must be a valid index into background.
		backg.sprite = background[number];

		if (number == 0)
		{
			name = 1377;
			text = 1378;
			answers[0] = 1379;
			answers[1] = 1381;
			answers[2] = 1383;
		}
		else if (number == 1)
		{
			name = 1385;
			text = 1386;
			answers[0] = 1387;
			answers[1] = 1389;
			answers[2] = -1;
		}
		else if (number == 2)
		{
			name = 1391;
			text = 1392;
			answers[0] = 1889;
			answers[1] = -1;
			answers[2] = -1;
		}
		else if (number == 3)
		{
			name = 1395;
			text = 1396;
			answers[0] = 1397;
			answers[1] = 1399;

			// somethings[25], which is 1 or 2 after event 1, picks the wording of the third
			// answer.
			if (a.somethings[25] == 1)
				answers[2] = 1401;
			else
				answers[2] = 3181;
		}
		else if (number == 4)
		{
			name = 1403;
			// The text follows the event 3 answer stored in modifies[41]. The third variant also
			// needs somethings[25] to be 1; every other case gets 3183.
			if (a.modifies[41] == 1)
				text = 1404;
			else if (a.modifies[41] == 2)
				text = 1405;
			else if (a.modifies[41] == 3 && a.somethings[25] == 1)
				text = 1406;
			else
				text = 3183;

			answers[0] = 1407;
			answers[1] = 1410;
			answers[2] = 1412;
		}
		else if (number == 5)
		{
			name = 1414;

			if (a.modifies[41] != 3)
				text = 1415;
			else
				text = 1416;

			answers[0] = 1417;
			answers[1] = 1419;
			answers[2] = 1421;
		}
		else if (number == 6)
		{
			name = 1423;

			if (a.modifies[41] != 3)
				text = 1424;
			else
				text = 1425;

			answers[0] = 1426;
			answers[1] = 1428;
			answers[2] = 1430;
		}
		else if (number == 7)
		{
			name = 1432;
			text = 1433;
			answers[0] = 1434;
			answers[1] = 1436;
			answers[2] = 1438;
		}
		else if (number == 8)
		{
			name = 1440;

			if (a.modifies[41] == 1)
				text = 1441;
			else if (a.modifies[41] == 2)
				text = 1446;
			else if (a.modifies[41] == 3 && a.somethings[25] == 1)
				text = 1451;
			else
				text = 3184;

			answers[0] = 1444;
			answers[1] = 1452;
			answers[2] = -1;
		}
		else if (number == 9)
		{
			name = 1456;
			text = 1457;
			answers[0] = 1458;
			answers[1] = -1;
			answers[2] = -1;
		}
		else if (number == 10)
		{
			name = 1456;
			text = 1461;
			answers[0] = 1462;
			answers[1] = -1;
			answers[2] = -1;
		}
		else if (number == 11)
		{
			name = 1464;
			// These conditions match those in the event 11 branch of GetPrologueEventRes. Example:
			// modifies[41] 2 with modifies[40] 3 fits none of the first three, so the text is
			// 1480.
			if (a.modifies[41] == 1 && a.modifies[40] != 1)
				text = 1465;
			else if (a.modifies[41] == 1 && a.modifies[40] == 1)
				text = 1470;
			else if (a.modifies[41] == 2 && a.modifies[40] == 1)
				text = 1475;
			else
				text = 1480;
			answers[0] = 1466;
			answers[1] = 1473;
			answers[2] = -1;
		}
		else if (number == 12)
		{
			name = 1485;

			if (a.somethings[25] == 1)
			{
				text = 1486;
				answers[0] = 1487;
				answers[1] = 1489;
				answers[2] = -1;
			}
			else
			{
				text = 3186;
				answers[0] = 1487;
				answers[1] = 1489;
				answers[2] = -1;
			}
		}
		else if (number == 13)
		{
			name = 1491;
			text = 1492;
			answers[0] = 1493;
			answers[1] = 1495;
			answers[2] = 1497;
		}
		else if (number == 14)
		{
			name = 1491;
			text = 1500;
			answers[0] = 1501;
			answers[1] = 1503;
			answers[2] = 1505;
		}
		else if (number == 15)
		{
			name = 1491;

			// somethings[25] picks the body text only; the answers are the same in both cases.
			if (a.somethings[25] == 1)
				text = 1508;
			else
				text = 3188;

			answers[0] = 1509;
			answers[1] = 1511;
			answers[2] = 1513;
		}
		else if (number == 16)
		{
			name = 1515;
			if (a.somethings[25] == 1)
				text = 1516;
			else
				text = 3180;
			answers[0] = 1517;
			answers[1] = 1520;
			answers[2] = -1;
		}
		else if (number == 17)
		{
			name = 1525;
			text = 1526;

			if (text > 0)
				Debug.Log("БЛЯТЬ");

			answers[0] = 1527;
			answers[1] = 1529;
			answers[2] = -1;
		}
		else if (number == 18)
		{
			name = 1525;
			text = 1531;
			answers[0] = 1527;
			answers[1] = 1529;
			answers[2] = -1;
		}
		else if (number == 19)
		{
			name = 1536;

			// somethings[26] is lowered or raised by the answers of events 17 and 18, so a net
			// negative count selects the first text.
			if (a.somethings[26] < 0)
				text = 1537;
			else
				text = 1538;

			answers[0] = 1539;
			answers[1] = 1541;
			answers[2] = 1543;
		}
		else if (number == 20)
		{
			name = 1545;
			text = 1546;
			answers[0] = 1547;
			answers[1] = 1549;
			answers[2] = 1551;
		}
		else if (number == 21)
		{
			name = 1553;
			text = 1554;
			answers[0] = 1555;
			answers[1] = 1557;
			answers[2] = -1;
		}
		else if (number == 22)
		{
			name = 1559;
			text = 1560;
			answers[0] = 1561;
			answers[1] = 1563;
			answers[2] = 1565;
		}
		else if (number == 23)
		{
			name = 1567;

			// somethings[27] is changed by the answers of events 16 and 23 and randomised by
			// Skipit; a negative value selects the first text.
			if (a.somethings[27] < 0)
				text = 1568;
			else
				text = 1569;

			answers[0] = 1570;
			answers[1] = 1573;
			answers[2] = -1;
		}
		else if (number == 24)
		{
			name = 1575;

			// somethings[310] becomes 1 only through answer 0 of event 12. Together with
			// somethings[25] this selects one of four texts, and 1579 covers every remaining
			// combination.
			if (a.somethings[25] == 1 && a.somethings[310] == 1)
				text = 1576;
			else if (a.somethings[25] == 1 && a.somethings[310] == 0)
				text = 1577;
			else if (a.somethings[25] == 2 && a.somethings[310] == 1)
				text = 1578;
			else
				text = 1579;

			Debug.Log(text);

			answers[0] = 1580;
			answers[1] = 1583;
			answers[2] = -1;
		}
		else if (number == 25)
		{
			name = 1585;
			text = 1586;
			answers[0] = 1587;
			answers[1] = 1590;
			answers[2] = -1;
		}
		else if (number == 26)
		{
			name = 1593;

			// Any party index above 4 is tested first; indices 0..4 are then matched against the
			// named Party values.
			if ((int)a.party > 4)
				text = 1594;
			else if (a.party == Party.socialist)
				text = 1595;
			else if (a.party == Party.social_democratic)
				text = 1596;
			else if (a.party == Party.liberal)
				text = 1597;
			else if (a.party == Party.conservative)
				text = 1598;
			else
				text = 1599;
			answers[0] = 1600;
			answers[1] = 1602;
			answers[2] = -1;
		}
		else if (number == 27)
		{
			name = 1604;
			// somethings[31] is set to 1 or 2 by the answer to event 26.
			if (a.somethings[31] == 1)
				text = 1605;
			else
				text = 1606;
			answers[0] = 1607;
			answers[1] = -1;
			answers[2] = -1;
		}
		else
		{
			// An unknown number gets -1 for both name and text; the answers array is left as the
			// caller passed it.
			text = -1;
			name = -1;
		}
	}

	/// <summary>
	/// Applies the chosen answer of an event to the GameState and returns the event_text index of
	/// the result paragraph. Most branches call NextYear, which advances now_i and the year strip,
	/// so the next StartEvent moves one step along the chain. Several flags written here are read
	/// later by GetNextPrologueEventNumber, GetPrologueEventInfo and StartChanges.
	/// </summary>
	private int GetPrologueEventRes(GameState a, int number, int answer_number)
	{
		if (number == 0)
		{
			if (answer_number == 0)
			{
				// Party indices below 4 lose 100 from data[0] on this answer; the others gain 100.
				if ((int)a.party < 4)
					a.parties[(int)a.party].data[0] -= 100;
				else
					a.parties[(int)a.party].data[0] += 100;
				// modifies[40] ends up as the answer index plus one (1..3). No NextYear is called,
				// so the next event is still chosen at step 0.
				a.modifies[40] = 1;
				return 1380;
			}
			else if (answer_number == 1)
			{
				a.modifies[40] = 2;
				return 1382;
			}
			else
			{
				a.modifies[40] = 3;
				return 1384;
			}
		}
		else if (number == 1)
		{
			// NextYear runs before the answer test, so both answers advance the step.
			NextYear();
			if (answer_number == 0)
			{
				// somethings[25] becomes 1 or 2 here. Many later events read it, and StartChanges
				// uses it for naming.
				a.somethings[25] = 1;
				a.factions[3].rel[(int)a.party] -= 100;
				a.factions[1].rel[(int)a.party] += 100;
				return 1388;
			}
			else
			{
				a.somethings[25] = 2;
				a.factions[1].rel[(int)a.party] -= 30;
				a.factions[3].rel[(int)a.party] += 50;
				return 1390;
			}
		}
		else if (number == 2)
		{
			if (answer_number == 0)
			{
				NextYear();
				if (a.somethings[25] == 1)
					return 1393;
				else
					return 1394;
			}
			else
				return 0;
		}
		else if (number == 3)
		{
			if (answer_number == 0)
			{
				NextYear();
				a.factions[0].rel[(int)a.party] += 100;
				// modifies[41] records the answer (1, 2 or 3). It steers events 11 to 18 and
				// becomes family[0].edu in StartChanges.
				a.modifies[41] = 1;
				return 1398;
			}
			else if (answer_number == 1)
			{
				NextYear();
				a.factions[6].rel[(int)a.party] += 100;
				a.modifies[41] = 2;
				return 1400;
			}
			else
			{
				// The third answer always sets modifies[41] to 3 and raises faction 1. Only when
				// somethings[25] is 1 does it also move the party's data[1] and data[2].
				if (a.somethings[25] == 1)
				{
					NextYear();
					a.modifies[41] = 3;
					a.factions[1].rel[(int)a.party] += 100;
					a.parties[(int)a.party].data[1] -= 20;
					a.parties[(int)a.party].data[2] += 20;
					return 1402;
				}
				else
				{
					NextYear();
					a.modifies[41] = 3;
					a.factions[1].rel[(int)a.party] += 100;
					return 3182;
				}
			}
		}
		else if (number == 4)
		{
			if (answer_number == 0)
			{
				// Both branches apply the same +180 and differ only in the returned text, which
				// depends on modifies[40].
				if (a.modifies[40] == 1)
				{
					a.factions[6].data[1] += 180;
					NextYear();
					return 1408;
				}
				else
				{
					a.factions[6].data[1] += 180;
					NextYear();
					return 1409;
				}
			}
			else if (answer_number == 1)
			{
				a.parties[(int)a.party].data[0] += 80;
				NextYear();
				return 1411;
			}
			else
			{
				NextYear();
				a.factions[0].data[1] += 180;
				return 1413;
			}
		}
		else if (number == 5)
		{
			if (answer_number == 0)
			{
				NextYear();
				// modifies[114] becomes the answer index plus one; event 6 applies the same
				// mapping.
				a.modifies[114] = 1;
				return 1418;
			}
			else if (answer_number == 1)
			{
				NextYear();
				a.modifies[114] = 2;
				return 1420;
			}
			else
			{
				a.modifies[114] = 3;
				NextYear();
				return 1422;
			}
		}
		else if (number == 6)
		{
			if (answer_number == 0)
			{
				a.modifies[114] = 1;
				NextYear();
				return 1427;
			}
			else if (answer_number == 1)
			{
				a.modifies[114] = 2;
				NextYear();
				return 1429;
			}
			else
			{
				a.modifies[114] = 3;
				NextYear();
				return 1431;
			}
		}
		else if (number == 7)
		{
			if (answer_number == 0)
			{
				a.parties[(int)a.party].data[2] += 150;
				NextYear();
				return 1435;
			}
			else if (answer_number == 1)
			{
				NextYear();
				a.parties[(int)a.party].data[0] += 50;
				return 1437;
			}
			else
			{
				a.parties[(int)a.party].data[1] += 150;
				NextYear();
				return 1439;
			}
		}
		else if (number == 8)
		{
			// Marks that the family was created here; StartChanges checks somethings[780] before
			// building a default family and then resets it to 0.
			a.somethings[780] = 1;

			a.family[0] = new Relative();
			a.family[1] = new Relative();
			a.family[2] = new Relative();
			a.cipr = 0;
			// Every member starts with loyalty 500, est true, and zero pred, edu and dep. Member 0
			// gets a random day 8..27 and month 4..12, mar 1 and years 36.
			for (int i = 0; i < 3; i++)
			{
				a.family[i].loyal = 500;
				a.family[i].est = true;
				a.family[i].pred = 0;
				a.family[i].edu = 0;
				a.family[i].dr = false;
				a.family[i].dep = 0;
				if (i == 0)
				{
					a.family[0].dn_d = UnityEngine.Random.Range(8, 28);
					a.family[0].dn_m = UnityEngine.Random.Range(4, 13);
					a.family[0].mar = 1;
					a.family[0].years = 36;
				}
				else if (i > 0)
				{
					a.family[1].dn_d = UnityEngine.Random.Range(8, 28);
					a.family[1].dn_m = UnityEngine.Random.Range(4, 13);
					a.family[2].dn_d = a.family[1].dn_d;
					a.family[2].dn_m = a.family[1].dn_m;
					a.family[1].years = 10;
					a.family[2].years = 10;
					a.family[i].mar = 0;
				}
			}

			if (answer_number == 0)
			{
				NextYear();
				a.parties[(int)a.party].money += 100;
				return 1450;
			}
			else
			{
				NextYear();
				// Both answers call NextYear; the second also raises data[1] for each of the seven
				// factions 0..6.
				for (int i = 0; i < 7; i++)
					a.factions[i].data[1] += 70;
				return 1453;
			}
		}
		else if (number == 9)
		{
			if (answer_number == 0)
			{
				NextYear();
				return 1459;
			}
			else
				return -1;
		}
		else if (number == 10)
		{
			if (answer_number == 0)
			{
				NextYear();
				return 1463;
			}
			else
				return -1;
		}
		else if (number == 11)
		{
			if (answer_number == 0)
			{
				NextYear();
				// Applies to regions 0..4. The text test below mirrors the event 11 text selection
				// in GetPrologueEventInfo.
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[0].Remove((int)a.party, 50);
				}
				if (a.modifies[41] == 1 && a.modifies[40] != 1)
					return 1467;
				else if (a.modifies[41] == 1 && a.modifies[40] == 1)
					return 1472;
				else if (a.modifies[41] == 2 && a.modifies[40] == 1)
					return 1477;
				else
					return 1482;
			}
			else
			{
				NextYear();
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[0].Add((int)a.party, 20);
				}
				a.parties[(int)a.party].data[0] += 50;
				if (a.modifies[41] == 1 && a.modifies[40] != 1)
					return 1469;
				else if (a.modifies[41] == 1 && a.modifies[40] == 1)
					return 1474;
				else if (a.modifies[41] == 2 && a.modifies[40] == 1)
					return 1479;
				else
					return 1484;
			}
		}
		else if (number == 12)
		{
			// Both somethings[25] branches apply the same effects for a given answer; only the
			// returned text differs. Answer 0 sets somethings[310], which event 24 reads later.
			if (a.somethings[25] == 1)
			{
				if (answer_number == 0)
				{
					a.somethings[310] = 1;
					for (int i = 0; i < 5; i++)
					{
						a.regions[i].class_support[1].Add((int)a.party, 30);
					}
					a.factions[1].rel[(int)a.party] += 50;
					a.factions[1].data[1] += 70;
					NextYear();
					return 1488;
				}
				else
				{
					a.factions[3].data[1] += 300;
					a.factions[5].data[1] += 300;
					a.factions[6].data[1] += 300;
					NextYear();
					return 1490;
				}
			}
			else
			{
				if (answer_number == 0)
				{
					a.somethings[310] = 1;
					for (int i = 0; i < 5; i++)
					{
						a.regions[i].class_support[1].Add((int)a.party, 30);
					}
					a.factions[1].rel[(int)a.party] += 50;
					a.factions[1].data[1] += 70;
					NextYear();
					return 3187;
				}
				else
				{
					a.factions[3].data[1] += 300;
					a.factions[5].data[1] += 300;
					a.factions[6].data[1] += 300;
					NextYear();
					return 3188;
				}
			}
		}
		else if (number == 13)
		{
			if (answer_number == 0)
			{
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[2].Remove((int)a.party, 30);
					a.regions[i].class_support[0].Add((int)a.party, 20);
				}
				a.factions[2].rel[(int)a.party] += 100;
				a.factions[2].data[1] += 100;
				NextYear();
				return 1494;
			}
			else if (answer_number == 1)
			{
				// Regions 0..2 gain class 0 support, while regions 3 and 4 lose it.
				for (int i = 0; i < 3; i++)
				{
					a.regions[i].class_support[0].Add((int)a.party, 30);
				}
				a.regions[3].class_support[0].Remove((int)a.party, 40);
				a.regions[4].class_support[0].Remove((int)a.party, 40);
				a.parties[(int)a.party].data[2] -= 100;
				NextYear();
				return 1496;
			}
			else
			{
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[0].Remove((int)a.party, 30);
					a.regions[i].class_support[2].Add((int)a.party, 20);
				}
				a.factions[0].rel[(int)a.party] += 100;
				a.factions[0].data[1] += 100;
				NextYear();
				return 1498;
			}
		}
		else if (number == 14)
		{
			if (answer_number == 0)
			{
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[0].Remove((int)a.party, 30);
					a.regions[i].class_support[2].Add((int)a.party, 30);
				}
				a.factions[0].rel[(int)a.party] -= 100;
				NextYear();
				return 1502;
			}
			else if (answer_number == 1)
			{
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[0].Add((int)a.party, 20);
					a.regions[i].class_data[5] += 50;
				}
				a.parties[(int)a.party].data[0] -= 100;
				NextYear();
				return 1504;
			}
			else
			{
				for (int i = 0; i < 5; i++)
					a.regions[i].class_support[1].Add((int)a.party, 30);
				a.factions[1].rel[(int)a.party] -= 150;
				a.factions[4].rel[(int)a.party] -= 150;
				a.factions[6].rel[(int)a.party] -= 150;

				NextYear();
				return 1506;
			}
		}
		else if (number == 15)
		{
			if (answer_number == 0)
			{
				// Each answer of event 15 starts with the same party adjustment: liberal,
				// social-democratic and socialist lose 50 from data[0], and every other party
				// gains 50.
				if (a.party == Party.liberal || a.party == Party.social_democratic || a.party == Party.socialist)
					a.parties[(int)a.party].data[0] -= 50;
				else
					a.parties[(int)a.party].data[0] += 50;
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[0].Remove((int)a.party, 30);
					a.regions[i].class_data[4] -= 30;
				}
				a.factions[1].rel[(int)a.party] += 100;
				a.factions[6].rel[(int)a.party] += 100;
				NextYear();
				return 1510;
			}
			else if (answer_number == 1)
			{
				if (a.party == Party.liberal || a.party == Party.social_democratic || a.party == Party.socialist)
					a.parties[(int)a.party].data[0] -= 50;
				else
					a.parties[(int)a.party].data[0] += 50;
				a.factions[1].rel[(int)a.party] += 150;
				a.regions[1].data[1] += 150;
				a.factions[6].rel[(int)a.party] += 150;
				for (int i = 0; i < 5; i++)
					a.regions[i].class_data[4] += 50;
				NextYear();
				return 1512;
			}
			else
			{
				if (a.party == Party.liberal || a.party == Party.social_democratic || a.party == Party.socialist)
					a.parties[(int)a.party].data[0] -= 50;
				else
					a.parties[(int)a.party].data[0] += 50;
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[2].Remove((int)a.party, 30);
					a.regions[i].class_support[0].Add((int)a.party, 40);
				}
				// This comes on top of the ±50 above. Example: for a liberal party the third
				// answer lowers data[0] by 200 in total.
				a.parties[(int)a.party].data[0] -= 150;
				NextYear();
				return 1514;
			}
		}
		else if (number == 16)
		{
			if (answer_number == 0)
			{
				NextYear();
				for (int i = 0; i < 5; i++)
					a.regions[i].class_support[1].Add((int)a.party, 20);
				a.factions[4].rel[(int)a.party] += 100;
				a.parties[(int)a.party].data[0] -= 100;
				// Both answer 0 branches add 1 to somethings[27], which events 23 and 24 read;
				// modifies[40] changes only the text.
				if (a.modifies[40] == 1)
				{
					a.somethings[27]++;
					return 1518;
				}
				else
				{
					a.somethings[27]++;
					return 1519;
				}
			}
			else
			{
				a.parties[(int)a.party].data[0] += 100;
				for (int i = 0; i < 3; i++)
					a.family[i].loyal -= 150;
				for (int i = 0; i < 5; i++)
					a.regions[i].class_support[1].Remove((int)a.party, 20);
				// Each of the four texts lowers somethings[27] by 1. The last case covers
				// modifies[40] other than 1 together with somethings[25] other than 1.
				if (a.modifies[40] == 1 && a.somethings[25] == 1)
				{
					NextYear();
					a.somethings[27]--;
					return 1521;
				}
				else if (a.modifies[40] == 1 && a.somethings[25] == 2)
				{
					NextYear();
					a.somethings[27]--;
					return 1522;
				}
				else if (a.modifies[40] != 1 && a.somethings[25] == 1)
				{
					NextYear();
					a.somethings[27]--;
					return 1523;
				}
				else
				{
					NextYear();
					a.somethings[27]--;
					return 1524;
				}
			}
		}
		else if (number == 17)
		{
			if (answer_number == 0)
			{
				NextYear();
				// somethings[26] falls by 1 on answer 0 and rises by 1 on answer 1; event 19 picks
				// its text from its sign.
				a.somethings[26]--;
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[0].Remove((int)a.party, 40);
					a.regions[i].class_support[2].Add((int)a.party, 30);
				}
				a.regions[1].data[6] += 60;
				a.parties[(int)a.party].money += 100;
				return 1528;
			}
			else
			{
				NextYear();
				a.somethings[26]++;
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[2].Remove((int)a.party, 30);
					a.regions[i].class_support[0].Add((int)a.party, 40);
				}
				a.regions[1].data[6] -= 60;
				a.parties[(int)a.party].data[0] -= 50;
				a.factions[2].rel[(int)a.party] -= 100;
				a.factions[2].data[1] -= 100;
				return 1530;
			}
		}
		else if (number == 18)
		{
			if (answer_number == 0)
			{
				// Both somethings[25] branches apply the same effects and differ only in the
				// returned text.
				if (a.somethings[25] == 1)
				{
					NextYear();
					a.somethings[26]--;
					for (int i = 0; i < 5; i++)
					{
						a.regions[i].class_support[0].Remove((int)a.party, 40);
						a.regions[i].class_support[2].Add((int)a.party, 30);
					}
					a.regions[1].data[6] += 60;
					a.parties[(int)a.party].money += 150;
					return 1533;
				}
				else
				{
					NextYear();
					a.somethings[26]--;
					for (int i = 0; i < 5; i++)
					{
						a.regions[i].class_support[0].Remove((int)a.party, 40);
						a.regions[i].class_support[2].Add((int)a.party, 30);
					}
					a.regions[1].data[6] += 60;
					a.parties[(int)a.party].money += 150;
					return 1534;
				}
			}
			else
			{
				NextYear();
				a.somethings[26]++;
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[0].Add((int)a.party, 40);
					a.regions[i].class_support[2].Remove((int)a.party, 30);
				}
				a.regions[1].data[6] -= 60;
				a.parties[(int)a.party].data[0] -= 50;
				a.factions[2].rel[(int)a.party] -= 100;
				a.factions[2].data[1] -= 100;
				return 1535;
			}
		}
		else if (number == 19)
		{
			if (answer_number == 0)
			{
				// Applies to every region 0..4. Region 0 then gets a further +50 on class_data[4],
				// so it gains 100 there in total.
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[2].Add((int)a.party, 20);
					a.regions[i].class_data[3] += 50;
					a.regions[i].class_data[4] += 50;
				}
				a.parties[(int)a.party].admin += 50;
				a.regions[0].class_data[4] += 50;
				NextYear();
				return 1540;
			}
			else if (answer_number == 1)
			{
				// Support shifts region by region: regions 0..2 lose class 2 support, while
				// regions 3 and 4 gain it.
				NextYear();
				a.regions[0].class_support[2].Remove((int)a.party, 20);
				a.regions[1].class_support[2].Remove((int)a.party, 20);
				a.regions[2].class_support[2].Remove((int)a.party, 10);
				a.regions[3].class_support[2].Add((int)a.party, 20);
				a.regions[4].class_support[2].Add((int)a.party, 20);
				a.regions[1].data[2] += 50;
				a.regions[0].data[8] += 70;
				a.regions[3].data[2] -= 50;
				a.parties[(int)a.party].data[2] += 40;
				return 1542;
			}
			else
			{
				NextYear();
				a.regions[0].class_support[2].Add((int)a.party, 40);
				a.regions[1].class_support[2].Add((int)a.party, 40);
				a.regions[2].class_support[2].Add((int)a.party, 20);
				a.regions[3].class_support[2].Remove((int)a.party, 30);
				a.regions[4].class_support[2].Remove((int)a.party, 20);
				a.regions[3].data[2] += 50;
				a.regions[3].data[8] += 50;
				a.parties[(int)a.party].data[2] -= 100;
				return 1544;
			}
		}
		else if (number == 20)
		{
			if (answer_number == 0)
			{
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[1].Add((int)a.party, 30);
				}
				a.factions[1].rel[(int)a.party] -= 100;
				a.factions[1].data[1] -= 100;
				a.factions[4].rel[(int)a.party] -= 100;
				a.factions[4].data[1] -= 100;
				a.factions[6].rel[(int)a.party] -= 100;
				a.factions[6].data[1] -= 100;
				NextYear();
				return 1548;
			}
			else if (answer_number == 1)
			{
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[1].Remove((int)a.party, 30);
				}
				a.factions[1].rel[(int)a.party] += 100;
				a.factions[1].data[1] += 100;
				a.factions[4].rel[(int)a.party] += 100;
				a.factions[4].data[1] += 100;
				a.factions[6].rel[(int)a.party] += 100;
				a.factions[6].data[1] += 100;
				NextYear();
				return 1550;
			}
			else
			{
				a.parties[(int)a.party].admin += 100;
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[1].Remove((int)a.party, 20);
					a.regions[i].class_support[2].Add((int)a.party, 10);
				}
				a.factions[2].data[1] += 50;
				a.factions[2].rel[(int)a.party] += 50;
				NextYear();
				return 1552;
			}
		}
		else if (number == 21)
		{
			if (answer_number == 0)
			{
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[2].Remove((int)a.party, 20);
					a.regions[i].class_support[0].Add((int)a.party, 10);
					a.regions[i].class_support[1].Add((int)a.party, 10);
				}
				a.regions[0].data[8] += 70;
				a.regions[1].data[2] += 70;
				a.somethings[29]++;
				NextYear();
				return 1556;
			}
			else
			{
				for (int i = 0; i < 5; i++)
					a.regions[i].class_support[2].Add((int)a.party, 20);
				a.regions[4].data[8] += 70;
				a.regions[3].data[2] += 70;
				a.regions[3].data[8] += 70;
				NextYear();
				return 1558;
			}
		}
		else if (number == 22)
		{
			if (answer_number == 0)
			{
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[1].Remove((int)a.party, 20);
					a.regions[i].class_support[2].Add((int)a.party, 30);
				}
				a.regions[1].data[2] += 100;
				a.regions[0].data[8] += 100;
				a.parties[(int)a.party].anti_actions += 1;
				NextYear();
				a.somethings[29]++;
				return 1562;
			}
			else if (answer_number == 1)
			{
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[1].Add((int)a.party, 40);
					a.regions[i].class_support[2].Remove((int)a.party, 30);
				}
				a.somethings[29]++;
				a.parties[(int)a.party].data[2] += 20;
				a.regions[1].data[2] += 100;
				a.regions[0].data[8] += 100;
				NextYear();
				return 1564;
			}
			else
			{
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].data[3] += 70;
					a.regions[i].data[4] += 70;
					a.regions[i].class_support[2].Add((int)a.party, 30);
				}
				a.parties[(int)a.party].data[2] += 20;
				NextYear();
				return 1566;
			}
		}
		else if (number == 23)
		{
			if (answer_number == 0)
			{
				// The first answer adds 1 to somethings[27], and a second 1 is added below when
				// somethings[25] is not 1.
				a.somethings[27]++;
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[0].Add((int)a.party, 10);
					a.regions[i].class_support[1].Add((int)a.party, 10);
				}
				for (int i = 0; i < 7; i++)
				{
					a.factions[i].data[1] -= 80;
				}
				if (a.somethings[25] == 1)
				{
					NextYear();
					return 1571;
				}
				else
				{
					a.somethings[27]++;
					NextYear();
					return 1572;
				}
			}
			else
			{
				for (int i = 0; i < 7; i++)
					a.factions[i].data[1] += 50;
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[0].Remove((int)a.party, 20);
				}
				a.somethings[27]--;
				for (int i = 0; i < 3; i++)
					a.family[i].loyal -= 150;
				NextYear();
				return 1574;
			}
		}
		else if (number == 24)
		{
			if (answer_number == 0)
			{
				// Answer 0 sets somethings[28] to 3 in both branches. Event 27's result tests
				// somethings[28] against 1 and 0, so after this answer it falls to its last text.
				if (a.somethings[25] == 1)
				{
					a.regions[1].data[6] += 70;
					for (int i = 0; i < 5; i++)
					{
						a.regions[i].class_support[0].Remove((int)a.party, 50);
					}
					a.modifies[94] = 1;
					a.regions[1].economy_data[2]++;
					a.somethings[26]--;
					a.somethings[28] = 3;
					NextYear();
					return 1581;
				}
				else
				{
					a.regions[1].data[6] += 70;
					for (int i = 0; i < 5; i++)
					{
						a.regions[i].class_support[0].Remove((int)a.party, 50);
					}
					a.modifies[94] = 1;
					a.regions[1].economy_data[2]++;
					a.somethings[26]--;
					a.somethings[28] = 3;
					a.modifies[94] = 1;
					NextYear();
					return 1582;
				}
			}
			else
			{
				a.regions[1].data[6] -= 100;
				for (int i = 0; i < 5; i++)
				{
					a.regions[i].class_support[0].Add((int)a.party, 50);
				}
				a.parties[(int)a.party].money -= 15;
				a.parties[(int)a.party].admin -= 15;
				a.somethings[26]++;
				NextYear();
				return 1584;
			}
		}
		else if (number == 25)
		{
			if (answer_number == 0)
			{
				// The effects of both answers are mirrored between party indices above 3 and the
				// rest; somethings[341]..[344] always move in opposite pairs.
				if ((int)a.party > 3)
				{
					a.regions[0].class_support[1].Remove((int)a.party, 60);
					a.regions[1].class_support[1].Remove((int)a.party, 30);
					a.regions[2].class_support[1].Add((int)a.party, 20);
					a.regions[3].class_support[1].Add((int)a.party, 40);
					a.regions[4].class_support[1].Add((int)a.party, 30);
					a.somethings[341] -= 100;
					a.somethings[342] += 100;
					a.somethings[343] -= 50;
					a.somethings[344] += 50;
					NextYear();
					return 1588;
				}
				else
				{
					a.somethings[341] += 50;
					a.somethings[342] -= 50;
					a.somethings[343] += 100;
					a.somethings[344] -= 100;
					a.regions[0].class_support[1].Add((int)a.party, 60);
					a.regions[1].class_support[1].Add((int)a.party, 30);
					a.regions[2].class_support[1].Remove((int)a.party, 20);
					a.regions[3].class_support[1].Remove((int)a.party, 40);
					a.regions[4].class_support[1].Remove((int)a.party, 30);
					NextYear();
					return 1589;
				}
			}
			else
			{
				if ((int)a.party > 3)
				{
					a.somethings[341] += 50;
					a.somethings[342] -= 50;
					a.somethings[343] -= 100;
					a.somethings[344] += 100;
					a.factions[2].rel[(int)a.party] += 100;
					a.factions[2].data[1] += 100;
					a.regions[1].data[1] -= 50;
					NextYear();
					return 1591;
				}
				else
				{
					a.somethings[341] += 100;
					a.somethings[342] -= 100;
					a.somethings[343] += 100;
					a.somethings[344] -= 100;
					for (int i = 0; i < 5; i++)
					{
						a.regions[i].class_support[0].Remove((int)a.party, 30);
						a.regions[i].class_support[2].Add((int)a.party, 30);
					}
					a.regions[1].data[6] += 100;
					NextYear();
					return 1592;
				}
			}
		}
		else if (number == 26)
		{
			if (answer_number == 0)
			{
				for (int i = 0; i < 5; i++)
					a.regions[i].data[4] += 60;
				// somethings[31] becomes 1 here and 2 on the other answer; event 27 reads it for
				// both its body text and its result text.
				a.somethings[31] = 1;
				a.regions[3].data[2] += 80;
				a.somethings[341] -= 100;
				a.somethings[342] += 100;
				a.somethings[343] -= 100;
				a.somethings[344] += 100;
				NextYear();
				return 1601;
			}
			else
			{
				for (int i = 0; i < 5; i++)
					a.regions[i].class_data[6] += 30;
				a.somethings[31] = 2;
				a.regions[0].data[2] += 80;
				a.somethings[341] += 100;
				a.somethings[342] -= 100;
				a.somethings[343] += 100;
				a.somethings[344] -= 100;
				NextYear();
				return 1603;
			}
		}
		else if (number == 27)
		{
			if (answer_number == 0)
			{
				// Example: somethings[28] 0 with somethings[31] 1 matches none of the first three
				// tests and returns 1611. No NextYear is called, so the next press finishes the
				// prologue.
				if (a.somethings[28] == 1 && a.somethings[31] == 1)
					return 1608;
				else if (a.somethings[28] == 1 && a.somethings[31] == 2)
					return 1609;
				else if (a.somethings[28] == 0 && a.somethings[31] == 2)
					return 1610;
				else
					return 1611;
			}
			else
				return 0;
		}
		// Reached only for an event number with no branch.
		return -1;
	}

	/// <summary>
	/// Jumps to the end of the prologue. It puts random values into the flags that the answers
	/// would otherwise have set, then calls StartEvent, which sees now_event 27 and finishes.
	/// </summary>
	private void Skipit()
	{
		now_event = 27;
		// The upper bound of the integer Random.Range is exclusive: this gives 1 or 2, the next
		// line gives -2..2, and Range(1, 4) gives 1..3.
		GlobalScript.inst.gameState.somethings[25] = UnityEngine.Random.Range(1, 3);
		GlobalScript.inst.gameState.somethings[27] = UnityEngine.Random.Range(-2, 3);
		GlobalScript.inst.gameState.modifies[40] = UnityEngine.Random.Range(1, 4);
		GlobalScript.inst.gameState.modifies[114] = UnityEngine.Random.Range(1, 4);
		GlobalScript.inst.gameState.modifies[41] = UnityEngine.Random.Range(1, 4);
		GlobalScript.inst.gameState.somethings[31] = UnityEngine.Random.Range(1, 3);
		GlobalScript.inst.gameState.somethings[28] = UnityEngine.Random.Range(0, 2);
		// Each of somethings[341]..[344] is shifted independently by a value in -300..300.
		GlobalScript.inst.gameState.somethings[341] -= UnityEngine.Random.Range(-300, 301);
		GlobalScript.inst.gameState.somethings[342] -= UnityEngine.Random.Range(-300, 301);
		GlobalScript.inst.gameState.somethings[343] -= UnityEngine.Random.Range(-300, 301);
		GlobalScript.inst.gameState.somethings[344] -= UnityEngine.Random.Range(-300, 301);
		GlobalScript.inst.gameState.modifies[42] = UnityEngine.Random.Range(1, 3);
		StartEvent();
	}

	/// <summary>
	/// Slot i shows years_num[now_i - 3 + i], so slot 3 shows the current step. Example: with now_i
	/// 0, slots 0..2 are blank and slots 3..6 show years_num[0]..[3].
	/// </summary>
	private void RepaintYears()
	{
		for (int i = 0; i < years.Length; i++)
		{
			if (now_i - (3 - i) >= 0 && now_i - (3 - i) < years_num.Length)
				years[i].text = years_num[now_i - (3 - i)].ToString();
			else
				years[i].text = "";
		}
	}

	/// <summary>
	/// Every step advance goes through here, so the year strip always matches now_i.
	/// </summary>
	private void NextYear()
	{
		now_i++;
		RepaintYears();
	}

	/// <summary>
	/// baseheight must be computed before the first RepaintText, and the rest position must be
	/// captured before that call moves the text; StartEvent performs both layouts.
	/// </summary>
	private void Awake()
	{
		RepaintYears();

		baseheight = font.lineHeight * 0.1f;

		max_textmesh_position_y = textMesh.transform.localPosition.y;

		StartEvent();
	}


	/// <summary>
	/// Either finishes the prologue (when now_event is 27) or shows the event chosen for the
	/// current step and returns to stage 00.
	/// </summary>
	private void StartEvent()
	{
		if (now_event == 27)
		{
			// Set first so that OnButtonDown ignores any press until the scene changes.
			is_finishing = true;
			// StartChanges runs before the save below, so the written save already holds the
			// initialised state.
			StartChanges(GlobalScript.inst.gameState);

			// Lua scripting is switched on only when a mod is loaded and its type is Lua or
			// Combined; otherwise the flag is cleared.
			if (ModManager.inst.loadedMod != -1
			  && (
			    ModManager.inst.mods[ModManager.inst.loadedMod].type == ModType.Lua
			    || ModManager.inst.mods[ModManager.inst.loadedMod].type == ModType.Combined
			  )
			)
			{
				LuaModManager.modIsTurnedOn = true;
				Debug.Log(ModManager.inst.mods[ModManager.inst.loadedMod].folder);
				LuaModManager.ModVoids(ModManager.inst.mods[ModManager.inst.loadedMod].folder);
			}
			else
			{
				LuaModManager.modIsTurnedOn = false;
			}

			// A special_save_number other than -1 writes the state to a save named ironman-N.
			if (GlobalScript.inst.gameState.special_save_number != -1)
				SaveLoadManager.inst.WriteSave(string.Format("ironman-{0}", GlobalScript.inst.gameState.special_save_number), GlobalScript.inst.gameState);
			// Loads the scene with build index 5.
			SceneManager.LoadSceneAsync(5);
		}
		else
		{
			now_event = GetNextPrologueEventNumber(GlobalScript.inst.gameState, now_i);
			int name, text;
			// GetPrologueEventInfo fills this new array in place.
			int[] ans = new int[3];
			GetPrologueEventInfo(GlobalScript.inst.gameState, now_event, out name, out text, ans);
			RepaintEventInfo(name, text, ans);
			stage = 00;
			// Only event number 0 keeps the PrologueButton object and gets its label set from
			// gui_text[2013]; any later event destroys it. If the chain starts at event 1, it is
			// destroyed at once.
			if (now_event > 0)
				Destroy(GameObject.Find("PrologueButton"));
			else
				GameObject.Find("PrologueText").GetComponent<TextMesh>().text = LanguageManager.inst.gui_text[2013];
		}
	}

	/// <summary>
	/// Seeds the GameState for the main game once the prologue ends. It sets fixed and random
	/// values, fills in defaults for choices that were skipped, builds the family if event 8 did
	/// not, and records the first point of each graph. Scenario-specific money and flags are added
	/// after FreedomChanges.
	/// </summary>
	private void StartChanges(GameState a)
	{
		// Replaces any existing entries with six fresh BalansInfo objects.
		a.balanceinfoes = new BalansInfo[6];
		for (int i = 0; i < a.balanceinfoes.Length; i++)
		{
			a.balanceinfoes[i] = new BalansInfo();
		}

		int dma;

		// Each value below is a random 1..11 times 100, plus dma folded so that 100..104 become
		// 0..4 while values below 100 stay as they are. Example: dma 102 and a draw of 5 give 502;
		// dma 96 and a draw of 3 give 396.
		dma = UnityEngine.Random.Range(94, 105);

		a.somethings[106] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);

		// Every entry in a group shares one dma, but each entry gets its own hundreds draw.
		dma = UnityEngine.Random.Range(101, 105);

		a.somethings[107] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);
		a.somethings[108] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);
		a.somethings[109] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);
		a.somethings[116] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);

		dma = UnityEngine.Random.Range(102, 105);
		a.somethings[110] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);
		a.somethings[113] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);
		a.somethings[128] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);
		a.somethings[132] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);
		dma = UnityEngine.Random.Range(99, 105);
		a.somethings[111] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);
		a.somethings[112] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);
		a.somethings[114] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);
		a.somethings[129] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);
		a.somethings[130] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);
		dma = UnityEngine.Random.Range(100, 105);
		a.somethings[115] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);
		dma = UnityEngine.Random.Range(95, 98);
		a.somethings[125] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);
		dma = UnityEngine.Random.Range(97, 100);
		a.somethings[126] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);
		dma = UnityEngine.Random.Range(95, 102);
		a.somethings[127] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);
		dma = UnityEngine.Random.Range(93, 95);
		a.somethings[133] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);
		dma = UnityEngine.Random.Range(94, 96);
		a.somethings[134] = UnityEngine.Random.Range(1, 12) * 100 + (dma > 99 ? dma - 100 : dma);


		// Adds the business percentages for types 0 and 1; the total is rounded in the next line.
		float d = GameUtils.GetPercentOfAllBusiness(GlobalScript.inst.gameState, 0) + GameUtils.GetPercentOfAllBusiness(GlobalScript.inst.gameState, 1);
		// Example: laws[17] 10, mvf 30, a foreign-capital delta of 5, d 40.4, monopoly 50 and a
		// random 0 give 20+20+5+40-5 = 80, which the next line raises to 120. The random term
		// covers -5..4.
		a.somethings[195] = a.laws[17] * 2 + (int)(a.mvf / 1.5f) + (int)GameUtils.GetDeltaForeignCapital(a) + Mathf.RoundToInt(d) - (int)(a.monopoly / 10f) + UnityEngine.Random.Range(-5, 5);
		if (a.somethings[195] < 120) a.somethings[195] = 120;

		// Example: party index 2 gives 3010.
		a.somethings[299] = 3000 + 8 + (int)(a.party);
		a.modifies[84] = 1;
		a.modifies[3] = 1;
		a.modifies[4] = 1;

		// Clears data[2] and data[3] for factions 0..6.
		a.factions[0].data[2] = 0;
		a.factions[1].data[2] = 0;
		a.factions[2].data[2] = 0;
		a.factions[3].data[2] = 0;
		a.factions[4].data[2] = 0;
		a.factions[5].data[2] = 0;
		a.factions[6].data[2] = 0;

		a.factions[0].data[3] = 0;
		a.factions[1].data[3] = 0;
		a.factions[2].data[3] = 0;
		a.factions[3].data[3] = 0;
		a.factions[4].data[3] = 0;
		a.factions[5].data[3] = 0;
		a.factions[6].data[3] = 0;

		// Every faction 0..6 starts with a relation of at least 100 to the player's party.
		for (int i = 0; i < 7; i++)
		{
			if (a.factions[i].rel[(int)a.party] < 100)
				a.factions[i].rel[(int)a.party] = 100;
		}

		for (int i = 0; i < a.ministers.Length; i++)
		{
			a.ministers[i].data[0] = 0;
		}

		// Law 18 gets per-faction values for indices 0..7 and major flags for 0..6.
		GlobalScript.inst.gameRules.laws[18].factions[0] = 2;
		GlobalScript.inst.gameRules.laws[18].factions[1] = 2;
		GlobalScript.inst.gameRules.laws[18].factions[2] = 2;
		GlobalScript.inst.gameRules.laws[18].factions[3] = 4;
		GlobalScript.inst.gameRules.laws[18].factions[4] = 3;
		GlobalScript.inst.gameRules.laws[18].factions[5] = 3;
		GlobalScript.inst.gameRules.laws[18].factions[6] = 4;
		GlobalScript.inst.gameRules.laws[18].factions[7] = 3;
		GlobalScript.inst.gameRules.laws[18].major[0] = true;
		GlobalScript.inst.gameRules.laws[18].major[1] = true;
		GlobalScript.inst.gameRules.laws[18].major[2] = true;
		GlobalScript.inst.gameRules.laws[18].major[3] = true;
		GlobalScript.inst.gameRules.laws[18].major[4] = true;
		GlobalScript.inst.gameRules.laws[18].major[5] = true;
		GlobalScript.inst.gameRules.laws[18].major[6] = true;

		// Covers a prologue that never set somethings[25], giving a random 1 or 2.
		if (a.somethings[25] <= 0)
			a.somethings[25] = UnityEngine.Random.Range(1, 3);

		// Builds the family only when event 8 did not. Unlike event 8, every member gets edu 11
		// here, and member 0's edu is then replaced by modifies[41].
		if (a.somethings[780] <= 0)
		{
			a.family[0] = new Relative();
			a.family[1] = new Relative();
			a.family[2] = new Relative();
			a.cipr = 0;
			for (int i = 0; i < 3; i++)
			{
				a.family[i].loyal = 500;
				a.family[i].est = true;
				a.family[i].pred = 0;
				a.family[i].edu = 11;
				a.family[i].dr = false;
				a.family[i].dep = 0;
				if (i == 0)
				{
					a.family[0].dn_d = UnityEngine.Random.Range(8, 28);
					a.family[0].dn_m = UnityEngine.Random.Range(4, 13);
					a.family[0].mar = 1;
					a.family[0].edu = a.modifies[41];
					a.family[0].years = 36;
				}
				else if (i > 0)
				{
					a.family[1].dn_d = UnityEngine.Random.Range(8, 28);
					a.family[1].dn_m = UnityEngine.Random.Range(4, 13);
					a.family[2].dn_d = a.family[1].dn_d;
					a.family[2].dn_m = a.family[1].dn_m;
					a.family[1].years = 10;
					a.family[2].years = 10;
					a.family[i].mar = 0;
				}
			}
			// Both branches leave somethings[780] at 0.
			a.somethings[780] = 0;
		}
		else
		{
			a.somethings[780] = 0;
		}

		// The upper bound is exclusive, so these draws give 7560..7580 or 7580..7600.
		// somethings[25] chooses the range for member 0, while members 1 and 2 always use fixed
		// ranges.
		if (a.somethings[25] == 1)
			a.family[0].name = UnityEngine.Random.Range(7560, 7581);
		else
			a.family[0].name = UnityEngine.Random.Range(7580, 7601);
		a.family[2].name = UnityEngine.Random.Range(7560, 7581);
		a.family[1].name = UnityEngine.Random.Range(7580, 7601);
		a.modifies[38] = 1;
		a.modifies[37] = 1;
		a.modifies[102] = 1;
		a.modifies[103] = 1;
		a.modifies[36] = 4;
		a.modifies[38] = 1;
		a.modifies[105] = 2;
		a.modifies[106] = 1;
		a.modifies[107] = 1;
		a.modifies[108] = 1;
		a.modifies[109] = 1;
		a.modifies[110] = 1;
		a.modifies[134] = 1;
		a.modifies[141] = 1;
		a.modifies[142] = 1;
		a.modifies[143] = 1;
		a.modifies[145] = 1;
		a.modifies[146] = 1;
		a.modifies[147] = 1;
		a.modifies[148] = 1;
		a.modifies[149] = 2000;
		a.modifies[150] = 2000;
		a.modifies[151] = 2000;
		a.modifies[152] = 2000;
		a.modifies[153] = 2000;
		a.somethings[572] = -1;
		a.somethings[573] = -1;
		a.somethings[641] = -1;
		a.somethings[699] = -1;
		a.somethings[460] = -1;
		a.ministers[0].value[6] = 1;
		a.somethings[651] = 8;
		a.somethings[652] = 8;
		a.somethings[653] = 8;
		a.somethings[654] = 8;
		a.somethings[655] = 8;
		a.somethings[661] = 4;
		a.somethings[662] = 4;
		a.somethings[663] = 4;
		a.somethings[664] = 4;
		a.somethings[665] = 4;
		a.somethings[671] = 5;
		a.somethings[672] = 5;
		a.somethings[673] = 5;
		a.somethings[674] = 5;
		a.somethings[675] = 5;
		a.somethings[681] = 2;
		a.somethings[682] = 2;
		a.somethings[683] = 2;
		a.somethings[684] = 2;
		a.somethings[685] = 2;
		a.somethings[691] = 2;
		a.somethings[692] = 2;
		a.somethings[693] = 2;
		a.somethings[694] = 2;
		a.somethings[695] = 2;
		a.somethings[696] = -1;
		a.somethings[697] = -1;
		a.somethings[698] = -1;
		a.somethings[590] = 50;
		a.somethings[591] = 50;
		a.somethings[592] = 0;
		a.somethings[593] = 50;
		a.somethings[594] = 50;
		a.somethings[595] = 50;
		a.somethings[596] = 50;
		a.somethings[597] = 50;
		a.somethings[598] = 50;
		a.somethings[599] = 50;
		a.somethings[600] = 50;
		a.somethings[601] = 50;
		a.somethings[602] = 50;
		a.somethings[603] = 50;
		a.somethings[604] = 50;
		a.somethings[587] = -1;
		a.modifies[133] = -1;
		a.modifies[137] = 1;
		a.modifies[155] = 1;
		// The fixed modifier block sets most entries to 1, and a few entries tied to the player's
		// party index are raised to 3.
		if ((int)a.party == 0)
			a.modifies[156] = 3;
		a.modifies[157] = 1;
		a.modifies[158] = 1;
		if ((int)a.party == 0)
			a.modifies[159] = 3;
		a.modifies[160] = 1;
		a.modifies[161] = 1;
		a.modifies[162] = 1;
		a.modifies[163] = 1;
		if (a.party == Party.conservative)
			a.modifies[164] = 3;
		a.modifies[165] = 1;
		if (a.party == Party.liberal)
			a.modifies[166] = 3;
		if (a.party == Party.liberal)
			a.modifies[167] = 3;
		a.modifies[168] = 1;
		a.modifies[169] = 1;
		a.modifies[170] = 1;
		if (a.party == Party.social_democratic)
			a.modifies[171] = 3;
		if (a.party == Party.social_democratic)
			a.modifies[172] = 3;
		a.modifies[173] = 1;
		a.modifies[174] = 1;
		a.modifies[175] = 1;
		if (a.party == Party.socialist)
			a.modifies[176] = 3;
		a.modifies[177] = 1;
		if (a.party == Party.socialist)
			a.modifies[178] = 3;
		a.modifies[179] = 1;
		a.modifies[180] = 5;
		if (a.party == Party.nationalist)
			a.modifies[181] = 3;
		a.modifies[182] = 1;
		if (a.party == Party.nationalist)
			a.modifies[183] = 3;
		a.modifies[184] = 1;
		a.modifies[185] = 1;
		if (a.party == Party.communist)
			a.modifies[186] = 3;
		a.modifies[187] = 1;
		if (a.party == Party.communist)
			a.modifies[188] = 3;
		a.modifies[189] = 1;
		// Set after the floor loop above, which covers factions 0..6 only.
		a.factions[7].rel[(int)a.party] = 200;
		a.modifies[207] = 8000;
		a.modifies[208] = 8000;
		a.modifies[209] = 8000;
		a.modifies[115] = 700;
		a.modifies[116] = 750;
		a.modifies[117] = 600;
		a.modifies[118] = 600;
		a.modifies[119] = 800;
		// Each graph gets one starting point, so later turns append to lists that are not empty.
		a.graph_budget.Add(3500f);
		a.graph_party0_elections.Add(0f);
		a.graph_party1_elections.Add(0f);
		a.graph_party2_elections.Add(0f);
		a.graph_party3_elections.Add(0f);
		a.graph_party4_elections.Add(0f);
		a.graph_party5_elections.Add(0f);
		a.graph_party6_elections.Add(0f);
		float[] center = new float[3];

		// Sums class populations per class across regions, raises class_data 6..8 by 200 in each
		// region, and gives each region a new lifeData whose first entry is the computed life
		// expectancy.
		for (int i = 0; i < a.regions.Length; i++)
		{
			center[0] += a.regions[i].class_population[0];
			center[1] += a.regions[i].class_population[1];
			center[2] += a.regions[i].class_population[2];
			a.regions[i].class_data[6] += 200;
			a.regions[i].class_data[7] += 200;
			a.regions[i].class_data[8] += 200;
			a.regions[i].lifeData = new IntArray(520, 900, 1);
			a.regions[i].lifeData[0] = (int)GameUtils.CalculateLifeExpectancy(a.regions[i]);
		}

		a.graphLefeExpectancy = new System.Collections.Generic.List<float>();
		a.graphLefeExpectancy.Add(GameUtils.GetAvrgLifeExpectancy(a));

		// These totals equal the sums in center, held as ints.
		int[] people = new int[3];
		people[0] = a.regions.Sum(b => b.class_population[0]);
		people[1] = a.regions.Sum(b => b.class_population[1]);
		people[2] = a.regions.Sum(b => b.class_population[2]);

		a.graph_low_cl.Add(center[0]);
		a.graph_moddle_cl.Add(center[1]);
		a.graph_high_cl.Add(center[2]);
		// Population-weighted average of class_data[6]/10, in integer arithmetic. Example: regions
		// of 100 and 300 people with 400 and 600 give (4000 + 18000) / 400 = 55.
		a.graph_low_dost.Add(a.regions.Sum(b => b.class_population.Sum() * b.class_data[6] / 10) / people.Sum());
		a.graph_moddle_dost.Add(a.regions.Sum(b => b.class_population.Sum() * b.class_data[7] / 10) / people.Sum());
		a.graph_high_dost.Add(a.regions.Sum(b => b.class_population.Sum() * b.class_data[8] / 10) / people.Sum());

		a.graph_type_gos.Add(GameUtils.GetNumberOfBusiness(0, a));
		a.graph_type_smesh.Add(GameUtils.GetNumberOfBusiness(1, a));
		a.graph_type_kr.Add(GameUtils.GetNumberOfBusiness(2, a));
		a.graph_type_ko.Add(GameUtils.GetNumberOfBusiness(3, a));
		a.graph_type_small.Add(GameUtils.GetNumberOfBusiness(4, a));

		System.DateTime this_date = new System.DateTime(1991, 08, 31);
		// Adds one starting entry to the election history.
		a.elections.Add(new ElectionHistory() { date = this_date, party = 1, percent = 89 });

		a.ministers[0].nado = 600;
		a.somethings[627] = -1;
		a.somethings[628] = -1;
		a.somethings[629] = -1;

		// Three coalitions with no members.
		a.coalitions = new Coalition[] {
	  new Coalition(false, -1, -1, 0),
	  new Coalition(false, -1, -1, 0),
	  new Coalition(false, -1, -1, 0),
		};

		// Scenario adjustments are applied after FreedomChanges has run on the seeded state.
		GameUtils.FreedomChanges(a);
		// In scenario 0 the player holds the presidency and every minister post and gets extra
		// money and admin. Every other party among indices 0..6 is set to money 100 and admin 0.
		if (a.scenario == 0)
		{
			a.prez_num = (int)a.party;
			a.parties[(int)a.party].money += 6000;
			a.parties[(int)a.party].admin += 3000;
			a.somethings[287] = 150;

			for (int i = 0; i < a.ministers.Length; i++)
			{
				a.ministers[i].owner = (int)a.party;
			}

			for (int i = 0; i < 7; i++)
			{
				if (i != (int)a.party)
				{
					a.parties[i].money = 100;
					a.parties[i].admin = 0;
				}
			}
			a.modifies[76] = 0;
		}
		else if (a.scenario == 1)
		{
			a.modifies[77] = 0;
			a.somethings[287] = 100;
			a.parties[(int)a.party].money += 3000;
		}
		else if (a.scenario == 2 || a.scenario == 5)
		{
			a.parties[(int)a.party].money += 2000;
			a.modifies[78] = 0;
			a.somethings[287] = 34;
		}
		else if (a.scenario == 3)
		{
			a.modifies[79] = 0;
		}
		else if (a.scenario == 4)
		{
			a.modifies[80] = 0;
		}
		if (a.scenario == 5)
		{
			a.somethings[547] = -1;
			a.somethings[548] = -1;
			a.somethings[549] = -1;
			a.somethings[550] = -1;
			a.somethings[551] = -1;
		}
		a.graph_promka.Add(79f);
		a.graph_vvp.Add(32.0f);
		a.graph_vvp_people.Add(2200.0f);
		a.graph_ichr.Add(0.7f);

		// The event result and event arrays are sized to match events_done.
		a.eventResults = new int[a.events_done.Length];
		a.events = new EventsClass[a.events_done.Length];
		// Allocates 5000 decision slots before CreateDecisions fills them.
		a.decisions = new Decision[5000];
		a.CreateDecisions();

		// Neighbour i takes its name from system_text[1657 + i]; for example, neighbour 3 reads
		// entry 1660.
		a.neighbors = new Neighbors[8];
		for (int i = 0; i < a.neighbors.Length; i++)
		{
			a.neighbors[i] = new Neighbors();
			a.neighbors[i].name = LanguageManager.inst.system_text[1657 + i];
		}

		for (int i = 0; i < a.events.Length; i++)
			a.events[i] = new EventsClass();

		a.neighbors[1].name = LanguageManager.inst.system_text[1657 + 1];
		a.neighbors[2].name = LanguageManager.inst.system_text[1657 + 2];
		a.neighbors[3].name = LanguageManager.inst.system_text[1657 + 3];
		a.neighbors[4].name = LanguageManager.inst.system_text[1657 + 4];
		a.neighbors[5].name = LanguageManager.inst.system_text[1657 + 5];
		a.neighbors[6].name = LanguageManager.inst.system_text[1657 + 6];
	}
	/// <summary>
	/// Puts the title into main_text, lays out the body through RepaintText, and shows or hides
	/// each answer button by its id.
	/// </summary>
	private void RepaintEventInfo(int name, int text, int[] ans)
	{
		main_text.text = LanguageManager.inst.event_text[name];
		// The newline is passed as format argument {0}, so a {0} in an event string becomes a line
		// break.
		RepaintText(string.Format(LanguageManager.inst.event_text[text], '\n'));

		for (int i = 0; i < 3; i++)
		{
			if (ans[i] != -1)
			{
				g_answers[i].SetActive(true);
				answers[i].text = LanguageManager.inst.event_text[ans[i]];
			}
			else
			{
				g_answers[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Moves to the result stage. It relabels the first two buttons, applies the answer to the
	/// GameState, and shows both the result paragraph and the extra result line.
	/// </summary>
	private void ProcessEvent(int ans)
	{
		stage = 01;
		// During the result stage the first two buttons carry gui_text labels. Any non-negative
		// press then continues, and the third button is hidden below.
		answers[0].text = LanguageManager.inst.gui_text[337];
		answers[1].text = LanguageManager.inst.gui_text[338];
		answers[2].text = null;
		// Must run before GetEventResult, which reads now_event; the call can also advance now_i
		// and repaint the years.
		int num = GetPrologueEventRes(GlobalScript.inst.gameState, now_event, ans);
		RepaintText(string.Format(LanguageManager.inst.event_text[num], '\n'));
		res_text.gameObject.SetActive(true);
		g_answers[2].SetActive(false);

		res_text.text = GetEventResult(ans);
	}

	/// <summary>
	/// Extra result line at 4481 + now_event * 3 + ans. Example: event 5, answer 2 reads entry
	/// 4498.
	/// </summary>
	private string GetEventResult(int ans)
	{
		return string.Format(LanguageManager.inst.event_text[4481 + now_event * 3 + ans], '\n');
	}
	/// <summary>
	/// Scroll callback: places the text by interpolating between the two stored y positions with
	/// the scroll factor k_now, keeping x and z.
	/// </summary>
	void IScrollReceiver.Repaint()
	{
		textMesh.transform.localPosition = new Vector3(textMesh.transform.localPosition.x, Utils.Lerp(min_textmesh_position_y, max_textmesh_position_y, scrollScript.k_now), textMesh.transform.localPosition.z);
	}


	/// <summary>
	/// Wraps the text, then either pins it at the rest position or enables scrolling and computes
	/// the scroll range from the number of overflowing lines.
	/// </summary>
	private void RepaintText(string text)
	{
		fontMaterial.SetFloat("max_y", text_max.transform.position.y);
		fontMaterial.SetFloat("min_y", text_min.transform.position.y);
		fontMaterial.SetFloat("max_y", text_max.transform.position.y);
		fontMaterial.SetFloat("min_y", text_min.transform.position.y);
		
		int number_of_lines = 0;
		// MessageManager.Perenos returns the wrapped text and reports the line count through
		// number_of_lines; the wrap width is max_length / characterSize.
		textMesh.text = MessageManager.Perenos(font, max_length / textMesh.characterSize, text, textMesh.fontSize, ref number_of_lines);

		// Seven lines or fewer fit: the scroll system is switched off and the text returns to its
		// rest position.
		if (number_of_lines <= max_lines)
		{
			is_scrolled = false;
			ScrollSystem.SetActive(false);
			textMesh.transform.localPosition = new Vector3(textMesh.transform.localPosition.x, max_textmesh_position_y, textMesh.transform.localPosition.z);
		}
		else
		{
			is_scrolled = true;
			ScrollSystem.SetActive(true);
			// Example: baseheight 2.0, characterSize 0.1 and 10 lines put the end position 2.0 *
			// 0.1 * 3 = 0.6 above the rest position.
			min_textmesh_position_y = max_textmesh_position_y + baseheight * textMesh.characterSize * (number_of_lines - max_lines);
			// Sets the scroll factor to 1, then places the text using the resulting k_now.
			scrollScript.SetK(1);
			textMesh.transform.localPosition = new Vector3(textMesh.transform.localPosition.x, Utils.Lerp(min_textmesh_position_y, max_textmesh_position_y, scrollScript.k_now), textMesh.transform.localPosition.z);

		}
	}
}
