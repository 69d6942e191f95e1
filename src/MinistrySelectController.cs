/*
 * Runs a turn-based sharing of 14 ministries among 7 parties, then lets the player split budget
 * money among the ministries its party holds. Button presses arrive through OnButtonDown. Player
 * moves are applied to the nested MinistrySelectState, after which CalcAITurns plays every other
 * party once in the order held in state.order, logging each move through AddAction. When the count
 * of taken ministries reaches 14, the state turns each party's share of the budget into money,
 * RepaintStage draws values into modifies[82] and modifies[83], and stage 1 begins. In stage 1
 * clicks move money between the player's pool and its ministries; once that pool is empty, End
 * writes owners, money and percentages into the game state and loads scene 5.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MinistrySelectController : MonoBehaviour, IScrollReceiver, IButtonPressReceiver
{
    public GameObject next_turn_button;
    public TextMesh stage_indicator;
    /// <summary>
    /// Created in Awake before any turn runs; every handler below reads and changes it.
    /// </summary>
    private MinistrySelectState state;
    #region player
    /// <summary>
    /// Indexed by ministry; turned on in RepaintStage when stage 1 begins.
    /// </summary>
    public GameObject[] money_buttons = new GameObject[14];
    #endregion
    #region image control
    /// <summary>
    /// Indexed by party number and used as the owner sprite of a taken ministry.
    /// </summary>
    public Sprite[] party_logos = new Sprite[7];
    public TextMesh[] party_points = new TextMesh[7];
    public TextMesh[] ministry_points = new TextMesh[14];
    public SpriteRenderer[] ministry_selected = new SpriteRenderer[14];
    public SimpleButtonScript[] ministry_buttons = new SimpleButtonScript[14];
    public TextMesh actions;
    #endregion
    #region scroll
    /// <summary>
    /// Its k_now value sets the log position in RepaintText.
    /// </summary>
    public GenericScrollScript scrollScript;
    public Transform text_max, text_min, text;
    public Material material;
    public GameObject scrollSystem;
    #endregion
    /// <summary>
    /// 0 while ministries are being taken, 1 while money is split; it is set to 1 only in
    /// CalcAITurns.
    /// </summary>
    private int stage;
    /// <summary>
    /// Set by the pass button so the next CalcAITurns credits pass income to the player after the
    /// AI round; any other button clears it.
    /// </summary>
    private bool passed_player;
    /// <summary>
    /// Codes: -1 ends the current stage, -2 passes, and 0..13 take a ministry in stage 0. In stage
    /// 1 a plain ministry index adds money, and the index plus 100 withdraws it.
    /// </summary>
    void IButtonPressReceiver.OnButtonDown(int num)
    {
        if (num == -1)
        {
            passed_player = false;
            if (stage == 0)
            {
                // CheckAlone runs only when the player holds deputies; if no other party holds
                // any, it gives every ministry to the player.
                if (GlobalScript.inst.gameState.deputies[(int)GlobalScript.inst.gameState.party] > 0)
                {
                    state.CheckAlone(GlobalScript.inst.gameState);
                }
                // Once the player has made an opening move, AI rounds repeat until all 14
                // ministries are taken. At least one runs, as it is the round that opens stage 1
                // when CheckAlone has already set selected to 14.
                do
                {
                    CalcAITurns();
                } while (state.selected < 14);
            }
            else
            {
                // In stage 1 the scene ends only when the player's pool is exactly 0; otherwise
                // the press does nothing.
                if (state.points[(int)GlobalScript.inst.gameState.party] == 0)
                {
                    End();
                    return;
                }
            }
        }
        else if (num == -2)
        {
            // MakeTurn gives no pass income to the player's own party; because passed_player is
            // set first, BegMoneyByPlayer credits it at the end of CalcAITurns.
            AddAction((int)GlobalScript.inst.gameState.party, -1);
            state.MakeTurn((int)GlobalScript.inst.gameState.party, -1);
            passed_player = true;
            CalcAITurns();
        }
        else
        {
            if (num <= 14 && stage == 0)
            {
                passed_player = false;
                // A normal take needs the ministry unowned and its cost within the player's own
                // points.
                if (state.ministry_onwer[num] == -1 && state.ministry_cost[num] <= state.points[(int)GlobalScript.inst.gameState.party])
                {
                    state.MakeTurn((int)GlobalScript.inst.gameState.party, num);
                    AddAction((int)GlobalScript.inst.gameState.party, num);
                    CalcAITurns();
                }
                else if (num == 0 && GlobalScript.inst.gameState.somethings[580] > 0 && state.ministry_onwer[num] == -1 && state.ministry_cost[num] <= state.points[(int)GlobalScript.inst.gameState.party] + state.points[GlobalScript.inst.gameState.modifies[133] - 1])
                {
                    state.MakeTurn((int)GlobalScript.inst.gameState.party, num);
                    AddAction((int)GlobalScript.inst.gameState.party, num);
                    CalcAITurns();
                }
            }
            else if (stage == 1)
            {
                // For codes 100 and up, the last two digits give the ministry and the modifier
                // starts at -1, so the amount is withdrawn. Example: 103 with LeftShift held
                // withdraws 100 from ministry 3.
                bool more = num / 100 == 1;
                num = num % 100;
                // Only ministries owned by the player's party can be changed.
                if (state.ministry_onwer[num] == (int)GlobalScript.inst.gameState.party)
                {
                    int modifier = more ? -1 : 1;
                    // Keys are checked in this order and only the first held one counts, so
                    // Backspace with LeftShift gives 5000.
                    if (Input.GetKey(KeyCode.Backspace))
                    {
                        modifier *= 5000;
                    }
                    else if (Input.GetKey(KeyCode.LeftAlt))
                    {
                        modifier *= 1000;
                    }
                    else if (Input.GetKey(KeyCode.LeftShift))
                    {
                        modifier *= 100;
                    }
                    else if (Input.GetKey(KeyCode.LeftControl))
                    {
                        modifier *= 10;
                    }
                    state.AddMoney(num, modifier);
                    RepaintParties();
                    RepaintMinisters();
                }
            }
        }
    }
    void IButtonPressReceiver.OnButtonEnter(int num)
    {
        // Hovering a 100+ button in stage 1 shows popup text 619; OnButtonExit hides it again.
        if ((stage == 1) && (num >= 100))
        {
            PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[619]);
        }
    }
    void IButtonPressReceiver.OnButtonExit(int num)
    {
        if ((stage == 1) && (num >= 100))
        {
            PopUpWindowManager.inst.Hide();
        }
    }
    void IButtonPressReceiver.OnButtonStay(int num)
    {

    }
    /// <summary>
    /// Appends one log line per move. A pass (-1) uses format 282. A ministry uses format 283 with
    /// the ministry name from entry 264 plus its index, so ministries 0..13 map to entries
    /// 264..277. '\n' is passed as an argument so the formats place the line breaks. The scroll is
    /// then set with SetK(0) and the text is repositioned.
    /// </summary>
    private void AddAction(int party, int selected)
    {
        if (selected == -1)
        {
            actions.text += String.Format(LanguageManager.inst.gui_text[282], LanguageManager.inst.GetPartyName(party, false), '\n');
        }
        else
        {
            actions.text += String.Format(LanguageManager.inst.gui_text[283], LanguageManager.inst.GetPartyName(party, false), '\n', String.Format(LanguageManager.inst.gui_text[264 + selected], '\n'));
        }
        scrollScript.SetK(0);
        RepaintText();
    }
    /// <summary>
    /// Turns each ministry's money into a whole percentage of the budget by truncation. It then
    /// hands out the points lost to truncation one at a time, from ministry 0 and wrapping after
    /// 13, until the total reaches 100. Example: truncated values summing to 97 give ministries 0,
    /// 1 and 2 one extra point each.
    /// </summary>
    private void End()
    {
        int total = 0;
        for (int i = 0; i < state.ministry_percent.Length; i++)
        {
            float a = (state.ministry_money[i] * 100f) / GlobalScript.inst.gameState.budget;
            state.ministry_percent[i] = (int)a;
            total += state.ministry_percent[i];
        }
        int n = 0;
        while (total < 100)
        {
            total++;
            state.ministry_percent[n]++;
            if (n < 13)
            {
                n++;
            }
            else
            {
                n = 0;
            }
        }
        // Copies results for every entry of gameState.ministers; the state's arrays hold 14
        // entries, so this relies on there being no more than 14 ministers.
        for (int i = 0; i < GlobalScript.inst.gameState.ministers.Length; i++)
        {
            GlobalScript.inst.gameState.ministers[i].owner = state.ministry_onwer[i];
            GlobalScript.inst.gameState.ministers[i].have_money = state.ministry_money[i];
            GlobalScript.inst.gameState.ministers[i].pecent = state.ministry_percent[i];
        }
        SceneManager.LoadScene(5);
    }
    /// <summary>
    /// Finds the player's slot in state.order, plays the parties after it to the end of the order,
    /// then wraps round to the parties before it. Each non-player party thus acts once, starting
    /// just after the player. Awake has already played the parties ahead of the player, so turns
    /// keep cycling in the same order. The search relies on the player's party number being in
    /// order, which the constructor fills with all seven parties.
    /// </summary>
    private void CalcAITurns()
    {
        int i = 0;
        while (state.order[i] != (int)GlobalScript.inst.gameState.party)
        {
            i++;
        }
        i++;
        while (i < 7)
        {
            CalcPartyTurn(state.order[i]);
            i++;
        }
        i = 0;
        while (state.order[i] != (int)GlobalScript.inst.gameState.party)
        {
            CalcPartyTurn(state.order[i]);
            i++;
        }
        if (passed_player)
        {
            state.BegMoneyByPlayer();
        }
        RepaintParties();
        RepaintMinisters();
        // If the last ministry was taken in this round, stage 1 starts. stage is set before the
        // repaints, so the labels switch to the stage-1 formats, and NextStage has already turned
        // shares into money.
        if (state.selected == 14)
        {
            stage = 1;
            state.NextStage();
            RepaintMinisters();
            RepaintParties();
            RepaintStage();
        }
    }
    /// <summary>
    /// Lets the state choose and apply a move for party i, then logs it; a -1 from CalcTurn is
    /// logged as a pass.
    /// </summary>
    private void CalcPartyTurn(int i)
    {
        int selected = -1;
        state.CalcTurn(i, out selected);
        AddAction(i, selected);
    }
    /// <summary>
    /// Builds the state, with its turn order and starting points, then plays every party ahead of
    /// the player so the first input belongs to the player. If the player is first in the order, no
    /// AI turn runs here.
    /// </summary>
    private void Awake()
    {
        stage_indicator.text = String.Format(LanguageManager.inst.gui_text[318], 1);
        state = new MinistrySelectState();
        scrollSystem.SetActive(false);
        int i = 0;
        while (state.order[i] != (int)GlobalScript.inst.gameState.party)
        {
            CalcPartyTurn(state.order[i]);
            i++;
        }
        actions.text += String.Format(LanguageManager.inst.gui_text[319], '\n');
        RepaintMinisters();
        RepaintParties();
    }
    /// <summary>
    /// Builds two weight tables over choices 1..10, with entry 0 left at 0. It draws one choice
    /// from the first if the player's party is the president, and one from the second if the player
    /// owns ministry 0. The draws go to modifies[82] and modifies[83], which are 0 when no draw is
    /// made. The UI then switches to the stage-2 layout.
    /// </summary>
    private void RepaintStage()
    {
        var a = GlobalScript.inst.gameState;
        int[] turnModify1 = new int[11];
        int[] turnModify2 = new int[11];
        int i = 1;
        while(i < turnModify1.Length)
        {
            // Weight 0 rules a choice out: each of modifies[9]..modifies[15] set to 1 blocks one
            // pair of choices, and set to 2 blocks another pair.
            if (((a.modifies[9] == 1) && ((i == 8) || (i == 3))) || ((a.modifies[10] == 1) && ((i == 10) || (i == 6))) ||
                ((a.modifies[11] == 1) && ((i == 4) || (i == 1))) || ((a.modifies[12] == 1) && ((i == 2) || (i == 9))) ||
                ((a.modifies[13] == 1) && ((i == 9) || (i == 4))) || ((a.modifies[14] == 1) && ((i == 5) || (i == 1))) ||
                ((a.modifies[15] == 1) && ((i == 6) || (i == 10))))
            {
                turnModify1[i] = 0;
            }
            else
            {
                if (((a.modifies[9] == 2) && ((i == 10) || (i == 6))) || ((a.modifies[10] == 2) && ((i == 9) || (i == 3))) ||
                    ((a.modifies[11] == 2) && ((i == 8) || (i == 9))) || ((a.modifies[12] == 2) && ((i == 9) || (i == 5))) ||
                    ((a.modifies[13] == 2) && ((i == 9) || (i == 2))) || ((a.modifies[14] == 2) && ((i == 5) || (i == 8))) ||
                    ((a.modifies[15] == 2) && ((i == 9) || (i == 8))))
                {
                    turnModify1[i] = 0;
                }
                else
                {
                    // Otherwise the weight is choice + 1. Choices 1, 2 and 4 get choice + 3 unless
                    // the president's party has data[0] of at least 500 and anti_actions of 0 or
                    // less. Example: choice 2 weighs 5 for a president's party failing that test,
                    // otherwise 3.
                    if ((a.parties[a.prez_num].data[0] >= 500) && (a.parties[a.prez_num].anti_actions <= 0))
                    {
                        turnModify1[i] = i + 1;
                    }
                    else
                    {
                        if ((i == 1) || (i == 2) || (i == 4))
                        {
                            turnModify1[i] = i + 3;
                        }
                        else
                        {
                            turnModify1[i] = i + 1;
                        }
                    }
                }
            }
            // The second table follows the same pattern with other pairs; here choices 3, 9 and 10
            // get the + 3 boost, tested on the party owning ministry 0. Every ministry has an
            // owner by now, so that index is valid.
            if (((a.modifies[9] == 1) && ((i == 6) || (i == 1))) || ((a.modifies[10] == 1) && ((i == 2) || (i == 1))) ||
                    ((a.modifies[11] == 1) && ((i == 4) || (i == 1))) || ((a.modifies[12] == 1) && ((i == 7) || (i == 10))) ||
                    ((a.modifies[13] == 1) && ((i == 8) || (i == 2))) || ((a.modifies[14] == 1) && ((i == 7) || (i == 10))) ||
                    ((a.modifies[15] == 1) && ((i == 7) || (i == 7))))
            {
                turnModify2[i] = 0;
            }
            else
            {
                if (((a.modifies[9] == 2) && ((i == 3) || (i == 8))) || ((a.modifies[10] == 2) && ((i == 6) || (i == 10))) || 
                    ((a.modifies[11] == 2) && ((i == 6) || (i == 3))) || ((a.modifies[12] == 2) && ((i == 1) || (i == 4))) ||
                    ((a.modifies[13] == 2) && ((i == 1) || (i == 3))) || ((a.modifies[14] == 2) && ((i == 1) || (i == 3))) || 
                    ((a.modifies[15] == 2) && ((i == 9) || (i == 3))))
                {
                    turnModify2[i] = 0;
                }
                else
                {
                    if ((a.parties[state.ministry_onwer[0]].data[0] >= 500) && (a.parties[state.ministry_onwer[0]].anti_actions <= 0))
                    {
                        turnModify2[i] = i + 1;
                    }
                    else
                    {
                        if ((i == 3) || (i == 9) || (i == 10))
                        {
                            turnModify2[i] = i + 3;
                        }
                        else
                        {
                            turnModify2[i] = i + 1;
                        }
                    }
                }                
            }
            i++;
        }
        // selected starts at 0, whose weight is 0, so the loop draws at least once and repeats
        // until a choice with positive weight comes back. Random.Range with ints excludes its
        // upper bound.
        int selected = 0;
        if (a.prez_num == (int)a.party)
        {
            while (turnModify1[selected] <= 0)
            {
                selected = GameUtils.CharacterDecide(a, turnModify1, UnityEngine.Random.Range(turnModify1.Min(), turnModify1.Max()));
            }
        }
        a.modifies[82] = selected;
        selected = 0;
        // Same draw for the second table, made only when the player's party owns ministry 0.
        if (state.ministry_onwer[0] == (int)a.party)
        {
            while (turnModify2[selected] <= 0)
            {
                selected = GameUtils.CharacterDecide(a, turnModify2, UnityEngine.Random.Range(turnModify2.Min(), turnModify2.Max()));
            }
        }
        a.modifies[83] = selected;
        stage_indicator.text = String.Format(LanguageManager.inst.gui_text[318], 2);
        // From here the per-ministry money buttons take over from next_turn_button.
        next_turn_button.SetActive(false);
        foreach (var btn in money_buttons)
        {
            btn.SetActive(true);
        }
    }
    /// <summary>
    /// Stage 0 shows each ministry's cost. Stage 1 shows its money, its minister's nado and its
    /// share of the budget in percent. Owned ministries get their owner's logo and their button
    /// turned off; unowned ones are left as they are.
    /// </summary>
    private void RepaintMinisters()
    {
        for (int i = 0; i < 14; i++)
        {
            if (stage == 0)
            {
                ministry_points[i].text = String.Format(LanguageManager.inst.gui_text[281], state.ministry_cost[i]);
            }
            else
            {
                // Example: money 250 of a budget of 1000 shows 25.
                float nado = (state.ministry_money[i] * 100f) / GlobalScript.inst.gameState.budget;
                ministry_points[i].text = String.Format(LanguageManager.inst.gui_text[289], state.ministry_money[i], GlobalScript.inst.gameState.ministers[i].nado, nado);
            }
            if (state.ministry_onwer[i] != -1)
            {
                ministry_selected[i].sprite = party_logos[state.ministry_onwer[i]];
                ministry_buttons[i].SetMode(false);
                ministry_buttons[i].active = false;
            }
        }
    }
    /// <summary>
    /// The same points array is shown with format 280 in stage 0 and 288 in stage 1, since it holds
    /// selection points first and budget money after NextStage.
    /// </summary>
    private void RepaintParties()
    {
        for (int i = 0; i < 7; i++)
        {
            party_points[i].text = String.Format(stage == 0 ? LanguageManager.inst.gui_text[280] : LanguageManager.inst.gui_text[288], state.points[i]);
        }
    }

    #region scroll
    private void RepaintText()
    {
        // If the band between text_max and text_min is at least the log's height, scrolling is
        // hidden and the text is pinned at text_max.
        if (text_max.position.y - text_min.position.y >= actions.GetComponent<Renderer>().bounds.size.y)
        {
            scrollSystem.SetActive(false);
            text.position = new Vector3(text.position.x, text_max.position.y, text.position.z);
        }
        else
        {
            scrollSystem.SetActive(true);
            // Otherwise the band is passed to the material, and y = Lerp(max, min + height, 1 -
            // k_now). Example: max 5, min 1, height 10 gives y 5 at k_now 1 and 11 at k_now 0.
            material.SetFloat("max_y", text_max.position.y);
            material.SetFloat("min_y", text_min.position.y);
            text.position = new Vector3(text.position.x, Mathf.Lerp(text_max.position.y, text_min.position.y + actions.GetComponent<Renderer>().bounds.size.y, 1 - scrollScript.k_now), text.position.z);
        }
    }
    void IScrollReceiver.Repaint()
    {
        RepaintText();
    }
    #endregion
    #region classes
    /// <summary>
    /// Holds the scene's numbers: turn order, points per party, and per ministry the cost, owner
    /// (-1 for none), money and percentage. points hold selection points in stage 0 and budget
    /// money once NextStage runs.
    /// </summary>
    private class MinistrySelectState
    {
        /// <summary>
        /// Seven party numbers. Slot 0 holds the party from GetFirstParty, and the rest follow by
        /// descending deputies.
        /// </summary>
        public int[] order = new int[7];
        /// <summary>
        /// Count of successful takes; reaching 14 ends stage 0.
        /// </summary>
        public int selected;
        public int[] points = new int[7];
        public int[] ministry_cost = new int[14];
        public int[] ministry_percent = new int[14];
        public int[] ministry_onwer = new int[14];
        public int[] ministry_money = new int[14];

        public MinistrySelectState()
        {
            for (int i = 0; i < 14; i++)
            {
                ministry_cost[i] = GlobalScript.inst.gameState.ministers[i].price;
                ministry_onwer[i] = -1;
                ministry_money[i] = 0;
            }
            for (int i = 0; i < 7; i++)
            {
                points[i] = GetPointsFirstTime(i, GlobalScript.inst.gameState);
            }
            selected = 0;
            order[0] = GetFirstParty(GlobalScript.inst.gameState);
            int num = 1;
            if (order[0] == -1)
            {
                num = 0;
            }
            // When GetFirstParty finds no party, num starts at 0 and all seven parties, sorted by
            // deputies, fill slots 0..6; otherwise the other six fill slots 1..6.
            // OrderByDescending reads all of its input before yielding the first item, so writing
            // order[0] in the loop does not change the filter.
            var b = Enumerable.Range(0, 7).Where(a => a != order[0]).OrderByDescending(a => GlobalScript.inst.gameState.deputies[a]);
            foreach (int item in b)
            {
                order[num] = item;
                num++;
            }
        }

        /// <summary>
        /// Walks unowned ministries from most to least costly, with equal costs kept in index
        /// order, and takes the first one the party can afford. A pass is made if none is
        /// affordable, or earlier when saving up makes sense.
        /// </summary>
        public void CalcTurn(int party, out int taken)
        {
            var a = Enumerable.Range(0, 14).Where(i => ministry_onwer[i] == -1).OrderByDescending(i => ministry_cost[i]);
            foreach (int m in a)
            {
                if (ministry_cost[m] <= points[party])
                {
                    MakeTurn(party, m);
                    taken = m;
                    return;
                }
                else
                {
                    // The party modifies[133] - 1 may take ministry 0 with the player's points
                    // added when somethings[580] is above 0; MakeTurn then charges the player the
                    // shortfall.
                    if ((GlobalScript.inst.gameState.modifies[133] - 1 == party) && (GlobalScript.inst.gameState.somethings[580] > 0) && (m == 0) && (points[party] + points[(int)GlobalScript.inst.gameState.party] >= ministry_cost[0]))
                    {
                        MakeTurn(party, 0);
                        taken = 0;
                        return;
                    }
                    else
                    {
                        // Saves up: passes when one more pass income would cover this ministry and
                        // no party can afford it now. Example: cost 50, party holds 40 with pass
                        // income 20, richest party holds 45, so it passes; if any party held 50,
                        // the loop would move on to cheaper ministries.
                        if ((points[party] + GetPointsPass(party, GlobalScript.inst.gameState) >= ministry_cost[m]) && Enumerable.Range(0, 7).All(p => points[p] < ministry_cost[m]))
                        {
                            MakeTurn(party, -1);
                            taken = -1;
                            return;
                        }
                    }
                }
            }
            MakeTurn(party, -1);
            taken = -1;
        }
        public void BegMoneyByPlayer()
        {
            // Pass income for the player, which MakeTurn skips.
            points[(int)GlobalScript.inst.gameState.party] += GetPointsPass((int)GlobalScript.inst.gameState.party, GlobalScript.inst.gameState);
        }
        /// <summary>
        /// ministry -1 is a pass: non-player parties gain pass income. A take charges the cost,
        /// records the owner, adds 10 to the taker's data[0] and counts one more selected.
        /// </summary>
        public void MakeTurn(int party, int ministry)
        {
            if (ministry == -1)
            {
                if (party != (int)GlobalScript.inst.gameState.party)
                {
                    points[party] += GetPointsPass(party, GlobalScript.inst.gameState);
                }
            }
            else
            {
                // For ministry 0 with somethings[580] above 0, the taker spends all its points and
                // the payer covers the rest. The payer is the player when an AI party takes it,
                // and party modifies[133] - 1 when the player does.
                if ((ministry == 0) && (GlobalScript.inst.gameState.somethings[580] > 0))
                {
                    int payer = (party != (int)GlobalScript.inst.gameState.party ? (int)GlobalScript.inst.gameState.party : GlobalScript.inst.gameState.modifies[133] - 1);
                    points[payer] -= ministry_cost[ministry] - points[party];
                    points[party] = 0;
                    ministry_onwer[ministry] = party;
                    GlobalScript.inst.gameState.parties[party].data[0] += 10;
                    selected++;
                }
                else
                {
                    points[party] -= ministry_cost[ministry];
                    ministry_onwer[ministry] = party;
                    GlobalScript.inst.gameState.parties[party].data[0] += 10;
                    selected++;
                }
            }
        }
        /// <summary>
        /// If every other party has 0 deputies (or fewer), all 14 ministries go to the player and
        /// selected jumps to 14, overwriting any owners set before.
        /// </summary>
        public void CheckAlone(GameState a)
        {
            int num = 0;
            for (int i = 0; i < a.deputies.Length; i++)
            {
                if (i != (int)a.party)
                {
                    num += a.deputies[i];
                }
            }
            if (num <= 0)
            {
                for (int i = 0; i < 14; i++)
                {
                    ministry_onwer[i] = (int)a.party;
                }
                selected = 14;
            }
        }
        /// <summary>
        /// After budget shares become money, AI parties' leftovers are set to 0, so only the player
        /// keeps an unassigned pool to split.
        /// </summary>
        public void NextStage()
        {
            GetPercentMoney(GlobalScript.inst.gameState);
            for (int i = 0; i < 7; i++)
            {
                if (i != (int)GlobalScript.inst.gameState.party)
                {
                    points[i] = 0;
                }
            }
        }

        /// <summary>
        /// Points = deputies * 16 * (0.5 + data[0] / 2000), plus 10% for the party favoured by
        /// laws[19]: the president below 2, ministry 0's owner above 2, either at exactly 2. The
        /// result is truncated. Example: 10 deputies with data[0] 0 give 80, or 88 with the bonus.
        /// </summary>
        public int GetPointsFirstTime(int party, GameState a)
        {
            float points = a.deputies[party] * 16 * (0.5f + a.parties[party].data[0] / 2000);
            if (((a.laws[19] < 2) && (a.prez_num == party)) || 
                ((a.laws[19] > 2) && (a.ministers[0].owner == party)) || 
                ((a.laws[19] == 2) && (a.ministers[0].owner == party || a.prez_num == party)))                
            {
                points *= 1.1f;
            }
            return (int)points;
        }
        public int GetPointsPass(int party, GameState a)
        {
            // Pass income = deputies * 8 * (0.5 + data[0] / 2000) + 2 * deputies, with the same
            // 10% bonus rule. Example: 10 deputies with data[0] 0 give 60, or 66. data[0] of 0 or
            // below is raised by 10 after the sum, so the raise affects only later calls, and each
            // call can apply it again.
            float points = a.deputies[party] * 8 * (0.5f + a.parties[party].data[0] / 2000) + 2 * a.deputies[party];
            if (a.parties[party].data[0] <= 0)
            {
                a.parties[party].data[0] += 10;
            }
            if (((a.laws[19] < 2) && (a.prez_num == party)) ||
                ((a.laws[19] > 2) && (a.ministers[0].owner == party)) ||
                ((a.laws[19] == 2) && (a.ministers[0].owner == party || a.prez_num == party)))
            {
                points *= 1.1f;
            }
            return (int)points;
        }
        /// <summary>
        /// laws[19] below 2 picks the president's party, above 2 the owner of ministry 0. At
        /// exactly 2 a draw from 0..3 picks either one with equal odds. Returns -1 if no party
        /// index matches.
        /// </summary>
        public int GetFirstParty(GameState a)
        {
            int result = -1;
            int en = -1;
            if (a.laws[19] == 2)
            {
                en = UnityEngine.Random.Range(0, 4);
            }
            for (int i = 0; i < a.parties.Length; i++)
            {
                if ((((a.laws[19] < 2) || ((a.laws[19] == 2) && (en < 2))) && (a.prez_num == i)) || 
                    (((a.laws[19] > 2) || ((a.laws[19] == 2) && (en > 1))) && (a.ministers[0].owner == i)))
                {
                    result = i;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Only parties owning at least one ministry share the budget, in proportion to their
        /// deputies; the rest get 0 points. Every ministry must have an owner, which holds once
        /// selected reaches 14 or CheckAlone has run.
        /// </summary>
        public void GetPercentMoney(GameState a)
        {
            float deputies = 0f;
            bool[] hasPeople = new bool[a.parties.Length];
            for (int i = 0; i < hasPeople.Length; i++)
            {
                hasPeople[i] = false;
            }
            for (int i = 0; i < a.ministers.Length; i++)
            {
                hasPeople[ministry_onwer[i]] = true;
            }
            for (int i = 0; i < a.parties.Length; i++)
            {
                if (hasPeople[i])
                {
                    deputies += a.deputies[i];
                }
            }
            for (int i = 0; i < a.parties.Length; i++)
            {
                if (hasPeople[i])
                {
                    GetPartyMoney(a, deputies, i);
                }
                else
                {
                    points[i] = 0;
                }
            }
        }
        public float GetPartyMoney(GameState a, float all1, int party)
        {
            // Share = deputies / all1 * 100, rounded to two decimals; money = budget * share /
            // 100, truncated. Example: 40 of 100 deputies and a budget of 1000 give 40 and 400.
            // The player's party keeps that money as its pool; an AI party funds its own
            // ministries, with indices below 10 as main and 10 and up as secondary.
            double mon_percent = Math.Round((((double)a.deputies[party] / all1) * 100d), 2);
            if (party == (int)a.party)
            {
                points[(int)a.party] = (int)(a.budget * mon_percent / 100d);
            }
            else
            {
                points[party] = (int)(a.budget * mon_percent / 100d);
                int num1 = 0;
                int num2 = 0;
                int sum1 = 0;
                int sum2 = 0;
                // Counts the party's main and secondary ministries and sums their nado.
                for (int i = 0; i < a.ministers.Length; i++)
                {
                    if (ministry_onwer[i] == party)
                    {
                        if (i < 10)
                        {
                            num1++;
                            sum1 += a.ministers[i].nado;
                        }
                        else
                        {
                            num2++;
                            sum2 += a.ministers[i].nado;
                        }
                    }
                }
                // If the money covers every nado, each owned ministry gets its nado and the
                // surplus is split evenly over main ministries, or over secondary ones when it has
                // no main one. Example: 400 with main nado 100 and 100 and secondary 50 leaves
                // 150; each main gets 75 more and the secondary stays at 50.
                if (points[party] >= sum1 + sum2)
                {
                    points[party] -= sum1 + sum2;
                    int mon = points[party];
                    for (int i = 0; i < a.ministers.Length; i++)
                    {
                        if (ministry_onwer[i] == party)
                        {
                            ministry_money[i] = a.ministers[i].nado;
                            if (num1 > 0)
                            {
                                if (i < 10)
                                {
                                    // Shares are taken while more than 10 remain; after that, each
                                    // further main ministry gets the remainder added. Secondary
                                    // ministries use 10 or more as the test.
                                    if (points[party] > 10)
                                    {
                                        int add = mon / num1;
                                        ministry_money[i] += add;
                                        points[party] -= add;
                                    }
                                    else
                                    {
                                        if (points[party] > 0)
                                        {
                                            ministry_money[i] += points[party];
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (i >= 10)
                                {
                                    if (points[party] >= 10)
                                    {
                                        int add = mon / num2;
                                        ministry_money[i] += add;
                                        points[party] -= add;
                                    }
                                    else
                                    {
                                        if (points[party] > 0)
                                        {
                                            ministry_money[i] += points[party];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Covers the main ministries only: each gets its nado, then what is left funds
                    // secondary ministries.
                    if (points[party] >= sum1)
                    {
                        points[party] -= sum1;
                        int mon = points[party];
                        for (int i = 0; i < 10; i++)
                        {
                            if (ministry_onwer[i] == party)
                            {
                                ministry_money[i] = a.ministers[i].nado;
                                if (num2 <= 0)
                                {
                                    if (points[party] > 10)  
                                    {
                                        int add = mon / num1;
                                        ministry_money[i] += add;
                                        points[party] -= add;
                                    }
                                    else
                                    {
                                        if (points[party] > 0)
                                        {
                                            ministry_money[i] += points[party];
                                        }
                                    }
                                }
                            }                              
                        }
                        if (points[party] > 0 && num2 > 0)
                        {
                            // Secondary ministries are funded in index order with their full nado
                            // while the remainder covers it; a ministry the remainder can't cover
                            // is set to the remainder itself.
                            for (int i = 10; i < a.ministers.Length; i++)
                            {
                                if (points[party] >= a.ministers[i].nado)
                                {
                                    if (ministry_onwer[i] == party)
                                    {
                                        ministry_money[i] = a.ministers[i].nado;
                                        points[party] -= a.ministers[i].nado;
                                    }
                                }
                                else
                                {
                                    if (points[party] < 0)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        if (ministry_onwer[i] == party)
                                        {
                                            ministry_money[i] = points[party];
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Too little even for the main nado: the money is split evenly over main
                        // ministries, or over secondary ones if there are none. Integer division
                        // leaves any remainder in points, which NextStage then sets to 0. Example:
                        // 151 over two gives 75 each.
                        int mon = points[party];
                        if (num1 > 0)
                        {
                            for (int i = 0; i < 10; i++)
                            {
                                if (ministry_onwer[i] == party)
                                {
                                    ministry_money[i] = mon / num1;
                                    points[party] -= ministry_money[i];
                                }
                            }
                        }
                        else
                        {
                            for (int i = 10; i < a.ministers.Length; i++)
                            {
                                if (ministry_onwer[i] == party)
                                {
                                    ministry_money[i] = mon / num2;
                                    points[party] -= ministry_money[i];
                                }
                            }
                        }
                    }
                }
            }
            return (float)mon_percent;
        }
        /// <summary>
        /// Moves money between a ministry and its owner's pool, clamped at both ends. Example:
        /// withdrawing 100 from a ministry holding 30 returns 30 and leaves it at 0. Adding 100
        /// with 40 in the pool moves only the 40.
        /// </summary>
        public void AddMoney(int ministry, int money)
        {
            if (money < 0)
            {
                if (ministry_money[ministry] <= -money)
                {
                    points[ministry_onwer[ministry]] += ministry_money[ministry];
                    ministry_money[ministry] = 0;
                }
                else
                {
                    ministry_money[ministry] += money;
                    points[ministry_onwer[ministry]] -= money;
                }
            }
            else
            {
                if (money >= points[ministry_onwer[ministry]])
                {
                    ministry_money[ministry] += points[ministry_onwer[ministry]];
                    points[ministry_onwer[ministry]] = 0;
                }
                else
                {
                    ministry_money[ministry] += money;
                    points[ministry_onwer[ministry]] -= money;
                }
            }
        }
    }
    #endregion
}
