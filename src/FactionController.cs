/*
 * Drives a faction panel in which a row of selector buttons picks one of nine pages (factions 0 to
 * 6, faction 7 with its own action set, and a research page at 8), while a five-by-five grid of
 * action buttons edits the shared GlobalScript.inst.gameState for the player's party. OnButtonDown
 * decodes the pressed button's number and sends it to ButtonThis, ButtonNaz or the research
 * handler; each changes game state and then repaints. OnButtonEnter builds a popup that lists the
 * same requirements as check marks, and OnButtonExit hides it. Repaint hands pages 8 and 7 to
 * RepaintResearch and RepaintNaz, and otherwise paints the regular grid, unlocking columns as the
 * faction's relation with the player rises. Stored values are kept in tenths, so a stored 1000 is
 * displayed as 100.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Buttons report to this class only with an integer number. Numbers 0 to 8 are page selectors
/// stamped by SetObject, and 16 to 18 are fixed buttons. Grid cells are numbered 10*(column+1)+row,
/// and the code decodes them to action = row + 5*column; for example num 34 is column 2, row 4,
/// action 14.
/// </summary>
public class FactionController : ObjectSettingsScipt, IButtonPressReceiver
{
	/// <summary>
	/// Summary lines at the top of the panel. The repaint methods write indices 0 to 5, so the
	/// array assigned to this field must hold at least six entries.
	/// </summary>
	public TextMesh[] info_text = new TextMesh[4];
	/// <summary>
	/// Grid column 0. Each of the five column arrays holds rows 0 to 4; column c answers to button
	/// numbers 10*(c+1) to 10*(c+1)+4, and its labels sit in actions_buttons_text at index row +
	/// 5*c.
	/// </summary>
	public SimpleButtonScript[] actions_buttons_column_0 = new SimpleButtonScript[5];
	public SimpleButtonScript[] actions_buttons_column_1 = new SimpleButtonScript[5];
	public SimpleButtonScript[] actions_buttons_column_2 = new SimpleButtonScript[5];
	public SimpleButtonScript[] actions_buttons_column_3 = new SimpleButtonScript[5];
	public SimpleButtonScript[] actions_buttons_column_4 = new SimpleButtonScript[5];
	/// <summary>
	/// One label per grid cell, indexed by action number (row + 5*column), so entries 0 to 24 line
	/// up with actions 0 to 24 in ButtonThis, ButtonNaz and the research slots.
	/// </summary>
	public TextMesh[] actions_buttons_text = new TextMesh[25];
	/// <summary>
	/// Column headers. Repaint and RepaintNaz fill all five with 0, 25, 50, 75 and 100, which are
	/// the relation thresholds in displayed units. RepaintResearch writes its own labels into the
	/// first three and blanks the other two.
	/// </summary>
	public TextMesh[] border_indication;
	/// <summary>
	/// These objects are shown only while a regular faction (0 to 6) is available to the player's
	/// party, using the table in Repaint. RepaintResearch and RepaintNaz hide them.
	/// </summary>
	public GameObject[] coupDetat = new GameObject[2];
	/// <summary>
	/// Current page: 0 to 6 are regular factions, 7 is the faction handled by ButtonNaz, and 8 is
	/// research. It indexes state.factions and offsets into somethings, so it must stay within 0 to
	/// 8. It starts at 0, so Awake paints faction 0 first.
	/// </summary>
	private int selected_faction;
	public InfoController infoController;
	public AdvancedScrollController advancedScrollController;
	/// <summary>
	/// The order of the checks matters. Selectors (0 to 8) are matched first, then the fixed
	/// buttons 18, 17 and 16, and only then grid cells. The fixed buttons must be caught before
	/// grid decoding, because num % 10 would otherwise read them as actions 8, 7 and 6.
	/// </summary>
	void IButtonPressReceiver.OnButtonDown(int num)
	{
		// Choosing a page only changes selected_faction and repaints. No game state is changed
		// here.
		if (num <= 8)
		{
			this.selected_faction = num;
			this.Repaint();
		}
		else
		{
			if (num == 18)
			{
				if (this.selected_faction <= 7)
				{
					// Factions 0 to 7 open the manual with their own index. The research page uses
					// a different first argument and index 0.
					ManualController.OpenManual(1, this.selected_faction, 8);
				}
				else
				{
					ManualController.OpenManual(2, 0, 8);
				}
			}
			else if (num == 17 || num == 16)
			{
				if (this.selected_faction <= 7)
				{
					if (num == 17)
					{
						// Button 17 needs both the faction's slot at 11 + f and its slot at 18 + f
						// to be zero or less. For faction 2 these are somethings[13] and
						// somethings[20].
						if (GlobalScript.inst.gameState.somethings[11 + this.selected_faction] <= 0 && GlobalScript.inst.gameState.somethings[18 + this.selected_faction] <= 0)
						{
							// Mode 1 is stored for button 17 and mode 2 for button 16, in the same
							// slot.
							GlobalScript.inst.gameState.somethings[11 + this.selected_faction] = 1;
							SceneManager.LoadSceneAsync(5);
						}
					}
					else if (num == 16 && GlobalScript.inst.gameState.somethings[18 + this.selected_faction] > 0)
					{
						GlobalScript.inst.gameState.somethings[11 + this.selected_faction] = 2;
						SceneManager.LoadSceneAsync(5);
					}
				}
			}
			else if (this.selected_faction == 8)
			{
				// A topic can be chosen only when somethings[210] holds the player's party index;
				// the same value colors the research selector in SetObject.
				if (GlobalScript.inst.gameState.somethings[210] == (int)GlobalScript.inst.gameState.party)
				{
					// Column 0 (num below 20) is always open, column 1 opens at the first year
					// check, and columns 2 to 4 open at the second. These are the same year checks
					// RepaintResearch uses to enable buttons.
					if (num < 20 || (num < 30 && GlobalScript.inst.gameState.date.Year >= 1995) || GlobalScript.inst.gameState.date.Year >= 2000)
					{
						// Maps the button to research slot 166 + row + 5*(column-1). For example,
						// num 23 gives 166 + 3 + 5 = 174. Column 0 (num 10..14) maps onto
						// 166..170, so the else branch handles it with 166 + row. A topic at 20
						// or more counts as finished and cannot be chosen again.
						if (num / 10 > 1 && GlobalScript.inst.gameState.somethings[166 + num % 10 + 5 * (num / 10 - 1)] <= 19)
						{
							// A topic still at 0 or below is marked as started with 1. A topic
							// already in progress keeps its value, so switching back to it does
							// not lose progress.
							if (GlobalScript.inst.gameState.somethings[166 + num % 10 + 5 * (num / 10 - 1)] < 1)
							{
								GlobalScript.inst.gameState.somethings[166 + num % 10 + 5 * (num / 10 - 1)] = 1;
							}
							// The slot index itself is stored, not the row. RepaintResearch reads
							// the progress through somethings[somethings[211]] and the label
							// through index - 166 + 639.
							GlobalScript.inst.gameState.somethings[211] = 166 + num % 10 + 5 * (num / 10 - 1);
						}
						else if (num / 10 <= 1 && GlobalScript.inst.gameState.somethings[166 + num % 10] <= 19)
						{
							if (GlobalScript.inst.gameState.somethings[166 + num % 10] < 1)
							{
								GlobalScript.inst.gameState.somethings[166 + num % 10] = 1;
							}
							// Column 0 path: num 13 selects slot 169.
							GlobalScript.inst.gameState.somethings[211] = 166 + num % 10;
						}
					}
				}
				// The page is repainted after every research click, including clicks refused by
				// the ownership or year checks, so the display always matches the current state.
				this.RepaintResearch();
			}
			else if (this.selected_faction == 7)
			{
				// The action number is decoded the same way as in ButtonNaz and OnButtonEnter: num
				// 31 gives 1 + 5*2 = 11.
				int action = 0;
				if (num / 10 > 1)
				{
					action = num % 10 + 5 * (num / 10 - 1);
				}
				else
				{
					action = num % 10;
				}
				// Integer mean of data[2] over regions 1, 3 and 4 only. For example 700, 820 and
				// 905 sum to 2425 and give 808.
				int averageSupport = (GlobalScript.inst.gameState.regions[1].data[2] + GlobalScript.inst.gameState.regions[3].data[2] + GlobalScript.inst.gameState.regions[4].data[2]) / 3;
				// Rows 0 and 1 of columns 1 to 4 (actions 5, 6, 10, 11, 15, 16, 20, 21) are gated
				// by the faction's relation with the player. Rows 2 to 4 of those columns are
				// gated by average support. Column 0 (actions 0 to 4) passes without a gate.
				bool needsRelation = action == 5 || action == 6 || action == 10 || action == 11 || action == 15 || action == 16 || action == 20 || action == 21;
				// The threshold is 250 per column after the first, so num 31 (column 2) needs a
				// relation of at least 500. If it falls short, the click is ignored and nothing is
				// repainted.
				if (needsRelation && action > 4 && (num / 10 - 1) * 250 > GlobalScript.inst.gameState.factions[this.selected_faction].rel[(int)GlobalScript.inst.gameState.party])
				{
					return;
				}
				// Support-gated cells are refused only when both tests fail: average support is
				// below the threshold and relation is strictly above it. With num 32 (threshold
				// 500), average 400 with relation 600 is refused, while average 400 with relation
				// 300 passes.
				if (!needsRelation && action > 4 && (num / 10 - 1) * 250 > averageSupport && (num / 10 - 1) * 250 < GlobalScript.inst.gameState.factions[this.selected_faction].rel[(int)GlobalScript.inst.gameState.party])
				{
					return;
				}
				if (action == 21 || action == 23)
				{
					return;
				}
				// ButtonNaz decodes the action again from num and applies it to the shared state.
				this.ButtonNaz(GlobalScript.inst.gameState, num);
				this.RepaintNaz(GlobalScript.inst.gameState);
			}
			else
			{
				// Every regular-faction cell needs a relation of at least 250 times its column
				// index. Column 0 therefore needs only a non-negative relation, and column 4 needs
				// 1000 (displayed as 100).
				if ((num / 10 - 1) * 250 > GlobalScript.inst.gameState.factions[this.selected_faction].rel[(int)GlobalScript.inst.gameState.party])
				{
					return;
				}
				// Decides whether the player's party may deal with this faction at all. The same
				// table appears in OnButtonEnter and Repaint, and the three copies must stay
				// identical for the greyed-out buttons to match what a click does.
				bool available = false;
				if (this.selected_faction == 0)
				{
					// Only a communist player is shut out of faction 0.
					available = !(GlobalScript.inst.gameState.party == Party.communist);
				}
				else if (this.selected_faction == 1)
				{
					available = (GlobalScript.inst.gameState.party != Party.social_democratic && GlobalScript.inst.gameState.party != Party.socialist);
				}
				else if (this.selected_faction == 2)
				{
					available = (GlobalScript.inst.gameState.party != Party.social_democratic && GlobalScript.inst.gameState.party != Party.nationalist);
				}
				else if (this.selected_faction == 3)
				{
					// Faction 3 also requires event 480 to be done, and it excludes party value 0
					// as well as conservative and communist players.
					available = (GlobalScript.inst.gameState.events_done[480] && (int)GlobalScript.inst.gameState.party != 0 && GlobalScript.inst.gameState.party != Party.conservative && GlobalScript.inst.gameState.party != Party.communist);
				}
				else if (this.selected_faction == 4)
				{
					available = !(GlobalScript.inst.gameState.party == Party.socialist);
				}
				else if (this.selected_faction == 5)
				{
					// Faction 5 excludes party value 0 and communist players.
					available = ((int)GlobalScript.inst.gameState.party != 0 && GlobalScript.inst.gameState.party != Party.communist);
				}
				else if (this.selected_faction == 6)
				{
					available = (GlobalScript.inst.gameState.party != Party.conservative && GlobalScript.inst.gameState.party != Party.liberal);
				}
				// The relation check above has already run, so an available faction receives only
				// clicks whose column is unlocked.
				if (available)
				{
					this.ButtonThis(GlobalScript.inst.gameState, num);
				}
				else
				{
					// When the faction is unavailable the click is ignored without a repaint.
					// Repaint has already disabled the whole grid in that case.
					return;
				}
				// This full repaint refreshes the ally, the info lines and the column unlocking,
				// since ButtonThis can change relations with several factions at once.
				this.Repaint();
			}
		}
	}
	/// <summary>
	/// Applies faction 7's grid actions to the given state. Costs come from the player's party
	/// (money, admin, data[0]), and effects change this faction's relation with the player and
	/// every region whose naz_men flag is set. Only actions 5 and 8 check a balance first; the
	/// other branches subtract unconditionally. Action numbers that have no branch change nothing
	/// and just lead to the repaint at the end.
	/// </summary>
	private void ButtonNaz(GameState state, int num)
	{
		// The action number is decoded the same way as in OnButtonDown; for example num 24 gives 4
		// + 5 = 9.
		int action = 0;
		if (num / 10 > 1)
		{
			action = num % 10 + 5 * (num / 10 - 1);
		}
		else
		{
			action = num % 10;
		}
		if (action == 0)
		{
			// Action 0 buys 5 relation (0.5 displayed) for 100 money.
			state.parties[(int)state.party].money -= 100;
			state.factions[this.selected_faction].rel[(int)state.party] += 5;
		}
		else if (action == 1)
		{
			// Action 1 buys the same 5 relation for 50 admin.
			state.parties[(int)state.party].admin -= 50;
			state.factions[this.selected_faction].rel[(int)state.party] += 5;
		}
		else if (action == 3)
		{
			// Actions 3 and 4 trade 5 relation for +10 data[2] and -3 class_data[3] in each
			// flagged region. Action 3 is paid in money and action 4 in admin.
			state.parties[(int)state.party].money -= 100;
			state.factions[this.selected_faction].rel[(int)state.party] -= 5;
			foreach (Region region in state.regions)
			{
				if (region.naz_men)
				{
					// Only regions with naz_men set are touched. Region 4 loses that flag through
					// action 24, so it is left out afterwards.
					region.data[2] += 10;
					region.class_data[3] -= 3;
				}
			}
		}
		else if (action == 4)
		{
			state.parties[(int)state.party].admin -= 50;
			state.factions[this.selected_faction].rel[(int)state.party] -= 5;
			foreach (Region region in state.regions)
			{
				if (region.naz_men)
				{
					region.data[2] += 10;
					region.class_data[3] -= 3;
				}
			}
		}
		else if (action == 5)
		{
			// The check requires data[0] above 100, not just the 50 spent, so 101 is the smallest
			// balance that allows the action and it leaves 51.
			if (state.parties[(int)state.party].data[0] > 100)
			{
				state.parties[(int)state.party].data[0] -= 50;
				state.factions[this.selected_faction].rel[(int)state.party] += 8;
				foreach (Region region in state.regions)
				{
					if (region.naz_men)
					{
						region.class_data[4] -= 3;
					}
				}
			}
		}
		else if (action == 6)
		{
			// Action 6 costs 100 money and 100 admin for the largest relation gain in column 1
			// (+12).
			state.parties[(int)state.party].money -= 100;
			state.parties[(int)state.party].admin -= 100;
			state.factions[this.selected_faction].rel[(int)state.party] += 12;
			foreach (Region region in state.regions)
			{
				if (region.naz_men)
				{
					region.class_data[4] -= 3;
				}
			}
		}
		else if (action == 8)
		{
			// Action 8 uses the same data[0] check as action 5 but lowers relation by 8 and raises
			// data[2] by 15 in flagged regions.
			if (state.parties[(int)state.party].data[0] > 100)
			{
				state.parties[(int)state.party].data[0] -= 50;
				state.factions[this.selected_faction].rel[(int)state.party] -= 8;
				foreach (Region region in state.regions)
				{
					if (region.naz_men)
					{
						region.data[2] += 15;
					}
				}
			}
		}
		else if (action == 9)
		{
			// Action 9 pays money and admin, loses 12 relation, and changes both data[2] and
			// class_data[3] in each flagged region.
			state.parties[(int)state.party].money -= 100;
			state.parties[(int)state.party].admin -= 100;
			state.factions[this.selected_faction].rel[(int)state.party] -= 12;
			foreach (Region region in state.regions)
			{
				if (region.naz_men)
				{
					region.data[2] += 15;
					region.class_data[3] -= 9;
				}
			}
		}
		else if (action == 10)
		{
			// Action 10 costs 100 relation (10 displayed) and lowers data[2] by 10 per flagged
			// region. Action 11 makes the same region change for 300 money instead.
			state.factions[this.selected_faction].rel[(int)state.party] -= 100;
			foreach (Region region in state.regions)
			{
				if (region.naz_men)
				{
					region.data[2] -= 10;
				}
			}
		}
		else if (action == 11)
		{
			state.parties[(int)state.party].money -= 300;
			foreach (Region region in state.regions)
			{
				if (region.naz_men)
				{
					region.data[2] -= 10;
				}
			}
		}
		else if (action == 13)
		{
			// Action 13 costs 12 relation and raises class_data[3] by 25 while lowering data[2] by
			// 10 in each flagged region.
			state.factions[this.selected_faction].rel[(int)state.party] -= 12;
			foreach (Region region in state.regions)
			{
				if (region.naz_men)
				{
					region.data[2] -= 10;
					region.class_data[3] += 25;
				}
			}
		}
		else if (action == 14)
		{
			// Action 14 pays all three resources and gains 15 relation, while data[2] drops by 50
			// and data[1] by 5 in each flagged region.
			state.parties[(int)state.party].money -= 100;
			state.parties[(int)state.party].admin -= 100;
			state.parties[(int)state.party].data[0] -= 50;
			state.factions[this.selected_faction].rel[(int)state.party] += 15;
			foreach (Region region in state.regions)
			{
				if (region.naz_men)
				{
					region.data[2] -= 50;
					region.data[1] -= 5;
				}
			}
		}
		else if (action == 15)
		{
			// Actions 15, 18 and 19 flip a flag between 0 and 1. Any nonzero value, even a
			// negative one, is cleared back to 0. RepaintNaz and OnButtonEnter show a flag as on
			// when it is above 0.
			if (state.somethings[448] == 0)
			{
				state.somethings[448] = 1;
			}
			else
			{
				state.somethings[448] = 0;
			}
		}
		else if (action == 16)
		{
			// A negative lawIndex means there is no law to propose. The player's party also needs
			// at least one deputy. The relation, admin and region changes below happen only when a
			// proposal is actually made.
			int lawIndex = GameUtils.LawFactionNo(state, GlobalScript.inst.gameRules, this.selected_faction);
			if (lawIndex >= 0 && state.deputies[(int)state.party] > 0)
			{
				int[] proposedLaws = new int[34];
				int[] votes = new int[7];
				// This action raises admin instead of spending it: +5 admin and +10 relation per
				// proposal.
				state.factions[this.selected_faction].rel[(int)state.party] += 10;
				state.parties[(int)state.party].admin += 5;
				foreach (Region region in state.regions)
				{
					if (region.naz_men)
					{
						region.data[2]--;
					}
				}
				for (int i = 0; i < 7; i++)
				{
					votes[i] = 0;
				}
				// Copies the current settings so that only the law tied to this faction differs.
				// The whole set is then handed to the vote with all seven vote counts at zero.
				GlobalScript.inst.gameState.laws.CopyTo(proposedLaws, 0);
				// The proposed value is the faction's own entry for that law in the rules table.
				proposedLaws[lawIndex] = GlobalScript.inst.gameRules.laws[lawIndex].factions[this.selected_faction];
				LawsVotingController.PlayerProposeFixedLaws(proposedLaws, votes);
			}
		}
		else if (action == 18)
		{
			if (state.somethings[450] == 0)
			{
				state.somethings[450] = 1;
			}
			else
			{
				state.somethings[450] = 0;
			}
		}
		else if (action == 19)
		{
			if (state.somethings[451] == 0)
			{
				state.somethings[451] = 1;
			}
			else
			{
				state.somethings[451] = 0;
			}
		}
		else if (action == 20)
		{
			// Slot 445 holds -1 when off and the faction index (7 on this page) when on. Any value
			// other than -1, including 0, switches it back to -1.
			if (state.somethings[445] == -1)
			{
				state.somethings[445] = this.selected_faction;
			}
			else
			{
				state.somethings[445] = -1;
			}
		}
		else if (action == 21)
		{
			// Action 21 sets modifies[215] to 1 only when every condition holds and the flag is
			// not already set. Otherwise, including a second press while it is set, the flag is
			// cleared to 0, so the button works as a toggle.
			if (this.selected_faction == 7 && state.modifies[215] <= 0 && state.ministers[0].owner == (int)state.party && state.factions[this.selected_faction].rel[(int)state.party] >= 1000 && (state.date.Year > 1992 || state.date.Month >= 4))
			{
				state.modifies[215] = 1;
			}
			else
			{
				state.modifies[215] = 0;
			}
		}
		else if (action == 23)
		{
			// Action 23 needs laws[31] at 0, laws[21] at 4, data[0] equal to the player's party in
			// at least one of regions 0 to 4, an average data[2] above 950 over regions 1, 3 and
			// 4, and the date check. If any condition fails, or the flag is already set, the flag
			// is cleared.
			if (this.selected_faction == 7 && state.modifies[216] <= 0 && state.laws[31] == 0 && state.laws[21] == 4 && (state.regions[0].data[0] == (int)state.party || state.regions[1].data[0] == (int)state.party || state.regions[2].data[0] == (int)state.party || state.regions[3].data[0] == (int)state.party || state.regions[4].data[0] == (int)state.party) && (state.regions[1].data[2] + state.regions[3].data[2] + state.regions[4].data[2]) / 3 > 950 && (state.date.Year > 1992 || state.date.Month >= 4))
			{
				state.modifies[216] = 1;
			}
			else
			{
				state.modifies[216] = 0;
			}
		}
		else if (action == 24)
		{
			// Action 24 needs ministers 1 and 3, plus one of these: both prez_num and minister 0,
			// prez_num with laws[19] below 3, or minister 0 with laws[19] above 3. When laws[19]
			// is exactly 3, only the first form works. It is one-shot, because somethings[452] is
			// set here and never cleared.
			if (state.somethings[452] == 0 && state.ministers[1].owner == (int)state.party && state.ministers[3].owner == (int)state.party && ((state.prez_num == (int)state.party && state.ministers[0].owner == (int)state.party) || (state.laws[19] < 3 && state.prez_num == (int)state.party) || (state.laws[19] > 3 && state.ministers[0].owner == (int)state.party)))
			{
				// These writes happen once, and all of them change region 4 only.
				state.somethings[452] = 1;
				state.regions[4].class_data[3] -= 250;
				state.regions[4].class_data[4] -= 250;
				state.regions[4].class_data[5] -= 250;
				state.regions[4].data[1] += 250;
				// Some of these values are overwritten with absolute values rather than shifted,
				// so region 4's data[2] and data[8] end at 0 whatever they were before.
				state.regions[4].data[2] = 0;
				state.regions[4].data[3] -= 500;
				state.regions[4].data[4] -= 250;
				state.regions[4].data[6] += 250;
				state.regions[4].data[8] = 0;
				// Clearing naz_men removes region 4 from every later flagged-region effect in this
				// method.
				state.regions[4].naz_men = false;
				// Integer division, so a class population of 1003 becomes 250.
				state.regions[4].class_population[1] = state.regions[4].class_population[1] / 4;
			}
		}
		// Repaints from the global state, which is the state OnButtonDown passed in.
		this.RepaintNaz(GlobalScript.inst.gameState);
	}
	/// <summary>
	/// Applies a regular faction's (0 to 6) grid action. Each branch checks its own condition and
	/// sets applied when it takes effect; the block after the chain then lowers the player's
	/// relation with that faction's rivals. Failed checks, toggles being switched off, and action
	/// 23 leave applied false, so they carry no rival penalty.
	/// </summary>
	private void ButtonThis(GameState state, int num)
	{
		// The action number is decoded the same way as in the other handlers; num 41 gives 1 + 15
		// = 16.
		int action = 0;
		if (num / 10 > 1)
		{
			action = num % 10 + 5 * (num / 10 - 1);
		}
		else
		{
			action = num % 10;
		}
		bool applied = false;
		if (action == 0)
		{
			// data[4] is only capped by this check, not clamped: at 999, one use takes it to 1002.
			if (state.parties[(int)state.party].money >= 100 && state.factions[this.selected_faction].data[4] < 1000)
			{
				state.factions[this.selected_faction].data[4] += 3;
				// Action 0 gives +25 relation for money, and action 1 gives +30 for admin. Both
				// add 3 to data[4].
				state.factions[this.selected_faction].rel[(int)state.party] += 25;
				state.parties[(int)state.party].money -= 100;
				applied = true;
			}
		}
		else if (action == 1)
		{
			if (state.parties[(int)state.party].admin >= 100 && state.factions[this.selected_faction].data[4] < 1000)
			{
				state.factions[this.selected_faction].data[4] += 3;
				state.factions[this.selected_faction].rel[(int)state.party] += 30;
				state.parties[(int)state.party].admin -= 100;
				applied = true;
			}
		}
		else if (action == 5)
		{
			// Needs all three our_popularity entries above 10. Which class support is removed
			// depends on the faction: class 0 by 2 for factions 0 and 3, class 1 by 2 for factions
			// 1, 2 and 4, and class 0 by 3 for factions 5 and 6.
			if (state.our_popularity[0] > 10 && state.our_popularity[1] > 10 && state.our_popularity[2] > 10 && state.factions[this.selected_faction].data[1] < 1000)
			{
				state.factions[this.selected_faction].data[1] += 5;
				state.factions[this.selected_faction].rel[(int)state.party] += 20;
				if (this.selected_faction == 0 || this.selected_faction == 3)
				{
					foreach (Region region in state.regions)
					{
						// The support is removed in every region, not only flagged ones.
						region.class_support[0].Remove((int)state.party, 2);
					}
				}
				else if (this.selected_faction == 1 || this.selected_faction == 2 || this.selected_faction == 4)
				{
					foreach (Region region in state.regions)
					{
						region.class_support[1].Remove((int)state.party, 2);
					}
				}
				else if (this.selected_faction == 5 || this.selected_faction == 6)
				{
					foreach (Region region in state.regions)
					{
						region.class_support[0].Remove((int)state.party, 3);
					}
				}
				applied = true;
			}
		}
		else if (action == 6)
		{
			// The check asks only for data[0] above 0 but spends 50, so a balance of 20 ends at
			// -30.
			if (state.parties[(int)state.party].data[0] > 0 && state.factions[this.selected_faction].data[1] < 1000)
			{
				state.factions[this.selected_faction].data[1] += 5;
				state.factions[this.selected_faction].rel[(int)state.party] += 20;
				state.parties[(int)state.party].data[0] -= 50;
				applied = true;
			}
		}
		else if (action == 10)
		{
			if (state.factions[this.selected_faction].data[4] > 0 && state.deputies[(int)state.party] > 0)
			{
				// The 50 is taken from data[4] before the law lookup. It is therefore spent even
				// when LawFactionNo returns a negative index and no vote starts, while applied is
				// set only when a proposal is made.
				state.factions[this.selected_faction].data[4] -= 50;
				int lawIndex = GameUtils.LawFactionNo(state, GlobalScript.inst.gameRules, this.selected_faction);
				if (lawIndex >= 0 && state.deputies[(int)state.party] > 0)
				{
					// Builds a full copy of the current laws with the faction's preferred value in
					// one slot, as ButtonNaz action 16 does.
					int[] proposedLaws = new int[34];
					int[] votes = new int[7];
					for (int i = 0; i < 7; i++)
					{
						votes[i] = 0;
					}
					GlobalScript.inst.gameState.laws.CopyTo(proposedLaws, 0);
					proposedLaws[lawIndex] = GlobalScript.inst.gameRules.laws[lawIndex].factions[this.selected_faction];
					LawsVotingController.PlayerProposeFixedLaws(proposedLaws, votes);
					applied = true;
				}
			}
		}
		else if (action == 11)
		{
			// The minister slot the player must own for this toggle depends on the faction. Action
			// 12 below uses a different table, and OnButtonEnter names the same slots in its
			// detail line.
			bool hasMinister = false;
			if (this.selected_faction == 0)
			{
				hasMinister = state.ministers[4].owner == (int)state.party;
			}
			else if (this.selected_faction == 1)
			{
				hasMinister = state.ministers[3].owner == (int)state.party;
			}
			else if (this.selected_faction == 2)
			{
				hasMinister = state.ministers[1].owner == (int)state.party;
			}
			else if (this.selected_faction == 3)
			{
				hasMinister = state.ministers[0].owner == (int)state.party;
			}
			else if (this.selected_faction == 4)
			{
				hasMinister = state.ministers[1].owner == (int)state.party;
			}
			else if (this.selected_faction == 5)
			{
				hasMinister = state.ministers[1].owner == (int)state.party;
			}
			else if (this.selected_faction == 6)
			{
				hasMinister = state.ministers[1].owner == (int)state.party;
			}
			if (hasMinister)
			{
				// Switching off also requires the minister, and only switching on counts as
				// applied.
				if (state.factions[this.selected_faction].data[2] > 0)
				{
					state.factions[this.selected_faction].data[2] = 0;
				}
				else
				{
					state.factions[this.selected_faction].data[2] = 1;
					applied = true;
				}
			}
		}
		else if (action == 12)
		{
			// The minister table for the second toggle differs from action 11's table for factions
			// 3, 4 and 5.
			bool hasMinister = false;
			if (this.selected_faction == 0)
			{
				hasMinister = state.ministers[4].owner == (int)state.party;
			}
			else if (this.selected_faction == 1)
			{
				hasMinister = state.ministers[3].owner == (int)state.party;
			}
			else if (this.selected_faction == 2)
			{
				hasMinister = state.ministers[1].owner == (int)state.party;
			}
			else if (this.selected_faction == 3)
			{
				hasMinister = state.ministers[5].owner == (int)state.party;
			}
			else if (this.selected_faction == 4)
			{
				hasMinister = state.ministers[4].owner == (int)state.party;
			}
			else if (this.selected_faction == 5)
			{
				hasMinister = state.ministers[0].owner == (int)state.party;
			}
			else if (this.selected_faction == 6)
			{
				hasMinister = state.ministers[1].owner == (int)state.party;
			}
			if (hasMinister)
			{
				// The flag lives in data[3], which Repaint shows by highlighting label 12.
				if (state.factions[this.selected_faction].data[3] > 0)
				{
					state.factions[this.selected_faction].data[3] = 0;
				}
				else
				{
					state.factions[this.selected_faction].data[3] = 1;
					applied = true;
				}
			}
		}
		else if (action == 13)
		{
			// Action 13 has no precondition: it always costs 100 relation and adds 34 to
			// somethings[287]. Ten uses reach the 340 that action 23 requires.
			state.factions[this.selected_faction].rel[(int)state.party] -= 100;
			state.somethings[287] += 34;
			applied = true;
		}
		else if (action == 15)
		{
			// Flags for factions 0 to 6 live at somethings[320 + faction]. Switching on needs
			// anti_actions below 2 and raises both it and the counter at 368; switching off lowers
			// neither.
			if (state.somethings[320 + this.selected_faction] > 0)
			{
				state.somethings[320 + this.selected_faction] = 0;
			}
			else if (state.parties[(int)state.party].anti_actions < 2)
			{
				state.parties[(int)state.party].anti_actions++;
				state.somethings[368]++;
				state.somethings[320 + this.selected_faction] = 1;
				applied = true;
			}
		}
		else if (action == 16)
		{
			// Actions 16 to 18 share one cost: 250 of data[1], which must be at least 500, in
			// exchange for +10 data[4]. They differ only in target: every region's class_data 6
			// and 7, countries[0].data[1], or countries[1].data[1].
			if (state.factions[this.selected_faction].data[1] >= 500)
			{
				state.factions[this.selected_faction].data[1] -= 250;
				state.factions[this.selected_faction].data[4] += 10;
				foreach (Region region in state.regions)
				{
					region.class_data[6] += 50;
					region.class_data[7] += 40;
				}
				applied = true;
			}
		}
		else if (action == 17)
		{
			if (state.factions[this.selected_faction].data[1] >= 500)
			{
				state.factions[this.selected_faction].data[1] -= 250;
				state.factions[this.selected_faction].data[4] += 10;
				state.countries[0].data[1] += 100;
				applied = true;
			}
		}
		else if (action == 18)
		{
			if (state.factions[this.selected_faction].data[1] >= 500)
			{
				state.factions[this.selected_faction].data[1] -= 250;
				state.factions[this.selected_faction].data[4] += 10;
				state.countries[1].data[1] += 100;
				applied = true;
			}
		}
		else if (action == 19)
		{
			// Action 19 spends 150 of data[1] and 250 relation. The reward depends on the faction,
			// and faction 6 draws at random one of the six rewards that factions 0 to 5 give.
			if (state.factions[this.selected_faction].data[1] >= 250)
			{
				state.factions[this.selected_faction].data[1] -= 150;
				state.factions[this.selected_faction].rel[(int)state.party] -= 250;
				if (this.selected_faction == 0)
				{
					// Faction 0 gains 500 data[0], faction 1 gains 100 admin, and faction 2 gains
					// 250 money. The three later branches add 1 to a class's support in every
					// region.
					state.parties[(int)state.party].data[0] += 500;
				}
				else if (this.selected_faction == 1)
				{
					state.parties[(int)state.party].admin += 100;
				}
				else if (this.selected_faction == 2)
				{
					state.parties[(int)state.party].money += 250;
				}
				else if (this.selected_faction == 3)
				{
					foreach (Region region in state.regions)
					{
						region.class_support[1].Add((int)state.party, 1);
					}
				}
				else if (this.selected_faction == 4)
				{
					foreach (Region region in state.regions)
					{
						region.class_support[2].Add((int)state.party, 1);
					}
				}
				else if (this.selected_faction == 5)
				{
					foreach (Region region in state.regions)
					{
						region.class_support[0].Add((int)state.party, 1);
					}
				}
				else if (this.selected_faction == 6)
				{
					// Range over integers excludes the upper bound, so roll is 0 to 11 and roll /
					// 2 picks each of the six outcomes with equal chance. For example, roll 7
					// gives 3, the class 1 support gain.
					int roll = UnityEngine.Random.Range(0, 12);
					if (roll / 2 == 0)
					{
						state.parties[(int)state.party].data[0] += 500;
					}
					else if (roll / 2 == 1)
					{
						state.parties[(int)state.party].admin += 100;
					}
					else if (roll / 2 == 2)
					{
						state.parties[(int)state.party].money += 250;
					}
					else if (roll / 2 == 3)
					{
						foreach (Region region in state.regions)
						{
							region.class_support[1].Add((int)state.party, 1);
						}
					}
					else if (roll / 2 == 4)
					{
						foreach (Region region in state.regions)
						{
							region.class_support[2].Add((int)state.party, 1);
						}
					}
					else if (roll / 2 == 5)
					{
						foreach (Region region in state.regions)
						{
							region.class_support[0].Add((int)state.party, 1);
						}
					}
				}
				// Set for every faction once the data[1] check passes, including faction 6
				// whatever it rolled.
				applied = true;
			}
		}
		else if (action == 20)
		{
			// Flags live at somethings[327 + faction]. Unlike action 15, switching on has no
			// anti_actions limit, though it still raises anti_actions and the counter at 368.
			if (state.somethings[327 + this.selected_faction] > 0)
			{
				state.somethings[327 + this.selected_faction] = 0;
			}
			else
			{
				state.parties[(int)state.party].anti_actions++;
				state.somethings[368]++;
				state.somethings[327 + this.selected_faction] = 1;
				applied = true;
			}
		}
		else if (action == 21)
		{
			// The outer check needs data[1] at 1000, an unclaimed somethings[760], and the date
			// check. Each faction then has its own blocking slot checked inside.
			if (this.selected_faction < 8 && state.factions[this.selected_faction].data[1] >= 1000 && state.somethings[760] <= 0 && (state.date.Year > 1992 || state.date.Month >= 4))
			{
				if (this.selected_faction == 0 && state.somethings[762] <= 0)
				{
					// The slot stores faction + 1 so that 0 keeps meaning unclaimed; faction 0
					// writes 1.
					state.somethings[760] = this.selected_faction + 1;
				}
				else if (this.selected_faction == 1 && state.somethings[765] <= 0)
				{
					state.somethings[760] = this.selected_faction + 1;
				}
				else if (this.selected_faction == 2 && state.somethings[767] <= 0)
				{
					state.somethings[760] = this.selected_faction + 1;
				}
				else if (this.selected_faction == 3 && state.somethings[770] <= 0)
				{
					state.somethings[760] = this.selected_faction + 1;
				}
				else if (this.selected_faction == 4 && state.somethings[771] <= 0)
				{
					state.somethings[760] = this.selected_faction + 1;
				}
				else if (this.selected_faction == 5 && state.somethings[774] <= 0)
				{
					state.somethings[760] = this.selected_faction + 1;
				}
				else if (this.selected_faction == 6 && state.somethings[776] <= 0)
				{
					state.somethings[760] = this.selected_faction + 1;
				}
				// applied and the scene load follow as soon as the outer check passes, whether or
				// not the inner blocking slot allowed the claim.
				applied = true;
				SceneManager.LoadSceneAsync(5);
			}
		}
		else if (action == 22)
		{
			// Same pattern as action 21, using slot 761 and a second set of per-faction blocking
			// slots; the outer check here also excludes faction 7.
			if (this.selected_faction < 7 && state.factions[this.selected_faction].data[1] >= 1000 && state.somethings[761] <= 0 && (state.date.Year > 1992 || state.date.Month >= 4))
			{
				if (this.selected_faction == 0 && state.somethings[763] <= 0)
				{
					state.somethings[761] = this.selected_faction + 1;
				}
				else if (this.selected_faction == 1 && state.somethings[766] <= 0)
				{
					state.somethings[761] = this.selected_faction + 1;
				}
				else if (this.selected_faction == 2 && state.somethings[767] <= 0)
				{
					state.somethings[761] = this.selected_faction + 1;
				}
				else if (this.selected_faction == 3 && state.somethings[770] <= 0)
				{
					state.somethings[761] = this.selected_faction + 1;
				}
				else if (this.selected_faction == 4 && state.somethings[772] <= 0)
				{
					state.somethings[761] = this.selected_faction + 1;
				}
				else if (this.selected_faction == 5 && state.somethings[775] <= 0)
				{
					state.somethings[761] = this.selected_faction + 1;
				}
				else if (this.selected_faction == 6 && state.somethings[778] <= 0)
				{
					state.somethings[761] = this.selected_faction + 1;
				}
				applied = true;
				// Loads scene build index 5, as buttons 16 and 17 do.
				SceneManager.LoadSceneAsync(5);
			}
		}
		else if (action == 23)
		{
			// The laws[19] terms work as follows: below 2, prez_num must not be the player's
			// party; above 2, the player must not own minister 0; at exactly 2, the player must
			// not hold both. somethings[340] must also be negative.
			if (state.factions[this.selected_faction].data[1] >= 700 && state.factions[this.selected_faction].data[4] >= 700 && state.somethings[287] >= 340 && state.somethings[340] < 0 && (state.laws[19] >= 2 || state.prez_num != (int)state.party) && (state.laws[19] <= 2 || state.ministers[0].owner != (int)state.party) && (state.laws[19] != 2 || state.ministers[0].owner != (int)state.party || state.prez_num != (int)state.party))
			{
				state.parties[(int)state.party].data[0] -= 500;
				// Spends the 340 built up by action 13, plus 500 data[0] without a balance check.
				state.somethings[287] -= 340;
				state.factions[this.selected_faction].data[1] = 0;
				// Stores the faction index (0 to 6), which blocks a repeat: this method never sets
				// slot 340 back below 0.
				state.somethings[340] = this.selected_faction;
				SceneManager.LoadSceneAsync(5);
			}
		}
		else if (action == 24)
		{
			if (state.factions[this.selected_faction].data[1] >= 500)
			{
				// Action 24 gives back one anti_actions use in exchange for 500 each of data[1]
				// and relation.
				state.parties[(int)state.party].anti_actions--;
				state.factions[this.selected_faction].data[1] -= 500;
				state.factions[this.selected_faction].rel[(int)state.party] -= 500;
				applied = true;
			}
		}
		// The rival penalty takes 25 relation (2.5 displayed) from each listed faction. Faction 6
		// is penalized by every other faction's actions, and its own actions hit factions 0 to 5.
		if (applied)
		{
			if (this.selected_faction == 0)
			{
				state.factions[6].rel[(int)state.party] -= 25;
			}
			else if (this.selected_faction == 1)
			{
				state.factions[6].rel[(int)state.party] -= 25;
				state.factions[3].rel[(int)state.party] -= 25;
				state.factions[5].rel[(int)state.party] -= 25;
			}
			else if (this.selected_faction == 2)
			{
				state.factions[6].rel[(int)state.party] -= 25;
				state.factions[1].rel[(int)state.party] -= 25;
				state.factions[3].rel[(int)state.party] -= 25;
				state.factions[5].rel[(int)state.party] -= 25;
			}
			else if (this.selected_faction == 3)
			{
				state.factions[6].rel[(int)state.party] -= 25;
				state.factions[1].rel[(int)state.party] -= 25;
				state.factions[2].rel[(int)state.party] -= 25;
				state.factions[4].rel[(int)state.party] -= 25;
			}
			else if (this.selected_faction == 4)
			{
				state.factions[6].rel[(int)state.party] -= 25;
				state.factions[3].rel[(int)state.party] -= 25;
				state.factions[5].rel[(int)state.party] -= 25;
			}
			else if (this.selected_faction == 5)
			{
				state.factions[6].rel[(int)state.party] -= 25;
				state.factions[0].rel[(int)state.party] -= 25;
				state.factions[1].rel[(int)state.party] -= 25;
				state.factions[4].rel[(int)state.party] -= 25;
			}
			else if (this.selected_faction == 6)
			{
				state.factions[0].rel[(int)state.party] -= 25;
				state.factions[1].rel[(int)state.party] -= 25;
				state.factions[2].rel[(int)state.party] -= 25;
				state.factions[3].rel[(int)state.party] -= 25;
				state.factions[4].rel[(int)state.party] -= 25;
				state.factions[5].rel[(int)state.party] -= 25;
			}
		}
	}
	/// <summary>
	/// Builds the popup for a button, with branches in the same order as OnButtonDown: button 18
	/// shows nothing, then 16 and 17, the research grid, selectors 0 to 7, faction 7's grid, and
	/// finally the regular grid. Selector 8 matches no branch and shows nothing.
	/// </summary>
	void IButtonPressReceiver.OnButtonEnter(int num)
	{
		if (num == 18)
		{
			return;
		}
		// Unlike the click handler, which also accepts page 7, these popups appear only for
		// factions 0 to 6.
		if (num == 17 || num == 16)
		{
			if (this.selected_faction < 7)
			{
				if (num == 17)
				{
					// The format reads only arguments 2 and 3, so the popup shows a single
					// condition line. A mark is a green checked box when the test passes and a red
					// empty box when it fails; this convention is used throughout.
					string conditions = string.Format("{2}: {3}", new object[]
					{
						'\n',
						"",
						LanguageManager.inst.gui_text[746],
						(GlobalScript.inst.gameState.somethings[18 + this.selected_faction] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
						LanguageManager.inst.gui_text[256],
						(GlobalScript.inst.gameState.factions[this.selected_faction].data[1] < 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>"
					});
					// The fixed title comes first, then a newline, then the condition line.
					PopUpWindowManager.inst.Show(string.Format("{1}{0}{2}", '\n', LanguageManager.inst.gui_text[1091], conditions));
				}
				else if (num == 16)
				{
					string conditions = string.Format("{2}: {3}", new object[]
					{
						'\n',
						"",
						LanguageManager.inst.gui_text[1045],
						(GlobalScript.inst.gameState.somethings[18 + this.selected_faction] > 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
						LanguageManager.inst.gui_text[256],
						(GlobalScript.inst.gameState.factions[this.selected_faction].data[1] < 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>"
					});
					// Button 16's popup checks that the slot at 18 + faction is positive, which is
					// the same test its click uses.
					PopUpWindowManager.inst.Show(string.Format("{1}{0}{2}", '\n', LanguageManager.inst.gui_text[1092], conditions));
				}
			}
		}
		else if (this.selected_faction == 8 && num >= 10)
		{
			if (num < 20)
			{
				// Research popups use text index 654 + 5*column + row, so num 42 shows entry 671.
				PopUpWindowManager.inst.Show(654 + num % 10);
			}
			else if (num < 30)
			{
				PopUpWindowManager.inst.Show(659 + num % 10);
			}
			else if (num < 40)
			{
				PopUpWindowManager.inst.Show(664 + num % 10);
			}
			else if (num < 50)
			{
				PopUpWindowManager.inst.Show(669 + num % 10);
			}
			else
			{
				PopUpWindowManager.inst.Show(674 + num % 10);
			}
		}
		else if (num < 7)
		{
			GameState state = GlobalScript.inst.gameState;
			// Shows the selector's faction data[4], its relation with the player, and data[1],
			// each divided by 10 so that 1000 appears as 100.
			PopUpWindowManager.inst.Show(string.Format("{1} {2}{0}{3} {4}{0}{5} {6}", new object[]
			{
				'\n',
				LanguageManager.inst.gui_text[254],
				state.factions[num].data[4] / 10f,
				LanguageManager.inst.gui_text[255],
				state.factions[num].rel[(int)state.party] / 10f,
				LanguageManager.inst.gui_text[256],
				state.factions[num].data[1] / 10f
			}));
		}
		else if (num == 7)
		{
			GameState state = GlobalScript.inst.gameState;
			// Uses the same averages as RepaintNaz: data[2] over regions 1, 3 and 4, and data[8]
			// over regions 0, 2, 3 and 4. For example, activity 100, 200, 300 and 400 gives 250,
			// shown as 25.
			int averageSupport = (state.regions[1].data[2] + state.regions[3].data[2] + state.regions[4].data[2]) / 3;
			int averageActivity = (state.regions[0].data[8] + state.regions[2].data[8] + state.regions[3].data[8] + state.regions[4].data[8]) / 4;
			PopUpWindowManager.inst.Show(string.Format("{1} {2}{0}{3} {4}{0}{5} {6}", new object[]
			{
				'\n',
				LanguageManager.inst.gui_text[1567],
				averageSupport / 10f,
				LanguageManager.inst.gui_text[255],
				state.factions[num].rel[(int)state.party] / 10f,
				LanguageManager.inst.gui_text[1568],
				averageActivity / 10f
			}));
		}
		else if (this.selected_faction == 7 && num >= 10)
		{
			GameState state = GlobalScript.inst.gameState;
			// requirement holds the gate line, conditions holds action-specific checks ("-" means
			// none were built), and status holds the on/off text for toggles.
			string requirement = "";
			string conditions = "-";
			string status = "";
			int action = 0;
			if (num / 10 > 1)
			{
				action = num % 10 + 5 * (num / 10 - 1);
			}
			else
			{
				action = num % 10;
			}
			// Computed as in OnButtonDown, so the marks shown match that method's gate.
			int averageSupport = (state.regions[1].data[2] + state.regions[3].data[2] + state.regions[4].data[2]) / 3;
			// The threshold is shown in displayed units, 25 per column after the first; num 31
			// shows 50 and compares the relation with 500.
			if ((action == 5 || action == 6 || action == 10 || action == 11 || action == 15 || action == 16 || action == 20 || action == 21) && action > 4 && action != 21 && action != 23)
			{
				requirement = string.Format("{1} ⇒ {3}: {2}", new object[]
				{
					'\n',
					LanguageManager.inst.gui_text[1565],
					((num / 10 - 1) * 250 <= state.factions[this.selected_faction].rel[(int)state.party]) ? " <color=green>☑</color>" : " <color=red>☐</color>",
					(num / 10 - 1) * 25
				});
			}
			else if (action > 4 && action != 21 && action != 23)
			{
				// Support-gated cells show two lines, one per test in OnButtonDown's gate: average
				// support at least the threshold, and relation at most it.
				requirement = string.Format("{1} ⇒ {3}: {2}{0}{4} ⇐ {3}: {5}", new object[]
				{
					'\n',
					LanguageManager.inst.gui_text[1566],
					((num / 10 - 1) * 250 <= averageSupport) ? " <color=green>☑</color>" : " <color=red>☐</color>",
					(num / 10 - 1) * 25,
					LanguageManager.inst.gui_text[1565],
					((num / 10 - 1) * 250 >= state.factions[this.selected_faction].rel[(int)state.party]) ? " <color=green>☑</color>" : " <color=red>☐</color>"
				});
			}
			if (action == 15)
			{
				// status picks entry 670 when the action's flag is above 0 and entry 671
				// otherwise.
				status = ((state.somethings[448] > 0) ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671]);
			}
			else if (action == 16)
			{
				status = ((state.somethings[449] > 0) ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671]);
			}
			else if (action == 18)
			{
				status = ((state.somethings[450] > 0) ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671]);
			}
			else if (action == 19)
			{
				status = ((state.somethings[451] > 0) ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671]);
			}
			else if (action == 20)
			{
				status = ((state.somethings[445] > 0) ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671]);
			}
			else if (action == 21)
			{
				status = ((state.modifies[215] > 0) ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671]);
				// Action 21 lists relation at 1000, the date check and ownership of minister 0,
				// matching the tests in ButtonNaz.
				conditions = string.Format("{1} ⇒ 100: {2}{0}{3}: {4}{0}{5}: {6}", new object[]
				{
					'\n',
					LanguageManager.inst.gui_text[1565],
					(state.factions[7].rel[(int)state.party] >= 1000) ? "<color=green>☑</color>" : " <color=red>☐</color>",
					LanguageManager.inst.gui_text[828],
					(state.date.Year > 1992 || state.date.Month >= 4) ? "<color=green>☑</color>" : " <color=red>☐</color>",
					LanguageManager.inst.gui_text[2002],
					(state.ministers[0].owner == (int)state.party) ? "<color=green>☑</color>" : " <color=red>☐</color>"
				});
			}
			else if (action == 23)
			{
				status = ((state.modifies[216] > 0) ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671]);
				// Action 23 lists relation, the date check, region control and the two law values.
				conditions = string.Format("{1} ⇒ 95: {2}{0}{3}: {4}{0}{5}: {6}{0}{7}: {8}", new object[]
				{
					'\n',
					LanguageManager.inst.gui_text[1566],
					(state.factions[7].rel[(int)state.party] >= 1000) ? "<color=green>☑</color>" : " <color=red>☐</color>",
					LanguageManager.inst.gui_text[828],
					(state.date.Year > 1992 || state.date.Month >= 4) ? "<color=green>☑</color>" : " <color=red>☐</color>",
					LanguageManager.inst.gui_text[2003],
					(state.regions[0].data[0] == (int)state.party || state.regions[1].data[0] == (int)state.party || state.regions[2].data[0] == (int)state.party || state.regions[3].data[0] == (int)state.party || state.regions[4].data[0] == (int)state.party) ? "<color=green>☑</color>" : " <color=red>☐</color>",
					LanguageManager.inst.gui_text[2004],
					(state.laws[31] == 0 && state.laws[21] == 4) ? "<color=green>☑</color>" : " <color=red>☐</color>"
				});
			}
			else if (action == 24)
			{
				status = ((state.somethings[452] > 0) ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671]);
				// Action 24 combines its minister and law test into one mark, using the same
				// expression ButtonNaz tests.
				conditions = string.Format("{1} : {2}", new object[]
				{
					'\n',
					LanguageManager.inst.gui_text[1569],
					(state.ministers[1].owner == (int)state.party && state.ministers[3].owner == (int)state.party && ((state.prez_num == (int)state.party && state.ministers[0].owner == (int)state.party) || (state.laws[19] < 3 && state.prez_num == (int)state.party) || (state.laws[19] > 3 && state.ministers[0].owner == (int)state.party))) ? " <color=green>☑</color>" : " <color=red>☐</color>"
				});
			}
			// When action-specific conditions exist, they go under the gate line; otherwise the
			// gate line alone is shown, and it is empty for column 0.
			if (conditions != "-")
			{
				conditions = string.Format("{1}{0}{2}", '\n', requirement, conditions);
			}
			else
			{
				conditions = requirement;
			}
			// An action text at system_text[1165 + action] that equals entry 1139 counts as empty.
			// In that case only actions 21 and 23 fall back to other texts, and the rest show no
			// popup.
			if (LanguageManager.inst.system_text[1165 + action] != LanguageManager.inst.system_text[1139])
			{
				// The action text is itself the format string, filled with a newline, the status
				// and the conditions.
				PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.system_text[1165 + action], '\n', status, conditions));
			}
			else if (action == 21)
			{
				PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.system_text[1647], '\n', status, conditions));
			}
			else if (action == 23)
			{
				PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.system_text[1648], '\n', status, conditions));
			}
		}
		else if (num > 8)
		{
			// Same availability table as OnButtonDown and Repaint, with faction 7 added as always
			// available.
			bool available = false;
			if (this.selected_faction == 0)
			{
				available = !(GlobalScript.inst.gameState.party == Party.communist);
			}
			else if (this.selected_faction == 1)
			{
				available = (GlobalScript.inst.gameState.party != Party.social_democratic && GlobalScript.inst.gameState.party != Party.socialist);
			}
			else if (this.selected_faction == 2)
			{
				available = (GlobalScript.inst.gameState.party != Party.social_democratic && GlobalScript.inst.gameState.party != Party.nationalist);
			}
			else if (this.selected_faction == 3)
			{
				available = (GlobalScript.inst.gameState.events_done[480] && (int)GlobalScript.inst.gameState.party != 0 && GlobalScript.inst.gameState.party != Party.conservative && GlobalScript.inst.gameState.party != Party.communist);
			}
			else if (this.selected_faction == 4)
			{
				available = !(GlobalScript.inst.gameState.party == Party.socialist);
			}
			else if (this.selected_faction == 5)
			{
				available = ((int)GlobalScript.inst.gameState.party != 0 && GlobalScript.inst.gameState.party != Party.communist);
			}
			else if (this.selected_faction == 6)
			{
				available = (GlobalScript.inst.gameState.party != Party.conservative && GlobalScript.inst.gameState.party != Party.liberal);
			}
			else if (this.selected_faction == 7)
			{
				available = true;
			}
			if (available)
			{
				// detail is filled only by some actions and placed into the tooltip as argument 1.
				string tooltip = "";
				string detail = "";
				if (num / 10 > 1)
				{
					// num is reused from here on as the action number, so the comparisons below
					// with 11, 12, 19 and so on refer to actions; num 41 becomes 16.
					num = num % 10 + 5 * (num / 10 - 1);
				}
				else
				{
					num %= 10;
				}
				GameState state = GlobalScript.inst.gameState;
				// Each tooltip lists the checks ButtonThis makes for the same action, so a change
				// to a condition there should be reflected here.
				if (num == 0)
				{
					// Costs are shown in tenths: 10.0 stands for the 100 money spent, and 100.0
					// for the cap of 1000.
					tooltip = string.Format("{2} - 10.0: {3}{0}{4} ⇐ 100.0: {5}", new object[]
					{
						'\n',
						detail,
						LanguageManager.inst.gui_text[27],
						(state.parties[(int)state.party].money >= 100) ? " <color=green>☑</color>" : " <color=red>☐</color>",
						LanguageManager.inst.gui_text[254],
						(state.factions[this.selected_faction].data[4] < 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>"
					});
				}
				else if (num == 1)
				{
					tooltip = string.Format("{2} - 10.0: {3}{0}{4} ⇐ 100.0: {5}", new object[]
					{
						'\n',
						detail,
						LanguageManager.inst.gui_text[26],
						(state.parties[(int)state.party].admin >= 100) ? " <color=green>☑</color>" : " <color=red>☐</color>",
						LanguageManager.inst.gui_text[254],
						(state.factions[this.selected_faction].data[4] < 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>"
					});
				}
				else if (num == 5)
				{
					// Action 5 shows the popularity test as one combined mark, and the cap on
					// data[1].
					tooltip = string.Format("{2} ⇒ 10.0: {3}{0}{4} ⇐ 100.0: {5}", new object[]
					{
						'\n',
						detail,
						LanguageManager.inst.gui_text[1126],
						(state.our_popularity[0] > 10 && state.our_popularity[1] > 10 && state.our_popularity[2] > 10) ? " <color=green>☑</color>" : " <color=red>☐</color>",
						LanguageManager.inst.gui_text[256],
						(state.factions[this.selected_faction].data[1] < 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>"
					});
				}
				else if (num == 6)
				{
					tooltip = string.Format("{2} ⇒ 0: {3}{0}{4} ⇐ 100.0: {5}", new object[]
					{
						'\n',
						detail,
						LanguageManager.inst.gui_text[25],
						(state.parties[(int)state.party].data[0] > 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
						LanguageManager.inst.gui_text[256],
						(state.factions[this.selected_faction].data[1] < 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>"
					});
				}
				else if (num == 10)
				{
					// Action 10 shows the two checks made before the 50 is spent: data[4] above 0
					// and at least one deputy.
					tooltip = string.Format("{2} ⇒ 0: {3}{0}{4}: {5}", new object[]
					{
						'\n',
						detail,
						LanguageManager.inst.gui_text[254],
						(state.factions[this.selected_faction].data[4] > 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
						LanguageManager.inst.gui_text[1127],
						(state.deputies[(int)state.party] > 0) ? " <color=green>☑</color>" : " <color=red>☐</color>"
					});
				}
				else if (num == 11)
				{
					// For toggles 11 and 12, the text shows the current on/off state and the
					// minister slot required, using the same faction tables as ButtonThis.
					tooltip = ((state.factions[this.selected_faction].data[2] > 0) ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671]);
					if (this.selected_faction == 0)
					{
						detail = string.Format("{0}: {1}", LanguageManager.inst.gui_text[1133], (state.ministers[4].owner == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");
					}
					else if (this.selected_faction == 1)
					{
						detail = string.Format("{0}: {1}", LanguageManager.inst.gui_text[1132], (state.ministers[3].owner == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");
					}
					else if (this.selected_faction == 2)
					{
						detail = string.Format("{0}: {1}", LanguageManager.inst.gui_text[1130], (state.ministers[1].owner == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");
					}
					else if (this.selected_faction == 3)
					{
						detail = string.Format("{0}: {1}", LanguageManager.inst.gui_text[1129], (state.ministers[0].owner == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");
					}
					else if (this.selected_faction == 4)
					{
						detail = string.Format("{0}: {1}", LanguageManager.inst.gui_text[1130], (state.ministers[1].owner == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");
					}
					else if (this.selected_faction == 5)
					{
						detail = string.Format("{0}: {1}", LanguageManager.inst.gui_text[1130], (state.ministers[1].owner == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");
					}
					else if (this.selected_faction == 6)
					{
						detail = string.Format("{0}: {1}", LanguageManager.inst.gui_text[1130], (state.ministers[1].owner == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");
					}
					// Assembles the on/off label, the state, a newline and the minister line.
					tooltip = string.Format("{3}: {1}{0}{2}", new object[]
					{
						'\n',
						tooltip,
						detail,
						LanguageManager.inst.gui_text[2143]
					});
				}
				else if (num == 12)
				{
					tooltip = ((state.factions[this.selected_faction].data[3] > 0) ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671]);
					if (this.selected_faction == 0)
					{
						detail = string.Format("{0}: {1}", LanguageManager.inst.gui_text[1133], (state.ministers[4].owner == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");
					}
					else if (this.selected_faction == 1)
					{
						detail = string.Format("{0}: {1}", LanguageManager.inst.gui_text[1132], (state.ministers[3].owner == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");
					}
					else if (this.selected_faction == 2)
					{
						detail = string.Format("{0}: {1}", LanguageManager.inst.gui_text[1130], (state.ministers[1].owner == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");
					}
					else if (this.selected_faction == 3)
					{
						detail = string.Format("{0}: {1}", LanguageManager.inst.gui_text[1134], (state.ministers[5].owner == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");
					}
					else if (this.selected_faction == 4)
					{
						detail = string.Format("{0}: {1}", LanguageManager.inst.gui_text[1133], (state.ministers[4].owner == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");
					}
					else if (this.selected_faction == 5)
					{
						detail = string.Format("{0}: {1}", LanguageManager.inst.gui_text[1129], (state.ministers[0].owner == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");
					}
					else if (this.selected_faction == 6)
					{
						detail = string.Format("{0}: {1}", LanguageManager.inst.gui_text[1130], (state.ministers[1].owner == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");
					}
					tooltip = string.Format("{3}: {1}{0}{2}", new object[]
					{
						'\n',
						tooltip,
						detail,
						LanguageManager.inst.gui_text[2143]
					});
				}
				else if (num == 15)
				{
					// Action 15 shows its on/off state and the anti_actions check that applies
					// only when switching on.
					detail = ((state.somethings[320 + this.selected_faction] > 0) ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671]);
					tooltip = string.Format("{6}: {1}{0}{2} {3}", new object[]
					{
						'\n',
						detail,
						LanguageManager.inst.gui_text[750],
						(state.parties[(int)state.party].anti_actions < 2) ? " <color=green>☑</color>" : " <color=red>☐</color>",
						LanguageManager.inst.gui_text[254],
						(state.factions[this.selected_faction].data[4] < 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>",
						LanguageManager.inst.gui_text[2143]
					});
				}
				else if (num == 16)
				{
					// Actions 16 to 18 read only arguments 2 and 3, so only the 500 requirement
					// (shown as 50.0) appears.
					tooltip = string.Format("{2} ⇒ 50.0: {3}", new object[]
					{
						'\n',
						detail,
						LanguageManager.inst.gui_text[256],
						(state.factions[this.selected_faction].data[1] >= 500) ? " <color=green>☑</color>" : " <color=red>☐</color>",
						LanguageManager.inst.gui_text[256],
						(state.factions[this.selected_faction].data[1] < 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>"
					});
				}
				else if (num == 17)
				{
					tooltip = string.Format("{2} ⇒ 50.0: {3}", new object[]
					{
						'\n',
						detail,
						LanguageManager.inst.gui_text[256],
						(state.factions[this.selected_faction].data[1] >= 500) ? " <color=green>☑</color>" : " <color=red>☐</color>",
						LanguageManager.inst.gui_text[256],
						(state.factions[this.selected_faction].data[1] < 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>"
					});
				}
				else if (num == 18)
				{
					tooltip = string.Format("{2} ⇒ 50.0: {3}", new object[]
					{
						'\n',
						detail,
						LanguageManager.inst.gui_text[256],
						(state.factions[this.selected_faction].data[1] >= 500) ? " <color=green>☑</color>" : " <color=red>☐</color>",
						LanguageManager.inst.gui_text[256],
						(state.factions[this.selected_faction].data[1] < 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>"
					});
				}
				else if (num == 19)
				{
					// Action 19 shows its lower requirement of 250 (25.0).
					tooltip = string.Format("{2} ⇒ 25.0: {3}", new object[]
					{
						'\n',
						detail,
						LanguageManager.inst.gui_text[256],
						(state.factions[this.selected_faction].data[1] >= 250) ? " <color=green>☑</color>" : " <color=red>☐</color>",
						LanguageManager.inst.gui_text[256],
						(state.factions[this.selected_faction].data[1] < 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>"
					});
				}
				else if (num == 20)
				{
					detail = ((state.somethings[327 + this.selected_faction] > 0) ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671]);
					// This tooltip starts with a newline, which is why its title is joined without
					// one further down.
					tooltip = string.Format("{0}{2}: {1}", '\n', detail, LanguageManager.inst.gui_text[2143]);
				}
				else if (num == 21)
				{
					// Action 21 tooltips list, per faction, data[1] at 1000, whether the shared
					// slot 760 is unclaimed, the faction's own blocking slot with its raw value,
					// and the date check. Factions 2, 3 and 6 add lines about prez_num or
					// modifies[94].
					if (this.selected_faction == 0)
					{
						tooltip = string.Format("{1} ⇒ 100.0: {2}{0}{3}: {4}{0}{5}: {6}{0}{9}: {10}{0}({7}: {8})", new object[]
						{
							'\n',
							LanguageManager.inst.gui_text[1965],
							(state.factions[this.selected_faction].data[1] >= 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1966],
							(state.somethings[760] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1967],
							(state.somethings[762] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1968],
							state.somethings[762],
							LanguageManager.inst.gui_text[828],
							(state.date.Year > 1992 || state.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>"
						});
					}
					else if (this.selected_faction == 1)
					{
						tooltip = string.Format("{1} ⇒ 100.0: {2}{0}{3}: {4}{0}{5}: {6}{0}{9}: {10}{0}({7}: {8})", new object[]
						{
							'\n',
							LanguageManager.inst.gui_text[1965],
							(state.factions[this.selected_faction].data[1] >= 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1966],
							(state.somethings[760] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1967],
							(state.somethings[765] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1968],
							state.somethings[765],
							LanguageManager.inst.gui_text[828],
							(state.date.Year > 1992 || state.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>"
						});
					}
					else if (this.selected_faction == 2)
					{
						// The two extra lines show whether prez_num is not the player's party and
						// which party holds it, looked up in event_text from 2479.
						tooltip = string.Format("{1} ⇒ 100.0: {2}{0}{3}: {4}{0}{5}: {6}{0}{9}: {10}{0}{13}: {14}{0}{11}: {12}{0}({7}: {8})", new object[]
						{
							'\n',
							LanguageManager.inst.gui_text[1965],
							(state.factions[this.selected_faction].data[1] >= 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1966],
							(state.somethings[760] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1686],
							(state.somethings[767] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1996],
							state.somethings[767],
							LanguageManager.inst.gui_text[1992],
							(state.prez_num != (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1994],
							LanguageManager.inst.event_text[2479 + state.prez_num],
							LanguageManager.inst.gui_text[828],
							(state.date.Year > 1992 || state.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>"
						});
					}
					else if (this.selected_faction == 3)
					{
						tooltip = string.Format("{1} ⇒ 100.0: {2}{0}{3}: {4}{0}{5}: {6}{0}{9}: {10}{0}{13}: {14}{0}{11}: {12}{0}({7}: {8})", new object[]
						{
							'\n',
							LanguageManager.inst.gui_text[1965],
							(state.factions[this.selected_faction].data[1] >= 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1966],
							(state.somethings[760] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1686],
							(state.somethings[770] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1996],
							state.somethings[770],
							LanguageManager.inst.gui_text[1993],
							(state.prez_num != (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1994],
							LanguageManager.inst.event_text[2479 + state.prez_num],
							LanguageManager.inst.gui_text[828],
							(state.date.Year > 1992 || state.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>"
						});
					}
					else if (this.selected_faction == 4)
					{
						tooltip = string.Format("{1} ⇒ 100.0: {2}{0}{3}: {4}{0}{5}: {6}{0}{9}:{10}{0} ({7}: {8})", new object[]
						{
							'\n',
							LanguageManager.inst.gui_text[1965],
							(state.factions[this.selected_faction].data[1] >= 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1966],
							(state.somethings[760] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1967],
							(state.somethings[771] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1968],
							state.somethings[771],
							LanguageManager.inst.gui_text[828],
							(state.date.Year > 1992 || state.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>"
						});
					}
					else if (this.selected_faction == 5)
					{
						tooltip = string.Format("{1} ⇒ 100.0: {2}{0}{3}: {4}{0}{5}: {6}{0}{9}:{10}{0} ({7}: {8})", new object[]
						{
							'\n',
							LanguageManager.inst.gui_text[1965],
							(state.factions[this.selected_faction].data[1] >= 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1966],
							(state.somethings[760] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1967],
							(state.somethings[774] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1968],
							state.somethings[774],
							LanguageManager.inst.gui_text[828],
							(state.date.Year > 1992 || state.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>"
						});
					}
					else if (this.selected_faction == 6)
					{
						tooltip = string.Format("{1} ⇒ 100.0: {2}{0}{3}: {4}{0}{5}: {6}{0}{9}:{10}{0}{11}: {12}{0}({7}: {8})", new object[]
						{
							'\n',
							LanguageManager.inst.gui_text[1965],
							(state.factions[this.selected_faction].data[1] >= 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1966],
							(state.somethings[760] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1686],
							(state.somethings[776] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1996],
							state.somethings[776],
							LanguageManager.inst.gui_text[828],
							(state.date.Year > 1992 || state.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1999],
							(state.modifies[94] != 2) ? " <color=green>☑</color>" : " <color=red>☐</color>"
						});
					}
				}
				else if (num == 22)
				{
					// Same layout for action 22, using slot 761 and the second set of blocking
					// slots.
					if (this.selected_faction == 0)
					{
						tooltip = string.Format("{1} ⇒ 100.0: {2}{0}{3}: {4}{0}{9}:{10}{0}{5}: {6}{0} ({7}: {8})", new object[]
						{
							'\n',
							LanguageManager.inst.gui_text[1965],
							(state.factions[this.selected_faction].data[1] >= 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1966],
							(state.somethings[761] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1967],
							(state.somethings[763] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1968],
							state.somethings[763],
							LanguageManager.inst.gui_text[828],
							(state.date.Year > 1992 || state.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>"
						});
					}
					else if (this.selected_faction == 1)
					{
						// Faction 1 instead lists whether the player does not own minister 3, who
						// owns it, and whether the party has deputies.
						tooltip = string.Format("{1} ⇒ 100.0: {2}{0}{3}: {4}{0}{5}: {6}{0}{14}:{15}{0}{7}: {8}{0}{9}: {10}{0}{11}{0}{12}: {13}", new object[]
						{
							'\n',
							LanguageManager.inst.gui_text[1965],
							(state.factions[this.selected_faction].data[1] >= 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1966],
							(state.somethings[761] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1850],
							(state.somethings[766] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1989],
							(state.ministers[3].owner != (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1988],
							LanguageManager.inst.event_text[2479 + state.ministers[3].owner],
							LanguageManager.inst.gui_text[1990],
							LanguageManager.inst.gui_text[1991],
							(state.deputies[(int)state.party] > 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[828],
							(state.date.Year > 1992 || state.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>"
						});
					}
					else if (this.selected_faction == 2)
					{
						tooltip = string.Format("{1} ⇒ 100.0: {2}{0}{3}: {4}{0}{5}: {6}{0}{9}: {10}{0}{13}: {14}{0}{11}: {12}{0}({7}: {8})", new object[]
						{
							'\n',
							LanguageManager.inst.gui_text[1965],
							(state.factions[this.selected_faction].data[1] >= 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1966],
							(state.somethings[761] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1686],
							(state.somethings[767] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1996],
							state.somethings[767],
							LanguageManager.inst.gui_text[1993],
							(state.ministers[0].owner != (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1995],
							LanguageManager.inst.event_text[2479 + state.prez_num],
							LanguageManager.inst.gui_text[828],
							(state.date.Year > 1992 || state.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>"
						});
					}
					else if (this.selected_faction == 3)
					{
						tooltip = string.Format("{1} ⇒ 100.0: {2}{0}{3}: {4}{0}{5}: {6}{0}{9}: {10}{0}{13}: {14}{0}{11}: {12}{0}({7}: {8})", new object[]
						{
							'\n',
							LanguageManager.inst.gui_text[1965],
							(state.factions[this.selected_faction].data[1] >= 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1966],
							(state.somethings[761] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1686],
							(state.somethings[770] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1996],
							state.somethings[770],
							LanguageManager.inst.gui_text[1993],
							(state.ministers[0].owner != (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1995],
							LanguageManager.inst.event_text[2479 + state.prez_num],
							LanguageManager.inst.gui_text[828],
							(state.date.Year > 1992 || state.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>"
						});
					}
					else if (this.selected_faction == 4)
					{
						tooltip = string.Format("{1} ⇒ 100.0: {2}{0}{3}: {4}{0}{9}: {10}{0}{5}: {6}{0} ({7}: {8})", new object[]
						{
							'\n',
							LanguageManager.inst.gui_text[1965],
							(state.factions[this.selected_faction].data[1] >= 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1966],
							(state.somethings[761] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1967],
							(state.somethings[772] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1968],
							state.somethings[772],
							LanguageManager.inst.gui_text[828],
							(state.date.Year > 1992 || state.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>"
						});
					}
					else if (this.selected_faction == 5)
					{
						tooltip = string.Format("{1} ⇒ 100.0: {2}{0}{3}: {4}{0}{9}: {10}{0}{5}: {6}{0} ({7}: {8})", new object[]
						{
							'\n',
							LanguageManager.inst.gui_text[1965],
							(state.factions[this.selected_faction].data[1] >= 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1966],
							(state.somethings[761] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1967],
							(state.somethings[775] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1968],
							state.somethings[775],
							LanguageManager.inst.gui_text[1998],
							(state.regions[0].data[0] == (int)state.party || state.regions[1].data[0] == (int)state.party || state.regions[2].data[0] == (int)state.party || state.regions[3].data[0] == (int)state.party || state.regions[4].data[0] == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[828],
							(state.date.Year > 1992 || state.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>"
						});
					}
					else if (this.selected_faction == 6)
					{
						tooltip = string.Format("{1} ⇒ 100.0: {2}{0}{3}: {4}{0}{5}: {6}{0}{9}:{10}{0}{11}: {12}{0}({7}: {8})", new object[]
						{
							'\n',
							LanguageManager.inst.gui_text[1965],
							(state.factions[this.selected_faction].data[1] >= 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1966],
							(state.somethings[761] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1686],
							(state.somethings[778] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1996],
							state.somethings[778],
							LanguageManager.inst.gui_text[828],
							(state.date.Year > 1992 || state.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>",
							LanguageManager.inst.gui_text[1999],
							(state.modifies[94] != 2) ? " <color=green>☑</color>" : " <color=red>☐</color>"
						});
					}
				}
				else if (num == 23)
				{
					// Action 23 lists data[1] and data[4] at 700 (70.0), the 340 built up by
					// action 13 (34.0), and the laws[19] test used by ButtonThis.
					tooltip = string.Format("{1}{0}{2} ⇒ 70.0: {3}{0}{4} ⇒ 70.0: {5}{0}{6}: 34.0 - {7}{0}{8}: {9}", new object[]
					{
						'\n',
						detail,
						LanguageManager.inst.gui_text[256],
						(state.factions[this.selected_faction].data[1] >= 700) ? " <color=green>☑</color>" : " <color=red>☐</color>",
						LanguageManager.inst.gui_text[254],
						(state.factions[this.selected_faction].data[4] >= 700) ? " <color=green>☑</color>" : " <color=red>☐</color>",
						LanguageManager.inst.gui_text[1143],
						(state.somethings[287] >= 340) ? " <color=green>☑</color>" : " <color=red>☐</color>",
						LanguageManager.inst.gui_text[747],
						((state.laws[19] >= 2 || state.prez_num != (int)state.party) && (state.laws[19] <= 2 || state.ministers[0].owner != (int)state.party) && (state.laws[19] != 2 || state.ministers[0].owner != (int)state.party || state.prez_num != (int)state.party)) ? " <color=green>☑</color>" : " <color=red>☐</color>"
					});
				}
				else if (num == 24)
				{
					// Action 24 shows only the 500 data[1] requirement.
					tooltip = string.Format("{2} - 50.0: {3}", new object[]
					{
						'\n',
						detail,
						LanguageManager.inst.gui_text[256],
						(state.factions[this.selected_faction].data[1] >= 500) ? " <color=green>☑</color>" : " <color=red>☐</color>"
					});
				}
				// Actions 11, 12, 19, 21 and 22 take per-faction titles at base + faction. Other
				// actions use gui_text[1070 + action], unless it equals the placeholder entry
				// 1079, in which case no popup is shown.
				if (num == 11)
				{
					PopUpWindowManager.inst.Show(string.Format("{1}{0}{2}", '\n', LanguageManager.inst.gui_text[1095 + this.selected_faction], tooltip));
				}
				else if (num == 12)
				{
					PopUpWindowManager.inst.Show(string.Format("{1}{0}{2}", '\n', LanguageManager.inst.gui_text[1102 + this.selected_faction], tooltip));
				}
				else if (num == 19)
				{
					PopUpWindowManager.inst.Show(string.Format("{1}{0}{2}", '\n', LanguageManager.inst.gui_text[1109 + this.selected_faction], tooltip));
				}
				else if (num == 21 && this.selected_faction != 7)
				{
					PopUpWindowManager.inst.Show(string.Format("{1}{0}{2}", '\n', LanguageManager.inst.gui_text[1969 + this.selected_faction], tooltip));
				}
				else if (num == 21 && this.selected_faction == 7)
				{
					// Page 7 uses the same fixed title for action 21 as the condition line in the
					// faction 7 branch.
					PopUpWindowManager.inst.Show(string.Format("{1}{0}{2}", '\n', LanguageManager.inst.gui_text[2002], tooltip));
				}
				else if (num == 22)
				{
					PopUpWindowManager.inst.Show(string.Format("{1}{0}{2}", '\n', LanguageManager.inst.gui_text[1976 + this.selected_faction], tooltip));
				}
				else if (num == 23 && this.selected_faction == 7)
				{
					PopUpWindowManager.inst.Show(string.Format("{1}{0}{2}", '\n', LanguageManager.inst.gui_text[2003], tooltip));
				}
				else if (LanguageManager.inst.gui_text[1070 + num] != LanguageManager.inst.gui_text[1079])
				{
					PopUpWindowManager.inst.Show(string.Format((num != 20) ? "{1}{0}{2}" : "{1}{2}", '\n', LanguageManager.inst.gui_text[1070 + num], tooltip));
				}
			}
			else if (this.selected_faction == 3 && !GlobalScript.inst.gameState.events_done[480])
			{
				PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1470], Array.Empty<object>()));
			}
			else
			{
				PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1017 + this.selected_faction], Array.Empty<object>()));
			}
		}
	}
	void IButtonPressReceiver.OnButtonExit(int num)
	{
		// Any exit hides the popup, whichever button it came from.
		PopUpWindowManager.inst.Hide();
	}
	/// <summary>
	/// Holding a button needs no action here.
	/// </summary>
	void IButtonPressReceiver.OnButtonStay(int num)
	{
	}
	/// <summary>
	/// Paints faction 0 at startup, since selected_faction starts at 0.
	/// </summary>
	public void Awake()
	{
		this.Repaint();
	}
	/// <summary>
	/// Paints the research page. Each of the 25 cells is labelled with its topic and highlighted
	/// once its progress slot reaches 20. Columns are enabled by year as in OnButtonDown: column 0
	/// always, column 1 from the first check, column 2 from the second. Columns 3 and 4 are hidden,
	/// although their topics still get labels.
	/// </summary>
	private void RepaintResearch()
	{
		// Column headers for this page replace the relation thresholds; only the first three
		// columns get one.
		this.border_indication[0].text = "90";
		this.border_indication[1].text = "95";
		this.border_indication[2].text = "00";
		this.border_indication[3].text = "";
		this.border_indication[4].text = "";
		for (int i = 0; i < this.coupDetat.Length; i++)
		{
			this.coupDetat[i].SetActive(false);
		}
		this.info_text[0].text = string.Format("{0}", LanguageManager.inst.gui_text[637]);
		// A value of somethings[211] below 166 means no topic has been chosen, and "-" is shown.
		if (GlobalScript.inst.gameState.somethings[211] >= 166)
		{
			this.info_text[1].text = string.Format("{0}", LanguageManager.inst.gui_text[GlobalScript.inst.gameState.somethings[211] - 166 + 639]);
		}
		else
		{
			this.info_text[1].text = string.Format("-", Array.Empty<object>());
		}
		// Shows the value at the slot named by somethings[211], followed by gui_text[638] after a
		// slash.
		this.info_text[2].text = string.Format("{0}/{1}", GlobalScript.inst.gameState.somethings[GlobalScript.inst.gameState.somethings[211]], LanguageManager.inst.gui_text[638]);
		// Shows the party stored at somethings[210], or "-" when it is -1.
		this.info_text[3].text = string.Format("{0}\n{1}", LanguageManager.inst.gui_text[669], (GlobalScript.inst.gameState.somethings[210] != -1) ? LanguageManager.inst.GetPartyName(GlobalScript.inst.gameState.somethings[210], false) : "-");
		this.info_text[4].text = "-";
		this.info_text[5].text = "-";
		for (int j = 0; j < this.actions_buttons_text.Length; j++)
		{
			this.actions_buttons_text[j].text = LanguageManager.inst.gui_text[639 + j];
			// Cell j reads slot 166 + j, the same mapping OnButtonDown uses, so cell 7 (column 1,
			// row 2) shows slot 173.
			if (GlobalScript.inst.gameState.somethings[166 + j] >= 20)
			{
				// The highlight color, also used by the other pages for toggles that are on.
				this.actions_buttons_text[j].color = new Color32(0, 106, 39, 255);
			}
			else
			{
				this.actions_buttons_text[j].color = new Color32(61, 28, 33, 255);
			}
		}
		// Hides the two rightmost columns; Repaint and RepaintNaz show them again when switching
		// pages.
		for (int k = 0; k < 5; k++)
		{
			this.actions_buttons_column_3[k].Display(false);
			this.actions_buttons_column_4[k].Display(false);
		}
		for (int l = 0; l < 5; l++)
		{
			this.actions_buttons_column_0[l].Active(true);
		}
		// Below the year check, the column is drawn disabled, just as OnButtonDown refuses its
		// clicks.
		if (GlobalScript.inst.gameState.date.Year >= 1995)
		{
			for (int m = 0; m < 5; m++)
			{
				this.actions_buttons_column_1[m].Active(true);
			}
		}
		else
		{
			for (int n = 0; n < 5; n++)
			{
				this.actions_buttons_column_1[n].SetMode(true);
				this.actions_buttons_column_1[n].Active(false);
			}
		}
		if (GlobalScript.inst.gameState.date.Year >= 2000)
		{
			for (int column = 0; column < 5; column++)
			{
				this.actions_buttons_column_2[column].Active(true);
			}
			// Returning here skips the disabling loop below.
			return;
		}
		for (int column = 0; column < 5; column++)
		{
			this.actions_buttons_column_2[column].SetMode(true);
			this.actions_buttons_column_2[column].Active(false);
		}
	}
	/// <summary>
	/// Called with a list position and its object. It stamps i as the button number so presses
	/// reach OnButtonDown as selectors, and draws the current page's button disabled with
	/// SetMode(true) and Active(false).
	/// </summary>
	public override void SetObject(int i, GameObject obj)
	{
		obj.GetComponent<GenericButtonPressScript>().num = i;
		if (this.selected_faction == i)
		{
			obj.GetComponent<SimpleButtonScript>().SetMode(true);
			obj.GetComponent<SimpleButtonScript>().Active(false);
		}
		else
		{
			obj.GetComponent<SimpleButtonScript>().Active(true);
		}
		// Labels for factions 0 to 7 are colored by the faction's ally, and the research label by
		// somethings[210]. Party indices 0 to 6 each map to a fixed color tag, and any other
		// value, such as -1, leaves the label uncolored.
		GameState gameState = GlobalScript.inst.gameState;
		if (i < 8)
		{
			string text = string.Format(LanguageManager.inst.gui_text[i + 1505], '\n');
			if (i == 7)
			{
				// Entry 7 uses its own label text instead of 1505 + 7.
				text = string.Format(LanguageManager.inst.gui_text[1545], '\n');
			}
			if (gameState.factions[i].ally == 0)
			{
				obj.GetComponent<TextMesh>().text = string.Format("<color=#B95A16>{0}</color>", text);
				return;
			}
			if (gameState.factions[i].ally == 1)
			{
				obj.GetComponent<TextMesh>().text = string.Format("<color=#0027FF>{0}</color>", text);
				return;
			}
			if (gameState.factions[i].ally == 2)
			{
				obj.GetComponent<TextMesh>().text = string.Format("<color=#575000>{0}</color>", text);
				return;
			}
			if (gameState.factions[i].ally == 3)
			{
				obj.GetComponent<TextMesh>().text = string.Format("<color=#036700>{0}</color>", text);
				return;
			}
			if (gameState.factions[i].ally == 4)
			{
				obj.GetComponent<TextMesh>().text = string.Format("<color=#E500A6>{0}</color>", text);
				return;
			}
			if (gameState.factions[i].ally == 5)
			{
				obj.GetComponent<TextMesh>().text = string.Format("<color=#780200>{0}</color>", text);
				return;
			}
			if (gameState.factions[i].ally == 6)
			{
				obj.GetComponent<TextMesh>().text = string.Format("<color=#CA0000>{0}</color>", text);
				return;
			}
			obj.GetComponent<TextMesh>().text = text;
			return;
		}
		// Every position from 8 up gets the research label.
		string researchText = string.Format(LanguageManager.inst.gui_text[573], '\n');
		if (gameState.somethings[210] == 0)
		{
			obj.GetComponent<TextMesh>().text = string.Format("<color=#B95A16>{0}</color>", researchText);
			return;
		}
		if (gameState.somethings[210] == 1)
		{
			obj.GetComponent<TextMesh>().text = string.Format("<color=#0027FF>{0}</color>", researchText);
			return;
		}
		if (gameState.somethings[210] == 2)
		{
			obj.GetComponent<TextMesh>().text = string.Format("<color=#575000>{0}</color>", researchText);
			return;
		}
		if (gameState.somethings[210] == 3)
		{
			obj.GetComponent<TextMesh>().text = string.Format("<color=#036700>{0}</color>", researchText);
			return;
		}
		if (gameState.somethings[210] == 4)
		{
			obj.GetComponent<TextMesh>().text = string.Format("<color=#E500A6>{0}</color>", researchText);
			return;
		}
		if (gameState.somethings[210] == 5)
		{
			obj.GetComponent<TextMesh>().text = string.Format("<color=#780200>{0}</color>", researchText);
			return;
		}
		if (gameState.somethings[210] == 6)
		{
			obj.GetComponent<TextMesh>().text = string.Format("<color=#CA0000>{0}</color>", researchText);
			return;
		}
		obj.GetComponent<TextMesh>().text = researchText;
	}
	/// <summary>
	/// Paints faction 7's page. It refreshes the scroll list and info panel, recomputes the
	/// faction's ally, labels the grid from system_text, highlights toggles that are on, and
	/// unlocks cells with relation or average support, much like the click gate.
	/// </summary>
	public void RepaintNaz(GameState state)
	{
		this.advancedScrollController.InvokeRepaint();
		for (int i = 0; i < this.coupDetat.Length; i++)
		{
			this.coupDetat[i].SetActive(false);
		}
		GameUtils.CalculateAvSupport(GlobalScript.inst.gameState);
		this.infoController.RepaintValues();
		// Scans parties 0 to 6 and takes j whenever rel[j] is at least rel[ally], so the result is
		// the last index holding the highest relation. The player's party then wins ties. With
		// relations 100, 300 and 300 for parties 0 to 2 and ally 0, the scan ends at 2.
		for (int j = 0; j < 7; j++)
		{
			if (state.factions[this.selected_faction].rel[j] >= state.factions[this.selected_faction].rel[state.factions[this.selected_faction].ally])
			{
				state.factions[this.selected_faction].ally = j;
			}
		}
		// With a relation equal to that best value, the player's party becomes the ally even if it
		// sits outside 0 to 6.
		if (state.factions[this.selected_faction].rel[(int)state.party] >= state.factions[this.selected_faction].rel[state.factions[this.selected_faction].ally])
		{
			state.factions[this.selected_faction].ally = (int)state.party;
		}
		for (int k = 0; k < this.actions_buttons_text.Length; k++)
		{
			// Labels equal to the placeholder system_text[1139] are blanked.
			if (LanguageManager.inst.system_text[1140 + k] != LanguageManager.inst.system_text[1139])
			{
				this.actions_buttons_text[k].text = LanguageManager.inst.system_text[1140 + k];
			}
			else
			{
				this.actions_buttons_text[k].text = "";
			}
			this.actions_buttons_text[k].color = new Color32(61, 28, 33, 255);
		}
		// Highlights read the same flags that ButtonNaz flips, so a toggle shows as on right after
		// its click.
		this.actions_buttons_text[15].color = ((state.somethings[448] > 0) ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255));
		this.actions_buttons_text[16].color = ((state.somethings[449] > 0) ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255));
		this.actions_buttons_text[18].color = ((state.somethings[450] > 0) ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255));
		this.actions_buttons_text[19].color = ((state.somethings[451] > 0) ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255));
		this.actions_buttons_text[20].color = ((state.somethings[445] > 0) ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255));
		this.actions_buttons_text[21].color = new Color32(61, 28, 33, 255);
		this.actions_buttons_text[21].color = ((state.modifies[215] > 0) ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255));
		this.actions_buttons_text[23].color = new Color32(61, 28, 33, 255);
		this.actions_buttons_text[23].color = ((state.modifies[216] > 0) ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255));
		this.actions_buttons_text[24].color = ((state.somethings[452] > 0) ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255));
		for (int l = 0; l < 5; l++)
		{
			// Headers show the thresholds in displayed units: 0, 25, 50, 75 and 100.
			this.border_indication[l].text = (25 * l).ToString();
		}
		// These are the same averages OnButtonEnter shows for selector 7, and they also drive the
		// unlocking below.
		int averageSupport = (state.regions[1].data[2] + state.regions[3].data[2] + state.regions[4].data[2]) / 3;
		int averageActivity = (state.regions[0].data[8] + state.regions[2].data[8] + state.regions[3].data[8] + state.regions[4].data[8]) / 4;
		this.info_text[0].text = string.Format("{0} {1}", LanguageManager.inst.gui_text[1567], averageSupport / 10f);
		this.info_text[1].text = string.Format("{0} {1}", LanguageManager.inst.gui_text[255], state.factions[this.selected_faction].rel[(int)state.party] / 10f, state.factions[this.selected_faction].data[2] / 10f);
		this.info_text[2].text = string.Format("{0} {1}", LanguageManager.inst.gui_text[1568], averageActivity / 10f);
		// Shows the ally's party name, or "-" when ally is -1.
		this.info_text[3].text = string.Format("{0}\n{1}", LanguageManager.inst.gui_text[257], (state.factions[this.selected_faction].ally != -1) ? LanguageManager.inst.GetPartyName(state.factions[this.selected_faction].ally, false) : "-");
		this.info_text[4].text = "-";
		this.info_text[5].text = "-";
		for (int m = 0; m < 5; m++)
		{
			if (m < 2)
			{
				this.actions_buttons_column_0[m].Active(true);
			}
			else
			{
				this.actions_buttons_column_0[m].SetMode(true);
				this.actions_buttons_column_0[m].Active(false);
			}
		}
		for (int n = 0; n < 5; n++)
		{
			this.actions_buttons_column_0[n].Active(true);
		}
		// Column 0 ends with every row active except row 2.
		this.actions_buttons_column_0[2].SetMode(true);
		this.actions_buttons_column_0[2].Active(false);
		// Columns 1 to 3: rows 0 and 1 need a relation of at least 250 per column, rows 3 and 4
		// need average support at least that threshold together with a relation at most it, and
		// row 2 stays disabled. With a relation of 400 and support of 800, column 1 enables rows 0
		// and 1, and column 2 enables rows 3 and 4.
		for (int row = 0; row < 5; row++)
		{
			if (row < 2 && 250 <= state.factions[this.selected_faction].rel[(int)state.party])
			{
				this.actions_buttons_column_1[row].Active(true);
			}
			else if (row > 2 && 250 <= averageSupport && 250 >= state.factions[this.selected_faction].rel[(int)state.party])
			{
				this.actions_buttons_column_1[row].Active(true);
			}
			else
			{
				this.actions_buttons_column_1[row].SetMode(true);
				this.actions_buttons_column_1[row].Active(false);
			}
		}
		for (int row = 0; row < 5; row++)
		{
			if (row < 2 && 500 <= state.factions[this.selected_faction].rel[(int)state.party])
			{
				this.actions_buttons_column_2[row].Active(true);
			}
			else if (row > 2 && 500 <= averageSupport && 500 >= state.factions[this.selected_faction].rel[(int)state.party])
			{
				this.actions_buttons_column_2[row].Active(true);
			}
			else
			{
				this.actions_buttons_column_2[row].SetMode(true);
				this.actions_buttons_column_2[row].Active(false);
			}
		}
		for (int row = 0; row < 5; row++)
		{
			// Columns 3 and 4 may have been hidden by RepaintResearch, so they are shown again
			// before being set.
			this.actions_buttons_column_3[row].Display(true);
			if (row < 2 && 750 <= state.factions[this.selected_faction].rel[(int)state.party])
			{
				this.actions_buttons_column_3[row].Active(true);
			}
			else if (row > 2 && 750 <= averageSupport && 750 >= state.factions[this.selected_faction].rel[(int)state.party])
			{
				this.actions_buttons_column_3[row].Active(true);
			}
			else
			{
				this.actions_buttons_column_3[row].SetMode(true);
				this.actions_buttons_column_3[row].Active(false);
			}
		}
		// Column 4 can enable only row 0 (by relation) and row 4 (by support); rows 1 to 3 stay
		// disabled.
		for (int row = 0; row < 5; row++)
		{
			this.actions_buttons_column_4[row].Display(true);
			if (row < 1 && 1000 <= state.factions[this.selected_faction].rel[(int)state.party])
			{
				this.actions_buttons_column_4[row].Active(true);
			}
			else if (row > 3 && 1000 <= averageSupport && 1000 >= state.factions[this.selected_faction].rel[(int)state.party])
			{
				this.actions_buttons_column_4[row].Active(true);
			}
			else
			{
				this.actions_buttons_column_4[row].SetMode(true);
				this.actions_buttons_column_4[row].Active(false);
			}
		}
	}
	/// <summary>
	/// Main repaint entry. It refreshes the scroll list, recomputes average support and the info
	/// panel, then paints the selected page. Pages 8 and 7 are handed to their own methods before
	/// any regular-faction work.
	/// </summary>
	public void Repaint()
	{
		this.advancedScrollController.InvokeRepaint();
		GameUtils.CalculateAvSupport(GlobalScript.inst.gameState);
		this.infoController.RepaintValues();
		GameState gameState = GlobalScript.inst.gameState;
		// Availability table, identical to OnButtonDown's. Pages 7 and 8 match no branch and leave
		// available false.
		bool available = false;
		if (this.selected_faction == 0)
		{
			available = !(gameState.party == Party.communist);
		}
		else if (this.selected_faction == 1)
		{
			available = (gameState.party != Party.social_democratic && gameState.party != Party.socialist);
		}
		else if (this.selected_faction == 2)
		{
			available = (gameState.party != Party.social_democratic && gameState.party != Party.nationalist);
		}
		else if (this.selected_faction == 3)
		{
			available = (gameState.events_done[480] && (int)gameState.party != 0 && gameState.party != Party.conservative && gameState.party != Party.communist);
		}
		else if (this.selected_faction == 4)
		{
			available = !(gameState.party == Party.socialist);
		}
		else if (this.selected_faction == 5)
		{
			available = ((int)gameState.party != 0 && gameState.party != Party.communist);
		}
		else if (this.selected_faction == 6)
		{
			available = (gameState.party != Party.conservative && gameState.party != Party.liberal);
		}
		// The coupDetat objects follow availability, so they end hidden for pages 7 and 8 and for
		// factions closed to the player's party.
		for (int i = 0; i < this.coupDetat.Length; i++)
		{
			if (available)
			{
				this.coupDetat[i].SetActive(true);
			}
			else
			{
				this.coupDetat[i].SetActive(false);
			}
		}
		if (this.selected_faction == 8)
		{
			this.RepaintResearch();
			return;
		}
		if (this.selected_faction == 7)
		{
			this.RepaintNaz(gameState);
			return;
		}
		// Recomputes the ally for every faction, not just the selected one, using the same scan as
		// RepaintNaz.
		for (int j = 0; j < gameState.factions.Length; j++)
		{
			for (int k = 0; k < 7; k++)
			{
				if (gameState.factions[j].rel[k] >= gameState.factions[j].rel[gameState.factions[j].ally])
				{
					gameState.factions[j].ally = k;
				}
			}
			if (gameState.factions[j].rel[(int)gameState.party] >= gameState.factions[j].rel[gameState.factions[j].ally])
			{
				gameState.factions[j].ally = (int)gameState.party;
			}
		}
		// Clears every label first, so cells the loop below skips stay blank.
		for (int l = 0; l < this.actions_buttons_text.Length; l++)
		{
			this.actions_buttons_text[l].text = "";
		}
		// Shows columns 3 and 4 again after the research page hid them.
		for (int m = 0; m < 5; m++)
		{
			this.actions_buttons_column_3[m].Display(true);
			this.actions_buttons_column_4[m].Display(true);
		}
		for (int n = 0; n < 5; n++)
		{
			this.border_indication[n].text = (25 * n).ToString();
		}
		// data[4], the relation and data[1], each in tenths; each format uses only its first two
		// arguments.
		this.info_text[0].text = string.Format("{0} {1}", LanguageManager.inst.gui_text[254], gameState.factions[this.selected_faction].data[4] / 10f);
		this.info_text[1].text = string.Format("{0} {1}", LanguageManager.inst.gui_text[255], gameState.factions[this.selected_faction].rel[(int)gameState.party] / 10f, gameState.factions[this.selected_faction].data[2] / 10f);
		this.info_text[2].text = string.Format("{0} {1}", LanguageManager.inst.gui_text[256], gameState.factions[this.selected_faction].data[1] / 10f, gameState.factions[this.selected_faction].data[3] / 10f);
		this.info_text[3].text = string.Format("{0}\n{1}", LanguageManager.inst.gui_text[257], (gameState.factions[this.selected_faction].ally != -1) ? LanguageManager.inst.GetPartyName(gameState.factions[this.selected_faction].ally, false) : "-");
		if (this.selected_faction < 7)
		{
			this.info_text[4].text = LanguageManager.inst.gui_text[1949];
			this.info_text[5].text = LanguageManager.inst.gui_text[1950];
		}
		else
		{
			this.info_text[4].text = "-";
			this.info_text[5].text = "-";
		}
		if (available)
		{
			// Labels come from gui_text[1024 + index] and are skipped when equal to the
			// placeholder 1038. Cells 11, 12, 19, 21 and 22 take per-faction texts at base +
			// faction instead.
			for (int index = 0; index < 25; index++)
			{
				if (LanguageManager.inst.gui_text[index + 1024] != LanguageManager.inst.gui_text[1038])
				{
					this.actions_buttons_text[index].color = new Color32(61, 28, 33, 255);
					if (index != 11 && index != 12 && index != 19 && index != 21 && index != 22)
					{
						this.actions_buttons_text[index].text = LanguageManager.inst.gui_text[index + 1024];
					}
					else if (index == 11)
					{
						this.actions_buttons_text[index].text = LanguageManager.inst.gui_text[1049 + this.selected_faction];
					}
					else if (index == 12)
					{
						this.actions_buttons_text[index].text = LanguageManager.inst.gui_text[1056 + this.selected_faction];
					}
					else if (index == 19)
					{
						this.actions_buttons_text[index].text = LanguageManager.inst.gui_text[1063 + this.selected_faction];
					}
					else if (index == 21 && this.selected_faction != 7)
					{
						this.actions_buttons_text[index].text = LanguageManager.inst.gui_text[1951 + this.selected_faction];
					}
					else if (index == 22)
					{
						this.actions_buttons_text[index].text = LanguageManager.inst.gui_text[1958 + this.selected_faction];
					}
				}
			}
			// Toggle highlights: cell 11 follows data[2], cell 12 follows data[3], cell 15 follows
			// somethings[320 + faction], and cell 20 follows somethings[327 + faction].
			if (gameState.factions[this.selected_faction].data[2] > 0)
			{
				this.actions_buttons_text[11].color = new Color32(0, 106, 39, 255);
			}
			else
			{
				this.actions_buttons_text[11].color = new Color32(61, 28, 33, 255);
			}
			if (gameState.factions[this.selected_faction].data[3] > 0)
			{
				this.actions_buttons_text[12].color = new Color32(0, 106, 39, 255);
			}
			else
			{
				this.actions_buttons_text[12].color = new Color32(61, 28, 33, 255);
			}
			if (gameState.somethings[320 + this.selected_faction] > 0)
			{
				this.actions_buttons_text[15].color = new Color32(0, 106, 39, 255);
			}
			else
			{
				this.actions_buttons_text[15].color = new Color32(61, 28, 33, 255);
			}
			if (gameState.somethings[327 + this.selected_faction] > 0)
			{
				this.actions_buttons_text[20].color = new Color32(0, 106, 39, 255);
			}
			else
			{
				this.actions_buttons_text[20].color = new Color32(61, 28, 33, 255);
			}
			// Column 0 always enables rows 0 and 1 (actions 0 and 1), which matches the branches
			// ButtonThis handles there.
			for (int row = 0; row < 5; row++)
			{
				if (row < 2)
				{
					this.actions_buttons_column_0[row].Active(true);
				}
				else
				{
					this.actions_buttons_column_0[row].SetMode(true);
					this.actions_buttons_column_0[row].Active(false);
				}
			}
			// Unlocking uses the same thresholds as the click gate. For example, a relation of 600
			// enables actions 0, 1, 5, 6 and 10 to 13, while columns 3 and 4 stay disabled.
			if (gameState.factions[this.selected_faction].rel[(int)gameState.party] >= 250)
			{
				for (int row = 0; row < 5; row++)
				{
					if (row < 2)
					{
						this.actions_buttons_column_1[row].Active(true);
					}
					else
					{
						this.actions_buttons_column_1[row].SetMode(true);
						this.actions_buttons_column_1[row].Active(false);
					}
				}
			}
			else
			{
				for (int row = 0; row < 5; row++)
				{
					this.actions_buttons_column_1[row].SetMode(true);
					this.actions_buttons_column_1[row].Active(false);
				}
			}
			// Column 2 enables rows 0 to 3 (actions 10 to 13); row 4 stays disabled.
			if (gameState.factions[this.selected_faction].rel[(int)gameState.party] >= 500)
			{
				for (int row = 0; row < 5; row++)
				{
					if (row < 4)
					{
						this.actions_buttons_column_2[row].Active(true);
					}
					else
					{
						this.actions_buttons_column_2[row].SetMode(true);
						this.actions_buttons_column_2[row].Active(false);
					}
				}
			}
			else
			{
				for (int row = 0; row < 5; row++)
				{
					this.actions_buttons_column_2[row].SetMode(true);
					this.actions_buttons_column_2[row].Active(false);
				}
			}
			// Columns 3 and 4 enable all five rows at 750 and 1000.
			if (gameState.factions[this.selected_faction].rel[(int)gameState.party] >= 750)
			{
				for (int row = 0; row < 5; row++)
				{
					this.actions_buttons_column_3[row].Active(true);
				}
			}
			else
			{
				for (int row = 0; row < 5; row++)
				{
					this.actions_buttons_column_3[row].SetMode(true);
					this.actions_buttons_column_3[row].Active(false);
				}
			}
			if (gameState.factions[this.selected_faction].rel[(int)gameState.party] >= 1000)
			{
				for (int row = 0; row < 5; row++)
				{
					this.actions_buttons_column_4[row].Active(true);
				}
				// Returning here skips the disabling loop for column 4.
				return;
			}
			for (int row = 0; row < 5; row++)
			{
				this.actions_buttons_column_4[row].SetMode(true);
				this.actions_buttons_column_4[row].Active(false);
			}
			return;
		}
		else
		{
			// When the faction is unavailable, the player's relation with it is forced to 0 on
			// every repaint and the whole grid is disabled. Pages 7 and 8 returned earlier, so
			// they are never reset here.
			gameState.factions[this.selected_faction].rel[(int)gameState.party] = 0;
			for (int row = 0; row < 5; row++)
			{
				this.actions_buttons_column_0[row].SetMode(true);
				this.actions_buttons_column_0[row].Active(false);
				this.actions_buttons_column_1[row].SetMode(true);
				this.actions_buttons_column_1[row].Active(false);
				this.actions_buttons_column_2[row].SetMode(true);
				this.actions_buttons_column_2[row].Active(false);
				this.actions_buttons_column_3[row].SetMode(true);
				this.actions_buttons_column_3[row].Active(false);
				this.actions_buttons_column_4[row].SetMode(true);
				this.actions_buttons_column_4[row].Active(false);
			}
			return;
		}
	}
}
