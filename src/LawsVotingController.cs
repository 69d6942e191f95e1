/*
 * Runs one parliamentary vote on a set of law changes, from setting up the proposal through the
 * vote tally to applying the result to the game state. The static entry points PlayerPropose,
 * PlayerProposeFixedLaws and AIPropose fill the shared static fields and load the voting scene,
 * and Awake reads those fields to open the changed law rows, predict each party's vote and paint
 * the panels. While the scene is open, button codes reach OnButtonDown, which edits the proposed
 * laws, spends evidence on a party, or casts the player's vote. ProcessResult then tallies seats
 * with the same rules as IsLawPassed, charges the proposer, adjusts relations and meeting
 * counters, and calls GameUtils.HandleReform.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Text;

/// <summary>
/// Scene controller for the voting screen; it fills scrolled law rows through SetObject and
/// receives scroll repaints and button events through the two interfaces.
/// </summary>
public class LawsVotingController : ObjectSettingsScipt, IScrollReceiver, IButtonPressReceiver
{
    /// <summary>
    /// One name and one trend label for each of the seven factions; RepaintSupportChanges writes
    /// both from the faction delta.
    /// </summary>
    [SerializeField]
    public TextMesh[] faction_support_name = new TextMesh[7];
    [SerializeField]
    public TextMesh[] faction_support_symbol = new TextMesh[7];

    /// <summary>
    /// Per-party pressure passed to the vote prediction and to the reform. It is set by AIPropose
    /// and PlayerProposeFixedLaws; a free proposal has none.
    /// </summary>
    private static int[] pressure = new int[7];
    /// <summary>
    /// The proposed value of each of the 34 laws; it starts as a copy of the current laws or of an
    /// offer and is compared with gameState.laws everywhere to find the changes.
    /// </summary>
    private static int[] new_laws = new int[34];
    /// <summary>
    /// True only for a free proposal, where the player may click law values; the law-click branch
    /// of OnButtonDown returns early when it is false.
    /// </summary>
    private static bool player_propose = false;
    /// <summary>
    /// Index of the proposing party, or -1 for a free player proposal; CalcVote always counts this
    /// party as voting yes.
    /// </summary>
    private static int party_propose = -1;
    /// <summary>
    /// True when the player brings a ready-made offer, which unlocks the submit button without any
    /// manual change.
    /// </summary>
    private static bool player_fixed_laws = false;
    /// <summary>
    /// True while the player has at least one pending change or an offer; it shows the reset button
    /// and is cleared by a submit or a reset.
    /// </summary>
    private static bool has_offered = false;

    /// <summary>
    /// Evidence the player has spent on each party in this vote, always a multiple of 20; each 20
    /// turns one of that party's seats against its own vote, and a second click refunds it.
    /// </summary>
    private int[] invested_evidence = new int[7];

    /// <summary>
    /// Button roles as handled in OnButtonDown: 0 vote yes, 1 vote no, 2 submit the proposal, 3
    /// leave, 4 act on a passed law, 5 reset the changes.
    /// </summary>
    [SerializeField]
    public GameObject[] buttons = new GameObject[5];
    /// <summary>
    /// One status label per party, indexed by party number and written by RepaintParties.
    /// </summary>
    [SerializeField]
    public TextMesh[] parties = new TextMesh[3];
    [SerializeField]
    public TextMesh[] laws_names = new TextMesh[17];
    [SerializeField]
    public SimpleButtonScript[] laws_names_sprites = new SimpleButtonScript[17];
    [SerializeField]
    public TextMesh[] laws_states = new TextMesh[10];
    [SerializeField]
    public UpdatedButtonScript[] laws_state_buttons = new UpdatedButtonScript[10];
    public Transform diagram1_t;
    public GameObject diagramm;
    public AdvancedScrollControllerDifferentLength advancedScroll;
    /// <summary>
    /// One flag per law telling whether its row is expanded to show the five value buttons; Awake
    /// opens the rows whose value changes.
    /// </summary>
    private bool[] laws_opened;
    [SerializeField]
    public TextMesh support_change;
    public LawsVotingMessageManager messageManager;
    public TextMesh result;
    [SerializeField]
    public TextMesh deputies;
    public TextMesh playerStat;
    /// <summary>
    /// Net count of laws moved away from their current value by clicks; it gates the submit button
    /// and the yes wording in RepaintParties.
    /// </summary>
    private int changes_count;
    /// <summary>
    /// Yes or no for each of the seven parties; CalcVote predicts it, the vote buttons and
    /// IsLawPassed overwrite the player's or proposer's entry, and ProcessResult reads it.
    /// </summary>
    private bool[] vote = new bool[7];
    /// <summary>
    /// Average aggression of the three classes as floats, filled once in Awake and passed to
    /// GameUtils.CalculateVote.
    /// </summary>
    private float[] avg_agression = new float[3];
    /// <summary>
    /// For a passed law, the old value of each changed law and -1 for each unchanged one; it
    /// becomes the demanded laws of any meeting that follows.
    /// </summary>
    int[] meeting_laws = new int[34];
    /// <summary>
    /// Set only after a passed AI proposal the player voted against, under the conditions in
    /// ProcessResult; it enables button 4.
    /// </summary>
    private bool acted;
    public GenericScrollScript scrollScript;
    public Material diagram1;

    /// <summary>
    /// Cumulative end angle in degrees of each party's slice of the seat diagram, also used to
    /// hit-test the mouse in OnButtonStay.
    /// </summary>
    float[] support_diagram = new float[7];

    /// <summary>
    /// Party whose tooltip is shown over the diagram, so the popup is rebuilt only when the hovered
    /// slice changes; -1 means none.
    /// </summary>
    private int last_party = -1;

    /// <summary>
    /// Encodes each recycled row's buttons: value button i gets 1000 + law * 10 + i, its child gets
    /// the negative of that for the description, and the row header gets -(law + 10000) to toggle
    /// expansion. Law 12, value 3 gives 1123 and -1123, and the header gets -10012.
    /// </summary>
    override public void SetObject(int num, GameObject obj)
    {
        for (int i = 0; i < 5; i++)
        {
            obj.transform.GetChild(0).GetChild(i).GetComponent<GenericButtonPressScript>().num = 1000 + num * 10 + i;
            obj.transform.GetChild(0).GetComponent<GenericButtonPressScript>().num = -(num + 10000);
            obj.transform.GetChild(0).GetChild(i).GetChild(0).GetComponent<GenericButtonPressScript>().num = -(1000 + num * 10 + i);
        }
    }
    /// <summary>
    /// Paints the expected reaction of the three classes and the seven factions to the proposal,
    /// with green marks for a negative delta, a neutral mark near zero and red crosses for a
    /// positive delta.
    /// </summary>
    private void RepaintSupportChanges()
    {
        float[] av_supp = new float[3];
        // Only used here to fill av_supp, which nothing below reads.
        GameUtils.CalculateAvAgrFloat(GlobalScript.inst.gameState, av_supp);

        int[] factions_delta = new int[7];
        for (int i = 0; i < 7; i++)
        {
            // Each faction's delta compares the whole proposal with the current laws.
            factions_delta[i] = GameUtils.CalcFactionDelta(new_laws, GlobalScript.inst.gameState.laws, i, GlobalScript.inst.gameRules);
        }

        float[] myinfo = new float[3];
        float[] padding = new float[3];
        // Each class delta is weighted by that class's population in every region, and the
        // populations are summed in padding for the average below.
        for (int i = 0; i < GlobalScript.inst.gameState.regions.Length; i++)
        {
            myinfo[0] += GameUtils.CalcPeopleDelta(new_laws, GlobalScript.inst.gameState.laws, 0, GlobalScript.inst.gameState.regions[i].class_data[3], GlobalScript.inst.gameRules) / 1000f * GlobalScript.inst.gameState.regions[i].class_population[0];
            myinfo[1] += GameUtils.CalcPeopleDelta(new_laws, GlobalScript.inst.gameState.laws, 1, GlobalScript.inst.gameState.regions[i].class_data[4], GlobalScript.inst.gameRules) / 1000f * GlobalScript.inst.gameState.regions[i].class_population[1];
            myinfo[2] += GameUtils.CalcPeopleDelta(new_laws, GlobalScript.inst.gameState.laws, 2, GlobalScript.inst.gameState.regions[i].class_data[5], GlobalScript.inst.gameRules) / 1000f * GlobalScript.inst.gameState.regions[i].class_population[2];
            padding[0] += GlobalScript.inst.gameState.regions[i].class_population[0];
            padding[1] += GlobalScript.inst.gameState.regions[i].class_population[1];
            padding[2] += GlobalScript.inst.gameState.regions[i].class_population[2];
        }
        // Dividing by total population and multiplying by 1000 undoes the /1000 above, so each
        // value is the population-weighted average delta. Two regions of 100 and 300 people with
        // deltas 4 and -8 give (0.4 - 2.4) / 400 * 1000 = -5, which lands in the below -3 band:
        // two green marks.
        myinfo[0] = myinfo[0] / padding[0] * 100 * 10;
        myinfo[1] = myinfo[1] / padding[1] * 100 * 10;
        myinfo[2] = myinfo[2] / padding[2] * 100 * 10;
        Debug.Log(string.Format("РЕСЫ: {0} {1} {2}", myinfo[0], myinfo[1], myinfo[2]));

        support_change.text = null;
        // Class i uses text 581 - i, so classes 0, 1 and 2 read texts 581, 580 and 579. A value of
        // exactly -1 matches neither of the first two checks around it and falls to the single red
        // cross band.
        for (int i = 0; i < myinfo.Length; i++)
        {
            if (myinfo[i] < -9)
                support_change.text += string.Format(LanguageManager.inst.gui_text[581-i], " <color=green>☑☑☑☑</color>", '\n');
            else if (myinfo[i] < -6)
                support_change.text += string.Format(LanguageManager.inst.gui_text[581 - i], " <color=green>☑☑☑</color>", '\n');
            else if (myinfo[i] < -3)
                support_change.text += string.Format(LanguageManager.inst.gui_text[581 - i], " <color=green>☑☑</color>", '\n');
            else if (myinfo[i] < -1)
                support_change.text += string.Format(LanguageManager.inst.gui_text[581 - i], " <color=green>☑</color>", '\n');
            else if (myinfo[i] > -1f && myinfo[i] < 1f)
                support_change.text += string.Format(LanguageManager.inst.gui_text[581 - i], " <color=white><b>↹</b></color>", '\n');
            else if (myinfo[i] < 3)
                support_change.text += string.Format(LanguageManager.inst.gui_text[581 - i], " <color=red>✖</color>", '\n');
            else if (myinfo[i] < 6)
                support_change.text += string.Format(LanguageManager.inst.gui_text[581 - i], " <color=red>✖✖</color>", '\n');
            else if (myinfo[i] < 9)
                support_change.text += string.Format(LanguageManager.inst.gui_text[581 - i], " <color=red>✖✖✖</color>", '\n');
            else
                support_change.text += string.Format(LanguageManager.inst.gui_text[581 - i], " <color=red>✖✖✖✖</color>", '\n');
        }

        // Faction bands are wider than the class bands: below -15, -10, -5, -2 give four to one
        // green marks, below 2 is neutral, and below 5, 10, 15 or above give one to four red
        // crosses.
        for (int i = 0; i < factions_delta.Length; i++)
        {
            if (factions_delta[i] < -15)
            {
                faction_support_name[i].text = LanguageManager.inst.gui_text[1601 + i];
                faction_support_symbol[i].text = "<color=green>☑☑☑☑</color>";
            }
            else if (factions_delta[i] < -10)
            {
                faction_support_name[i].text = LanguageManager.inst.gui_text[1601 + i];
                faction_support_symbol[i].text = "<color=green>☑☑☑</color>";
            }
            else if (factions_delta[i] < -5)
            {
                faction_support_name[i].text = LanguageManager.inst.gui_text[1601 + i];
                faction_support_symbol[i].text = "<color=green>☑☑</color>";
            }
            else if (factions_delta[i] < -2)
            {
                faction_support_name[i].text = LanguageManager.inst.gui_text[1601 + i];
                faction_support_symbol[i].text = "<color=green>☑</color>";
            }
            else if (factions_delta[i] < 2)
            {
                faction_support_name[i].text = LanguageManager.inst.gui_text[1601 + i];
                faction_support_symbol[i].text = "<color=white><b>↹</b></color>";
            }
            else if (factions_delta[i] < 5)
            {
                faction_support_name[i].text = LanguageManager.inst.gui_text[1601 + i];
                faction_support_symbol[i].text = "<color=red>✖</color>";
            }
            else if (factions_delta[i] < 10)
            {
                faction_support_name[i].text = LanguageManager.inst.gui_text[1601 + i];
                faction_support_symbol[i].text = "<color=red>✖✖</color>";
            }
            else if (factions_delta[i] < 15)
            {
                faction_support_name[i].text = LanguageManager.inst.gui_text[1601 + i];
                faction_support_symbol[i].text = "<color=red>✖✖✖</color>";
            }
            else
            {
                faction_support_name[i].text = LanguageManager.inst.gui_text[1601 + i];
                faction_support_symbol[i].text = "<color=red>✖✖✖✖</color>";
            }
        }
    }
    /// <summary>
    /// Blocks mouse-wheel scrolling of the law list while the law description window is open, so
    /// the wheel does not move the list underneath it.
    /// </summary>
    public void WindowStateChanged()
    {
        scrollScript.can_mouse_scroll = (!messageManager.is_showed);
    }
    /// <summary>
    /// Starts a free proposal from the current laws with no pressure. The static state must
    /// be set before the scene loads, because Awake uses it.
    /// </summary>
    public static void PlayerPropose()
    {
        // -1 marks a free proposal, so no party is forced to vote yes and GrabYourThings adds the
        // base fee.
        party_propose = -1;
        pressure = new int[7];
        player_propose = true;
        player_fixed_laws = false;
        // The proposal starts equal to the current laws, so no row opens and changes_count starts
        // at zero.
        GlobalScript.inst.gameState.laws.CopyTo(new_laws, 0);
        // Scene 14 is the voting scene; its Awake reads the static fields set above.
        SceneManager.LoadSceneAsync(14);
    }
    public static void PlayerProposeFixedLaws(int[] offer_laws, int[] pres)
    {
        // The player's own party becomes the proposer, so CalcVote counts the player's vote as yes
        // from the start.
        party_propose = (int)GlobalScript.inst.gameState.party;
        player_propose = false;
        player_fixed_laws = true;
        // The offer counts as a pending change, although RepaintButtons still hides the reset
        // button for fixed offers.
        has_offered = true;
        for (int i = 0; i < 7; i++)
            pressure = pres;
        // Copying into the static array keeps later edits from touching the caller's offer array.
        offer_laws.CopyTo(new_laws, 0);
        SceneManager.LoadSceneAsync(14);
    }
    public static void AIPropose(int[] offer_laws, int party, int[] pres)
    {
        // The AI party is the proposer and the player only votes yes or no, since player_propose
        // is false and law clicks are ignored.
        party_propose = party;
        player_propose = false;
        player_fixed_laws = false;
        for (int i = 0; i < 7; i++)
            pressure = pres;
        offer_laws.CopyTo(new_laws, 0);
        SceneManager.LoadSceneAsync(14);
    }
    /// <summary>
    /// A change to any of laws 17, 18, 19, 31 or 33 raises the needed share to two thirds; any
    /// other change needs a simple majority.
    /// </summary>
    bool Is66Percent()
    {
        return new_laws[33] != GlobalScript.inst.gameState.laws[33] ||
                new_laws[31] != GlobalScript.inst.gameState.laws[31] ||
                new_laws[17] != GlobalScript.inst.gameState.laws[17] ||
                new_laws[19] != GlobalScript.inst.gameState.laws[19] ||
                new_laws[18] != GlobalScript.inst.gameState.laws[18];
    }
    /// <summary>
    /// Before any prediction it shows the required percentage with dashes for the change count, the
    /// mark and the predicted share, plus the player's money and admin divided by 10 with empty
    /// cost fields.
    /// </summary>
    private void RepaintDeputiesNeeded()
    {
        deputies.text = string.Format(LanguageManager.inst.gui_text[1563], '\n', Is66Percent() ? 66 : 50, "-", "-", "-");
        GameState gameState = GlobalScript.inst.gameState;
        playerStat.text = string.Format(LanguageManager.inst.gui_text[1906], '\n',
            gameState.parties[(int)gameState.party].money / 10f,
            "",
            gameState.parties[(int)gameState.party].admin / 10f, ""); 
    }
    /// <summary>
    /// Shows the change count, a green tick or red box for whether the predicted share reaches 0.66
    /// or 0.5, and the share as a percent, with the costs of a passed vote from GrabYourThings at
    /// factor 2.
    /// </summary>
    private void RepaintDeputiesNeeded(float votes)
    {
        GameState gameState = GlobalScript.inst.gameState;
        var (money_cost, admin_cost, changes) = GrabYourThings(gameState, true, 2);
        deputies.text = string.Format(LanguageManager.inst.gui_text[1563], '\n', Is66Percent() ? 66 : 50, changes, votes >= (Is66Percent() ? 0.66f : 0.5f) ? "<color=green>☑</color>" : "<color=red>☐</color>", votes * 100f);
        playerStat.text = string.Format(LanguageManager.inst.gui_text[1906], '\n',
            gameState.parties[(int)gameState.party].money / 10f,
            money_cost / 10f,
            gameState.parties[(int)gameState.party].admin / 10f,
            admin_cost / 10f);
    }
    /// <summary>
    /// Called by the scroll controller after it rebinds rows, so the recycled rows show the right
    /// law.
    /// </summary>
    void IScrollReceiver.Repaint()
    {
        RepaintLaws();        
    }
    /// <summary>
    /// Repaints every visible law row from the law number stored in its buttons, highlighting rows
    /// whose proposed value differs and marking the current and proposed value buttons.
    /// </summary>
    private void RepaintLaws()
    {
        for (int i = 0; i < laws_names.Length; i++)
        {
            // Each row has five value buttons starting at i * 5, and the first one's code gives
            // the law: 1120 gives (1120 - 1000) / 10 = 12.
            int current_law_num = (laws_state_buttons[i * 5].GetComponent<GenericButtonPressScript>().num - 1000) / 10;
            if (laws_names[i].gameObject.activeInHierarchy)
            {
                // An unchanged law gets the normal name colour; a changed law gets the blue text
                // colour set below.
                if (new_laws[current_law_num] == GlobalScript.inst.gameState.laws[current_law_num])
                {
                    laws_names_sprites[i].Active(true);
                    laws_names_sprites[i].text.color = laws_names_sprites[i].text_off;
                }
                else
                {
                    laws_names_sprites[i].Active(false);
                    laws_names_sprites[i].text.color = new Color(0f, 0.0405426f, 1f, 1f);
                }
                for (int j = 0; j < 5; j++)
                {
                    if (laws_opened[current_law_num] == false)
                    {
                        laws_states[j + i * 5].gameObject.SetActive(false);
                    }
                    else
                    {
                        laws_states[j + i * 5].gameObject.SetActive(true);
                        laws_states[j + i * 5].text = LanguageManager.inst.GetLawValueName(current_law_num, j);

                        // A value that is neither current nor proposed stays clickable.
                        if (new_laws[current_law_num] != j && GlobalScript.inst.gameState.laws[current_law_num] != j)
                        {
                            laws_state_buttons[j + i * 5].Active(true);
                        }
                        else if (GlobalScript.inst.gameState.laws[current_law_num] == j)
                        {
                            // The current value is shown as variant 0 and is not clickable; if it
                            // is also the proposed value the row name returns to normal.
                            laws_state_buttons[j + i * 5].active = false;
                            laws_state_buttons[j + i * 5].SetVariant(0);
                            if (new_laws[current_law_num] == j)
                            {
                                laws_names_sprites[i].Active(true);
                                laws_names_sprites[i].text.color = laws_names_sprites[i].text_off;
                            }
                        }
                        else
                        {
                            // A proposed value different from the current one is shown as variant
                            // 1 and turns the row name blue.
                            if (new_laws[current_law_num] == j)
                            {
                                laws_state_buttons[j + i * 5].active = false;
                                laws_state_buttons[j + i * 5].SetVariant(1);
                                laws_names_sprites[i].Active(false);
                                laws_names_sprites[i].text.color = new Color(0f, 0.0405426f, 1f, 1f);
                            }
                        }
                    }
                }
                laws_names[i].text = LanguageManager.inst.GetLawName(current_law_num);
            }
        }
    }
    private void RepaintButtons()
    {
        // Leave is offered only on a free proposal with nothing pending; once the player changes a
        // law, it must be submitted or reset first.
        if (player_propose && !player_fixed_laws && !has_offered)
            buttons[3].SetActive(true);
        else
        {
            buttons[3].SetActive(false);
            buttons[5].SetActive(false);
        }
        // Reset appears while changes are pending; the last check in this method hides it again
        // for fixed offers and AI proposals.
        if (has_offered)
            buttons[5].SetActive(true);
        else
            buttons[5].SetActive(false);
        // The player's own proposals hide the yes and no buttons and offer submit instead.
        if (player_propose || player_fixed_laws)
        {
            buttons[0].SetActive(false);
            buttons[1].SetActive(false);
            // Submit needs at least one seat for the player's party and either modifies[127] not
            // above zero or a fixed offer.
            if (GlobalScript.inst.gameState.deputies[(int)GlobalScript.inst.gameState.party] > 0 &&
                (GlobalScript.inst.gameState.modifies[127] <= 0 || player_fixed_laws))
            {
                buttons[2].SetActive(true);
            }
            else
            {
                buttons[2].SetActive(false);
            }
        }
        else
        {
            // On an AI proposal the player only chooses yes or no.
            buttons[0].SetActive(true);
            buttons[1].SetActive(true);
            buttons[2].SetActive(false);
        }
        // Button 4 is shown only after ProcessResult sets acted.
        if (acted)
            buttons[4].SetActive(true);
        else
            buttons[4].SetActive(false);
        if (player_fixed_laws || party_propose >= 0)
            buttons[5].SetActive(false);
    }
    /// <summary>
    /// Writes each party's status: text 326 for the proposer on a non-player proposal, 322 for the
    /// player, 323 where evidence was spent, and otherwise a yes or no text; parties with no seats
    /// show 315 unless they are the player's.
    /// </summary>
    private void RepaintParties()
    {
        for (int i = 0; i < 7; i++)
        {
            if (GlobalScript.inst.gameState.deputies[i] > 0)
            {
                // Parties in coalition with the proposer use text 320 whatever their own vote.
                if (GameUtils.AreBotsinCoalition(GlobalScript.inst.gameState, i, party_propose))
                {
                    parties[i].text = string.Format("{0}",
                    (player_propose == false && i == party_propose) ? LanguageManager.inst.gui_text[326] :
                    (i == (int)GlobalScript.inst.gameState.party) ? LanguageManager.inst.gui_text[322] :
                    invested_evidence[i] > 0 ? LanguageManager.inst.gui_text[323] :
                    ((changes_count > 0 || player_propose == false) && vote[i] == true) ? LanguageManager.inst.gui_text[320] :
                    LanguageManager.inst.gui_text[320]);
                }
                else if(i == GlobalScript.inst.gameState.somethings[587] && GlobalScript.inst.gameState.modifies[133] > 0 && GlobalScript.inst.gameState.somethings[581]>0)
                {
                    parties[i].text = string.Format("{0}",
                    (player_propose == false && i == party_propose) ? LanguageManager.inst.gui_text[326] :
                    (i == (int)GlobalScript.inst.gameState.party) ? LanguageManager.inst.gui_text[322] :
                    invested_evidence[i] > 0 ? LanguageManager.inst.gui_text[323] :
                    ((changes_count > 0 || player_propose == false) && vote[i] == true) ? LanguageManager.inst.gui_text[1691] :
                    LanguageManager.inst.gui_text[1690]);
                }
                else
                {
                    // Yes wording needs either a pending change or a non-player proposal, so a
                    // free proposal with no changes shows 321 for everyone.
                    parties[i].text = string.Format("{0}",
                    (player_propose == false && i == party_propose) ? LanguageManager.inst.gui_text[326] :
                    (i == (int)GlobalScript.inst.gameState.party) ? LanguageManager.inst.gui_text[322] :
                    invested_evidence[i] > 0 ? LanguageManager.inst.gui_text[323] :
                    ((changes_count > 0 || player_propose == false) && vote[i] == true) ? LanguageManager.inst.gui_text[320] :
                    LanguageManager.inst.gui_text[321]);
                }
                
            }
            else
            {
                parties[i].text = string.Format("{0}",
                (i == (int)GlobalScript.inst.gameState.party) ? LanguageManager.inst.gui_text[322] :
                LanguageManager.inst.gui_text[315]);
            }
        }
    }
    /// <summary>
    /// The proposer always votes yes; every other party is predicted from the old and new laws, its
    /// pressure, the average aggression and its data[0].
    /// </summary>
    private void CalcVote()
    {
        for (int i = 0; i < 7; i++)
        {
            if (i == party_propose)
                vote[i] = true;
            else
                vote[i] = GameUtils.CalculateVote(GlobalScript.inst.gameState.laws, new_laws, (Party)i, pressure[i], avg_agression, GlobalScript.inst.gameState.parties[i].data[0], GlobalScript.inst.gameRules);
        }
    }
    /// <summary>
    /// Opens the rows of changed laws and predicts the vote from the current average aggression.
    /// </summary>
    private void Awake()
    {
        // Runs once per scene load, after the static proposal fields have been set by a Propose
        // method.
        scrollScript.SetK(1f);
        laws_opened = new bool[new_laws.Length];
        for (int i = 0; i < new_laws.Length; i++)
        {
            // Only changed laws open their rows, and the row type tells the scroll controller
            // which height to use.
            laws_opened[i] = (new_laws[i] != GlobalScript.inst.gameState.laws[i]);
            advancedScroll.objects_types[i] = laws_opened[i] ? 1 : 0;
        }
        advancedScroll.Repaint();
        // Aggression must be filled before CalcVote, which reads it.
        GameUtils.CalculateAvAgrFloat(GlobalScript.inst.gameState, avg_agression);
        CalcVote();
        RepaintButtons();
        RepaintParties();
        WindowStateChanged();
        RepaintSupportChanges();
        RepaintDiagramm();
        
        // Proposals that arrive with their changes show a predicted share at once; a free proposal
        // starts with none, so it shows dashes.
        if (party_propose >= 0 || player_fixed_laws)
            RepaintDeputiesNeeded(IsLawPassed(GlobalScript.inst.gameState));
        else
            RepaintDeputiesNeeded();
    }

    /// <summary>
    /// Turns seat counts into cumulative slice angles and passes them to the pie material.
    /// </summary>
    private void RepaintDiagramm()
    {
        diagramm.SetActive(true);
        float factor = 0f;
        bool fuller = false;
        for(int i = 0; i < 7; i++)
        {
            // Angles add up as they go: seats 50, 30, 20 and four empty parties out of 100 give
            // 180, 288, 360, 360, 360, 360, 360.
            support_diagram[i] = 360f * ((float)GlobalScript.inst.gameState.deputies[i] / (float)GlobalScript.inst.gameState.deputies.Sum());
            // A party holding every seat makes its slice exactly 360, and the borders are then
            // hidden by setting all of them to -1.
            if (support_diagram[i] == 360f)
                fuller = true;
            support_diagram[i] += factor;
            factor = support_diagram[i];
        }
        diagram1.SetFloat("_DegColor0", support_diagram[0]);
        diagram1.SetFloat("_DegColor1", support_diagram[1]);
        diagram1.SetFloat("_DegColor2", support_diagram[2]);
        diagram1.SetFloat("_DegColor3", support_diagram[3]);
        diagram1.SetFloat("_DegColor4", support_diagram[4]);
        diagram1.SetFloat("_DegColor5", support_diagram[5]);
        // The last slice always ends at 360 so the circle closes whatever the rounding.
        diagram1.SetFloat("_DegColor6", 360f);

        if (fuller)
            for (int i = 0; i < 8; i++)
                diagram1.SetFloat(string.Format("_DegBorder{0}",i), -1f);
        else
        {
            diagram1.SetFloat("_DegBorder0", support_diagram[0]);
            diagram1.SetFloat("_DegBorder1", support_diagram[1]);
            diagram1.SetFloat("_DegBorder2", support_diagram[2]);
            diagram1.SetFloat("_DegBorder3", support_diagram[3]);
            diagram1.SetFloat("_DegBorder4", support_diagram[4]);
            diagram1.SetFloat("_DegBorder5", support_diagram[5]);
            diagram1.SetFloat("_DegBorder6", 360f);
            // Border 7 at zero draws the line at the start of the circle.
            diagram1.SetFloat("_DegBorder7", 0);
        }
        
    }
    /// <summary>
    /// Returns the yes share of all seats, from 0 to 1. It also overwrites vote[] for the player or
    /// the proposer.
    /// </summary>
    private float IsLawPassed(GameState gameState)
    {
        // The player is counted as no unless it is the player's proposal; on an AI proposal only
        // the proposer's entry is forced to yes.
        vote[(int)gameState.party] = false;
        if (player_fixed_laws || player_propose)
            vote[(int)gameState.party] = true;
        else
            vote[party_propose] = true;
        return ((float)Enumerable.Range(0, 7).Select(i =>
        {
            Debug.Log("партия: "+i+"за? "+ vote[i] + "депутатов: " + (gameState.deputies[i] * ((vote[i] == true) ? 1 :0)));
            // The player's seats can split: a quarter (rounded down) follows party somethings[232]
            // - 1, and a fifth can move with faction somethings[445].
            if (i == (int)gameState.party)
            {
                int votes = gameState.deputies[i] * ((vote[i] == true) ? 1 : 0);
                int novotes = gameState.deputies[i] - votes;
                if(gameState.somethings[232] > 0)
                {
                    if(gameState.deputies[i] / 4 > 0)
                    {
                        // With 10 seats, the player voting yes and the linked party voting no, 10
                        // / 4 = 2 seats go no and votes = 0 + 8 = 8. With fewer than 4 seats there
                        // is no split.
                        votes = ((vote[gameState.somethings[232] - 1] == true) ? (gameState.deputies[i] / 4) : 0) + ((vote[i] == true) ? (gameState.deputies[i] - gameState.deputies[i] / 4) : 0);
                        novotes = gameState.deputies[i] - votes;
                    }
                }
                if (gameState.somethings[445] > -1)
                {
                    // A negative faction delta, which the support panel shows in green, adds a
                    // fifth of the seats to yes when the player votes no; a positive delta moves a
                    // fifth to no when the player votes yes. With 10 seats that fifth is 2.
                    int dif = GameUtils.CalcFactionDelta(new_laws, gameState.laws, gameState.somethings[445], GlobalScript.inst.gameRules);
                    if (dif < 0 && vote[i] == false)
                    {
                        votes += gameState.deputies[i] / 5;
                        novotes = gameState.deputies[i] - votes;
                    }
                    else if (dif > 0 && vote[i] == true)
                    {
                        novotes += gameState.deputies[i] / 5;
                        votes = gameState.deputies[i] - novotes;
                    }
                }
                return votes;
            }
            else
            {
                // Each 20 evidence turns one seat against the party's vote: 60 evidence on a party
                // of 8 voting no gives 3 yes, and voting yes gives 5.
                if (invested_evidence[i] > 0)
                {
                    if(vote[i] == false)
                        return invested_evidence[i] / 20;
                    else
                        return gameState.deputies[i] - invested_evidence[i] / 20;
                }
                else
                {
                    // Coalition partners of the proposer vote with the proposer, not by their own
                    // prediction.
                    if(GameUtils.AreBotsinCoalition(gameState, i, party_propose))
                        return gameState.deputies[i] * ((vote[party_propose] == true) ? 1 : 0);
                    else if (i == gameState.somethings[587] && gameState.modifies[133] > 0 && gameState.somethings[581] > 0)
                    {

                        // This party follows the player's vote. Its disagreement with the
                        // player moves somethings[588] only when the vote is resolved.
                        return gameState.deputies[i] * ((vote[(int)gameState.party] == true) ? 1 : 0);
                    }
                    else
                        return gameState.deputies[i] * ((vote[i] == true) ? 1 : 0);
                }
            }
        }
        ).Sum()) / (float)gameState.deputies.Sum();
    }
    /// <summary>
    /// Returns the change count and the costs: each changed law adds 3 * koef only when is_act is
    /// true, a free proposal with up to three changes adds a fixed fee, and money is multiplied by
    /// koef once more on return while admin is not. Two changes, is_act true, koef 2: 12 + 244 =
    /// 256, returning money 512, admin 256, changes 2.
    /// </summary>
    private (int money, int admin, int changes) GrabYourThings(GameState gameState, bool is_act = true, int koef = 1)
    {
        int money = 0;
        int changes = 0;
        for (int i = 0; i < gameState.laws.Length; i++)
        {
            if (new_laws[i] != gameState.laws[i])
            {
                changes++;
                if (is_act)
                    money += 3 * koef;
            }
        }
        if (player_propose)
        {
            // Fewer changes cost a higher base fee: 297, 244 and 191 for at most one, two and
            // three changes, and nothing for four or more.
            if (changes <= 1)
                money += 297;
            else if (changes == 2)
                money += 244;
            else if (changes == 3)
                money += 191;
        }
        return (money * koef, money, changes);
    }
    /// <summary>
    /// Resolves the vote once the player's vote is set: tallies seats into the result text, charges
    /// the proposer, updates relations, applies the reform and meeting rules, and leaves only the
    /// leave button.
    /// </summary>
    private void ProcessResult()
    {
        diagramm.SetActive(false);
        GameState gameState = GlobalScript.inst.gameState;
        // The pre-vote aggression is kept as an int copy capped at 95 per class, separate from the
        // float field used by CalcVote, and is compared after the reform to decide on a meeting.
        GameUtils.CalculateAvAgr(gameState, gameState.agression);
        int[] avg_agression = new int[3];
        avg_agression[0] = gameState.agression[0];
        avg_agression[1] = gameState.agression[1];
        avg_agression[2] = gameState.agression[2];
        if (avg_agression[0] > 95)
            avg_agression[0] = 95;
        if (avg_agression[1] > 95)
            avg_agression[1] = 95;
        if (avg_agression[2] > 95)
            avg_agression[2] = 95;
        StringBuilder sb = new StringBuilder();
        // The same seat rules as IsLawPassed, but using the vote the player cast and writing each
        // party's yes and no seats; the share must reach 0.66 for the two-thirds laws and 0.501
        // otherwise.
        bool is_law = (((float)Enumerable.Range(0, 7).Select(i =>
        {
            if (i == (int)gameState.party)
            {
                int votes = gameState.deputies[i] * ((vote[i] == true) ? 1 : 0);
                int novotes = gameState.deputies[i] - votes;
                if (gameState.somethings[232] > 0 && gameState.deputies[i] / 4 > 0)
                {
                    votes = ((vote[gameState.somethings[232] - 1] == true) ? (gameState.deputies[i] / 4) : 0) + ((vote[i] == true) ? (gameState.deputies[i] - gameState.deputies[i] / 4) : 0);
                    novotes = gameState.deputies[i] - votes;
                }
                if (gameState.somethings[445] > -1)
                {
                    int dif = GameUtils.CalcFactionDelta(new_laws, gameState.laws, gameState.somethings[445], GlobalScript.inst.gameRules);
                    if (dif < 0 && vote[i] == false)
                    {
                        votes += gameState.deputies[i] / 5;
                        novotes = gameState.deputies[i] - votes;
                    }
                    else if (dif > 0 && vote[i] == true)
                    {
                        novotes += gameState.deputies[i] / 5;
                        votes = gameState.deputies[i] - novotes;
                    }
                }
                // The player's party gets two parts, its yes seats and then its no seats.
                sb.Append(string.Format("{0}:\n{2}({1}) ", LanguageManager.inst.GetPartyName(i, false), votes, LanguageManager.inst.gui_text[320]));
                sb.Append(string.Format("- {2}({1})\n", LanguageManager.inst.GetPartyName(i, false), novotes, LanguageManager.inst.gui_text[321]));
                return votes;
            }
            else if (invested_evidence[i] > 0)
            {
                // The first part shows the seats keeping the party's vote, and the second shows
                // the bought seats voting the other way.
                sb.Append(string.Format("{0}:\n{2}({1}) ", LanguageManager.inst.GetPartyName(i, false), gameState.deputies[i] - invested_evidence[i] / 20, (vote[i] == true) ? LanguageManager.inst.gui_text[320] : LanguageManager.inst.gui_text[321]));
                sb.Append(string.Format("- {2}({1})\n", LanguageManager.inst.GetPartyName(i, false), invested_evidence[i] / 20, (vote[i] == false) ? LanguageManager.inst.gui_text[320] : LanguageManager.inst.gui_text[321]));
                if (vote[i] == false)
                    return invested_evidence[i] / 20;
                else
                    return gameState.deputies[i] - invested_evidence[i] / 20;
            }
            else if (GameUtils.AreBotsinCoalition(gameState, i, party_propose))
            {
                sb.Append(string.Format("{0}:\n{2}({1})\n", LanguageManager.inst.GetPartyName(i, false), gameState.deputies[i], (vote[party_propose] == true) ? LanguageManager.inst.gui_text[320] : LanguageManager.inst.gui_text[321]));
                return gameState.deputies[i] * ((vote[party_propose] == true) ? 1 : 0);
            }
            else if (i == gameState.somethings[587] && gameState.modifies[133] > 0 && gameState.somethings[581] > 0)
            {
                // On the player's proposals, the following party's relation in somethings[588]
                // drops by 50 when its predicted vote differs from the player's and rises by 50
                // when it agrees.
                if (player_propose == true || player_fixed_laws == true)
                {
                    if (vote[i] != vote[(int)gameState.party])
                        gameState.somethings[588] -= 50;
                    else
                        gameState.somethings[588] += 50;
                }
                sb.Append(string.Format("{0}:\n{2}({1})\n", LanguageManager.inst.GetPartyName(i, false), gameState.deputies[i], (vote[(int)gameState.party] == true) ? LanguageManager.inst.gui_text[320] : LanguageManager.inst.gui_text[321]));
                return gameState.deputies[i] * ((vote[(int)gameState.party] == true) ? 1 : 0);
            }
            else
            {
                sb.Append(string.Format("{0}:\n{2}({1})\n", LanguageManager.inst.GetPartyName(i, false), gameState.deputies[i], (vote[i] == true) ? LanguageManager.inst.gui_text[320] : LanguageManager.inst.gui_text[321]));
                return gameState.deputies[i] * ((vote[i] == true) ? 1 : 0);
            }
        }
        ).Sum()) / (float)gameState.deputies.Sum()) >= (Is66Percent() ? 0.66f : 0.501f);
        // A failed vote passes is_act false, so only the base fee of a free proposal is charged: a
        // free proposal with one change that fails costs 594 money and 297 admin, and one that
        // passes costs 606 and 303.
        var (evidence_needed, rights_needed, changes) = GrabYourThings(gameState, is_law, 2);
        if (player_propose == false)
        {
            // On AI proposals and fixed offers the proposer pays, and relations react to how the
            // other side voted.
            gameState.parties[party_propose].money -= evidence_needed;
            gameState.parties[party_propose].admin -= rights_needed;
            // If the following party proposed and the player voted differently, its relation drops
            // by 250.
            if (party_propose == gameState.somethings[587] && gameState.modifies[133] > 0 && gameState.somethings[581] > 0)
            {
                if (vote[(int)gameState.party] != vote[gameState.somethings[587]])
                    gameState.somethings[588] -= 250;
            }
            else
            {
                // Only the first active coalition that contains the proposer is updated: a split
                // between its two members costs 150 relations and agreement gains 100.
                if (gameState.coalitions[0].active && (party_propose == gameState.coalitions[0].member1 || party_propose == gameState.coalitions[0].member2))
                {
                    if (vote[gameState.coalitions[0].member1] != vote[gameState.coalitions[0].member2])
                    {
                        gameState.coalitions[0].relations -= 150;
                    }
                    else
                    {
                        gameState.coalitions[0].relations += 100;
                    }
                }
                else if (gameState.coalitions[1].active && (party_propose == gameState.coalitions[1].member1 || party_propose == gameState.coalitions[1].member2))
                {
                    if (vote[gameState.coalitions[1].member1] != vote[gameState.coalitions[1].member2])
                    {
                        gameState.coalitions[1].relations -= 150;
                    }
                    else
                    {
                        gameState.coalitions[1].relations += 100;
                    }
                }
                else if (gameState.coalitions[2].active && (party_propose == gameState.coalitions[2].member1 || party_propose == gameState.coalitions[2].member2))
                {
                    if (vote[gameState.coalitions[2].member1] != vote[gameState.coalitions[2].member2])
                    {
                        gameState.coalitions[2].relations -= 150;
                    }
                    else
                    {
                        gameState.coalitions[2].relations += 100;
                    }
                }
            }

        }
        else
        {
            gameState.parties[(int)gameState.party].money -= evidence_needed;
            gameState.parties[(int)gameState.party].admin -= rights_needed;
        }
        // Text 324 or 325 reports pass or fail, with the change count and the admin and money
        // costs divided by 10.
        sb.Append(string.Format(LanguageManager.inst.gui_text[is_law ? 324 : 325], changes, '\n', rights_needed / 10f, evidence_needed / 10f));
        result.text = sb.ToString();
        if (is_law)
        {
            if (player_propose == true || player_fixed_laws == true)
            {
                // After a passed player proposal, agreement with party somethings[587] raises
                // somethings[588] by 100 and disagreement lowers it by 100.
                if (gameState.somethings[587] >= 0)
                {

                    if (vote[gameState.somethings[587]] != vote[(int)gameState.party])
                        gameState.somethings[588] -= 100;
                    else
                        gameState.somethings[588] += 100;
                }
            }
            // With no meeting counter running, the old values of the changed laws are recorded so
            // a later meeting can demand them back.
            if (gameState.somethings[238] <= 0 && gameState.somethings[237] <= 0)
            {
                for (int i = 0; i < 34; i++)
                {
                    if (new_laws[i] != gameState.laws[i])
                    {
                        meeting_laws[i] = gameState.laws[i];
                    }
                    else
                    {
                        meeting_laws[i] = -1;
                    }
                }
            }
            // State 1 of somethings[566] is consumed, moving it to 8, with both relation counters
            // raised by 100 and the player's data[0] lowered by 100.
            if(gameState.somethings[566] == 1)
            {
                gameState.somethings[566] = 8;
                gameState.somethings[588] += 100;
                gameState.somethings[589] += 100;
                gameState.parties[(int)gameState.party].data[0] -= 100;
            }
            else if (gameState.somethings[240] == 10)
            {
                gameState.somethings[240] = 1;
                if(gameState.somethings[237] >= 100)
                {
                    gameState.somethings[237] -= gameState.somethings[237] / 2;
                    gameState.somethings[334] = party_propose;
                }
                else if (gameState.somethings[237] < 100 && gameState.somethings[237] > 0)
                {
                    gameState.somethings[237] -= 50;
                    gameState.somethings[334] = party_propose;
                }
                else if(gameState.somethings[238] >= 100)
                {
                    gameState.somethings[238] -= gameState.somethings[238] / 2;
                }
                else if (gameState.somethings[238] < 100 && gameState.somethings[238] > 0)
                {
                    gameState.somethings[238] -= 50;
                }
            }
            // The reform runs after the counters and before the aggression is recomputed, so
            // IsMeeting compares aggression before and after the new laws.
            GameUtils.HandleReform(new_laws, pressure, GlobalScript.inst.gameRules, gameState, vote, is_law);
            GameUtils.CalculateAvAgr(gameState, gameState.agression);
            int[] new_avg_agression = new int[3];
            new_avg_agression[0] = gameState.agression[0];
            new_avg_agression[1] = gameState.agression[1];
            new_avg_agression[2] = gameState.agression[2];
            if (gameState.somethings[238] <= 0 && gameState.somethings[237] <= 0)
            {
                // IsMeeting writes somethings[237] directly; a positive value starts a meeting
                // that demands the recorded laws, with the proposer in somethings[334].
                GameUtils.IsMeeting(avg_agression, new_avg_agression, out gameState.somethings[237]);
                if (gameState.somethings[237] > 0)
                {
                    gameState.somethings[334] = party_propose;
                    gameState.meetings_active.Add(new Meeting()
                    {
                        demanded_laws = meeting_laws,
                        power = 0f,
                    });
                }
            }
            // The player can act against a passed AI law only when not holding every one of
            // ministers 0, 1 and 3, not holding the presidency, with no meeting counter running,
            // and after voting no.
            if(gameState.ministers[0].owner != (int)gameState.party || gameState.ministers[1].owner != (int)gameState.party || gameState.ministers[3].owner != (int)gameState.party)
            {
                if (gameState.prez_num != (int)gameState.party)
                {
                    if (gameState.somethings[238] <= 0 && gameState.somethings[237] <= 0)
                    {
                        if (party_propose >= 0 && party_propose != (int)gameState.party)
                        {
                            if (vote[(int)gameState.party] == false)
                            {
                                acted = is_law;
                                buttons[4].SetActive(true);
                            }
                        }
                    }
                }
            }
            GameUtils.FreedomChanges(gameState);
        }
        else
        {
            // On failure, state 1 of somethings[566] is consumed with 150 taken from both relation
            // counters; otherwise, once event 321 is done, somethings[336] is set to
            // somethings[267] - 1.
            if (gameState.somethings[566] == 1)
            {
                gameState.somethings[566] = 8;
                gameState.somethings[588]-= 150;
                gameState.somethings[589]-= 150;
                gameState.parties[(int)gameState.party].data[0] -= 100;
            }
            else if (gameState.events_done[321] && gameState.somethings[267] >= 1)
            {
                gameState.somethings[336] = gameState.somethings[267] - 1;
            }
            // The reform is still called on failure, with is_law false.
            GameUtils.HandleReform(new_laws, pressure, GlobalScript.inst.gameRules, gameState, vote, is_law);
        }
        GameUtils.CalculateAvSupport(gameState);
        // After the result only the leave button remains, so a vote cannot be resolved twice.
        buttons[3].SetActive(true);
        buttons[0].SetActive(false);
        buttons[1].SetActive(false);
        buttons[2].SetActive(false);
    }
    void IButtonPressReceiver.OnButtonDown(int num)
    {
        // Codes 0 to 9 are the panel buttons; any code in this range other than 0, 1, 2, 4 and 5
        // leaves to scene 5.
        if (num >= 0 && num < 10)
        {
            if (num == 0)
            {
                vote[(int)GlobalScript.inst.gameState.party] = true;
                ProcessResult();
            }
            else if (num == 1)
            {
                vote[(int)GlobalScript.inst.gameState.party] = false;
                ProcessResult();
            }
            else if(num == 2)
            {
                PopUpWindowManager.inst.Hide();
                // A free proposal with no net change is not submitted; a fixed offer can be
                // submitted unchanged.
                if (changes_count<=0 && !player_fixed_laws)
                    return;    
                
                has_offered = false;

                // The player's own proposal counts the player as yes; RepaintButtons runs first so
                // the reset button disappears before the result is shown.
                vote[(int)GlobalScript.inst.gameState.party] = true;
                RepaintButtons();
                ProcessResult();
            }
            else if (num == 4)
            {
                if (acted == false)
                    return;
                GameState gameState = GlobalScript.inst.gameState;
                // CreateMeeting writes somethings[238] from the current aggression; a positive
                // value adds a meeting that demands the laws recorded in ProcessResult.
                GameUtils.CreateMeeting(gameState.agression, out gameState.somethings[238]);
                if (gameState.somethings[238] > 0)
                {
                    gameState.meetings_active.Add(new Meeting()
                    {
                        demanded_laws = meeting_laws,
                        power = 0f,
                    });
                }
                SceneManager.LoadSceneAsync(5);
            }
            else if(num == 5)
            {
                // Every law is returned to its current value, so after this the prediction shows
                // an empty proposal.
                for (int i = 0; i < GlobalScript.inst.gameState.laws.Length; i++)
                {
                    if (new_laws[i] != GlobalScript.inst.gameState.laws[i])
                    {
                        new_laws[i] = GlobalScript.inst.gameState.laws[i];
                    }
                }
                has_offered = false;
                changes_count = 0;
                RepaintButtons();
                RepaintLaws();
                CalcVote();
                RepaintParties();
                RepaintSupportChanges();
                RepaintDeputiesNeeded(IsLawPassed(GlobalScript.inst.gameState));
            }
            else
            {
                SceneManager.LoadSceneAsync(5);
            }
            
        }
        else if (num >= 100 && num < 150)
        {
            // Party button codes from 100 up keep only the last digit, so 103 selects party 3; the
            // player and, on AI proposals, the proposer cannot be bought.
            num %= 10;
            if (num != (int)GlobalScript.inst.gameState.party && (player_propose || num != party_propose))
            {
                if (invested_evidence[num] > 0)
                {
                    GlobalScript.inst.gameState.parties[num].evidence += invested_evidence[num];
                    invested_evidence[num] = 0;
                }
                else
                {
                    // The evidence taken is rounded down to a multiple of 20 and capped at 20 per
                    // seat: 75 evidence on a party of 3 takes 60 and leaves 15.
                    invested_evidence[num] = Mathf.Min(GlobalScript.inst.gameState.parties[num].evidence / 20, GlobalScript.inst.gameState.deputies[num]) * 20;
                    GlobalScript.inst.gameState.parties[num].evidence -= invested_evidence[num];
                }
                RepaintParties();
            }
        }
        else if (num >= 1000 && num < 20000)
        {
            // Law values can only be changed on a free proposal.
            if (player_propose == false)
                return;
            num -= 1000;
            // The code from SetObject is split back into law and value: 1123 becomes law 12, value
            // 3.
            int law_num = num / 10;
            int type = num % 10;
            // Moving a law off its current value adds a change, moving it back removes one, and
            // moving between two non-current values leaves the count unchanged. With current value
            // 2, clicking 4, then 1, then 2 gives 1, 1, 0.
            if (new_laws[law_num] != type && new_laws[law_num] == GlobalScript.inst.gameState.laws[law_num])
            {
                changes_count++;
                has_offered = true;
            }
            else if (new_laws[law_num] != type && type == GlobalScript.inst.gameState.laws[law_num])
                changes_count--;
            if (changes_count <= 0)
                has_offered = false;
            new_laws[law_num] = type;
            RepaintButtons();
            RepaintLaws();
            CalcVote();
            RepaintParties();
            RepaintSupportChanges();
            RepaintDeputiesNeeded(IsLawPassed(GlobalScript.inst.gameState));
        }
        else if (num < 0 && num > -10000)
        {
            // Negative codes above -10000 are description buttons: -1123 opens the text for law
            // 12, value 3.
            num *= -1;
            num -= 1000;
            int law_num = num / 10;
            int type = num % 10;
            messageManager.Repaint(LanguageManager.inst.GetLawTypeDescNum(law_num, type), law_num, type);
        }
        else
        {
            // The remaining codes are row headers: -10012 toggles law 12, and the scroll
            // controller resizes that row.
            num *= -1;
            num -= 10000;
            int law_num = (int)num;
            laws_opened[law_num] = !laws_opened[law_num];
            advancedScroll.ChangeObjectType(law_num, laws_opened[law_num] ? 1 : 0);
        }
    }

    /// <summary>
    /// Hovering a party button shows its seats, evidence, the linked party from somethings[232] (or
    /// "-") and the seats bought; the player's own party uses text 795 instead of 574.
    /// </summary>
    void IButtonPressReceiver.OnButtonEnter(int num)
    {
        if (num >= 100 && num <= 106)
        {
            PopUpWindowManager.inst.Show(string.Format((num - 100 == (int)GlobalScript.inst.gameState.party)  ? LanguageManager.inst.gui_text[795] : LanguageManager.inst.gui_text[574],'\n', GlobalScript.inst.gameState.deputies[num % 10], GlobalScript.inst.gameState.parties[num % 10].evidence, GlobalScript.inst.gameState.somethings[232] > 0 ? LanguageManager.inst.GetPartyName(GlobalScript.inst.gameState.somethings[232]-1, false) : "-", invested_evidence[num % 10] > 0 ? invested_evidence[num % 10] / 20 : 0));
        }
        else if(num == 2)
            PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[1556]);
    }

    void IButtonPressReceiver.OnButtonExit(int num)
    {
        if ((num >= 100 && num <= 106) || num == 2)
            PopUpWindowManager.inst.Hide();
        else if(num == 20000)
        {
            last_party = -1;
            PopUpWindowManager.inst.Hide();
        }
    }

    void IButtonPressReceiver.OnButtonStay(int num)
    {
        // The mouse direction from the diagram centre becomes an angle in degrees clockwise from
        // straight up, and the first slice whose cumulative end angle reaches it is the hovered
        // party. A point straight to the right is 90, which falls in slice 0 if that slice ends at
        // 180. If no slice matches, party 6 is used.
        if(num == 20000)
        {
            int new_party = 6;
            Vector2 direction = (Vector2)(Camera.main.ScreenToWorldPoint(Input.mousePosition) - diagram1_t.position);
            float angle = (Mathf.Atan2(direction.x, direction.y) * Mathf.Rad2Deg + 360f) % 360f;
            for (int i = 0; i < 7; i++)
            {
                if(angle <= support_diagram[i])
                {
                    new_party = i;
                    break;
                }
            }
            // The popup is rebuilt only when the pointer moves to another slice, not on every
            // frame spent over the same one.
            if(new_party != last_party)
            {
                last_party = new_party;
                PopUpWindowManager.inst.Show(string.Format("{0} - {1} {2}", LanguageManager.inst.GetPartyName(new_party, false), GlobalScript.inst.gameState.deputies[new_party], LanguageManager.inst.gui_text[1512]));
            }
        }
    }
}
