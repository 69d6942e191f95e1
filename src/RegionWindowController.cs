/*
 * Runs the region info window. It handles button presses, hovers, holds and exits by button
 * number. Presses spend party admin, party money or minister funds to change the shared GameState
 * held in GlobalScript.inst. The window then redraws text, sprites, button states and two
 * pie-chart materials from that state. SwitchRegion, or a press of button 0, sets region and calls
 * Repaint. Repaint calls ButtonRepaint and then fills either the region 5 layout or the standard
 * layout, including building slots and charts. The cumulative angles left by the chart repaints
 * are read back by OnButtonStay to find the slice under the pointer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The int passed to each IButtonPressReceiver handler selects the branch. The press and hover
/// handlers use the same number ranges, so a number means the same action in both.
/// </summary>
public class RegionWindowController : MonoBehaviour, IButtonPressReceiver
{
    /// <summary>
    /// Repaint sets key_press to true on each of these when the window closes (region -1) and to
    /// false when a region is shown.
    /// </summary>
    public List<SimpleAnimatedMove> buttons_to_act = new List<SimpleAnimatedMove>();

    //Buildings
    private int displayed_buildings_select = -1;
    /// <summary>
    /// One anchor per building slot; RepaintBuildingsSelect moves the buildings_select panel onto
    /// the anchor of the chosen slot.
    /// </summary>
    public Transform[] buildings_select_positions = new Transform[3];
    /// <summary>
    /// One label per building slot, written by RepaintBuildings from regions[region].buildings.
    /// </summary>
    public TextMesh[] building_cells = new TextMesh[3];
    /// <summary>
    /// Entries 0 to 6 are shown or hidden per building type 0 to 6. Entry 7 is shown alone when the
    /// chosen slot is occupied (see RepaintBuildingsSelect).
    /// </summary>
    public SimpleButtonScript[] all_buildings = new SimpleButtonScript[8];


    /// <summary>
    /// Picked by dmz[6] in the region 5 layout.
    /// </summary>
    public Sprite[] flags = new Sprite[3];
    /// <summary>
    /// Element 0 is used by the region 5 layout and element 1 by every other region.
    /// </summary>
    public Sprite[] podlojka = new Sprite[2];

    /// <summary>
    /// Buttons enabled and disabled by ButtonRepaint. Indices 0 to 11 and 24 belong to the standard
    /// layout; 12 to 23 belong to the region 5 layout.
    /// </summary>
    public SimpleButtonScript[] buttons = new SimpleButtonScript[25];
    /// <summary>
    /// The slice index last shown by the support-chart hover (button 3). A value of -1 forces the
    /// next hover to rebuild the popup.
    /// </summary>
    private int last_party = -1;
    /// <summary>
    /// The slice index last shown by the economy-chart hover (button 4), reset the same way as
    /// last_party.
    /// </summary>
    private int last_type = -1;
    /// <summary>
    /// Receives RegionSelect(-1) when button 0 closes the window.
    /// </summary>
    public MapControllerScript mapController;

    /// <summary>
    /// Indexed by the region's data[0]; Repaint maps a data[0] of 100 to index 7.
    /// </summary>
    public Sprite[] party_sprites = new Sprite[7];

    /// <summary>
    /// Panel for one building slot; it is hidden whenever displayed_buildings_select is -1.
    /// </summary>
    public GameObject buildings_select;

    public SpriteRenderer spriteRenderer;
    public SpriteRenderer spriteRenderer2;
    /// <summary>
    /// Raises the event for button 42 and refreshes other windows after every press.
    /// </summary>
    public TimeManager time1;

    /// <summary>
    /// Cumulative end angles, in degrees, of the seven support slices. RepaintSupportDiagram fills
    /// them and OnButtonStay searches them for button 3.
    /// </summary>
    private float[] support_diagram = new float[7];
    /// <summary>
    /// Cumulative end angles of the economy slices. Only the first five of the seven entries are
    /// written or read.
    /// </summary>
    private float[] bis_diagram = new float[7];

    /// <summary>
    /// Chart materials driven by the _DegColorN and _DegBorderN floats set in the two diagram
    /// repaint methods.
    /// </summary>
    public Material diagram1;
    public Material diagram2;

    /// <summary>
    /// Chart centres; OnButtonStay measures the pointer angle around these positions.
    /// </summary>
    public Transform diagram1_t;
    public Transform diagram2_t;

    public SpriteRenderer party;

    /// <summary>
    /// Labels written by Repaint. In the region 5 layout they show dmz and somethings values
    /// instead of region data.
    /// </summary>
    public TextMesh date;
    public TextMesh agression;
    public TextMesh loyalty;
    public TextMesh peregovory;
    public TextMesh regime;
    public TextMesh corrupted;

    /// <summary>
    /// Index into gameState.regions, or -1 while the window is closed. A value of 5 selects the
    /// special layout.
    /// </summary>
    public int region = -1;

    /// <summary>
    /// Shown for ordinary regions and hidden for region 5; special is the opposite set.
    /// </summary>
    public List<GameObject> standart;
    public List<GameObject> special;

    /// <summary>
    /// Applies a pressed button's action to GameState. The else-if chain takes the first branch
    /// whose number and conditions both hold, so a press with an unmet requirement changes nothing.
    /// Each cost is checked in the same condition that selects its branch, so a branch only spends
    /// admin or money it has just confirmed.
    /// </summary>
    void IButtonPressReceiver.OnButtonDown(int num)
    {
        GameState state = GlobalScript.inst.gameState;
        // Button 0 closes the window. Setting region to -1 makes Repaint hide it and reset the
        // hover caches.
        if (num == 0)
        {
            this.region = -1;
            mapController.RegionSelect(-1);
            this.Repaint();
        }
        else if (num == 110)
        {
            // Button 110 opens the manual for the current region; hovering the same number shows
            // class statistics instead.
            ManualController.OpenManual(0, this.region, 5);
        }
        else if (num == 7 && state.regions[this.region].data[0] == (int)state.party && state.parties[(int)state.party].admin >= 100 && !state.regions[this.region].frauds)
        {
            // Buttons 7, 8 and 9 are three ways to set the region's frauds flag. Each requires
            // that the player's party equals data[0] and that frauds is still false, so while
            // frauds is true none of them is accepted. Button 7 costs 100 admin, button 8 costs
            // 100 money, and button 9 needs minister 1 or 3.
            state.parties[(int)state.party].admin -= 100;
            state.regions[this.region].frauds = true;
            ButtonRepaint();
        }
        else if (num == 8 && state.regions[this.region].data[0] == (int)state.party && state.parties[(int)state.party].money >= 100 && !state.regions[this.region].frauds)
        {
            state.parties[(int)state.party].money -= 100;
            state.regions[this.region].frauds = true;
            ButtonRepaint();
        }
        else if (num == 9 && state.regions[this.region].data[0] == (int)state.party && (state.ministers[1].owner == (int)state.party || state.ministers[3].owner == (int)state.party) && !state.regions[this.region].frauds)
        {
            // Button 9 pays in support instead of admin or money: Remove takes 30 from the party
            // in each of the three class_support entries.
            state.regions[this.region].class_support[0].Remove((int)state.party, 30f);
            state.regions[this.region].class_support[1].Remove((int)state.party, 30f);
            state.regions[this.region].class_support[2].Remove((int)state.party, 30f);
            state.regions[this.region].frauds = true;
            ButtonRepaint();
        }
        else if (num >= 10 && num <= 15 && state.regions[this.region].data[7] != num - 10 && state.regions[this.region].data[0] == (int)state.party && state.parties[(int)state.party].admin >= 10)
        {
            // Buttons 10 to 15 set data[7] to num-10 (0 to 5) for 10 admin. Picking the value
            // already set is rejected, so no admin is spent. Example: num 13 with data[7] at 1
            // sets data[7] to 3.
            state.parties[(int)state.party].admin -= 10;
            state.regions[this.region].data[7] = num - 10;
            ButtonRepaint();
        }
        else if (num == 16 && state.regions[region].data[0] == (int)state.party && state.parties[(int)state.party].admin >= 10 && state.parties[(int)state.party].money >= 10)
        {
            // Button 16 requires 10 admin and 10 money but charges only the admin and adds 30
            // money. It lowers data[3] by 5, raises data[6] by 1, raises class_data[4] and [5] by
            // 25, and adds 2 support in class 2.
            state.parties[(int)state.party].money += 30;
            state.regions[region].data[3] -= 5;
            state.regions[region].data[6] += 1;
            state.regions[region].class_data[4] += 25;
            state.regions[region].class_data[5] += 25;
            state.parties[(int)state.party].admin -= 10;
            state.regions[region].class_support[2].Add((int)state.party, 2f);
            ButtonRepaint();
        }
        else if (num == 17 && state.regions[region].data[0] == (int)state.party && state.parties[(int)state.party].admin >= 10 && state.parties[(int)state.party].money >= 100)
        {
            // Button 17 charges 100 money and 10 admin and raises data[6] by 5. It lowers
            // class_data[3] by 10, raises [5] and [6] by 10, and adds 3 support in class 0.
            state.parties[(int)state.party].money -= 100;
            state.regions[region].data[6] += 5;
            state.regions[region].class_data[3] -= 10;
            state.regions[region].class_data[5] += 10;
            state.regions[region].class_data[6] += 10;
            state.parties[(int)state.party].admin -= 10;
            state.regions[region].class_support[0].Add((int)state.party, 3f);
            ButtonRepaint();
        }
        else if (num == 18 && state.regions[region].data[0] == (int)state.party && state.parties[(int)state.party].admin >= 10 && state.parties[(int)state.party].money >= 10)
        {
            // Button 18 charges 10 admin and adds 10 money. It raises data[1] by 5 and
            // class_data[3] and [4] by 25, and adds 2 support in class 1.
            state.parties[(int)state.party].money += 10;
            state.regions[region].data[1] += 5;
            state.regions[region].class_data[3] += 25;
            state.regions[region].class_data[4] += 25;
            state.parties[(int)state.party].admin -= 10;
            state.regions[region].class_support[1].Add((int)state.party, 2f);
            ButtonRepaint();
        }
        else if (num == 39 && state.events_done[80] && state.dmz[5] >= 10 && ((state.laws[19] < 3 && state.prez_num == (int)state.party) || (state.laws[19] > 3 && state.ministers[0].owner == (int)state.party) || (state.laws[19] == 3 && (state.ministers[0].owner == (int)state.party || state.prez_num == (int)state.party))))
        {
            // Buttons 30 to 41 act on dmz rather than the region, and all need events_done[80].
            // Most also need the office test repeated through this class. With laws[19] below 3
            // the party must hold prez_num; above 3 it must own minister 0; at exactly 3 either
            // suffices. Example: laws[19] of 3 with prez_num equal to the party passes even if
            // another party owns minister 0. Button 39 turns 10 of dmz[5] into 1 of dmz[1].
            state.dmz[5] -= 10;
            state.dmz[1] += 1;
            ButtonRepaint();
        }
        else if (num == 40 && state.events_done[80] && state.parties[(int)state.party].money >= 100 && ((state.laws[19] < 3 && state.prez_num == (int)state.party) || (state.laws[19] > 3 && state.ministers[0].owner == (int)state.party) || (state.laws[19] == 3 && (state.ministers[0].owner == (int)state.party || state.prez_num == (int)state.party))))
        {
            // Button 40 adds 1 to dmz[5] and 1 to dmz[1] for 100 money.
            state.parties[(int)state.party].money -= 100;
            state.dmz[5] += 1;
            state.dmz[1] += 1;
            ButtonRepaint();
        }
        else if (num == 41 && state.events_done[80] && (state.ministers[1].owner == (int)state.party || state.ministers[3].owner == (int)state.party))
        {
            // Button 41 uses ownership of minister 1 or 3 instead of the office test. It adds 1 to
            // dmz[5] and takes 10 from dmz[1].
            state.dmz[5] += 1;
            state.dmz[1] -= 10;
            ButtonRepaint();
        }
        else if (num >= 30 && num <= 35 && state.events_done[80] && state.dmz[3] != num - 30 && ((state.laws[19] < 3 && state.prez_num == (int)state.party) || (state.laws[19] > 3 && state.ministers[0].owner == (int)state.party) || (state.laws[19] == 3 && (state.ministers[0].owner == (int)state.party || state.prez_num == (int)state.party))))
        {
            // Buttons 30 to 35 set dmz[3] to 0 to 5, rejecting the value already chosen.
            state.dmz[3] = num - 30;
            ButtonRepaint();
        }
        else if ((num == 36 || num == 37 || (num == 38 && state.party != Party.nationalist)) && state.events_done[80] && state.somethings[7] <= 0 && ((state.laws[19] < 3 && state.prez_num == (int)state.party) || (state.laws[19] > 3 && state.ministers[0].owner == (int)state.party) || (state.laws[19] == 3 && (state.ministers[0].owner == (int)state.party || state.prez_num == (int)state.party))))
        {
            // Buttons 36, 37 and 38 store 1, 2 or 3 in somethings[7]. They are accepted only while
            // somethings[7] is 0 or below, so once a positive value is stored no further choice is
            // taken here. Button 38 is refused to the nationalist party.
            state.somethings[7] = num - 35;
            ButtonRepaint();
        }
        else if (num == 42 && state.parties[(int)state.party].smi_popularity && state.somethings[194] <= 0 && state.somethings[535] <= 0 && state.parties[(int)state.party].data[0] > 600)
        {
            // Button 42 stores the region in somethings[430] and sets somethings[535] to 5, which
            // blocks a repeat press because the branch needs somethings[535] at 0 or below. The
            // event is then fetched from EventsScript and raised through time1.
            state.somethings[430] = region;
            state.somethings[535] = 5;
            ButtonRepaint();
            time1.EventCalled(EventsScript.GetEvent(state));
        }
        else if (num >= 200 && num <= 202 && region != 5)
        {
            // Numbers 200 to 202 choose building slot 0 to 2; pressing the slot that is already
            // open closes the panel. Region 5 ignores these.
            num -= 200;
            if (displayed_buildings_select != num)
            {
                displayed_buildings_select = num;
            } else
            {
                displayed_buildings_select = -1;
            }
            // RepaintBuildingsSelect reads the updated selection, so it must run after the toggle.
            RepaintBuildingsSelect();
        }
        else if (num >= 101 && num <= 108 && state.regions[region].data[0] == (int)state.party)
        {
            // Buttons 101 to 107 build type num-101 into the open slot, paid from the have_money
            // of a minister the party must own; 108 demolishes for 50 admin. All of them index
            // buildings with displayed_buildings_select, so they assume the slot panel is open
            // with a slot of 0 to 2.
            if (num == 101 && state.ministers[4].owner == (int)state.party && state.ministers[4].have_money >= 500 && state.regions[region].buildings[displayed_buildings_select] < 0)
            {
                state.ministers[4].have_money -= 500;
                state.regions[region].buildings[displayed_buildings_select] = num - 101;
                // Building types 0, 1, 3, 4 and 6 each raise one faction: rel for the party goes
                // up 100, data[1] up 50, and data[4] up 10 percent, truncated to int. Types 2 and
                // 5 change no faction.
                state.factions[0].rel[(int)state.party] += 100;
                state.factions[0].data[1] += 50;
                state.factions[0].data[4] = (int)(state.factions[0].data[4] * 1.1f);
                // Clearing the selection before RepaintBuildingsSelect is what makes that call
                // hide the panel after a build.
                displayed_buildings_select = -1;
                PopUpWindowManager.inst.Hide();
                // RepaintBuildings writes the new type into the slot label.
                RepaintBuildings();
                RepaintBuildingsSelect();
            } else if (num == 102 && state.ministers[1].owner == (int)state.party && state.ministers[1].have_money >= 500 && state.regions[region].buildings[displayed_buildings_select] < 0)
            {
                // Types 1 and 2 are both paid by minister 1; only type 1 raises a faction (faction
                // 4).
                state.ministers[1].have_money -= 500;
                state.regions[region].buildings[displayed_buildings_select] = num - 101;
                displayed_buildings_select = -1;
                PopUpWindowManager.inst.Hide();
                state.factions[4].rel[(int)state.party] += 100;
                state.factions[4].data[1] += 50;
                state.factions[4].data[4] = (int)(state.factions[4].data[4] * 1.1f);
                RepaintBuildings();
                RepaintBuildingsSelect();
            } else if (num == 103 && state.ministers[1].owner == (int)state.party && state.ministers[1].have_money >= 500 && state.regions[region].buildings[displayed_buildings_select] < 0)
            {
                state.ministers[1].have_money -= 500;
                state.regions[region].buildings[displayed_buildings_select] = num - 101;
                displayed_buildings_select = -1;
                PopUpWindowManager.inst.Hide();
                RepaintBuildings();
                RepaintBuildingsSelect();
            } else if (num == 104 && state.ministers[8].owner == (int)state.party && state.ministers[8].have_money >= 500 && state.regions[region].buildings[displayed_buildings_select] < 0)
            {
                // Type 3 is paid by minister 8 and raises faction 5.
                state.ministers[8].have_money -= 500;
                state.regions[region].buildings[displayed_buildings_select] = num - 101;
                displayed_buildings_select = -1;
                PopUpWindowManager.inst.Hide();
                state.factions[5].rel[(int)state.party] += 100;
                state.factions[5].data[1] += 50;
                state.factions[5].data[4] = (int)(state.factions[5].data[4] * 1.1f);
                RepaintBuildings();
                RepaintBuildingsSelect();
            } else if (num == 105 && state.ministers[5].owner == (int)state.party && state.ministers[5].have_money >= 500 && state.regions[region].buildings[displayed_buildings_select] < 0)
            {
                // Type 4 is paid by minister 5 and raises faction 2.
                state.ministers[5].have_money -= 500;
                state.regions[region].buildings[displayed_buildings_select] = num - 101;
                displayed_buildings_select = -1;
                PopUpWindowManager.inst.Hide();
                state.factions[2].rel[(int)state.party] += 100;
                state.factions[2].data[1] += 50;
                state.factions[2].data[4] = (int)(state.factions[2].data[4] * 1.1f);
                RepaintBuildings();
                RepaintBuildingsSelect();
            } else if (num == 106 && state.ministers[4].owner == (int)state.party && state.ministers[4].have_money >= 500 && state.regions[region].buildings[displayed_buildings_select] < 0)
            {
                // Type 5 is paid by minister 4, like type 0, but changes no faction.
                state.ministers[4].have_money -= 500;
                state.regions[region].buildings[displayed_buildings_select] = num - 101;
                displayed_buildings_select = -1;
                PopUpWindowManager.inst.Hide();
                RepaintBuildings();
                RepaintBuildingsSelect();
            } else if (num == 107 && state.ministers[3].owner == (int)state.party && state.ministers[3].have_money >= 500 && state.regions[region].buildings[displayed_buildings_select] < 0)
            {
                // Type 6 is paid by minister 3 and raises faction 1.
                state.ministers[3].have_money -= 500;
                state.regions[region].buildings[displayed_buildings_select] = num - 101;
                displayed_buildings_select = -1;
                PopUpWindowManager.inst.Hide();
                state.factions[1].rel[(int)state.party] += 100;
                state.factions[1].data[1] += 50;
                state.factions[1].data[4] = (int)(state.factions[1].data[4] * 1.1f);
                RepaintBuildings();
                RepaintBuildingsSelect();
            } else if (num == 108 && state.parties[(int)state.party].admin >= 50 && state.regions[region].buildings[displayed_buildings_select] >= 0)
            {
                // Demolishing reverses the faction change of the building being removed, using the
                // same type-to-faction pairs as the builds. Because each step truncates to int,
                // data[4] of 100 becomes 110 on build and 99 on demolish.
                if (state.regions[region].buildings[displayed_buildings_select] == 0)
                {
                    state.factions[0].rel[(int)state.party] -= 100;
                    state.factions[0].data[1] -= 50;
                    state.factions[0].data[4] = (int)(state.factions[0].data[4] * 0.9f);
                }
                else if (state.regions[region].buildings[displayed_buildings_select] == 1)
                {
                    state.factions[4].rel[(int)state.party] -= 100;
                    state.factions[4].data[1] -= 50;
                    state.factions[4].data[4] = (int)(state.factions[4].data[4] * 0.9f);
                } else if (state.regions[region].buildings[displayed_buildings_select] == 3)
                {
                    state.factions[5].rel[(int)state.party] -= 100;
                    state.factions[5].data[1] -= 50;
                    state.factions[5].data[4] = (int)(state.factions[5].data[4] * 0.9f);
                } else if (state.regions[region].buildings[displayed_buildings_select] == 4)
                {
                    state.factions[2].rel[(int)state.party] -= 100;
                    state.factions[2].data[1] -= 50;
                    state.factions[2].data[4] = (int)(state.factions[2].data[4] * 0.9f);
                } else if (state.regions[region].buildings[displayed_buildings_select] == 6)
                {
                    state.factions[1].rel[(int)state.party] -= 100;
                    state.factions[1].data[1] -= 50;
                    state.factions[1].data[4] = (int)(state.factions[1].data[4] * 0.9f);
                }
                // The slot goes back to -1. RepaintBuildings then shows it as empty and
                // RepaintBuildingsSelect offers the build list for it.
                state.parties[(int)state.party].admin -= 50;
                state.regions[region].buildings[displayed_buildings_select] = -1;
                displayed_buildings_select = -1;
                PopUpWindowManager.inst.Hide();
                RepaintBuildings();
                RepaintBuildingsSelect();
            }
        }
        // Runs after every press, whether or not a branch matched, so other open windows reflect
        // any change.
        this.time1.RepaintWindows();
    }
    /// <summary>
    /// Builds the hover popup for a button and reads GameState without changing it. Requirement
    /// lists mark each condition with a green ☑ or a red ☐ using rich-text color tags.
    /// </summary>
    void IButtonPressReceiver.OnButtonEnter(int num)
    {
        if (num == 1)
        {
            StringBuilder str = new StringBuilder();
            // A data[0] of 100 is handled apart from party indices: it shows gui_text[156] instead
            // of a party name.
            if (GlobalScript.inst.gameState.regions[region].data[0] != 100)
            {
                str.Append(string.Format("{0}: {1}", LanguageManager.inst.gui_text[155], LanguageManager.inst.GetPartyName(GlobalScript.inst.gameState.regions[region].data[0], false)));
            }
            else
            {
                str.Append(LanguageManager.inst.gui_text[156]);
            }
            str.Append('\n');
            // Total population of the three classes; it is the denominator of every party's share
            // below.
            float alls = GlobalScript.inst.gameState.regions[region].class_population.Sum();
            for (int i = 0; i < GlobalScript.inst.gameState.parties.Length; i++)
            {
                float per = 0;
                for (int j = 0; j < 3; j++) {
                    // support_read is in thousandths, so a party's supporters are the sum over
                    // classes of population times support/1000. Example: populations 100, 50 and
                    // 50 with support 500, 200 and 0 give 50 + 10 + 0 = 60 supporters, shown as
                    // 60/200*100 = 30.0%.
                    per += GlobalScript.inst.gameState.regions[region].class_support[j].support_read[i] / 1000f * GlobalScript.inst.gameState.regions[region].class_population[j];
                }
                str.Append(string.Format("{0} - {1:F1}%\n", LanguageManager.inst.GetPartyName(i, false), (per / alls) * 100));
            }
            // The popup stays until OnButtonExit hides it for this number.
            PopUpWindowManager.inst.Show(str.ToString());
        }
        else if (num == 110)
        {
            StringBuilder str = new StringBuilder();
            // One block per class, 0 to 2, each with its own heading from gui_text[309 + i].
            for (int i = 0; i < 3; i++)
            {
                str.Append(LanguageManager.inst.gui_text[309 + i]);
                str.Append('\n');
                // Integer division by 10, then halved for class 1 and divided by three for class
                // 2. Example: data[1] of 125 gives 12, 6 and 4.
                int one = GlobalScript.inst.gameState.regions[region].data[1] / 10;
                if (i == 2)
                {
                    one /= 3;
                } else if (i == 1)
                {
                    one /= 2;
                }
                // gui_text[312] receives '\n' as {0} so the template can break lines. The
                // class_data values are stored in tenths and shown divided by 10.
                str.Append(string.Format(LanguageManager.inst.gui_text[312], '\n', GlobalScript.inst.gameState.regions[region].class_population[i], GameUtils.GetManpowerInNumbers(i, region, GlobalScript.inst.gameState), GlobalScript.inst.gameState.regions[region].class_data[3+i] / 10f, GlobalScript.inst.gameState.regions[region].class_data[i+6] / 10f, one));
            }
            if (region != 1)
            {
                // Region 1 gets no data[8] line. The same split appears in Repaint, where region 1
                // shows data[2] in the agression label.
                str.Append(string.Format(LanguageManager.inst.gui_text[781], GlobalScript.inst.gameState.regions[region].data[8] / 10f));
                str.Append('\n');
            }
            str.Append(string.Format(LanguageManager.inst.gui_text[313], GlobalScript.inst.gameState.regions[region].naz_men ? LanguageManager.inst.gui_text[314] : LanguageManager.inst.gui_text[315]));
            // The data[2] line, in tenths, appears only when naz_men is true.
            if (GlobalScript.inst.gameState.regions[region].naz_men)
            {
                str.Append('\n');
                str.Append(string.Format(LanguageManager.inst.gui_text[316], GlobalScript.inst.gameState.regions[region].data[2]/10f));
            }
            PopUpWindowManager.inst.Show(str.ToString());
        } else if (num == 42)
        {
            GameState state = GlobalScript.inst.gameState;
            // Checklist for button 42: each label is followed by its ☑/☐ mark, and '\n' passed as
            // {0} separates the entries.
            string events = string.Format("{1} - 60: {2}{0}{5}: {6}{0}{7}: {8}{0}{9}: {10}", '\n', LanguageManager.inst.gui_text[742], state.parties[(int)state.party].data[0] >= 600 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                LanguageManager.inst.gui_text[743], state.parties[(int)state.party].money >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[779], state.parties[(int)state.party].smi_popularity ? " <color=green>☑</color>" : " <color=red>☐</color>",
                LanguageManager.inst.gui_text[746], state.somethings[194] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[1583], state.somethings[535] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>");
            // The checklist goes into gui_text[707] together with somethings[195] and
            // somethings[197] divided by 10.
            PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[707], '\n', events, state.somethings[195]/10f, state.somethings[197] / 10f, "", ""));

        }
        else if (num == 43)
        {
            GameState state = GlobalScript.inst.gameState;
            // Budget breakdown for the region. balanceinfoes is indexed one past the region, and
            // GameUtils.GetColorBudget formats each field.
            PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[2146], '\n', LanguageManager.inst.gui_text[174], GameUtils.GetColorBudget(state.balanceinfoes[region+1].economy, true), GameUtils.GetColorBudget(state.balanceinfoes[region+1].laws, true), GameUtils.GetColorBudget(state.balanceinfoes[region+1].modief, true), GameUtils.GetColorBudget(state.balanceinfoes[region + 1].science, true), GameUtils.GetColorBudget(state.balanceinfoes[region + 1].regions, true), GameUtils.GetColorBudget(state.balanceinfoes[region + 1].foreign, true), GameUtils.GetColorBudget(state.balanceinfoes[region + 1].ministries, true)));
        }
        else if (num == 20)
        {
            // The popup id depends on the region: 189 for region 5, 179 for region 1, and 1128 for
            // the rest.
            if (region == 5)
            {
                PopUpWindowManager.inst.Show(189);
            }
            else if (region != 1)
            {
                PopUpWindowManager.inst.Show(1128);
            }
            else
            {
                PopUpWindowManager.inst.Show(179);
            }
        }
        else if (num == 21)
        {
            if (region == 5)
            {
                PopUpWindowManager.inst.Show(190);
            }
            else if (GlobalScript.inst.gameState.regions[region].data[7] < 100)
            {
                // Values of data[7] below 100 map to popup id data[7]+170, so data[7] of 2 shows
                // 172; larger values show 239.
                PopUpWindowManager.inst.Show(GlobalScript.inst.gameState.regions[region].data[7] + 170);
            }
            else
            {
                PopUpWindowManager.inst.Show(239);
            }
        }
        else if (num == 100)
        {
            // Popup id offset by dmz[6]; for example, dmz[6] of 1 shows 195.
            PopUpWindowManager.inst.Show(GlobalScript.inst.gameState.dmz[6] + 194);
        }
        else if (num == 109)
        {
            // The text template is picked by dmz[2]+243 and filled with dmz[5] and dmz[4].
            PopUpWindowManager.inst.Show((string.Format(LanguageManager.inst.gui_text[GlobalScript.inst.gameState.dmz[2] + 243], '\n', GlobalScript.inst.gameState.dmz[5], GlobalScript.inst.gameState.dmz[4])));
        }
        else if ((num >= 7 && num <= 18) || (num >= 30 && num <= 41))
        {
            // checks[0] and checks[1] are filled only for region buttons 7 to 18; for 30 to 41
            // they keep their default false.
            bool[] checks = new bool[10];
            if (num >= 7 && num <= 18)
            {
                checks[0] = GlobalScript.inst.gameState.regions[region].data[0] == (int)GlobalScript.inst.gameState.party;
                checks[1] = GlobalScript.inst.gameState.regions[region].frauds;
            }
            // The remaining checks: [2] is ownership of minister 1 or 3, [3] is at least 10 admin,
            // [4] is at least 10 money, [5] is the office test used by the dmz actions, and [6] is
            // events_done[80].
            checks[2] = GlobalScript.inst.gameState.ministers[1].owner == (int)GlobalScript.inst.gameState.party || GlobalScript.inst.gameState.ministers[3].owner == (int)GlobalScript.inst.gameState.party;
            checks[3] = GlobalScript.inst.gameState.parties[(int)GlobalScript.inst.gameState.party].admin >= 10;
            checks[4] = GlobalScript.inst.gameState.parties[(int)GlobalScript.inst.gameState.party].money >= 10;
            checks[5] = (GlobalScript.inst.gameState.laws[19] < 3 && GlobalScript.inst.gameState.prez_num == (int)GlobalScript.inst.gameState.party) || (GlobalScript.inst.gameState.laws[19] > 3 && GlobalScript.inst.gameState.ministers[0].owner == (int)GlobalScript.inst.gameState.party) || (GlobalScript.inst.gameState.laws[19] == 3 && (GlobalScript.inst.gameState.ministers[0].owner == (int)GlobalScript.inst.gameState.party || GlobalScript.inst.gameState.prez_num == (int)GlobalScript.inst.gameState.party));
            checks[6] = GlobalScript.inst.gameState.events_done[80];
            if (num == 7)
            {
                // The last line compares the current date with next_elections. It is green only
                // when both fall in the same year and the current month is earlier. Example: March
                // against June of the same year is ☑; December against January of the next year is
                // ☐.
                PopUpWindowManager.inst.Show(string.Format("{0}" + (checks[0] ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{1}" +
                    (GlobalScript.inst.gameState.parties[(int)GlobalScript.inst.gameState.party].admin >= 100 ? " <color=green>☑</color>" : " <color=red>☐</color>")
                    + "\n{2}" + (!checks[1] ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{3} - {4}:" +
                    ((GlobalScript.inst.gameState.date.Month < GlobalScript.inst.gameState.next_elections.Month && GlobalScript.inst.gameState.date.Year == GlobalScript.inst.gameState.next_elections.Year) ? " <color=green>☑</color>" : " <color=red>☐</color>"),
                    LanguageManager.inst.gui_text[214], LanguageManager.inst.gui_text[215], LanguageManager.inst.gui_text[216], LanguageManager.inst.gui_text[636], GlobalScript.inst.gameState.next_elections.Year));
            }
            else if (num == 8)
            {
                PopUpWindowManager.inst.Show(string.Format("{0}" + (checks[0] ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{1}" + (GlobalScript.inst.gameState.parties[(int)GlobalScript.inst.gameState.party].money >= 100 ? " <color=green>☑</color>" : " <color=red>☐</color>")
                    + "\n{2}" + (!checks[1] ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{3} - {4}:" +
                    ((GlobalScript.inst.gameState.date.Month < GlobalScript.inst.gameState.next_elections.Month && GlobalScript.inst.gameState.date.Year == GlobalScript.inst.gameState.next_elections.Year) ? " <color=green>☑</color>" : " <color=red>☐</color>"),
                    LanguageManager.inst.gui_text[214], LanguageManager.inst.gui_text[217], LanguageManager.inst.gui_text[216], LanguageManager.inst.gui_text[636], GlobalScript.inst.gameState.next_elections.Year));
            }
            else if (num == 9)
            {
                PopUpWindowManager.inst.Show(string.Format("{0}" + (checks[0] ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{1}" + (checks[2] ? " <color=green>☑</color>" : " <color=red>☐</color>")
                    + "\n{2}" + (!checks[1] ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{3} - {4}:" +
                    ((GlobalScript.inst.gameState.date.Month < GlobalScript.inst.gameState.next_elections.Month && GlobalScript.inst.gameState.date.Year == GlobalScript.inst.gameState.next_elections.Year) ? " <color=green>☑</color>" : " <color=red>☐</color>"),
                    LanguageManager.inst.gui_text[214], LanguageManager.inst.gui_text[218], LanguageManager.inst.gui_text[216], LanguageManager.inst.gui_text[636], GlobalScript.inst.gameState.next_elections.Year));
            }
            else if (num >= 10 && num <= 15)
            {
                // ac tells whether data[7] already equals this option's value. The option name
                // comes from gui_text[610+num], so buttons 10 to 15 read entries 620 to 625.
                string ac = (GlobalScript.inst.gameState.regions[region].data[7] == (num - 10)) ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                PopUpWindowManager.inst.Show(string.Format("{2}\n{0}" + (checks[0] ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{1}" +
                    (checks[3] ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{4}: {3}",
                    LanguageManager.inst.gui_text[214], LanguageManager.inst.gui_text[219], LanguageManager.inst.gui_text[610 + num], ac, LanguageManager.inst.gui_text[2143]));
            }
            else if (num >= 16 && num <= 18)
            {
                // Buttons 16 to 18 list region ownership, 10 admin and 10 money, titled by
                // gui_text[626] to [628].
                PopUpWindowManager.inst.Show(string.Format("{3}\n{0}" + (checks[0] ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{1}" + (checks[3] ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{2}" + (checks[4] ? " <color=green>☑</color>" : " <color=red>☐</color>"),
                    LanguageManager.inst.gui_text[214], LanguageManager.inst.gui_text[219], LanguageManager.inst.gui_text[220], LanguageManager.inst.gui_text[610 + num]));
            }
            else if (num >= 30 && num <= 41 && !GlobalScript.inst.gameState.events_done[80])
            {
                // While events_done[80] is false, every dmz button from 30 to 41 shows only this
                // requirement, with somethings[8] as a parameter. The branches below are reached
                // only once that event is done.
                PopUpWindowManager.inst.Show(string.Format("{0} ({1}): " + (checks[6] ? " <color=green>☑</color>" : " <color=red>☐</color>"), LanguageManager.inst.gui_text[1148], GlobalScript.inst.gameState.somethings[8]));
            }
            else if (num == 39)
            {
                // Button 39 lists dmz[5] of at least 10 and the office test.
                PopUpWindowManager.inst.Show(string.Format("{0}" + (GlobalScript.inst.gameState.dmz[5] >= 10 ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{1}" + (checks[5] ? " <color=green>☑</color>" : " <color=red>☐</color>"),
                    LanguageManager.inst.gui_text[221], LanguageManager.inst.gui_text[222]));
            }
            else if (num == 40)
            {
                // Button 40 lists checks[4], money of at least 10, and the office test.
                PopUpWindowManager.inst.Show(string.Format("{0}" + (checks[4] ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{1}" + (checks[5] ? " <color=green>☑</color>" : " <color=red>☐</color>"),
                    LanguageManager.inst.gui_text[220], LanguageManager.inst.gui_text[222]));
            }
            else if (num == 41)
            {
                // Button 41 lists only ownership of minister 1 or 3.
                PopUpWindowManager.inst.Show(string.Format("{0}" + (checks[2] ? " <color=green>☑</color>" : " <color=red>☐</color>"),
                    LanguageManager.inst.gui_text[218], LanguageManager.inst.gui_text[218]));
            }
            else if (num >= 30 && num <= 35)
            {
                // For buttons 30 to 35 the first line is green when dmz[3] differs from num-30.
                // Option names come from gui_text[629] to [634].
                PopUpWindowManager.inst.Show(string.Format("{2}\n{0}" + (GlobalScript.inst.gameState.dmz[3] != num - 30 ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{1}"
                    + (checks[5] ? " <color=green>☑</color>" : " <color=red>☐</color>"), LanguageManager.inst.gui_text[223], LanguageManager.inst.gui_text[222], LanguageManager.inst.gui_text[599 + num]));
            }
            else if (num == 36 || num == 37 || (num == 38 && GlobalScript.inst.gameState.party != Party.nationalist))
            {
                // Buttons 36 to 38 list somethings[7] at 0 or below and the office test.
                PopUpWindowManager.inst.Show(string.Format("{0}" + (GlobalScript.inst.gameState.somethings[7] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{1}"
                   + (checks[5] ? " <color=green>☑</color>" : " <color=red>☐</color>"), LanguageManager.inst.gui_text[224], LanguageManager.inst.gui_text[222]));
            }
            else if (num == 38)
            {
                // Reached for button 38 only when the player's party is nationalist. It shows
                // event_text[2483] with a mark based on whether the party is socialist.
                PopUpWindowManager.inst.Show(string.Format("{0}: {1}", (LanguageManager.inst.event_text[2483]), (GlobalScript.inst.gameState.party != Party.socialist) ? " <color=green>☑</color>" : " <color=red>☐</color>"));
            }
        }
        else if (num >= 101 && num <= 108)
        {
            // These read buildings[displayed_buildings_select], so, like the press handler, they
            // assume the slot panel is open. checks[1] is true for an empty slot.
            bool[] checks = new bool[2];
            checks[0] = GlobalScript.inst.gameState.regions[region].data[0] == (int)GlobalScript.inst.gameState.party;
            checks[1] = GlobalScript.inst.gameState.regions[region].buildings[displayed_buildings_select] < 0;
            if (num == 101)
            {
                // Build tooltips list region ownership, ownership of the paying minister, that
                // minister's have_money of at least 500, and an empty slot. Buttons 101 and 106
                // share minister 4 and their labels, as do 102 and 103 with minister 1.
                PopUpWindowManager.inst.Show(string.Format("{0}" + (checks[0] ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{1} " + 
                    (GlobalScript.inst.gameState.ministers[4].owner == (int)GlobalScript.inst.gameState.party ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{2}" + 
                    (GlobalScript.inst.gameState.ministers[4].have_money >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{3}" + (checks[1] ? " <color=green>☑</color>" : " <color=red>☐</color>"), LanguageManager.inst.gui_text[214],
                    LanguageManager.inst.gui_text[226], LanguageManager.inst.gui_text[227], LanguageManager.inst.gui_text[225]));
            }
            else if (num == 102)
            {
                PopUpWindowManager.inst.Show(string.Format("{0}" + (checks[0] ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{1} " +
                  (GlobalScript.inst.gameState.ministers[1].owner == (int)GlobalScript.inst.gameState.party ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{2}" +
                  (GlobalScript.inst.gameState.ministers[1].have_money >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{3}" + (checks[1] ? " <color=green>☑</color>" : " <color=red>☐</color>"), LanguageManager.inst.gui_text[214],
                  LanguageManager.inst.gui_text[228], LanguageManager.inst.gui_text[229], LanguageManager.inst.gui_text[225]));
            }
            else if (num == 103)
            {
                PopUpWindowManager.inst.Show(string.Format("{0}" + (checks[0] ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{1} " +
                  (GlobalScript.inst.gameState.ministers[1].owner == (int)GlobalScript.inst.gameState.party ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{2}" +
                  (GlobalScript.inst.gameState.ministers[1].have_money >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{3}" + (checks[1] ? " <color=green>☑</color>" : " <color=red>☐</color>"), LanguageManager.inst.gui_text[214],
                  LanguageManager.inst.gui_text[228], LanguageManager.inst.gui_text[229], LanguageManager.inst.gui_text[225]));
            }
            else if (num == 104)
            {
                PopUpWindowManager.inst.Show(string.Format("{0}" + (checks[0] ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{1} " +
                  (GlobalScript.inst.gameState.ministers[8].owner == (int)GlobalScript.inst.gameState.party ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{2}" +
                  (GlobalScript.inst.gameState.ministers[8].have_money >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{3}" + (checks[1] ? " <color=green>☑</color>" : " <color=red>☐</color>"), LanguageManager.inst.gui_text[214],
                  LanguageManager.inst.gui_text[230], LanguageManager.inst.gui_text[231], LanguageManager.inst.gui_text[225]));
            }
            else if (num == 105)
            {
                PopUpWindowManager.inst.Show(string.Format("{0}" + (checks[0] ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{1} " +
                  (GlobalScript.inst.gameState.ministers[5].owner == (int)GlobalScript.inst.gameState.party ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{2}" +
                  (GlobalScript.inst.gameState.ministers[5].have_money >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{3}" + (checks[1] ? " <color=green>☑</color>" : " <color=red>☐</color>"), LanguageManager.inst.gui_text[214],
                  LanguageManager.inst.gui_text[232], LanguageManager.inst.gui_text[233], LanguageManager.inst.gui_text[225]));
            }
            else if (num == 106)
            {
                PopUpWindowManager.inst.Show(string.Format("{0}" + (checks[0] ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{1} " +
                  (GlobalScript.inst.gameState.ministers[4].owner == (int)GlobalScript.inst.gameState.party ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{2}" +
                  (GlobalScript.inst.gameState.ministers[4].have_money >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{3}" + (checks[1] ? " <color=green>☑</color>" : " <color=red>☐</color>"), LanguageManager.inst.gui_text[214],
                  LanguageManager.inst.gui_text[226], LanguageManager.inst.gui_text[227], LanguageManager.inst.gui_text[225]));
            }
            else if (num == 107)
            {
                PopUpWindowManager.inst.Show(string.Format("{0}" + (checks[0] ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{1} " +
                 (GlobalScript.inst.gameState.ministers[3].owner == (int)GlobalScript.inst.gameState.party ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{2}" +
                 (GlobalScript.inst.gameState.ministers[3].have_money >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{3}" + (checks[1] ? " <color=green>☑</color>" : " <color=red>☐</color>"), LanguageManager.inst.gui_text[214],
                 LanguageManager.inst.gui_text[234], LanguageManager.inst.gui_text[235], LanguageManager.inst.gui_text[225]));
            }
            else if (num == 108)
            {
                // Demolish inverts the slot mark: it shows ☑ when the slot is occupied.
                PopUpWindowManager.inst.Show(string.Format("{0}" + (checks[0] ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{1} " +
                  (GlobalScript.inst.gameState.parties[(int)GlobalScript.inst.gameState.party].admin >= 50 ? " <color=green>☑</color>" : " <color=red>☐</color>") + "\n{2}" + 
                  (checks[1] ? " <color=red>☐</color>" : " <color=green>☑</color>"), LanguageManager.inst.gui_text[214],
                  LanguageManager.inst.gui_text[236], LanguageManager.inst.gui_text[237]));
            }
        }
    }
    /// <summary>
    /// Called repeatedly while the pointer rests on a button. For the two charts it finds the slice
    /// under the pointer and rebuilds the popup only when that slice changes.
    /// </summary>
    void IButtonPressReceiver.OnButtonStay(int num)
    {
        if (num == 3)
        {

            int ind = 6;
            // The Vector3 difference is narrowed to Vector2, dropping z.
            Vector2 dir = Camera.main.ScreenToWorldPoint(Input.mousePosition) - diagram1_t.position;
            // Atan2(x, y), with x first, measures the angle clockwise from straight up; adding 360
            // and taking % 360 brings it into 0 to 360. Example: a pointer straight right gives
            // 90, and straight left gives -90 + 360 = 270.
            float ab = (Mathf.Atan2(dir.x, dir.y) * Mathf.Rad2Deg + 360) % 360;
            // The first cumulative end angle at or above the pointer angle names the slice. ind
            // starts at 6, so an angle past every stored end still lands on the last party.
            for (int i = 0; i < 7; i++)
            {
                if (ab <= support_diagram[i])
                {
                    ind = i;
                    break;
                }
            }
            // last_party caches the slice already shown, so the popup is not rebuilt on each call
            // while the pointer stays inside it.
            if (ind != last_party)
            {
                last_party = ind;
                // Shows the three class populations suffixed with k and the party's percentage in
                // each class from GameUtils.GetPercentOfPartyRegion.
                PopUpWindowManager.inst.Show(string.Format("{0}\n{1}\n{2}: {3}k ({8}%)\n{4}: {5}k ({9}%)\n{6}: {7}k ({10}%)", LanguageManager.inst.GetPartyName(ind,false),
                     LanguageManager.inst.gui_text[162], LanguageManager.inst.gui_text[163], GlobalScript.inst.gameState.regions[region].class_population[0], 
                     LanguageManager.inst.gui_text[164], GlobalScript.inst.gameState.regions[region].class_population[1], LanguageManager.inst.gui_text[165], GlobalScript.inst.gameState.regions[region].class_population[2],
                     GameUtils.GetPercentOfPartyRegion(GlobalScript.inst.gameState.regions[region], ind, 0),
                     GameUtils.GetPercentOfPartyRegion(GlobalScript.inst.gameState.regions[region], ind, 1),
                     GameUtils.GetPercentOfPartyRegion(GlobalScript.inst.gameState.regions[region], ind, 2)));
            }
        } else if (num == 4)
        {
            // The same lookup for the economy chart, with five slices and the last one as the
            // fallback.
            int ind = 4;
            Vector2 dir = Camera.main.ScreenToWorldPoint(Input.mousePosition) - diagram2_t.position;
            float ab = (Mathf.Atan2(dir.x, dir.y) * Mathf.Rad2Deg + 360) % 360;
            for (int i = 0; i < 5; i++)
            {
                if (ab <= bis_diagram[i])
                {
                    ind = i;
                    break;
                }
            }
            if (ind != last_type)
            {
                last_type = ind;
                float income = GameUtils.GetPercentOfRegionIncome(GlobalScript.inst.gameState.regions[region], last_type, GlobalScript.inst.gameState);
                float buis = GameUtils.GetPercentOfRegionBusiness(GlobalScript.inst.gameState.regions[region], last_type);
                // Income below 1 percent prints as <1 when positive and 0 otherwise, so a small
                // share does not round down to 0. Example: 0.4 shows <1, and 2.6 shows 3.
                PopUpWindowManager.inst.Show(string.Format("{0}: {1:F0}%\n{2}\n{3}%", LanguageManager.inst.gui_text[157 + ind], buis, LanguageManager.inst.gui_text[166], (income < 1) ? ((income > 0) ? "<1" : "0") : Mathf.RoundToInt(income).ToString()));
            }
        }
    }
    /// <summary>
    /// Hides the popup when the pointer leaves a hover button, and resets the chart caches so that
    /// re-entering a chart shows its popup again.
    /// </summary>
    void IButtonPressReceiver.OnButtonExit(int num)
    {
        if (num == 1 || num == 20 || num == 21 || num == 100 || num == 109 || num == 110)
        {
            // Plain-text popups keep no cache, so hiding is enough.
            PopUpWindowManager.inst.Hide();
        } else if (num == 3)
        {
            PopUpWindowManager.inst.Hide();
            // Without this reset, leaving and re-entering the same slice would not redraw the
            // popup, because ind would still equal last_party.
            last_party = -1;
        } else if (num == 4)
        {
            PopUpWindowManager.inst.Hide();
            last_type = -1;
        } else if ((num >= 7 && num <= 18) || (num >= 30 && num <= 43) || (num >= 101 && num <= 108))
        {
            PopUpWindowManager.inst.Hide();
            last_type = -1;
        }
    }

    /// <summary>
    /// Sets each action button's active flag from conditions that parallel the press handler's
    /// checks. Region 5 uses buttons 12 to 23; every other region uses 0 to 11 and 24.
    /// </summary>
    public void ButtonRepaint()
    {
        if (region == 5)
        {
            // Uses the same dmz[5] threshold and office test as action 39.
            if (GlobalScript.inst.gameState.dmz[5] >= 10 && ((GlobalScript.inst.gameState.laws[19] < 3 && GlobalScript.inst.gameState.prez_num == (int)GlobalScript.inst.gameState.party) || (GlobalScript.inst.gameState.laws[19] > 3 && GlobalScript.inst.gameState.ministers[0].owner == (int)GlobalScript.inst.gameState.party) || (GlobalScript.inst.gameState.laws[19] == 3 && (GlobalScript.inst.gameState.ministers[0].owner == (int)GlobalScript.inst.gameState.party || GlobalScript.inst.gameState.prez_num == (int)GlobalScript.inst.gameState.party))))
            {
                buttons[12].active = true;
            }
            else
            {
                // Each disabled button is first set to mode false and then deactivated; the same
                // pair recurs below.
                buttons[12].SetMode(false);
                buttons[12].active = false;
            }

            // Button 13 depends on 10 money and the office test.
            if (GlobalScript.inst.gameState.parties[(int)GlobalScript.inst.gameState.party].money >= 10 && ((GlobalScript.inst.gameState.laws[19] < 3 && GlobalScript.inst.gameState.prez_num == (int)GlobalScript.inst.gameState.party) || (GlobalScript.inst.gameState.laws[19] > 3 && GlobalScript.inst.gameState.ministers[0].owner == (int)GlobalScript.inst.gameState.party) || (GlobalScript.inst.gameState.laws[19] == 3 && (GlobalScript.inst.gameState.ministers[0].owner == (int)GlobalScript.inst.gameState.party || GlobalScript.inst.gameState.prez_num == (int)GlobalScript.inst.gameState.party))))
            {
                buttons[13].active = true;
            }
            else
            {
                buttons[13].SetMode(false);
                buttons[13].active = false;
            }
            // Button 14 follows action 41: ownership of minister 1 or 3.
            if (GlobalScript.inst.gameState.ministers[1].owner == (int)GlobalScript.inst.gameState.party || GlobalScript.inst.gameState.ministers[3].owner == (int)GlobalScript.inst.gameState.party)
            {
                buttons[14].active = true;
            }
            else
            {
                buttons[14].SetMode(false);
                buttons[14].active = false;
            }

            if ((GlobalScript.inst.gameState.laws[19] < 3 && GlobalScript.inst.gameState.prez_num == (int)GlobalScript.inst.gameState.party) || (GlobalScript.inst.gameState.laws[19] > 3 && GlobalScript.inst.gameState.ministers[0].owner == (int)GlobalScript.inst.gameState.party) || (GlobalScript.inst.gameState.laws[19] == 3 && (GlobalScript.inst.gameState.ministers[0].owner == (int)GlobalScript.inst.gameState.party || GlobalScript.inst.gameState.prez_num == (int)GlobalScript.inst.gameState.party)))
            {
                // Buttons 15 to 20 are the six dmz[3] choices, all governed by the office test.
                buttons[15].active = true;
                buttons[16].active = true;
                buttons[17].active = true;
                buttons[18].active = true;
                buttons[19].active = true;
                buttons[20].active = true;
            } else
            {
                buttons[15].SetMode(false);
                buttons[16].SetMode(false);
                buttons[17].SetMode(false);
                buttons[18].SetMode(false); 
                buttons[19].SetMode(false);
                buttons[20].SetMode(false);
                buttons[15].active = false;
                buttons[16].active = false;
                buttons[17].active = false;
                buttons[18].active = false;
                buttons[19].active = false;
                buttons[20].active = false;
            }
            // The button of the current dmz[3] choice, at index 15 plus its value, is set to mode
            // false. The bound keeps the index within the six choice buttons. Example: dmz[3] of 2
            // marks buttons[17].
            if ((GlobalScript.inst.gameState.dmz[3]+15) < 21)
            {
                buttons[GlobalScript.inst.gameState.dmz[3] + 15].SetMode(false);
            }
            if (GlobalScript.inst.gameState.somethings[7] <= 0 && ((GlobalScript.inst.gameState.laws[19] < 3 && GlobalScript.inst.gameState.prez_num == (int)GlobalScript.inst.gameState.party) || (GlobalScript.inst.gameState.laws[19] > 3 && GlobalScript.inst.gameState.ministers[0].owner == (int)GlobalScript.inst.gameState.party) || (GlobalScript.inst.gameState.laws[19] == 3 && (GlobalScript.inst.gameState.ministers[0].owner == (int)GlobalScript.inst.gameState.party || GlobalScript.inst.gameState.prez_num == (int)GlobalScript.inst.gameState.party))))
            {
                // Buttons 21 to 23 are the somethings[7] choices; button 23 is set active in both
                // branches.
                buttons[21].active = true;
                buttons[22].active = true;
                buttons[23].active = true;
            }
            else
            {
                buttons[21].SetMode(false);
                buttons[22].SetMode(false);
                buttons[21].active = false;
                buttons[22].active = false;
                buttons[23].active = true;
            }
        }
        else
        {
            // Button 24 is set active for every region other than 5.
            buttons[24].active = true;
            // Buttons 0, 1 and 2 follow actions 7, 8 and 9, and go inactive once frauds is set.
            if (GlobalScript.inst.gameState.regions[region].data[0] == (int)GlobalScript.inst.gameState.party && GlobalScript.inst.gameState.parties[(int)GlobalScript.inst.gameState.party].admin >= 100 && !GlobalScript.inst.gameState.regions[region].frauds)
            {
                buttons[0].active = true;
            }
            else
            {
                buttons[0].SetMode(false);
                buttons[0].active = false;
            }
            if (GlobalScript.inst.gameState.regions[region].data[0] == (int)GlobalScript.inst.gameState.party && GlobalScript.inst.gameState.parties[(int)GlobalScript.inst.gameState.party].money >= 100 && !GlobalScript.inst.gameState.regions[region].frauds)
            {
                buttons[1].active = true;
            }
            else
            {
                buttons[1].SetMode(false);
                buttons[1].active = false;
            }
            if (GlobalScript.inst.gameState.regions[region].data[0] == (int)GlobalScript.inst.gameState.party && (GlobalScript.inst.gameState.ministers[1].owner == (int)GlobalScript.inst.gameState.party || GlobalScript.inst.gameState.ministers[3].owner == (int)GlobalScript.inst.gameState.party) && !GlobalScript.inst.gameState.regions[region].frauds)
            {
                buttons[2].active = true;
            }
            else
            {
                buttons[2].SetMode(false);
                buttons[2].active = false;
            }
            // Buttons 3 to 8 are the six data[7] choices of actions 10 to 15, governed by region
            // ownership and 10 admin.
            if (GlobalScript.inst.gameState.regions[region].data[0] == (int)GlobalScript.inst.gameState.party && GlobalScript.inst.gameState.parties[(int)GlobalScript.inst.gameState.party].admin >= 10)
            {
                buttons[3].active = true;
                buttons[4].active = true;
                buttons[5].active = true;
                buttons[6].active = true;
                buttons[7].active = true;
                buttons[8].active = true;
            } else
            {
                buttons[3].SetMode(false);
                buttons[4].SetMode(false);
                buttons[5].SetMode(false);
                buttons[6].SetMode(false);
                buttons[7].SetMode(false);
                buttons[8].SetMode(false);
                buttons[3].active = false;
                buttons[4].active = false;
                buttons[5].active = false;
                buttons[6].active = false;
                buttons[7].active = false;
                buttons[8].active = false;
            }
            // Marks the button of the current data[7] value; for example, data[7] of 2 gives
            // buttons[5]. Values of 6 or more skip the call, which keeps the index within 3 to 8.
            if (GlobalScript.inst.gameState.regions[region].data[7] + 3 < 9)
            {
                buttons[GlobalScript.inst.gameState.regions[region].data[7] + 3].SetMode(false);
            }
            // Buttons 9, 10 and 11 pair with actions 16, 17 and 18 and share one condition: region
            // ownership, 10 admin and 10 money.
            if (GlobalScript.inst.gameState.regions[region].data[0] == (int)GlobalScript.inst.gameState.party && GlobalScript.inst.gameState.parties[(int)GlobalScript.inst.gameState.party].admin >= 10 && GlobalScript.inst.gameState.parties[(int)GlobalScript.inst.gameState.party].money >= 10)
            {
                buttons[9].active = true;
            }
            else
            {
                buttons[9].SetMode(false);
                buttons[9].active = false;
            }
            if (GlobalScript.inst.gameState.regions[region].data[0] == (int)GlobalScript.inst.gameState.party && GlobalScript.inst.gameState.parties[(int)GlobalScript.inst.gameState.party].admin >= 10 && GlobalScript.inst.gameState.parties[(int)GlobalScript.inst.gameState.party].money >= 10)
            {
                buttons[10].active = true;
            }
            else
            {
                buttons[10].SetMode(false);
                buttons[10].active = false;
            }
            if (GlobalScript.inst.gameState.regions[region].data[0] == (int)GlobalScript.inst.gameState.party && GlobalScript.inst.gameState.parties[(int)GlobalScript.inst.gameState.party].admin >= 10 && GlobalScript.inst.gameState.parties[(int)GlobalScript.inst.gameState.party].money >= 10)
            {
                buttons[11].active = true;
            }
            else
            {
                buttons[11].SetMode(false);
                buttons[11].active = false;
            }
        }
    }
    /// <summary>
    /// Writes one label per slot. A negative slot shows gui_text[198]; otherwise it shows
    /// gui_text[199 + type], so type 0 reads 199 and type 6 reads 205. '\n' is passed as {0}.
    /// </summary>
    private void RepaintBuildings()
    {
        for (int i = 0; i < 3; i++)
        {
            building_cells[i].text = string.Format((GlobalScript.inst.gameState.regions[region].buildings[i] < 0) ? LanguageManager.inst.gui_text[198] : LanguageManager.inst.gui_text[GlobalScript.inst.gameState.regions[region].buildings[i] + 199], '\n');
        }
    }

    /// <summary>
    /// Shows or hides the slot panel for displayed_buildings_select and picks which options it
    /// offers.
    /// </summary>
    private void RepaintBuildingsSelect()
    {
        if (displayed_buildings_select == -1)
        {
            buildings_select.SetActive(false);
        } else
        {
            buildings_select.SetActive(true);
            // Moves the panel onto the chosen slot's anchor, so the index must be 0 to 2 here.
            buildings_select.transform.position = buildings_select_positions[displayed_buildings_select].transform.position;
            if (GlobalScript.inst.gameState.regions[region].buildings[displayed_buildings_select] >= 0)
            {
                // A slot holding a building shows just the demolish button. An empty slot (any
                // negative value, as the build checks read it) shows the build list.
                all_buildings[7].Active(true);
                for (int i = 0; i < 7; i++)
                {
                    all_buildings[i].SetMode(false);
                    all_buildings[i].Active(false);
                }
            } else
            {
                all_buildings[7].Active(false);
                for (int i = 0; i < 7; i++)
                {
                    all_buildings[i].SetMode(false);
                    // A type already built in any slot of the region is hidden, so this panel
                    // never offers a second copy. Example: buildings {2, -1, 5} with slot 1 open
                    // shows types 0, 1, 3, 4 and 6. Any runs the lambda during the same iteration,
                    // so it sees the current i.
                    all_buildings[i].Active(!GlobalScript.inst.gameState.regions[region].buildings.Any((a) => a == i));
                }
            }
        }
    }

    /// <summary>
    /// Redraws the whole window for the current region, or closes it when region is -1. Region 5
    /// returns after filling the special layout from dmz and somethings, so Repaint refreshes
    /// building slots and charts only for other regions.
    /// </summary>
    public void Repaint()
    {
        if (this.region == -1)
        {
            // Closing sets key_press to true on these elements; opening sets it to false below.
            foreach (SimpleAnimatedMove p in buttons_to_act)
            {
                p.key_press = true;
            }
            this.last_party = -1;
            last_type = -1;
            base.gameObject.SetActive(false);
            PopUpWindowManager.inst.Hide();
            // The date label is refreshed even while closing.
            this.date.text = GlobalScript.inst.gameState.next_elections.ToShortDateString();
            return;
        }
        foreach (SimpleAnimatedMove p2 in buttons_to_act)
        {
            p2.key_press = false;
        }
        base.gameObject.SetActive(true);
        // ButtonRepaint runs before the layout branch, so both layouts get fresh button states.
        this.ButtonRepaint();
        if (this.region == 5)
        {
            foreach (GameObject g in standart)
            {
                g.SetActive(false);
            }
            foreach (GameObject g in special)
            {
                g.SetActive(true);
            }
            // special[0] is hidden once dmz[6] is positive.
            if (GlobalScript.inst.gameState.dmz[6] > 0)
            {
                special[0].SetActive(false);
            }
            buildings_select.SetActive(false);
            this.agression.text = string.Format("{0}%", GlobalScript.inst.gameState.dmz[0]);
            // The loyalty label shows dmz[1]+1 as a percentage.
            this.loyalty.text = string.Format("{0}%", GlobalScript.inst.gameState.dmz[1] + 1);
            this.regime.text = LanguageManager.inst.gui_text[GlobalScript.inst.gameState.dmz[2]+240];
            // The date is built from a fixed day and month, with somethings[8] as the year.
            this.date.text = string.Format("01.03.{0}", GlobalScript.inst.gameState.somethings[8]);
            this.peregovory.text = LanguageManager.inst.gui_text[197];
            this.spriteRenderer.sprite = this.flags[GlobalScript.inst.gameState.dmz[6]];
            this.spriteRenderer2.sprite = this.podlojka[0];
            return;
        }
        // RepaintBuildings and RepaintBuildingsSelect both read the current region's buildings.
        // They run before the chart repaints.
        RepaintBuildings();
        RepaintBuildingsSelect();
        foreach (GameObject g in special)
        {
            g.SetActive(false);
        }
        foreach (GameObject g in standart)
        {
            g.SetActive(true);
        }
        this.date.text = GlobalScript.inst.gameState.next_elections.ToShortDateString();
        this.peregovory.text = LanguageManager.inst.gui_text[154];
        int num;
        if (this.region != 1)
        {
            // Regions other than 1 show data[8] in tenths as a float. Region 1 shows data[2] with
            // integer division, dropping the fraction: data[2] of 457 shows 45%.
            this.agression.text = string.Format("{0}%", (float)GlobalScript.inst.gameState.regions[this.region].data[8]/10f);
        }
        else
        {
            this.agression.text = string.Format("{0}%", GlobalScript.inst.gameState.regions[this.region].data[2] / 10);
        }
        // data[7] is zero-based and is shown counting from 1.
        this.loyalty.text = string.Format("{0}", GlobalScript.inst.gameState.regions[this.region].data[7] + 1);
        this.spriteRenderer2.sprite = this.podlojka[1];
        this.corrupted.text = (GlobalScript.inst.gameState.regions[this.region].data[6] / 10f).ToString();
        num = GlobalScript.inst.gameState.regions[this.region].data[0];
        // A data[0] of 100 maps to sprite 7; other values index party_sprites directly.
        num = ((num == 100) ? 7 : num);
        this.party.sprite = this.party_sprites[num];
        // Both charts are recomputed on each repaint, and OnButtonStay reads the angles they leave
        // behind.
        this.RepaintSupportDiagram();
        this.RepaintBisDiagram();
    }

    /// <summary>
    /// Turns the five economy_data values into cumulative end angles in bis_diagram and passes them
    /// to the diagram2 material.
    /// </summary>
    private void RepaintBisDiagram()
    {
        float deg = 0;
        // Sum of the five values. The division below is in float, so a zero total gives NaN angles
        // rather than an exception.
        float num = GlobalScript.inst.gameState.regions[this.region].economy_data[0] + GlobalScript.inst.gameState.regions[this.region].economy_data[1] + GlobalScript.inst.gameState.regions[this.region].economy_data[2] + GlobalScript.inst.gameState.regions[this.region].economy_data[3] + GlobalScript.inst.gameState.regions[this.region].economy_data[4];
        bool with360 = false;
        for (int i = 0; i < 5; i++)
        {
            // Each value becomes its share of a full turn and is then made cumulative. Example:
            // values 1, 1, 2, 0 and 0 give slices of 90, 90, 180, 0 and 0, with end angles 90,
            // 180, 360, 360 and 360.
            bis_diagram[i] = 360f * GlobalScript.inst.gameState.regions[this.region].economy_data[i] / num;
            // A single slice filling the whole circle sets with360. The test runs before the
            // running total is added, so it looks at the slice alone.
            if (bis_diagram[i] == 360)
            {
                with360 = true;
            }
            bis_diagram[i] += deg;
            deg = bis_diagram[i];
        }

        this.diagram2.SetFloat("_DegColor0", this.bis_diagram[0]);
        this.diagram2.SetFloat("_DegColor1", this.bis_diagram[1]);
        this.diagram2.SetFloat("_DegColor2", this.bis_diagram[2]);
        this.diagram2.SetFloat("_DegColor3", this.bis_diagram[3]);
        // The last colour bound is fixed at 360 so that the final slice closes the circle.
        this.diagram2.SetFloat("_DegColor4", 360f);
        if (with360)
        {
            // With one full slice, all eight border values get -1 instead of slice angles.
            for (int i = 0; i < 8; i++)
            {
                this.diagram2.SetFloat($"_DegBorder{i}", -1f);
            }
        }
        else
        {
            this.diagram2.SetFloat("_DegBorder0", this.bis_diagram[0]);
            this.diagram2.SetFloat("_DegBorder1", this.bis_diagram[1]);
            this.diagram2.SetFloat("_DegBorder2", this.bis_diagram[2]);
            this.diagram2.SetFloat("_DegBorder3", this.bis_diagram[3]);
            this.diagram2.SetFloat("_DegBorder4", this.bis_diagram[4]);
            this.diagram2.SetFloat("_DegBorder5", 360f);
            this.diagram2.SetFloat("_DegBorder6", 0f);
        }
    }

    /// <summary>
    /// Follows the RepaintBisDiagram scheme for the seven party slices, weighting each party by
    /// class population. Slice i is 360 times the party's supporters across the three classes,
    /// divided by the total population.
    /// </summary>
    private void RepaintSupportDiagram()
    {
        float deg = 0;
        // Total population, the denominator for all seven slices.
        float num = GlobalScript.inst.gameState.regions[this.region].class_population.Sum();
        bool with360 = false;
        for (int i = 0; i < 7; i++)
        {

            // Example: populations 100, 50 and 50 with support_read 500, 200 and 0 for a party
            // give 60 supporters out of 200. That is a 108-degree slice, matching the 30.0% shown
            // by the button 1 popup.
            support_diagram[i] = 360 * ((GlobalScript.inst.gameState.regions[region].class_population[0] * GlobalScript.inst.gameState.regions[region].class_support[0].support_read[i] / 1000f) +
                (GlobalScript.inst.gameState.regions[region].class_population[1] * GlobalScript.inst.gameState.regions[region].class_support[1].support_read[i] / 1000f) + (GlobalScript.inst.gameState.regions[region].class_population[2] 
                * GlobalScript.inst.gameState.regions[region].class_support[2].support_read[i] / 1000f)) / num;
            if (support_diagram[i] == 360)
            {
                with360 = true;
            }
            support_diagram[i] += deg;
            deg = support_diagram[i];
        }

        this.diagram1.SetFloat("_DegColor0", this.support_diagram[0]);
        this.diagram1.SetFloat("_DegColor1", this.support_diagram[1]);
        this.diagram1.SetFloat("_DegColor2", this.support_diagram[2]);
        this.diagram1.SetFloat("_DegColor3", this.support_diagram[3]);
        this.diagram1.SetFloat("_DegColor4", this.support_diagram[4]);
        this.diagram1.SetFloat("_DegColor5", this.support_diagram[5]);
        // The last bound is 360 so that the seventh slice closes the circle; OnButtonStay likewise
        // falls back to party 6.
        this.diagram1.SetFloat("_DegColor6", 360f);

        if (with360)
        {
            for (int i = 0; i < 8; i++)
            {
                this.diagram1.SetFloat($"_DegBorder{i}", -1f);
            }
        }
        else
        {
            this.diagram1.SetFloat("_DegBorder0", this.support_diagram[0]);
            this.diagram1.SetFloat("_DegBorder1", this.support_diagram[1]);
            this.diagram1.SetFloat("_DegBorder2", this.support_diagram[2]);
            this.diagram1.SetFloat("_DegBorder3", this.support_diagram[3]);
            this.diagram1.SetFloat("_DegBorder4", this.support_diagram[4]);
            this.diagram1.SetFloat("_DegBorder5", this.support_diagram[5]);
            this.diagram1.SetFloat("_DegBorder6", 360f);
            this.diagram1.SetFloat("_DegBorder7", 0f);
        }
    }
    /// <summary>
    /// Switches the window to another region, or to -1 to close it. It drops any open building slot
    /// so a slot index from the previous region is not reused, then redraws.
    /// </summary>
    public void SwitchRegion(int num)
    {
        this.region = num;
        displayed_buildings_select = -1;
        this.Repaint();
    }
}
