/*
 * Runs a five-tab action panel over the shared GlobalScript.inst.gameState. selected_type (0–4)
 * decides which of the 25 action buttons are usable and how they are labelled, which group labels
 * and four info lines Repaint shows, what a press does and what its hover popup says. Non-positive
 * button numbers come from the tab and help buttons. Action numbers from 10 up carry a group in
 * the tens digit (1–5) and a position in the units digit (0–4), folded to the index 5 × (group -
 * 1) + position that the 25-entry arrays use. A press passes OnButtonDown's gates, including a
 * per-group threshold, then ButtonChanges (or ButtonFamilyChanges for tab 4) changes gameState and
 * Repaint redraws everything. OnButtonEnter builds a ☑/☐ checklist of the same conditions for a
 * popup, OnButtonExit hides it, and many actions only set a flag in gameState.somethings and start
 * loading scene 5 asynchronously.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

//Контроллер для партийного окна
/// <summary>
/// 
///PartyController
///<Summary>
///Controler for party-ui
/// </Summary>
/// </summary>

public class PartyController : MonoBehaviour, IButtonPressReceiver
{
    /// <summary>
    /// Current tab, 0 to 4, starting at 0. OnButtonDown sets it to -num for every non-positive
    /// number except -120, so the tab button sending 0 selects tab 0 and the one sending -3 selects
    /// tab 3. ButtonChanges, OnButtonEnter, TargetValueAcces, RepaintButton and Repaint all branch
    /// on it, so it must be set before Repaint runs. No range check is made; a value outside 0–4
    /// falls into the final else branches of those methods.
    /// </summary>
    int selected_type = 0;

    // Текст для значений, который находится в инфо-панели
    public TextMesh[] info_text = new TextMesh[4];

    // Кнопки выбора основной партии/политики/коммунизма
    public SimpleButtonScript[] party_buttons = new SimpleButtonScript[7];

    // Секции из 5 кнопок играющие роль колон
    public SimpleButtonScript[] actions_buttons_column = new SimpleButtonScript[25];

    // Тексты маркировки колон кнопок
    public TextMesh[] up_text = new TextMesh[5];

    // Тексты кнопок действий
    public TextMesh[] actions_buttons_text = new TextMesh[25];

    /// <summary>
    /// Repaint calls RepaintValues on this object before filling the panel's own texts, and Awake
    /// calls Repaint, so the reference must be assigned in the inspector before the object loads.
    /// </summary>
    public InfoController infoController;

    /// <summary>
    /// Entry point for every click on this panel. Non-positive numbers are tab or help buttons:
    /// -120 goes straight to ButtonChanges, which opens the help page for the tab already shown,
    /// and any other value becomes the new selected_type. Positive numbers are action buttons and
    /// pass three gates before ButtonChanges runs: the group threshold, a block on tab 0 while
    /// gameState.modifies[214] is above 0, and a block on tab 2 for the nationalist party. Every
    /// path that acts ends in Repaint; a failed gate returns without repainting, so the panel stays
    /// as it was.
    /// </summary>
    public void OnButtonDown(int num)
    {
        //Пользователь нажал на одну из кнопок
        if (num <= 0)
        {
            //Кнопка переключение режима
            switch (num)
            {
                // -120 leaves selected_type unchanged, so the help page that opens belongs to the
                // tab currently on screen.
                case -120: 
                    ButtonChanges(GlobalScript.inst.gameState, num); 
                    break;
                default: 
                    // Tab buttons send the negated tab index: 0 gives tab 0, -1 tab 1, and so on
                    // to -4 for tab 4. The value is stored without a range check.
                    selected_type = -num; 
                    break;
            }
            
            // Repainting after either case swaps group labels, info lines and all 25 buttons to
            // the new tab at once; a -120 press changes no state but still redraws.
            Repaint();
            // Обновление значений в инфо-панели
        }
        else
        {
            // && binds tighter than ||, so this reads (num != 10 && selected_type != 4) ||
            // selected_type < 3. Tabs 0–2 always check the group threshold. Tab 3 checks it for
            // every button except num 10, its first button, which must work while no target is set
            // because TargetValueAcces fails every group on that tab when somethings[587] is
            // negative. Tab 4 never checks it.
            if (num != 10 && selected_type != 4 || selected_type < 3)
            {
                // Кнопка действия
                if (!TargetValueAccesByNum(num))
                {
                    // A rejected press returns before Repaint, so nothing on screen changes
                    // either.
                    return;
                    // Недостаточно поддержки, действие не выполняется
                }
            }

            // The same flag makes Repaint blank and disable every tab-0 button, so this catches a
            // press that arrives anyway; tab-0 presses here already passed the threshold check,
            // which always succeeds on that tab.
            if (GlobalScript.inst.gameState.modifies[214] > 0 && selected_type == 0)
            {
                return;
            }

            // Repaint disables all tab-2 buttons for this party as well; this check stops the
            // press in the handler itself.
            if (GlobalScript.inst.gameState.party == Party.nationalist && selected_type == 2)
            {
                return;
            }

            // ButtonChanges works directly on the shared gameState and tests each action's own
            // costs and flags. An action whose conditions fail there changes nothing, yet the
            // Repaint below still runs and the average support is still recomputed inside
            // ButtonChanges.
            ButtonChanges(GlobalScript.inst.gameState, num);
            Repaint();
        }
    }

    /// <summary>
    /// Carries out tab-4 actions. The button number is folded into a flat index f from 0 to 24, and
    /// only f 0, 1, 21, 22 and 23 do anything, which are the five buttons Repaint enables on this
    /// tab (num 10, 11, 51, 52 and 53). antiak arrives by reference from ButtonChanges, which
    /// compares its own copy with anti_actions after this method returns.
    /// </summary>
    private void ButtonFamilyChanges(GameState a, int num, ref int antiak)
    {
        int f = 0;

        // Fold for groups 2 and up: f = position + 5 × (group - 1), so num 23 gives 3 + 5 = 8 and
        // num 52 gives 2 + 20 = 22. Group 1 (num 10–14) takes the else branch and yields the
        // position alone, which is the same value the formula would give with group 1.
        if (num/10 > 1)
        {
            f = (num%10) + (5*((num/10) - 1));
        }
        else
        {
            f = num%10;
        }
        
        // Обработка действий с семьёй 
        if (f == 0)
        {
            // f 0 (num 10) spends 100 money for one more cipr and also takes 50 of the player's
            // data[0]. Below 100 money nothing happens; data[0] itself is not tested before it is
            // reduced.
            if (a.parties[(int)a.party].money >= 100)
            {
                a.parties[(int)a.party].money -= 100;
                a.cipr++;
                a.parties[(int)a.party].data[0] -= 50;
            }
        }
        else if(f == 1)
        {
            if (a.cipr > 0)
            {
                // f 1 (num 11) reverses f 0's money trade: one cipr back into 100 money, but each
                // of family entries 0, 1 and 2 loses 10 loyal. Requiring cipr above 0 keeps cipr
                // from going below zero through this path.
                a.parties[(int)a.party].money += 100;
                a.cipr--;
                for (int i = 0; i < 3; i++)
                {
                    a.family[i].loyal -= 10;
                }
            }
        }
        else if (f == 21)
        {
            // f 21 (num 51) acts only when the current date falls in the same calendar year as
            // next_elections; it sets somethings[785] to 1 and starts loading scene 5. Outside
            // that year the press does nothing.
            if (a.date.Year == a.next_elections.Year)
            {
                a.somethings[785] = 1;
                SceneManager.LoadSceneAsync(5);
            }
        }
        else if (f == 22 || f == 23)
        {
            // f 22 and f 23 address family entries 1 and 2 (index f - 21). All nested checks must
            // hold: somethings[786] or [787] not above 0, years at least 17, edu at most 11,
            // somethings[788] or [789] (766 + f) not above 0, and est true. On success
            // somethings[788] receives the family index 1 or 2, scene 5 starts loading and the
            // return skips the second stage below.
            if (a.somethings[785 + f - 21] <= 0)
            {
                if (a.family[f - 21].years >= 17)
                {
                    if (a.family[f - 21].edu <= 11)
                    {
                        if (a.somethings[766 + f] <= 0)
                        {
                            if (a.family[f - 21].est)
                            {
                                a.somethings[788] = f - 21;
                                SceneManager.LoadSceneAsync(5);
                                return;
                            }
                        }
                    }
                }
            }
            
            // Second stage, reached whenever the first one did not return. f 22 tests
            // somethings[789] and f 23 tests somethings[790], each strictly above 100; on success
            // somethings[788] becomes 3 or 4, so the two stages leave different values in that
            // slot (1 or 2 versus 3 or 4).
            if (f == 22)
            {
                if (a.somethings[789] > 100)
                {
                    a.somethings[788] = 3;
                    SceneManager.LoadSceneAsync(5);
                }
            }
            else if (f == 23)
            {
                if (a.somethings[790] > 100)
                {
                    a.somethings[788] = 4;
                    SceneManager.LoadSceneAsync(5);
                }
            }
        }
    }

    /// <summary>
    /// Builds the hover popup for tab-4 buttons. OnButtonEnter passes its folded index into kol (0,
    /// 1, 21, 22 or 23) and its vkl string into vrem; vrem is overwritten with a checklist, then
    /// passed into the chosen gui_text template. Nothing is shown unless selected_type is 4.
    /// </summary>
    private void ButtonFamilyDescription(GameState a, int num, string vkl, int kol, string vrem)
    {
        if (selected_type == 4)
        {
            // s1 holds one number per family entry, index 0 for kol 22 and index 1 for kol 23; the
            // popup templates below read it through s1[kol - 22].
            int[] s1 = new int[2];

            // Branch order matters: 9 is matched before the final else and 4 before the < 5 test.
            // Worked values for somethings[786]: 9 gives 15, 4 gives 0, 3 or any negative value
            // gives 10, 5 to 8 and anything above 9 give 25.
            if (a.somethings[786] == 9){
                s1[0] = 15;
            }
            else if (a.somethings[786] == 4)
            {
                s1[0] = 0;
            }
            else if (a.somethings[786] < 5)
            {
                s1[0] = 10;
            }
            else
            {
                s1[0] = 25;
            }

            // Same mapping for somethings[787], the second family entry; for example a value of 6
            // stores 25 in s1[1].
            if (a.somethings[787] == 9){
                s1[1] = 15;
            }
            else if (a.somethings[787] == 4)
            {
                s1[1] = 0;
            }
            else if (a.somethings[787] < 5)
            {
                s1[1] = 10;
            }
            else
            {
                s1[1] = 25;
            }

            if (kol == 0)
            {
                // Checklist for kol 0 (num 10): the money box turns green when money is above 100.
                // The newline at {0} is passed to every template here so they can place it freely;
                // this one does not use it.
                vrem = string.Format("{1} - 10: {2} ⇒ 1000£",
                    '\n',
                    LanguageManager.inst.gui_text[154],
                    a.parties[(int)a.party].money > 100 ? " <color=green>☑</color>" : " <color=red>☐</color>");
            }
            else if (kol == 1)
            {
                // Checklist for kol 1 (num 11): green when cipr is above 0, the same test
                // ButtonFamilyChanges makes for f 1.
                vrem = string.Format("{1} - 1000£: {2} ⇒ 10",
                    '\n',
                    LanguageManager.inst.gui_text[2118],
                    a.cipr > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>");
            }
            else if (kol == 21)
            {
                // Checklist for kol 21 (num 51): the election-year box first, then the label
                // gui_text[2118 + somethings[25]] and one box per family entry 0, 1 and 2 that is
                // green when dep equals 2. Placeholder {9} is printed before {3}, so argument
                // order here is not display order.
                vrem = string.Format("{1}: {2}{0}{0}{9}:{0}{3}: {4}{0}{5}: {6}{0}{7}: {8}",
                    '\n',
                    LanguageManager.inst.gui_text[636],
                    a.date.Year == a.next_elections.Year ? " <color=green>☑</color>" : " <color=red>☐</color>",
                    LanguageManager.inst.gui_text[2118 + a.somethings[25]],
                    a.family[0].dep == 2 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                    LanguageManager.inst.gui_text[2121],
                    a.family[1].dep == 2 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                    LanguageManager.inst.gui_text[2122],
                    a.family[2].dep == 2 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                    LanguageManager.inst.gui_text[2123]);
            }
            else if (kol == 22)
            {
                // kol 22 picks one of two checklists. The full one (age, education, est) applies
                // while somethings[786] is not above 0 and [789] is below 100; the short one with
                // only est applies when [786] is above 0, [789] is above 100 and est is true. In
                // every other combination vrem keeps the string it arrived with.
                if (a.somethings[786] <= 0 && a.somethings[789] < 100)
                {
                    vrem = string.Format("{1}: {2}{0}{3}: {4}{0}{5}: {6}",
                        '\n',
                        LanguageManager.inst.gui_text[2125],
                        a.family[1].years >= 17 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[2126],
                        a.family[1].edu <= 11 && a.somethings[786] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[2127],
                        a.family[1].est ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if(a.somethings[786] > 0 && a.somethings[789] > 100 && a.family[1].est)
                {
                    vrem = string.Format("{1}: {2}{0}",
                        '\n',
                        LanguageManager.inst.gui_text[2127],
                        a.family[1].est ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
            }
            else if (kol == 23)
            {
                // Same two checklists for family entry 2, using somethings[787] and [790] in place
                // of [786] and [789].
                if (a.somethings[787] <= 0 && a.somethings[790] < 100)
                {
                    vrem = string.Format("{1}: {2}{0}{3}: {4}{0}{5}: {6}",
                        '\n',
                        LanguageManager.inst.gui_text[2125],
                        a.family[2].years >= 17 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[2126],
                        a.family[2].edu <= 11 && a.somethings[787] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[2127],
                        a.family[2].est ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if(a.somethings[787] > 0 && a.somethings[790] > 100 && a.family[2].est)
                {
                    vrem = string.Format("{1}: {2}{0}",
                        '\n',
                        LanguageManager.inst.gui_text[2127],
                        a.family[2].est ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
            }
            
            // Template choice. Once the kol's counter ([789] for 22, [790] for 23) is above 100,
            // template 2139 + kol - 21 is used (2140 or 2141); while [786] or [787] is positive
            // and the counter is below 100, template 2127 + kol - 21 (2128 or 2129); otherwise
            // 2093 + kol, so kol 0 reads 2093 and kol 21 reads 2114. A counter of exactly 100
            // satisfies neither of the first two tests.
            if ((kol == 22 && a.somethings[789] > 100) || (kol == 23 && a.somethings[790] > 100))
            {
                // Extra arguments: the label gui_text[2129 + somethings[786 or 787]], the value
                // somethings[790 + kol - 21] (slot 791 for kol 22, 792 for kol 23) and the s1
                // entry computed above.
                PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[2139 + kol - 21],
                    '\n',
                    vrem,
                    LanguageManager.inst.gui_text[2129 + a.somethings[785 + kol - 21]],
                    a.somethings[790 + kol - 21],
                    s1[kol - 22]));
            }
            else if ((kol == 22 && a.somethings[786] > 0 && a.somethings[789] < 100) ||
                (kol == 23 && a.somethings[787] > 0 && a.somethings[790] < 100))
            {
                PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[2127 + kol - 21],
                    '\n',
                    vrem,
                    LanguageManager.inst.gui_text[2129 + a.somethings[785 + kol - 21]],
                    a.somethings[790 + kol - 21],
                    s1[kol - 22]));
            }
            else
            {
                PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[2093 + kol],
                    '\n',
                    vrem));
            }
        }
    }

    /// <summary>
    /// Applies one action to the game state according to selected_type and the button number. ad is
    /// the position digit and m the player party's index into a.parties. Each action tests its own
    /// costs and flags and does nothing when they fail; there is no error or message. After the tab
    /// branch the average support is recomputed, and if anti_actions rose during the call
    /// somethings[368] grows by one.
    /// </summary>
    private void ButtonChanges(GameState a, int num)
    {
        // Position digit: num 43 gives ad 3. Groups are told apart by the num < 20, < 30, < 40, <
        // 50 ladder used on tabs 0 and 2.
        int ad = num%10;
        int m = (int)a.party;
        // Snapshot taken before any branch runs and compared with anti_actions at the end of the
        // method. An action that raises anti_actions and also adds to somethings[368] itself, such
        // as tab-1 num 50, therefore adds 2 in total for one press.
        int antiak = a.parties[(int)a.party].anti_actions;
        
        // Tab 0: num -120 opens its help page, then the five groups are separated by the tens
        // ladder and each group by ad.
        if (selected_type == 0)
        {
            if (num == -120)
            {
                // The help calls differ only in the middle argument: 4 for tab 0, 5 for tab 1, 6
                // for tab 2 and 7 for tab 3; tab 4 has no help call and ignores -120.
                ManualController.OpenManual(3, 4, 12);
            }
            else if (num < 20)
            {
                if (ad == 0)
                {
                    // num 10: needs anti_actions above 0 and data[0] at least 500, and spends one
                    // of each kind (one anti_action, 500 data[0]). In every region it then calls
                    // class_support[k].Remove(m, ...) with 15, 10 and 5 for classes 0, 1 and 2.
                    // Lowering anti_actions never triggers the somethings[368] increase at the
                    // end, which reacts only to a rise.
                    if (a.parties[m].anti_actions > 0)
                    {
                        if (a.parties[m].data[0] >= 500)
                        {
                            a.parties[m].anti_actions--;
                            a.parties[m].data[0] -= 500;
                            foreach (Region u in a.regions)
                            {
                                u.class_support[0].Remove(m, 15f);
                                u.class_support[1].Remove(m, 10f);
                                u.class_support[2].Remove(m, 5f);
                            }
                        }
                    }
                }
                else if (ad == 1)
                {
                    // num 11: only while data[0] is under 1000 and money is at least 50. It adds
                    // 150 to data[0] for 50 money and calls Remove with 12, 8 and 4 in every
                    // region. The cap is tested on entry, so data[0] of 950 passes and ends at
                    // 1100.
                    if (a.parties[m].data[0] < 1000 && a.parties[m].money >= 50)
                    {
                        foreach (Region u in a.regions)
                        {
                            u.class_support[0].Remove(m, 12f);
                            u.class_support[1].Remove(m, 8f);
                            u.class_support[2].Remove(m, 4f);
                        }
                        a.parties[m].data[0] += 150;
                        a.parties[m].money -= 50;
                    }
                }
                else if (ad == 2)
                {
                    // num 12: a one-way switch; once smi_popularity is true this button does
                    // nothing more. Switching it on costs 500 money and 500 admin, both tested
                    // first.
                    if (!a.parties[m].smi_popularity)
                    {
                        if (a.parties[m].money >= 500 && a.parties[m].admin >= 500)
                        {
                            a.parties[m].admin -= 500;
                            a.parties[m].smi_popularity = true;
                            a.parties[m].money -= 500;
                        }
                    }
                }
                else if (ad == 3)
                {
                    // num 13: needs smi_popularity and somethings[201] not above 0. Setting [201]
                    // to 10 blocks another use while it stays above 0. The party gains
                    // GameUtils.GetPartyNumbers(m, a) money, cast to int, and every region gets
                    // Remove calls of 3, 2 and 1.
                    if (a.somethings[201] <= 0 && a.parties[m].smi_popularity)
                    {
                        a.somethings[201] = 10;
                        a.parties[m].money += (int)GameUtils.GetPartyNumbers(m, a);
                        foreach (Region u in a.regions)
                        {
                            u.class_support[0].Remove(m, 3f);
                            u.class_support[1].Remove(m, 2f);
                            u.class_support[2].Remove(m, 1f);
                        }
                    }
                }
                else if (ad == 4)
                {
                    // num 14: the price scales with somethings[195]; with [195] at 30 it costs 300
                    // money and adds 100 to somethings[197]. num 20 below performs the reverse
                    // trade at the same price.
                    if (a.parties[m].money >= 10 * a.somethings[195])
                    {
                        a.somethings[197] += 100;
                        a.parties[m].money -= 10 * a.somethings[195];
                    }
                }
            }
            else if (num < 30)
            {
                if (ad == 0)
                {
                    // num 20: sells 100 of somethings[197] back for 10 × somethings[195] money and
                    // adds 10 to somethings[419]. It needs at least 100 in [197], so one num 14
                    // purchase can be undone exactly once.
                    if (a.somethings[197] >= 100)
                    {
                        a.somethings[197] -= 100;
                        a.somethings[419] += 10;
                        a.parties[m].money += 10 * a.somethings[195];
                    }
                }
                else if (ad == 1)
                {
                    // num 21 and num 22 are toggles: a value at or below 0 becomes 10 and anything
                    // positive becomes 0. They sit at button indices 6 and 7, which RepaintButton
                    // and the end of Repaint colour from these same two slots.
                    if (a.somethings[198] <= 0)
                    {
                        a.somethings[198] = 10;
                    }
                    else
                    {
                        a.somethings[198] = 0;
                    }
                }
                else if (ad == 2)
                {
                    if (a.somethings[199] <= 0)
                    {
                        a.somethings[199] = 10;
                    }
                    else
                    {
                        a.somethings[199] = 0;
                    }
                }
                else if (ad == 3)
                {
                    // num 23: needs data[0] at least 250, somethings[779] not above 0 and the
                    // year/month gate (a later year than the one in the test, or month 4 or later
                    // within it). Nothing is deducted; [779] is set to 100 and scene 5 starts
                    // loading.
                    if (a.parties[m].data[0] >= 250 && a.somethings[779] <= 0 && (a.date.Year > 1992 || a.date.Month >= 4))
                    {
                        a.somethings[779] = 100;
                        SceneManager.LoadSceneAsync(5);
                    }
                }
                else if (ad == 4)
                {
                    // num 24. The three laws[19] clauses choose which office m must not hold:
                    // below 2, prez_num must differ from m; above 2, ministers[0].owner must
                    // differ; exactly 2, both must differ. It also needs somethings[200] not above
                    // 0, data[0] at least 250 and a current year other than the election year, and
                    // it costs 250 data[0].
                    if (a.somethings[200] <= 0 && a.date.Year != a.next_elections.Year && a.parties[m].data[0] >= 250 && (a.laws[19] >= 2 || a.prez_num != m) && (a.laws[19] <= 2 || a.ministers[0].owner != m) && (a.laws[19] != 2 || ((a.ministers[0].owner != m) && (a.prez_num != m))))
                    {
                        a.somethings[200] = 10;
                        a.parties[m].data[0] -= 250;
                        SceneManager.LoadSceneAsync(5);
                    }
                } 
            }
            else if (num < 40)
            {
                if (ad == 0)
                {
                    // num 30 is available only while laws[19] is exactly 2; for any other value
                    // the press does nothing.
                    if (a.laws[19] == 2)
                    {
                        // With laws[19] fixed at 2 by the outer test, the office clauses reduce
                        // to: exactly one of ministers[0].owner and prez_num equals the player
                        // party, because one clause forbids both and the last requires at least
                        // one. It also needs admin and data[0] of 250 each and a year other than
                        // the election year.
                        if (a.parties[m].admin >= 250 && (a.laws[19] >= 2 || a.prez_num != (int)a.party) && (a.laws[19] <= 2 || a.ministers[0].owner != (int)a.party) && (a.laws[19] != 2 || a.ministers[0].owner != (int)a.party || a.prez_num != (int)a.party) && (a.date.Year != a.next_elections.Year && a.parties[m].data[0] >= 250) && (((a.laws[19] > 2 && a.prez_num == m) || (a.laws[19] < 2 && a.ministers[0].owner == m)) || (a.laws[19] == 2 && ((a.ministers[0].owner == m) || (a.prez_num == m)))))
                        {
                            // Costs 100 of somethings[197], 250 data[0] and 250 admin; the
                            // condition above tests admin and data[0] but not [197].
                            a.somethings[197] -= 100;
                            a.parties[m].data[0] -= 250;
                            a.parties[m].admin -= 250;
                            // Moves next_elections three months ahead on day 1, rolling into the
                            // next year from month 10 on: month 7 gives month 10 of the same year,
                            // month 11 gives month 2 of the next year. Keeping month + 3 for
                            // months below 10 keeps the DateTime constructor within 1–12.
                            if (a.date.Month < 10)
                            {
                                a.next_elections = new System.DateTime(a.date.Year, a.date.Month + 3, 1);
                            }
                            else
                            {
                                a.next_elections = new System.DateTime(a.date.Year + 1, 2, 1); 
                            }
                        }
                    }
                }
                else if (ad == 1)
                {
                    // num 31 depends on the party. For party index 0, admin of at least 500 is
                    // required but not spent; it also needs parties[0].data[0] above 150,
                    // somethings[719] and [720] not above 0, smi_popularity and the year/month
                    // gate. Success sets [719] to 1 and loads scene 5.
                    if ((int)a.party == 0)
                    {
                        if (a.parties[m].admin >= 500)
                        {
                            if (a.parties[0].data[0] > 150 && a.somethings[719] <= 0 && a.somethings[720] <= 0 && a.parties[0].smi_popularity && (a.date.Year > 1992 || a.date.Month >= 4))
                            {
                                a.somethings[719] = 1;
                                SceneManager.LoadSceneAsync(5);
                            }
                        }
                    }
                    else if (a.party == Party.conservative)
                    {
                        // Conservative variant: data[0] of 250 and money of 1500 are required but
                        // not deducted. It increments modifies[194], which this button's popup
                        // displays, sets somethings[726] to 100 so a second use is blocked while
                        // it stays above 0, and loads scene 5.
                        if (a.somethings[726] <= 0)
                        {
                            if (a.parties[(int)a.party].data[0] >= 250)
                            {
                                if (a.parties[(int)a.party].money >= 1500)
                                {
                                    if (a.parties[(int)a.party].smi_popularity)
                                    {
                                        a.modifies[194]++;
                                        a.somethings[726] = 100;
                                        SceneManager.LoadSceneAsync(5);
                                    }
                                }
                            }
                        }
                    }
                    else if (a.party == Party.socialist)
                    {
                        // Socialist variant: reads data[0] and smi_popularity from parties[4]
                        // directly rather than through m, needs admin 500 (not spent) and clear
                        // flags [741] and [742], and resets events_done[738] to false before
                        // loading scene 5.
                        if (a.parties[m].admin >= 500 && a.parties[4].data[0] > 150 && a.somethings[741] <= 0 && a.somethings[742] <= 0 && a.parties[4].smi_popularity && (a.date.Year > 1992 || a.date.Month >= 4))
                        {
                            a.somethings[742] = 1;
                            a.events_done[738] = false;
                            SceneManager.LoadSceneAsync(5);
                        }
                    }
                    else if (a.party == Party.communist)
                    {
                        // Communist variant: needs 500 money, which is not spent, and reads
                        // parties[6] directly with a data[0] threshold above 250; flags [753] and
                        // [754] must be clear, and [754] is set to 1.
                        if (a.parties[m].money >= 500)
                        {
                            if (a.parties[6].data[0] > 250 && a.somethings[754] <= 0 && a.somethings[753] <= 0 && a.parties[6].smi_popularity && (a.date.Year > 1992 || a.date.Month >= 4))
                            {
                                a.somethings[754] = 1;
                                SceneManager.LoadSceneAsync(5);
                            }
                        }
                    }
                }
                else if (ad == 2)
                {
                    if (a.party == Party.socialist)
                    {
                        // num 32, socialist only: same shape as num 31's socialist variant but
                        // with admin 250 and flags [744] and [745]; it clears events_done[740].
                        // Other parties get no effect from this button.
                        if (a.parties[m].admin >= 250 && a.parties[4].data[0] > 150 && a.somethings[744] <= 0 && a.somethings[745] <= 0 && a.parties[4].smi_popularity && (a.date.Year > 1992 || a.date.Month >= 4))
                        {
                            a.somethings[744] = 1;
                            a.events_done[740] = false;
                            SceneManager.LoadSceneAsync(5);
                        }
                    }
                }
            }
            else if (num < 50)
            {
                // Group 4 (num 40–44): all five positions share one condition and differ only in
                // the position stored into somethings[430]; num 42 stores 2. It needs
                // smi_popularity, data[0] at least 600 and somethings[194] and [535] not above 0,
                // and spends nothing before loading scene 5.
                if (a.parties[m].smi_popularity && a.somethings[194] <= 0 && a.somethings[535] <= 0 && a.parties[(int)a.party].data[0] >= 600)
                {
                    a.somethings[430] = ad;
                    SceneManager.LoadSceneAsync(5);
                }
            }
            else if (num >= 50)
            {
                if (ad == 0)
                {
                    // num 50 and 51 each add 50 to somethings[233] or [234] and 6 to data[0] for
                    // 100 money. They need [236] below 2, money strictly above 100 (exactly 100
                    // fails) and the year/month gate; Month > 3 is the same test as the Month >= 4
                    // used elsewhere.
                    if (a.somethings[236] < 2 && a.parties[(int)a.party].money > 100 && (a.date.Year > 1992 || a.date.Month > 3))
                    {
                        a.somethings[233] += 50;
                        a.parties[(int)a.party].money -= 100;
                        a.parties[(int)a.party].data[0] += 6;
                    }
                }
                else if (ad == 1)
                {
                    if (a.somethings[236] < 2 && a.parties[(int)a.party].money > 100 && (a.date.Year > 1992 || a.date.Month > 3))
                    {
                        a.somethings[234] += 50;
                        a.parties[(int)a.party].money -= 100;
                        a.parties[(int)a.party].data[0] += 6;
                    }
                }
                else if (ad == 2)
                {
                    // num 52 splits by party. The nationalist path needs modifies[14] above 0,
                    // smi_popularity, 500 money, data[0] at least 750 and somethings[749] not
                    // above 0. It spends 500 money and 250 data[0], increments modifies[202] and
                    // [749], clears events_done[743] and loads scene 5.
                    if (a.party == Party.nationalist)
                    {
                        if (a.modifies[14] > 0)
                        {
                            if (a.parties[(int)a.party].smi_popularity && a.parties[(int)a.party].money >= 500 && a.parties[(int)a.party].data[0] >= 750 && a.somethings[749] <= 0)
                            {
                                a.modifies[202]++;
                                a.parties[(int)a.party].data[0] -= 250;
                                a.parties[(int)a.party].money -= 500;
                                a.somethings[749]++;
                                a.events_done[743] = false;
                                SceneManager.LoadSceneAsync(5);
                            }
                        }
                    }
                    else if (a.somethings[236] < 2 && a.parties[(int)a.party].money > 100 && a.modifies[45] == 1)
                    {
                        // Other parties: adds 50 to somethings[235] like num 50 and 51 do for
                        // [233] and [234], but requires modifies[45] to equal exactly 1 and skips
                        // the year/month gate.
                        a.somethings[235] += 50;
                        a.parties[(int)a.party].money -= 100;
                        a.parties[(int)a.party].data[0] += 6;
                    }
                }
                else if (ad == 3)
                {
                    //учреждение партии-КМ
                    if (a.somethings[236] < 2 && a.parties[(int)a.party].money > 50)
                    {
                        // num 53 needs any of the three counters [233], [234], [235] at 1000 or
                        // more (twenty uses of num 50, 51 or 52), money above 50 that is not
                        // spent, the year/month gate and at least one of seven events_done flags.
                        // Each success raises [236] by 1, and since num 50–53 all need [236] below
                        // 2, no more than two successes get through.
                        if (a.somethings[233] >= 1000 || a.somethings[234] >= 1000 || a.somethings[235] >= 1000)
                        {
                            if (a.date.Year > 1992 || a.date.Month > 3)
                            {
                                if (a.events_done[38] || a.events_done[43] || a.events_done[48] || a.events_done[53] || a.events_done[58] || a.events_done[63] || a.events_done[68])
                                {
                                    a.somethings[236] += 1;
                                    SceneManager.LoadSceneAsync(5);
                                }
                            }
                        }
                    }
                }
            }
        }
        else if (selected_type == 1)
        {
            // Tab 1 uses exact button numbers instead of the position ladder; -120 opens help page
            // 5.
            if (num == -120)
            {
                ManualController.OpenManual(3, 5, 12);
            }
            else if (num == 10)
            {
                // num 10: socialists pay double, 100 money and 100 admin instead of 50 each, for
                // the same +34 on somethings[287]. This doubling of costs for the socialist party
                // recurs through the rest of tab 1.
                if (a.party != Party.socialist)
                {
                    if (a.parties[m].money >= 50 && a.parties[m].admin >= 50)
                    {
                        a.somethings[287] += 34;
                        a.parties[m].admin -= 50;
                        a.parties[m].money -= 50;
                    }
                }
                else if (a.parties[m].money >= 100 && a.parties[m].admin >= 100)
                {
                    a.somethings[287] += 34;
                    a.parties[m].admin -= 100;
                    a.parties[m].money -= 100;
                }
            }
            else if (num == 11)
            {
                if (a.party != Party.socialist)
                {
                    // num 11 turns somethings[287] into 200 data[0]: other parties need at least
                    // 34 and lose 33, socialists need 68 and lose 67, plus 100 or 200 money. One
                    // num 10 at +34 therefore funds exactly one num 11 for non-socialists.
                    if (a.parties[m].money >= 100 && a.somethings[287] >= 34)
                    {
                        a.parties[m].data[0] += 200;
                        a.parties[m].money -= 100;
                        a.somethings[287] -= 33;
                    }
                }
                else if (a.parties[m].money >= 200 && a.somethings[287] >= 68)
                {
                    a.parties[m].data[0] += 200;
                    a.parties[m].money -= 200;
                    a.somethings[287] -= 67;
                }
            }
            else if (
                ((a.party != Party.socialist)
                && ((num == 21) || (num == 30) || (num == 42) || (a.somethings[287] >= 24 + ((num/10) * 5))))
                || 
                ((a.party == Party.socialist)
                && ((num == 21) || (num == 30) || (num == 42) || (a.somethings[287] >= (24 + ((num/10) * 5)) * 2))))
            {
                // Reached only past the somethings[287] gate above: num 21, 30 and 42 always pass;
                // other numbers need at least 24 + 5 × group, doubled for socialists, so num 40
                // needs 44 (88) and num 51 needs 49 (98). The number of every press that passes is
                // written to the Unity console.
                Debug.Log(num);

                if (num == 21)
                {
                    // num 21 needs somethings[204] above 0; it adds 50 to somethings[231] and
                    // costs 100 data[0] for every party plus 50 money, or 100 for socialists.
                    // data[0] is reduced without being tested.
                    if ((a.somethings[204] > 0 && a.parties[m].money >= 50 && a.party != Party.socialist)
                        ||
                       (a.somethings[204] > 0 && a.parties[m].money >= 100 && a.party == Party.socialist))
                    {
                        a.somethings[231] += 50;

                        if (a.party != Party.socialist)
                        {
                            a.parties[m].data[0] -= 100;
                            a.parties[m].money -= 50;
                        }
                        else
                        {
                            a.parties[m].data[0] -= 100;
                            a.parties[m].money -= 100;
                        }
                    }
                }
                else if (num == 51)
                {
                    // num 51 to 54 share a price: somethings[204] above 0 and somethings[231] at
                    // 500 (1000 for socialists), which is spent together with 33 or 66 of
                    // somethings[287]. num 51 also costs 500 data[0] and increments
                    // somethings[346].
                    if ((a.somethings[231] >= 500 && a.somethings[204] > 0 && a.party != Party.socialist)
                        ||
                    (a.somethings[231] >= 1000 && a.somethings[204] > 0 && a.party == Party.socialist))
                    {
                        if (a.party != Party.socialist)
                        {
                            a.somethings[231] -= 500;
                            a.parties[m].data[0] -= 500;
                            a.somethings[287] -= 33;
                        }
                        else
                        {
                            a.somethings[231] -= 1000;
                            a.parties[m].data[0] -= 500;
                            a.somethings[287] -= 66;
                        }
                        a.somethings[346]++;
                        // The country effect applies only when the player party holds
                        // ministers[0], ministers[2] or the presidency (prez_num); it moves 250
                        // from countries[1].data[0] to countries[1].data[1].
                        if (a.ministers[0].owner == (int)a.party || a.ministers[2].owner == (int)a.party || a.prez_num == (int)a.party)
                        {
                            a.countries[1].data[1] += 250;
                            a.countries[1].data[0] -= 250;
                        }
                        //Продвижение нейтралитета
                        if (a.somethings[207] >= 3)
                        {
                            // With somethings[207] at 3 or more, the range in which
                            // TargetValueAcces reads data[1], another 250 is added to the party's
                            // data[1].
                            a.parties[m].data[1] += 250;
                        }
                    }
                }
                else if (num == 52)
                {
                    if ((a.somethings[231] >= 500 && a.somethings[204] > 0 && a.party != Party.socialist)
                    ||
                    (a.somethings[231] >= 1000 && a.somethings[204] > 0 && a.party == Party.socialist))
                    {
                        if (a.party != Party.socialist)
                        {
                            a.somethings[231] -= 500;
                            a.parties[m].data[0] -= 500;
                            a.somethings[287] -= 33;
                        }
                        else
                        {
                            a.somethings[231] -= 1000;
                            a.parties[m].data[0] -= 500;
                            a.somethings[287] -= 66;
                        }
                        // num 52 mirrors num 51 with somethings[347], a 250 bonus to data[2] when
                        // somethings[207] is below 3, and countries[0] in place of countries[1].
                        a.somethings[347]++;
                        if (a.somethings[207] < 3)
                        {
                            a.parties[(int)a.party].data[2] += 250;
                        }
                        if (a.ministers[0].owner == (int)a.party || a.ministers[2].owner == (int)a.party || a.prez_num == (int)a.party)
                        {
                            a.countries[0].data[1] += 250;
                            a.countries[0].data[0] -= 250;
                        }
                    }
                }
                else if (num == 53)
                {
                    if ((a.somethings[231] >= 500 && a.somethings[204] > 0 && a.party != Party.socialist)
                    ||
                    (a.somethings[231] >= 1000 && a.somethings[204] > 0 && a.party == Party.socialist))
                    {
                        if (a.party != Party.socialist)
                        {
                            a.somethings[231] -= 500;
                            a.somethings[287] -= 33;
                        }
                        else
                        {
                            a.somethings[231] -= 1000;
                            a.somethings[287] -= 66;
                        }
                        // num 53 takes no data[0] up front but sets it to 0 at the end, so
                        // everything held is lost. It also lowers class_data 3, 4 and 5 by 140, 70
                        // and 35 and data[8] by 150 in every region, data[4] by 150 in every
                        // faction, and removes one anti_action if any remain.
                        a.somethings[348]++;
                        foreach (Region i in a.regions)
                        {
                            i.class_data[3] -= 140;
                            i.class_data[4] -= 70;
                            i.class_data[5] -= 35;
                            i.data[8] -= 150;
                        }
                        foreach (Faction i in a.factions)
                        {
                            i.data[4] -= 150;
                        }
                        if (a.parties[m].anti_actions > 0)
                        {
                            a.parties[m].anti_actions--;
                        }
                        a.parties[m].data[0] = 0;
                    }
                }
                else if (num == 54)
                {
                    // num 54 additionally needs dmz[6] not above 0. Other parties pay 500 of
                    // somethings[231] and 250 data[0]; the socialist branch also takes 500 of
                    // [231], after being required to hold 1000, and 500 data[0]. Both add 3 to
                    // dmz[1] and dmz[5] and take 3 from dmz[4].
                    if ((a.somethings[231] >= 500 && a.somethings[204] > 0 && a.dmz[6] <= 0 && a.party != Party.socialist)
                    ||
                    (a.somethings[231] >= 1000 && a.somethings[204] > 0 && a.dmz[6] <= 0 && a.party == Party.socialist))
                    {
                        a.somethings[349]++;
                        if (a.party != Party.socialist)
                        {
                            a.somethings[231] -= 500;
                            a.parties[m].data[0] -= 250;
                            a.somethings[287] -= 33;
                        }
                        else
                        {
                            a.somethings[231] -= 500;
                            a.parties[m].data[0] -= 500;
                            a.somethings[287] -= 66;
                        }
                        a.dmz[1] += 3;
                        a.dmz[5] += 3;
                        a.dmz[4] -= 3;
                    }
                }
                else if(num == 20)
                {
                    // num 20 needs somethings[204] above 0 and [203] not above 0; it sets [203] to
                    // 10 and loads scene 5 with no other cost.
                    if (a.somethings[204] > 0 && a.somethings[203] <= 0)
                    {
                        a.somethings[203] = 10;
                        SceneManager.LoadSceneAsync(5);
                    }
                }
                else if (num == 30)
                {
                    // num 30 is what raises somethings[204] above 0, which most other tab-1
                    // actions require, and it only runs while [204] is at or below 0. anti_actions
                    // must be below 2, or below 4 for nationalists. Socialists pay 20 money and
                    // gain 2 anti_actions, everyone else 10 money and 1 anti_action.
                    if ((a.somethings[204] <= 0 && a.parties[m].anti_actions < 2 && a.party != Party.nationalist && a.parties[m].money >= 10 && a.party != Party.socialist)
                    ||
                    (a.somethings[204] <= 0 && a.parties[m].anti_actions < 4 && a.party == Party.nationalist && a.parties[m].money >= 10 && a.party != Party.socialist)
                    ||
                    (a.somethings[204] <= 0 && a.parties[m].anti_actions < 2 && a.parties[m].money >= 20 && a.party == Party.socialist))
                    {
                        a.somethings[204] = 10;
                        if (a.party != Party.socialist)
                        {
                            a.parties[m].anti_actions++;
                            a.parties[m].money -= 10;
                        }
                        else
                        {
                            a.parties[m].anti_actions += 2;
                            a.parties[m].money -= 20;
                        }
                    }
                }
                else if (num == 31)
                {
                    // num 31. Because [196] is already required to be at or below 0, the last
                    // alternative inside the brackets adds nothing new, and the rule comes down
                    // to: [204] above 0, [196] not above 0, and anti_actions below 2, or below 4
                    // for nationalists. It costs nothing, sets [196] to 10, adds 1 to [368] and
                    // loads scene 5.
                    if (a.somethings[204] > 0 && a.somethings[196] <= 0 && (a.parties[m].anti_actions < 2 && a.party != Party.nationalist || (a.parties[m].anti_actions < 4 && a.party == Party.nationalist || a.somethings[196] <= 0 && a.parties[m].anti_actions < 2)))
                    {
                        a.somethings[196] = 10;
                        a.somethings[368] += 1;
                        SceneManager.LoadSceneAsync(5);
                    }
                }
                else if (num == 32)
                {
                    // num 32 depends on the party: party index 0 only with modifies[9] equal to 2,
                    // nationalists and communists with their own flags; other parties get no
                    // effect.
                    if ((int)a.party == 0)
                    {
                        if (a.modifies[9] == 2)
                        {
                            // Амнистия
                            if (a.somethings[721] <= 0 && a.somethings[722] <= 0 && a.somethings[204] > 0 && a.parties[(int)a.party].data[0] >= 150 && a.parties[(int)a.party].admin >= 250 && (a.date.Year > 1992 || a.date.Month >= 4))
                            {
                                // Party 0's variant requires data[0] 150 and admin 250 but spends
                                // neither; flags [721] and [722] must both be clear, [721] becomes
                                // 1 and scene 5 starts loading.
                                a.somethings[721] = 1;
                                SceneManager.LoadSceneAsync(5);
                            }
                        }
                    }
                    else if (a.party == Party.nationalist)
                    {
                        if (a.somethings[750] <= 0 && a.somethings[204] > 0 && a.parties[(int)a.party].data[0] >= 500 && (a.date.Year > 1992 || a.date.Month >= 4) && (a.somethings[287] >= 250 && a.modifies[95] != 2))
                        {
                            // Nationalist variant: needs data[0] 500, somethings[287] at least 250
                            // and modifies[95] other than 2; it sets [750] to 99.
                            a.somethings[750] = 99;
                            SceneManager.LoadSceneAsync(5);
                        }
                    }
                    else if (a.party == Party.communist)
                    {
                        // Национализация
                        if (a.somethings[755] <= 0 && a.somethings[204] > 0 && a.parties[(int)a.party].data[0] >= 500 && (a.date.Year > 1992 || a.date.Month >= 4) && a.somethings[287] >= 250)
                        {
                            // Communist variant: same data[0] and somethings[287] thresholds as
                            // the nationalist one without the modifies[95] test; it sets [755] to
                            // 100.
                            a.somethings[755] = 100;
                            SceneManager.LoadSceneAsync(5);
                        }
                    }
                }
                else if (num == 40)
                {
                    // Интриги
                    if (a.somethings[204] > 0 && (a.date.Year > 1992 || a.date.Month > 3))
                    {
                        // num 40: allowed while anti_actions is below 2 (below 4 for nationalists)
                        // and the player party does not hold the office that laws[19] selects, or
                        // either office when laws[19] is exactly 2. It also needs [204] above 0
                        // and the year/month gate.
                        if ((a.parties[m].anti_actions < 2 && a.party != Party.nationalist) || (a.parties[m].anti_actions < 4 && a.party == Party.nationalist))
                        {
                            if ((a.laws[19] >= 2 || a.prez_num != m) && (a.laws[19] <= 2 || a.ministers[0].owner != m) && (a.laws[19] != 2 || (a.ministers[0].owner != m && a.prez_num != m)))
                            {
                                // Costs 300 data[0], one anti_action and 33 of somethings[287];
                                // socialists pay 600, two and 66.
                                if (a.party != Party.socialist)
                                {
                                    a.parties[m].data[0] -= 300;
                                    a.parties[m].anti_actions++;
                                    a.somethings[287] -= 33;
                                }
                                else
                                {
                                    a.parties[m].data[0] -= 600;
                                    a.parties[m].anti_actions += 2;
                                    a.somethings[287] -= 66;
                                }
                                // Support shifts in every region from the office holder to the
                                // player: Remove takes 5, 10 and 15 from classes 0–2 and Add gives
                                // 7, 5 and 3. The office check above guarantees that the president
                                // or the ministers[0] owner is someone else, so one of these two
                                // loops always runs, the president's first.
                                if (a.prez_num != m)
                                {
                                    foreach (Region i in a.regions)
                                    {
                                        i.class_support[0].Remove(a.prez_num, 5f);
                                        i.class_support[1].Remove(a.prez_num, 10f);
                                        i.class_support[2].Remove(a.prez_num, 15f);
                                        i.class_support[0].Add(m, 7f);
                                        i.class_support[1].Add(m, 5f);
                                        i.class_support[2].Add(m, 3f);
                                    }
                                }
                                else if (a.ministers[0].owner != m)
                                {
                                    foreach (Region i in a.regions)
                                    {
                                        i.class_support[0].Remove(a.ministers[0].owner, 5f);
                                        i.class_support[1].Remove(a.ministers[0].owner, 10f);
                                        i.class_support[2].Remove(a.ministers[0].owner, 15f);
                                        i.class_support[0].Add(m, 7f);
                                        i.class_support[1].Add(m, 5f);
                                        i.class_support[2].Add(m, 3f);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (num == 41) 
                {
                    // Очернение
                    if (a.somethings[204] > 0 && (a.parties[m].anti_actions < 2 && a.party != Party.nationalist || a.parties[m].anti_actions < 4 && a.party == Party.nationalist) && a.somethings[205] <= 0)
                    {
                        // num 41: usable while somethings[205] is not above 0, which this sets to
                        // 10. Socialists pay 2 anti_actions and 500 data[0], others 1 and 250; all
                        // parties lose 33 of somethings[287].
                        a.somethings[205] = 10;
                        if (a.party != Party.socialist)
                        {
                            a.parties[m].anti_actions++;
                            a.parties[m].data[0] -= 250;
                        }
                        else
                        {
                            a.parties[m].anti_actions += 2;
                            a.parties[m].data[0] -= 500;
                        }
                        a.somethings[287] -= 33;
                    }
                } 
                else if (num == 42)
                {
                    // Доклад
                    if (a.somethings[204] > 0 && (a.parties[m].anti_actions < 2 && a.party != Party.nationalist || a.parties[m].anti_actions < 4 && a.party == Party.nationalist) && a.somethings[206] <= 0)
                    {
                        // num 42: no resource cost; it sets [206] to 10, adds 1 to [368] and loads
                        // scene 5. Because num 42 is exempt from the somethings[287] gate, it
                        // works with any [287] value.
                        a.somethings[206] = 10;
                        a.somethings[368] += 1;
                        SceneManager.LoadSceneAsync(5);
                    }
                } 
                else if (num == 43)
                {
                    //Флешмоб
                    if (a.somethings[204] > 0 && (a.parties[m].anti_actions < 2 && a.party != Party.nationalist || a.parties[m].anti_actions < 4 && a.party == Party.nationalist) && !a.events_done[507])
                    {
                        // num 43 is blocked once events_done[507] is true; RepaintButton colours
                        // button 18, which is num 43, from the same flag. It spends 33 or 66 of
                        // somethings[287] and sets [441] to 10 before loading scene 5.
                        if (a.party != Party.socialist)
                        {
                            a.somethings[287] -= 33;
                        }
                        else
                        {
                            a.somethings[287] -= 66;
                        }
                        a.somethings[441] = 10;
                        SceneManager.LoadSceneAsync(5);
                    }
                }
                else if (num == 44)
                {
                    // num 44 depends on the party: party index 0 with modifies[9] equal to 1,
                    // conservatives, and nationalists with modifies[14] above 0; other parties get
                    // no effect.
                    if ((int)a.party == 0)
                    {
                        if (a.modifies[9] == 1)
                        {
                            //Денацификация
                            if (a.somethings[204] > 0 && a.laws[2] != 4 && a.parties[(int)a.party].data[0] >= 250 && a.parties[(int)a.party].admin >= 450 && a.somethings[723] <= 0 && a.somethings[724] <= 0 && (a.date.Year > 1992 || a.date.Month >= 4))
                            {
                                // Party 0 variant: requires laws[2] other than 4, data[0] 250,
                                // admin 450 and clear flags [723] and [724]; nothing is deducted,
                                // [723] becomes 1 and scene 5 starts loading.
                                a.somethings[723] = 1;
                                SceneManager.LoadSceneAsync(5);
                            }
                        }
                    }
                    else if (a.party == Party.conservative)
                    {
                        // Conservative variant: money 300 and somethings[287] of 250 are tested
                        // but not spent, flags [727] and [728] must be clear, and at least one of
                        // modifies[120], [124], [125] and [126] must be at or below 0.
                        if ((a.date.Year > 1992 || a.date.Month >= 4) && (a.somethings[204] > 0 && a.parties[(int)a.party].data[0] >= 250 && a.parties[(int)a.party].money >= 300 && a.somethings[727] <= 0 && a.somethings[728] <= 0 && a.somethings[287] >= 250) && (a.modifies[120] <= 0 || a.modifies[124] <= 0 || a.modifies[125] <= 0 || a.modifies[126] <= 0))
                        {
                            //Упразднение профсоюзов
                            a.somethings[727] = 1;
                            SceneManager.LoadSceneAsync(5);
                        }
                    }
                    else if (a.party == Party.nationalist)
                    {
                        if (a.modifies[14] > 0)
                        {
                            // Nationalist variant: modifies[204] must be at or below 0 or above 5,
                            // somethings[751] must be clear and data[0] and somethings[287] must
                            // reach 750 and 250. Success writes 10 into modifies[204] and resets
                            // events_done[747].
                            if (a.somethings[751] <= 0 && (a.modifies[204] <= 0 || a.modifies[204] > 5) && (a.somethings[204] > 0 && a.parties[(int)a.party].data[0] >= 750) && (a.date.Year > 1992 || a.date.Month >= 4) && a.somethings[287] >= 250)
                            {
                                //Тюрьма
                                a.modifies[204] = 10;
                                a.events_done[747] = false;
                                SceneManager.LoadSceneAsync(5);
                            }
                        }
                    }
                }
                else if (num == 50)
                {
                    // num 50: anti_actions must be below 1 (below 2 for nationalists). For
                    // laws[19] exactly 2 this form only forbids holding both offices at once,
                    // while num 40 forbids holding either. It costs 500 data[0] for every party
                    // and 33 or 66 of somethings[287].
                    if ((a.parties[m].anti_actions < 1 && a.party != Party.nationalist || a.parties[m].anti_actions < 2 && a.party == Party.nationalist) && (a.laws[19] >= 2 || a.prez_num != (int)a.party) && (a.laws[19] <= 2 || a.ministers[0].owner != (int)a.party) && (a.laws[19] != 2 || a.ministers[0].owner != (int)a.party || a.prez_num != (int)a.party))
                    {
                        a.somethings[202] = 10;
                        if (a.party != Party.socialist)
                        {
                            a.parties[m].anti_actions++;
                            a.parties[m].data[0] -= 500;
                            a.somethings[287] -= 33;
                        }
                        else
                        {
                            a.parties[m].anti_actions += 2;
                            a.parties[m].data[0] -= 500;
                            a.somethings[287] -= 66;
                        }
                        // Together with the anti_actions rise above, this makes somethings[368]
                        // grow by 2 for a single press, one here and one from the check at the end
                        // of ButtonChanges.
                        a.somethings[368] += 1;
                        SceneManager.LoadSceneAsync(5);
                    }
                }
            }
        }
        else if (selected_type == 2)
        {
            if (num == -120)
            {
                // Tab 2 uses the same tens ladder as tab 0; -120 opens help page 6.
                ManualController.OpenManual(3, 6, 12);
            }
            else if (num < 20)
            {
                if (ad == 0)
                {
                    //Сохранение страны
                    if (a.somethings[207] != ad + 1 && a.somethings[209] <= 0)
                    {
                        // Group-1 positions 0–3 set somethings[207] to 1–4 (ad + 1). Each needs
                        // the stored value to differ, somethings[209] not above 0, and, for
                        // positions 0, 1 and 2, a positive somethings[432 + ad]; position 3 has no
                        // such slot. The popup for these buttons shows the same [432 + n] test.
                        if (a.somethings[432] > 0)
                        {
                            a.somethings[207] = ad + 1;
                            // somethings[207] was just set to ad + 1, which is at least 1, so this
                            // test passes on every run and data[1] is always cleared here.
                            if (a.somethings[207] != 0)
                            {
                                a.parties[m].data[1] = 0;
                            }
                            // Choices 1 and 2 add 75 to data[2] and clear data[1]; choices 3 and 4
                            // do the opposite. TargetValueAcces reads the same split (207 at 1–2
                            // uses data[2], 3 or more uses data[1]). Resetting somethings[208]
                            // makes num 30 usable again.
                            a.parties[m].data[2] += 75;
                            a.somethings[208] = 0;
                            // Изменение наций
                            if ((int)a.party < 3)
                            {
                                // Party indices 0–2 pay 1000 data[0] for choices 1 and 3, indices
                                // 4 and above pay for choices 2 and 4, and index 3 pays for none
                                // of them.
                                a.parties[m].data[0] -= 1000;
                            }
                        }
                    }
                }
                else if (ad == 1)
                {
                    //Сохранение страны
                    if (a.somethings[207] != ad + 1 && a.somethings[209] <= 0)
                    {
                        if (a.somethings[433] > 0)
                        {
                            a.somethings[207] = ad + 1;
                            if (a.somethings[207] != 0)
                            {
                                a.parties[m].data[1] = 0;
                            }
                            a.parties[m].data[2] += 75;
                            a.somethings[208] = 0;
                            if ((int)a.party > 3)
                            {
                                a.parties[m].data[0] -= 1000;
                            }
                        }
                    }
                }
                else if (ad == 2)
                {
                    //Сохранение страны
                    if (a.somethings[207] != ad + 1 && a.somethings[209] <= 0)
                    {
                        if (a.somethings[434] > 0)
                        {
                            a.somethings[207] = ad + 1;
                            a.parties[m].data[1] += 75;
                            if (a.somethings[207] != 0)
                            {
                                a.parties[m].data[2] = 0;
                            }
                            a.somethings[208] = 0;
                            // Изменение наций
                            if ((int)a.party < 3)
                            {
                                a.parties[m].data[0] -= 1000;
                            }
                        }
                    }
                }
                else if (ad == 3)
                {
                    //Сохранение страны
                    if (a.somethings[207] != (ad + 1) && a.somethings[209] <= 0)
                    {
                        a.somethings[207] = (ad + 1);
                        a.parties[m].data[1] += 75;
                        if (a.somethings[207] != 0)
                        {
                            a.parties[m].data[2] = 0;
                        }
                        a.somethings[208] = 0;
                        // Изменение наций
                        if ((int)a.party > 3)
                        {
                            a.parties[m].data[0] -= 1000;
                        }
                    }
                }
                else if (ad == 4)
                {
                    // num 14 needs a choice stored in somethings[207] and 100 data[0]; it adds 40
                    // to data[2] for choices 1–2 or to data[1] for 3–4.
                    if (a.somethings[207] > 0 && a.parties[m].data[0] >= 100)
                    {
                        //Подход к международному тоталитаризму
                        if (a.somethings[207] <= 2)
                        {
                            a.parties[m].data[2] += 40;
                        }
                        else
                        {
                            a.parties[m].data[1] += 40;
                        }
                        a.parties[m].data[0] -= 100;
                    }
                }
            }
            else if (num < 30)
            {
                if (ad == 0)
                {
                    // num 20 gives the same +40 for 50 data[0] and 10 money but does not require a
                    // choice; with somethings[207] at 0 the 40 goes to data[2], the <= 2 side.
                    if (a.parties[m].data[0] >= 50 && a.parties[m].money >= 10)
                    {
                        //Подача заявки
                        if (a.somethings[207] <= 2)
                        {
                            a.parties[m].data[2] += 40;
                        }
                        else
                        {
                            a.parties[m].data[1] += 40;
                        }
                        a.parties[m].data[0] -= 50;
                        a.parties[m].money -= 10;
                    }
                }
                else if (ad == 1)
                {
                    // num 21 costs only 10 money but calls Remove(m, 5) on classes 0 and 1 in
                    // every region.
                    if (a.parties[m].money >= 10)
                    {
                        // Открытое участие
                        if (a.somethings[207] <= 2)
                        {
                            a.parties[m].data[2] += 40;
                        }
                        else
                        {
                            a.parties[m].data[1] += 40;
                        }
                        a.parties[m].money -= 10;
                        foreach (Region i in a.regions)
                        {
                            i.class_support[0].Remove(m, 5f);
                            i.class_support[1].Remove(m, 5f);
                        }
                    }
                }
                else if (ad == 2)
                {
                    // num 22 turns smi_popularity on and charges 250 of data[2] or data[1] without
                    // testing the balance. Tab 0's num 12 sets the same flag for money and admin
                    // instead.
                    if (!a.parties[m].smi_popularity)
                    {
                        a.parties[m].smi_popularity = true;
                        if (a.somethings[207] <= 2)
                        {
                            a.parties[m].data[2] -= 250;
                        }
                        else
                        {
                            a.parties[m].data[1] -= 250;
                        }
                    }
                }
            }
            else if (num < 40)
            {
                if (ad == 0)
                {
                    // num 30 needs somethings[208] at or below 0, data[0] 150 and money 10;
                    // setting [208] to 10 blocks reuse until it is at or below 0 again, which the
                    // group-1 choices also cause by resetting it. RepaintButton colours button 10
                    // from this slot.
                    if (a.somethings[208] <= 0 && a.parties[m].data[0] >= 150 && a.parties[m].money >= 10)
                    {
                        // Доклад на
                        a.somethings[208] = 10;
                        a.parties[m].data[0] -= 150;
                        a.parties[m].money -= 10;
                    }
                }
                else if (ad == 1)
                {
                    //Пропаганда
                    a.parties[m].money += 150;
                    // num 31 has no condition: 150 money is gained and 300 is taken from data[2]
                    // or data[1] on every press, so the influence value can drop below zero.
                    if (a.somethings[207] <= 2)
                    {
                        a.parties[m].data[2] -= 300;
                    }
                    else
                    {
                        a.parties[m].data[1] -= 300;
                    }
                }
            }
            else if (num < 50)
            {
                if (ad == 0)
                {
                    //Обещание
                    if (a.somethings[207] <= 2)
                    {
                        // Group-4 positions 0 and 1 add 300 to the player's entry in one faction's
                        // rel: choice 1 uses faction 5 and choice 2 faction 4 (position 0), choice
                        // 3 faction 3 and choice 4 faction 0 (position 1). Each then costs 300 of
                        // the matching influence value.
                        IntArray i;
                        if (a.somethings[207] == 1)
                        {
                            i = a.factions[5].rel; i[m] = i[m] + 300;
                        }
                        else if (a.somethings[207] == 2)
                        {
                            i = a.factions[4].rel; i[m] = i[m] + 300;
                        }
                        // Already inside somethings[207] <= 2, so this always charges data[2].
                        if (a.somethings[207] <= 2)
                        {
                            a.parties[m].data[2] -= 300;
                        }
                        else
                        {
                            a.parties[m].data[1] -= 300;
                        }
                    }
                }
                else if (ad == 1)
                {
                    //Обещание
                    if (a.somethings[207] > 2)
                    {
                        IntArray i;
                        if (a.somethings[207] == 3)
                        {
                            i = a.factions[3].rel; i[m] = i[m] + 300;
                        }
                        else if (a.somethings[207] == 4)
                        {
                            i = a.factions[0].rel; i[m] = i[m] + 300;
                        }
                        // Already inside somethings[207] > 2, so this always charges data[1].
                        if (a.somethings[207] <= 2)
                        {
                            a.parties[m].data[2] -= 300;
                        }
                        else
                        {
                            a.parties[m].data[1] -= 300;
                        }
                    }
                }
                else if (ad == 2)
                {
                    //Доклад
                    if (a.somethings[207] <= 2)
                    {
                        // Positions 2 and 3 pick the same factions as 0 and 1 but lower their
                        // data[4] by 150 instead of raising rel, for the same 300 influence.
                        if (a.somethings[207] == 1)
                        {
                            a.factions[5].data[4] -= 150;
                        }
                        else if (a.somethings[207] == 2)
                        {
                            a.factions[4].data[4] -= 150;
                        }
                        if (a.somethings[207] <= 2)
                        {
                            a.parties[m].data[2] -= 300;
                        }
                        else
                        {
                            a.parties[m].data[1] -= 300;
                        }
                    }
                }
                else if (ad == 3)
                {
                    //Доклад
                    if (a.somethings[207] > 2)
                    {
                        if (a.somethings[207] == 3)
                        {
                            a.factions[3].data[4] -= 150;
                        }
                        else if (a.somethings[207] == 4)
                        {
                            a.factions[0].data[4] -= 150;
                        }
                        if (a.somethings[207] <= 2)
                        {
                            a.parties[m].data[2] -= 300;
                        }
                        else
                        {
                            a.parties[m].data[1] -= 300;
                        }
                    }
                }
                else if (ad == 4)
                {
                    //Пропаганда
                    if (a.somethings[207] == 1)
                    {
                        // num 44 calls Add(m, 15) on one class in every region: class 0 for choice
                        // 1, class 2 for choice 4, class 1 for choices 2 and 3 and also when no
                        // choice is set.
                        foreach (Region i in a.regions)
                        {
                            i.class_support[0].Add(m, 15f);
                        }
                    }
                    else if (a.somethings[207] == 4)
                    {
                        foreach (Region i in a.regions)
                        {
                            i.class_support[2].Add(m, 15f);
                        }
                    }
                    else
                    {
                        foreach (Region i in a.regions)
                        {
                            i.class_support[1].Add(m, 15f);
                        }
                    }
                    // With somethings[207] at 0 this charges data[2], the <= 2 side, even though
                    // no choice was made.
                    if (a.somethings[207] <= 2)
                    {
                        a.parties[m].data[2] -= 300;
                    }
                    else
                    {
                        a.parties[m].data[1] -= 300;
                    }
                }
            }
            else if (ad == 0)
            {
                // Военное вмешательство
                if (a.somethings[209] <= 0 && a.parties[m].data[0] >= 300 && a.date.Year != a.next_elections.Year && (a.laws[19] >= 2 || a.prez_num != (int)a.party) && (a.laws[19] <= 2 || a.ministers[0].owner != (int)a.party) && (a.laws[19] != 2 || a.ministers[0].owner != (int)a.party || a.prez_num != (int)a.party) && ((a.somethings[207] <= 2 && a.countries[0].data[0] >= 500) || (a.somethings[207] > 2 && a.countries[1].data[0] >= 500)))
                {
                    // num 50 (group 5, position 0) needs somethings[209] clear, data[0] 300, a
                    // non-election year, the office rule (for laws[19] 2 only both offices are
                    // barred), and 500 in countries[0].data[0] for choices up to 2 or
                    // countries[1].data[0] for 3–4. It costs 300 data[0] and 700 influence, and
                    // [209] set to 10 also blocks changing the group-1 choice.
                    a.parties[m].data[0] -= 300;
                    a.somethings[209] = 10;
                    if (a.somethings[207] <= 2)
                    {
                        a.parties[m].data[2] -= 700;
                    }
                    else
                    {
                        a.parties[m].data[1] -= 700;
                    }
                    SceneManager.LoadSceneAsync(5);
                }
            }
            else if (ad == 1)
            {
                // Восточно-западное единство
                if (a.party == Party.socialist)
                {
                    // num 51, socialists with modifies[13] equal to 1: a toggle on
                    // somethings[747]. Switching to 1 needs [747] not above 0, choice 1–2 and
                    // data[2] at least 1000; whenever that test fails the else branch writes 0, so
                    // an attempt without enough data[2] also clears a value of 1 or 2.
                    if (a.modifies[13] == 1)
                    {
                        if (a.somethings[747] <= 0 && a.somethings[207] < 3 && a.parties[(int)a.party].data[2] >= 1000)
                        {
                            a.somethings[747] = 1;
                        }
                        else
                        {
                            a.somethings[747] = 0;
                        }
                    }
                }
            }
            else if (ad == 2)
            {
                // Экспорт революции
                if ((a.somethings[207] <= 2 && a.parties[(int)a.party].data[2] >= 1000) || (a.somethings[207] > 2 && a.parties[(int)a.party].data[1] > 0 ))
                {
                    // num 52 needs data[2] at 1000 for choices up to 2, or any positive data[1]
                    // for choices 3–4, and somethings[729] not above 0. It sets [729] to 6, takes
                    // 700 influence and loads scene 5; with no choice stored it follows the
                    // data[2] rule.
                    if (a.somethings[729] <= 0)
                    {
                        a.somethings[729] = 6;
                        if (a.somethings[207] <= 2)
                        {
                            a.parties[m].data[2] -= 700;
                        }
                        else
                        {
                            a.parties[m].data[1] -= 700;
                        }
                        SceneManager.LoadSceneAsync(5);
                    }
                }
            }
            else if(ad == 3)
            {
                // Многопартийность
                if (a.party == Party.socialist)
                {
                    if (a.modifies[13] == 2)
                    {
                        // num 53, socialists with modifies[13] equal to 2: toggles somethings[747]
                        // between 2 and 0, but only after choice 3–4 and data[1] of 1000 both
                        // pass; unlike num 51, failing those leaves [747] unchanged.
                        if (a.somethings[207] > 2)
                        {
                            if (a.parties[(int)a.party].data[1] >= 1000)
                            {
                                if (a.somethings[747] <= 0)
                                {
                                    a.somethings[747] = 2;
                                }
                                else
                                {
                                    a.somethings[747] = 0;
                                }
                            }
                        }
                    }
                }
            }
        }
        else if (selected_type == 3)
        {
            // Кнопки аннексии
            int ff = 0; 
            // Same fold as in ButtonFamilyChanges: num 10–14 give 0–4, num 32 gives 2 + 10 = 12
            // and num 54 gives 4 + 20 = 24. For num -120, -120 / 10 is -12, so the else branch
            // gives -120 % 10 = 0.
            if (num/10 > 1)
            {
                ff = (num%10) + (5*((num/10) - 1));
            }
            else
            {
                ff = num%10;
            }

            // Every button except the first needs a target in somethings[587] (0 or more), because
            // it is used below as an index into a.parties. The help number also folds to 0, so it
            // passes this test and reaches its own branch.
            if (ff != 0 && a.somethings[587] < 0)
            {
                return;
                // Если аннексия не начата, действия не выполняются
            }
            
            if (num == -120)
            {
                ManualController.OpenManual(3, 7, 12);
            }
            else if (ff == 0)
            {
                // The first button with no target sets somethings[562] to 1 and loads scene 5;
                // with a target it ends the process in the else branch.
                if (a.somethings[587] < 0)
                {
                    // Запуск аннексии
                    a.somethings[562] = 1;
                    SceneManager.LoadSceneAsync(5);
                }
                else
                {
                    // Вычитывание поддержки при аннексии
                    if (a.somethings[587] < 3 || (a.modifies[14] == 2 && a.somethings[587] == 5))
                    {
                        // Support falls by 150 in regions 0–4 through GameUtils.ChangePopularity,
                        // on class 2 for targets 0–2 (and 5 when modifies[14] is 2), class 1 for
                        // targets 3–4 and class 0 otherwise. Only the first five entries of
                        // a.regions are touched, and the player also loses 500 data[0].
                        for (int i = 0; i < 5; i++)
                        {
                            GameUtils.ChangePopularity(((int)a.party), a.regions[i], 2, -150);
                        }
                    }
                    else if (a.somethings[587] > 2 && a.somethings[587] < 5)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            GameUtils.ChangePopularity(((int)a.party), a.regions[i], 1, -150);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            GameUtils.ChangePopularity(((int)a.party), a.regions[i], 0, -150);
                        }
                    }
                    a.parties[(int)a.party].data[0] -= 500;
                    // wm counts regions 0–4 whose data[0] equals the player party index or
                    // modifies[133] - 1; when modifies[133] is 0 the second test compares with -1.
                    int wm = 0;
                    for (int i = 0; i < 5; i++)
                    {
                        if (a.regions[i].data[0] == (int)a.party ||
                            a.regions[i].data[0] == (a.modifies[133] - 1))
                        {
                            wm++;
                        }
                    }
                    // The result goes to somethings[613 + target], so target 2 writes [615]. It
                    // becomes 2 when somethings[640] is 2 and at least one region was counted,
                    // else 1. This and the [700] check read somethings[587], so both must run
                    // before the reset below.
                    if (a.somethings[640] == 2 && wm > 0)
                    {
                        a.somethings[613 + a.somethings[587]] = 2;
                    }
                    else
                    {
                        a.somethings[613 + a.somethings[587]] = 1;
                    }
                    if (a.modifies[133] > 0)
                    {
                        a.modifies[133] = 0;
                    }
                    // When the ff 18 toggle somethings[580] is 1, [700] is set if ministers[0]
                    // belongs to the player party or its owner index equals the target.
                    if (a.somethings[580] == 1)
                    {
                        if (a.ministers[0].owner == (int)a.party || a.ministers[0].owner == a.somethings[587])
                        {
                            a.somethings[700] = 1;
                        }
                    }
                    // Reset: target back to -1, [588], [589] and [606] to 0, [562] to -1 and every
                    // slot from 563 to 586 to 0, which clears all toggles, flags and counters the
                    // other buttons of this tab wrote.
                    a.somethings[587] = -1;
                    a.somethings[588] = 0;
                    a.somethings[589] = 0;
                    a.somethings[606] = 0;
                    a.somethings[562] = -1;
                    for (int i = 563; i < 587; i++)
                    {
                        a.somethings[i] = 0;
                    }
                }
            }
            else if (ff == 01)
            {
                // ff 1 (num 11) toggles somethings[563]: exactly 0 becomes 1, any other value
                // becomes 0.
                if (a.somethings[563] == 0)
                {
                    a.somethings[563] = 1;
                }
                else
                {
                    a.somethings[563] = 0;
                }
            }
            else if (ff == 2)
            {
                // ff 2 moves 100 money from the player to the target and adds 50 to [588] and 30
                // to [589], for 50 of the player's data[0]. [588] is what TargetValueAcces
                // compares with the group thresholds on this tab, so five uses reach 250 and
                // unlock group 2.
                if (a.parties[(int)a.party].money >= 100)
                {
                    a.parties[(int)a.party].data[0] -= 50;
                    a.parties[(int)a.party].money -= 100;
                    a.parties[a.somethings[587]].money += 100;
                    a.somethings[588] += 50;
                    a.somethings[589] += 30;
                }
            }
            else if (ff == 3)
            {
                // ff 3 is ff 2 with 100 admin instead of money and a 10 data[0] cost; it raises
                // [588] and [589] by the same amounts.
                if (a.parties[(int)a.party].admin >= 100)
                {
                    a.parties[(int)a.party].data[0] -= 10;
                    a.parties[(int)a.party].admin -= 100;
                    a.parties[a.somethings[587]].admin += 100;
                    a.somethings[588] += 50;
                    a.somethings[589] += 30;
                }
            }
            else if (ff == 4)
            {
                // ff 4 (num 14) proposes a law. GameUtils.LawNo for the target must return 0 or
                // more, and that value becomes the law index; it also needs [566] not above 0,
                // modifies[127] other than 1 and at least one deputy for the player party.
                if (a.somethings[566] <= 0 && GameUtils.LawNo(a, GlobalScript.inst.gameRules, a.somethings[587]) >= 0 && a.modifies[127] != 1)
                {
                    if (a.deputies[(int)a.party] > 0)
                    {
                        a.somethings[574] = GameUtils.LawNo(a, GlobalScript.inst.gameRules, a.somethings[587]);
                        // Setting [566] to 1 blocks a second proposal while it stays above 0; the
                        // reset at the end of the process clears it.
                        a.somethings[566] = 1;
                        // iio receives a copy of the current laws and iip one slot per party index
                        // 0–6, all 0 except the target's, which the loop sets to 100000. A target
                        // of 7 or more matches no slot and leaves iip all zero.
                        int[] iio = new int[34];
                        int[] iip = new int[7];
                        GlobalScript.inst.gameState.laws.CopyTo(iio, 0);

                        //Добавление бюджета захватаемой страны
                        for (int i = 0; i < 7; i++)
                        {
                            if (i == a.somethings[587])
                            {
                                iip[i] = 100000;
                                break;
                            }
                        }

                        // Replaces the law chosen above (somethings[574]) with the rule value for
                        // the target party. The other laws keep their current values.
                        iio[a.somethings[574]] = GlobalScript.inst.gameRules.laws[a.somethings[574]].party[a.somethings[587]];
                        // The proposal is handed over as the two arrays: every law at its current
                        // value except the chosen one, which takes the target party's value from
                        // gameRules.
                        LawsVotingController.PlayerProposeFixedLaws(iio, iip);
                    }
                }
            }
            else if (ff == 5)
            {
                if (a.somethings[567] == 0)
                {
                    // ff 5 toggles somethings[567] the same way ff 1 toggles [563]; the popup
                    // reads it back as [562 + 5].
                    a.somethings[567] = 1;
                }
                else
                {
                    a.somethings[567] = 0;
                }
            }
            else if (ff == 6)
            {
                // ff 6 spends 200 money to take 50 from the target's data[0] and add 50 to [589],
                // the counter that the later buttons of this tab test against 250, 500, 750 and
                // 1000.
                if (a.parties[(int)a.party].money >= 200)
                {
                    a.parties[(int)a.party].money -= 200;
                    a.parties[a.somethings[587]].data[0] -= 50;
                    a.somethings[589] += 50;
                }
            }
            else if (ff == 7)
            {
                // ff 7 and ff 8 need modifies[9 + target] at or below 0, 100 money and [589] at
                // 250, and spend 100 money and 50 of [589]. Target 0 uses three slots 590–592;
                // target k from 1 to 5 uses the pair 593 + 2(k - 1) and 594 + 2(k - 1), so target
                // 3 uses 597 and 598, and any other target uses 603 and 604. ff 7 raises the first
                // of the pair by 5 and lowers the second by 5.
                if (a.modifies[9 + a.somethings[587]] <= 0 && a.parties[(int)a.party].money >= 100 && a.somethings[589] >= 250)
                {
                    a.parties[(int)a.party].money -= 100;
                    a.somethings[589] -= 50;
                    if (a.somethings[587] == 0)
                    {
                        a.somethings[590] += 5;
                        // For target 0, [590] rises by 5 while [591] falls by 2 if [592] is
                        // positive, else by 5, and [592] falls by 2 if [591], after its own
                        // change, is still positive, else by 5.
                        if (a.somethings[592] > 0)
                        {
                            a.somethings[591] -= 2;
                        }
                        else
                        {
                            a.somethings[591] -= 5;
                        }
                        if (a.somethings[591] > 0)
                        {
                            a.somethings[592] -= 2;
                        }
                        else
                        {
                            a.somethings[592] -= 5;
                        }
                    }
                    else if (a.somethings[587] == 1)
                    {
                        a.somethings[593] += 5;
                        a.somethings[594] -= 5;
                    }
                    else if (a.somethings[587] == 2)
                    {
                        a.somethings[595] += 5;
                        a.somethings[596] -= 5;
                    }
                    else if (a.somethings[587] == 3)
                    {
                        a.somethings[597] += 5;
                        a.somethings[598] -= 5;
                    }
                    else if (a.somethings[587] == 4)
                    {
                        a.somethings[599] += 5;
                        a.somethings[600] -= 5;
                    }
                    else if (a.somethings[587] == 5)
                    {
                        a.somethings[601] += 5;
                        a.somethings[602] -= 5;
                    }
                    else
                    {
                        a.somethings[603] += 5;
                        a.somethings[604] -= 5;
                    }
                }
            }
            else if (ff == 8)
            {
                if (a.modifies[9 + a.somethings[587]] <= 0 && a.parties[(int)a.party].money >= 100 && a.somethings[589] >= 250)
                {
                    a.parties[(int)a.party].money -= 100;
                    a.somethings[589] -= 50;
                    if (a.somethings[587] == 0)
                    {
                        // ff 8 mirrors ff 7: [591] rises and [590] and [592] fall for target 0,
                        // and for other targets the second slot of the pair rises while the first
                        // falls.
                        a.somethings[591] += 5;
                        if (a.somethings[592] > 0)
                        {
                            a.somethings[590] -= 2;
                        }
                        else
                        {
                            a.somethings[590] -= 5;
                        }
                        if (a.somethings[590] > 0)
                        {
                            a.somethings[592] -= 2;
                        }
                        else
                        {
                            a.somethings[592] -= 5;
                        }
                    }
                    else if (a.somethings[587] == 1)
                    {
                        a.somethings[593] -= 5;
                        a.somethings[594] += 5;
                    }
                    else if (a.somethings[587] == 2)
                    {
                        a.somethings[595] -= 5;
                        a.somethings[596] += 5;
                    }
                    else if (a.somethings[587] == 3)
                    {
                        a.somethings[597] -= 5;
                        a.somethings[598] += 5;
                    }
                    else if (a.somethings[587] == 4)
                    {
                        a.somethings[599] -= 5;
                        a.somethings[600] += 5;
                    }
                    else if (a.somethings[587] == 5)
                    {
                        a.somethings[601] -= 5;
                        a.somethings[602] += 5;
                    }
                    else
                    {
                        a.somethings[603] -= 5;
                        a.somethings[604] += 5;
                    }
                }
            }
            else if (ff == 9)
            {
                // ff 9 acts only when the target is 0: [592] rises by 5, [590] and [591] fall by 2
                // and [589] falls by 50. Repaint keeps this button inactive on this tab and
                // OnButtonEnter shows no popup for it.
                if (a.modifies[9 + a.somethings[587]] <= 0 && a.parties[(int)a.party].money >= 100 && a.somethings[589] >= 250)
                {
                    if (a.somethings[587] == 0)
                    {
                        a.parties[(int)a.party].money -= 100;
                        a.somethings[589] -= 50;
                        a.parties[(int)a.party].money -= 100;
                        a.somethings[592] += 5;
                        a.somethings[590] -= 2;
                        a.somethings[591] -= 2;
                    }
                }
            }
            else if (ff >= 10 && ff <= 14)
            {
                // Переселение национальностей
                if (a.modifies[133] > 0 && a.somethings[589] >= 500 && a.somethings[572] < 6)
                {
                    // ff 10 to 14 store the position 0–4 in somethings[572] and load scene 5. They
                    // need modifies[133] above 0, [589] at 500 and [572] below 6; Repaint marks
                    // all five buttons once [572] reaches 6.
                    a.somethings[572] = ff - 10;
                    SceneManager.LoadSceneAsync(5);
                }
            }
            else if (ff == 15)
            {
                //Ущемление культуры
                if (a.modifies[133] > 0 && a.somethings[589] >= 750)
                {
                    // ff 15 toggles [577]; switching it on costs 20 of [589]. When the conditions
                    // fail it is forced to 0 rather than left as it was.
                    if (a.somethings[577] == 0)
                    {
                        a.somethings[577] = 1;
                        a.somethings[589] -= 20;
                    }
                    else
                    {
                        a.somethings[577] = 0;
                    }
                }
                else
                {
                    a.somethings[577] = 0;
                }
            }
            else if (ff == 16)
            {
                // ff 16 and ff 17 move 100 money or 100 admin from the target to the player for
                // 150 of [589]; the target's balance is tested, the player's is not needed.
                if (a.modifies[133] > 0 && a.parties[a.somethings[587]].money >= 100 && a.somethings[589] >= 750)
                {
                    a.somethings[589] -= 150;
                    a.parties[(int)a.party].money += 100;
                    a.parties[a.somethings[587]].money -= 100;
                }
            }
            else if (ff == 17)
            {
                if (a.modifies[133] > 0 && a.parties[a.somethings[587]].admin >= 100 && a.somethings[589] >= 750)
                {
                    a.somethings[589] -= 150;
                    a.parties[(int)a.party].admin += 100;
                    a.parties[a.somethings[587]].admin -= 100;
                }
            }
            else if (ff == 18)
            {
                // Уход праздника революции
                if (a.modifies[133] > 0 && a.somethings[589] >= 750)
                {
                    // ff 18 toggles [580]; switching on costs 200 of [588], which also lowers this
                    // tab's group thresholds reached. [580] at 1 matters again when the process
                    // ends, through the [700] check.
                    if (a.somethings[580] == 0)
                    {
                        a.somethings[580] = 1;
                        a.somethings[588] -= 200;
                    }
                    else
                    {
                        a.somethings[580] = 0;
                    }
                }
            }
            else if (ff == 19)
            {
                // Уход дня демократии
                if (a.modifies[133] > 0 && a.somethings[589] >= 750)
                {
                    // ff 19 toggles [581] and takes 200 of [588] both when switching on and when
                    // switching off.
                    a.somethings[588] -= 200;
                    if (a.somethings[581] == 0)
                    {
                        a.somethings[581] = 1;
                    }
                    else
                    {
                        a.somethings[581] = 0;
                    }
                }
            }
            else if (ff == 20)
            {
                // ff 20 is gated on modifies[133] being at or below 0 and [589] of 1000; it sets
                // [582] to 1 and loads scene 5. Repaint marks button 20 once modifies[133] is
                // above 0.
                if (a.modifies[133] <= 0 && a.somethings[589] >= 1000)
                {
                    a.somethings[582] = 1;
                    SceneManager.LoadSceneAsync(5);
                }
            }
            else if (ff == 21)
            {
                // Зачарование народа
                if (a.modifies[133] > 0 && a.somethings[589] >= 1000 && a.somethings[583] <= 0)
                {
                    // ff 21: the player and the target both need more than 250 money and each pays
                    // 250; both data[0] values are set to 1000 and [606] is cleared. [583] must be
                    // clear, and this branch does not change it.
                    if (a.parties[(int)a.party].money > 250 && a.parties[a.somethings[587]].money > 250)
                    {
                        a.parties[(int)a.party].data[0] = 1000;
                        a.parties[a.somethings[587]].data[0] = 1000;
                        a.parties[(int)a.party].money -= 250;
                        a.parties[a.somethings[587]].money -= 250;
                        a.somethings[606] = 0;
                    }
                }
            }
            else if (ff == 22)
            {
                // Национализация экономики
                if (a.modifies[133] > 0 && a.somethings[589] >= 1000 && a.somethings[583] <= 0 && a.modifies[9 + a.somethings[587]] <= 0)
                {
                    // ff 22 and ff 23 need the target's first (22) or second (23) slot at 100 or
                    // more, then write 1 or 2 into modifies[9 + target]. That value blocks ff 7–9
                    // and 22–24 for the same target afterwards. Each costs 500 money and 500 of
                    // [589].
                    if ((a.somethings[587] == 0 && a.somethings[590] >= 100) || (a.somethings[587] != 0 && a.somethings[593 + ((a.somethings[587] - 1) * 2)] >= 100))
                    {
                        a.parties[(int)a.party].money -= 500;
                        a.modifies[9 + a.somethings[587]] = 1;
                        a.somethings[589] -= 500;
                    }
                }
            }
            else if (ff == 23)
            {
                // Отмена свобод
                if (a.modifies[133] > 0 && a.somethings[589] >= 1000 && a.somethings[583] <= 0 && a.modifies[9 + a.somethings[587]] <= 0)
                {
                    if ((a.somethings[587] == 0 && a.somethings[591] >= 100) || (a.somethings[587] != 0 && a.somethings[594 + ((a.somethings[587] - 1) * 2)] >= 100))
                    {
                        a.parties[(int)a.party].money -= 500;
                        a.modifies[9 + a.somethings[587]] = 2;
                        a.somethings[589] -= 500;
                    }
                }
            }
            else if (ff == 24)
            {
                if (a.modifies[133] > 0 && a.somethings[589] >= 1000 && a.somethings[583] <= 0 && a.modifies[9 + a.somethings[587]] <= 0)
                {
                    // ff 24 applies only to target 0 and its third slot [592] at 100; it writes 3
                    // into modifies[9] for 500 money and 500 of [589].
                    if (a.somethings[587] == 0 && a.somethings[592] >= 100)
                    {
                        a.parties[(int)a.party].money -= 500;
                        a.modifies[9] = 3;
                        a.somethings[589] -= 500;
                    }
                }
            }
            
        }
        else if (selected_type == 4)
        {
            if (num != -120)
            {
                // Tab 4 passes every number except the help number to ButtonFamilyChanges,
                // together with the anti_actions snapshot by reference.
                ButtonFamilyChanges(a, num, ref antiak);
            }
        }
        
        // Runs for every tab and after help presses too, so average support is refreshed even when
        // the press changed nothing.
        GameUtils.CalculateAvSupport(GlobalScript.inst.gameState);
        // Compares with the snapshot from the start of the method; a rise of any size adds exactly
        // 1.
        if (antiak < a.parties[(int)a.party].anti_actions)
        {
            a.somethings[368] ++;
        }
    }

    /// <summary>
    /// Builds and shows the hover popup. For num above 3 the button is folded into n as in
    /// ButtonChanges and selected_type picks the checklist; each line shows a label, often a cost
    /// as the stored amount divided by 10, and a ☑ or ☐ from a live gameState test. For num 3 or
    /// below, the tab buttons, it previews the info lines that tab would show.
    /// </summary>
    public void OnButtonEnter(int num)
    {
        GameState a = GlobalScript.inst.gameState;
        // vkl starts empty so paths that add nothing to it, such as tab 4, still pass a defined
        // string on.
        String vkl = "";
        
        // num 4 to 9 would also enter this branch; with num / 10 equal to 0 they fold to n equal
        // to num.
        if (num > 3)
        {
            int n = 0;
            // antiak here is a string for the popup, unrelated to the int of the same name in
            // ButtonChanges; on tab 0 it stays empty unless n is 6 or 7.
            String antiak = "";
            if (num / 10 > 1)
            {
                n = (num % 10) + (5 * ((num / 10) - 1));
            }
            else
            {
                n = num % 10;
            }

            // Tab 0 popups cover n below 11 or from 15 up, n 11 for parties 0, conservative,
            // socialist and communist, and n 12 for socialists.
            if ((selected_type == 0 && (n < 11 || n >= 15)) 
                || (selected_type == 0 && n == 11 && ((int)a.party == 0 || a.party == Party.conservative || a.party == Party.socialist || a.party == Party.communist))
                || (selected_type == 0 && n == 12 && a.party == Party.socialist))
            {
                //Информация в зависимотси от действия
                String fij;
                // fij is the last argument of the tab-0 templates: gui_text[309] for party indices
                // 0–3 and [311] above that.
                if ((int)a.party <= 3)
                {
                    fij = LanguageManager.inst.gui_text[309];
                }
                else
                {
                    fij = LanguageManager.inst.gui_text[311];
                }
                // n 15–19 (num 40–44) share one checklist built from data[0] 600, smi_popularity
                // and clear [194] and [535]. Costs in labels are the stored amount divided by 10,
                // so data[0] 600 appears as 60.
                if (n >= 15 && n <= 19)
                {
                    vkl = string.Format("{1} - 60: {2}{0}{5}: {6}{0}{7}: {8}{0}{9}: {10}",
                        '\n',
                        LanguageManager.inst.gui_text[742],
                        a.parties[(int)a.party].data[0] >= 600 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[743],
                        a.parties[(int)a.party].money >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[779],
                        a.parties[(int)a.party].smi_popularity ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[746],
                        a.somethings[194] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[1583],
                        a.somethings[535] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 1)
                {
                    // n 1 (num 11): one money line, written as 5.0 for the 50 that ButtonChanges
                    // tests.
                    vkl = string.Format("{0} - 5.0: {1}",
                        LanguageManager.inst.gui_text[743],
                        a.parties[(int)a.party].money >= 50 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 2)
                {
                    // n 2 (num 12): admin 500 and money 500, shown as 50 each, plus a box that is
                    // green only while smi_popularity is still false.
                    vkl = string.Format("{1} - 50: {2}{0}{3} - 50: {4}{0}{5}: {6}",
                        '\n',
                        LanguageManager.inst.gui_text[745],
                        a.parties[(int)a.party].admin >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[743],
                        a.parties[(int)a.party].money >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[744],
                        !a.parties[(int)a.party].smi_popularity ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 3)
                {
                    // n 3 (num 13): [201] clear and smi_popularity set, the two tests
                    // ButtonChanges makes.
                    vkl = string.Format("{0}: {1}{2}{3}: {4}",
                        LanguageManager.inst.gui_text[746],
                        a.somethings[201] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        '\n',
                        LanguageManager.inst.gui_text[779],
                        a.parties[(int)a.party].smi_popularity ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 8)
                {
                    // n 8 (num 23): data[0] 250 shown as 25, [779] clear and the year/month gate,
                    // followed by the raw [779] value in brackets.
                    vkl = string.Format("{0} ⇒ 25: {1}{4}{7}: {8}{4}{2}: {3}{4}({5}: {6})",
                        LanguageManager.inst.gui_text[742],
                        a.parties[(int)a.party].data[0] >= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[1836],
                        a.somethings[779] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        '\n',
                        LanguageManager.inst.gui_text[1996],
                        a.somethings[779],
                        LanguageManager.inst.gui_text[828],
                        (a.date.Year > 1992 || a.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 9)
                {
                    // n 9 (num 24): the office box uses the same both-must-differ rule for
                    // laws[19] 2 as the action, plus [200] clear and a non-election year.
                    vkl = string.Format("{1} - 25: {2}{0}{3}: {4}{0}{5}: {6}{0}{7}: {8}",
                        '\n',
                        LanguageManager.inst.gui_text[742],
                        a.parties[(int)a.party].data[0] >= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[746],
                        a.somethings[200] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[747],
                        (a.laws[19] >= 2 || a.prez_num != (int)a.party) && (a.laws[19] <= 2 || a.ministers[0].owner != (int)a.party) && (a.laws[19] != 2 || ((a.ministers[0].owner != (int)a.party) && (a.prez_num != (int)a.party))) ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[780],
                        a.date.Year != a.next_elections.Year ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 10)
                {
                    // n 10 (num 30): data[0] and admin of 250 each, the office-holding box, the
                    // non-election year, a box from system_text[155] that is green when laws[19]
                    // equals 2, and the office rule box.
                    vkl = string.Format("{1} - 25: {2}{0}{3} - 25: {4}{0}{5}: {6}{0}{7}: {8}{0}{9}: {10}{0}{11}: {12}",
                        '\n',
                        LanguageManager.inst.gui_text[742],
                        a.parties[(int)a.party].data[0] >= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[745],
                        a.parties[(int)a.party].admin >= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[748],
                        ((a.laws[19] > 2 && a.prez_num == (int)a.party) || (a.laws[19] < 2 && a.ministers[0].owner == (int)a.party) || (a.laws[19] == 2 && ((a.ministers[0].owner == (int)a.party) && (a.prez_num == (int)a.party)))) ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[780],
                        a.date.Year != a.next_elections.Year ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.system_text[155],
                        a.laws[19] == 2 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[747],
                        (a.laws[19] >= 2 || a.prez_num != (int)a.party) && (a.laws[19] <= 2 || a.ministers[0].owner != (int)a.party) && (a.laws[19] != 2 || a.ministers[0].owner != (int)a.party || a.prez_num != (int)a.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 11 && (int)a.party == 0)
                {
                    // n 11 for party index 0: data[0] 150 shown as 15, admin 500 shown as 50,
                    // smi_popularity, [719] and [720] clear and the year/month gate.
                    vkl = string.Format("{1} - 15: {2}{0}{3} - 50: {4}{0}{5}: {6}{0}{7}: {8}{0}{9}: {10}{0}{11}: {12}",
                        '\n',
                        LanguageManager.inst.gui_text[742],
                        a.parties[(int)a.party].data[0] >= 150 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[745],
                        a.parties[(int)a.party].admin >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[779],
                        a.parties[(int)a.party].smi_popularity ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[746],
                        a.somethings[719] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[1842],
                        a.somethings[720] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[828],
                        (a.date.Year > 1992 || a.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 11 && a.party == Party.communist)
                {
                    // n 11 for communists: labels show money 50, matching the 500 that
                    // ButtonChanges requires, plus flags [753] and [754].
                    vkl = string.Format("{1} - 25: {2}{0}{3} - 50: {4}{0}{5}: {6}{0}{7}: {8}{0}{9}: {10}{0}{11}: {12}",
                        '\n',
                        LanguageManager.inst.gui_text[742],
                        a.parties[(int)a.party].data[0] >= 150 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[743],
                        a.parties[(int)a.party].money >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[779],
                        a.parties[(int)a.party].smi_popularity ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[746],
                        a.somethings[754] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[1687],
                        a.somethings[753] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[828],
                        (a.date.Year > 1992 || a.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 11 && a.party == Party.conservative)
                {
                    // n 11 for conservatives: data[0] 250 and money 1500, shown as 25 and 150,
                    // smi_popularity and [726] clear.
                    vkl = string.Format("{1} - 25: {2}{0}{3} - 150: {4}{0}{5}: {6}{0}{7}: {8}",
                        '\n',
                        LanguageManager.inst.gui_text[742],
                        a.parties[(int)a.party].data[0] >= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[743],
                        a.parties[(int)a.party].money >= 1500 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[779],
                        a.parties[(int)a.party].smi_popularity ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[1686],
                        a.somethings[726] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 11 && a.party == Party.socialist)
                {
                    // n 11 for socialists: same lines as party 0's version with flags [741] and
                    // [742].
                    vkl = string.Format("{1} - 15: {2}{0}{3} - 50: {4}{0}{5}: {6}{0}{7}: {8}{0}{9}: {10}{0}{11}: {12}",
                        '\n',
                        LanguageManager.inst.gui_text[742],
                        a.parties[(int)a.party].data[0] >= 150 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[745],
                        a.parties[(int)a.party].admin >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[779],
                        a.parties[(int)a.party].smi_popularity ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[746],
                        a.somethings[742] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[1842],
                        a.somethings[741] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[828],
                        (a.date.Year > 1992 || a.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 12 && a.party == Party.socialist)
                {
                    // n 12 for socialists, num 32: flags [744] and [745] in place of [741] and
                    // [742].
                    vkl = string.Format("{1} - 15: {2}{0}{3} - 50: {4}{0}{5}: {6}{0}{7}: {8}{0}{9}: {10}{0}{11}: {12}",
                        '\n',
                        LanguageManager.inst.gui_text[742],
                        a.parties[(int)a.party].data[0] >= 150 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[745],
                        a.parties[(int)a.party].admin >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[779],
                        a.parties[(int)a.party].smi_popularity ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[746],
                        a.somethings[744] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[1687],
                        a.somethings[745] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[828],
                        (a.date.Year > 1992 || a.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 22 && (a.party == Party.nationalist && a.modifies[14] > 0))
                {
                    // n 22 (num 52) for nationalists with modifies[14] above 0: data[0] 750, money
                    // 500, smi_popularity and [749] clear.
                    vkl = string.Format("{1} - 75: {2}{0}{3} - 50: {4}{0}{5}: {6}{0}{7}: {8}",
                        '\n',
                        LanguageManager.inst.gui_text[742],
                        a.parties[(int)a.party].data[0] >= 750 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[743],
                        a.parties[(int)a.party].money >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[779],
                        a.parties[(int)a.party].smi_popularity ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[1686],
                        a.somethings[749] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 0)
                {
                    // n 0 (num 10): data[0] 500 shown as 50 and anti_actions above 0.
                    vkl = string.Format("{1} - 50: {2}{0}{3}: {4}",
                        '\n',
                        LanguageManager.inst.gui_text[742],
                        a.parties[(int)a.party].data[0] >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[749],
                        a.parties[(int)a.party].anti_actions > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 20 || n == 21)
                {
                    // n 20 and 21 (num 50 and 51): [236] below 2, money above 100 and the
                    // year/month gate, the same tests the action makes.
                    vkl = string.Format("{1}: {2}{0}{3} - 10: {4}{0}{5}: {6}",
                        '\n',
                        LanguageManager.inst.gui_text[824],
                        a.somethings[236] < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[743],
                        a.parties[(int)a.party].money > 100 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[828],
                        (a.date.Year > 1992 || a.date.Month > 3) ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 22)
                {
                    // n 22 for other parties: same first two lines, then a box green when
                    // modifies[45] is 1 or more.
                    vkl = string.Format("{1}: {2}{0}{3} - 10: {4}{0}{5} - 100.0: {6}",
                        '\n',
                        LanguageManager.inst.gui_text[824],
                        a.somethings[236] < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[743],
                        a.parties[(int)a.party].money > 100 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[826],
                        a.modifies[45] >= 1 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 23)
                {
                    // n 23 (num 53): [236] below 2, money above 50 and any of [233], [234], [235]
                    // at 1000.
                    vkl = string.Format("{1}: {2}{0}{3} - 5.0: {4}{0}{5}: {6}",
                        '\n',
                        LanguageManager.inst.gui_text[824],
                        a.somethings[236] < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[743],
                        a.parties[(int)a.party].money > 50 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[825],
                        (a.somethings[233] >= 1000 || a.somethings[234] >= 1000 || a.somethings[235] >= 1000) ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 6)
                {
                    // n 6 and 7 (num 21 and 22) have no checklist; antiak carries the toggle state
                    // of [198] or [199], gui_text[670] when positive and [671] otherwise.
                    if (a.somethings[198] > 0)
                    {
                        antiak = LanguageManager.inst.gui_text[670];
                    }
                    else
                    {
                        antiak = LanguageManager.inst.gui_text[671];
                    }
                }
                else if (n == 7)
                {
                    if (a.somethings[199] > 0)
                    {
                        antiak = LanguageManager.inst.gui_text[670];
                    }
                    else
                    {
                        antiak = LanguageManager.inst.gui_text[671];
                    }
                }

                // Template choice for tab 0, tried in order: the party-specific templates for n
                // 11, 12 and 22 first, then gui_text[707 + n] for n below 15 (n 3 reads 710),
                // [707] for 15–19, [822] for 20 and 21, and [823] for 23. Most templates also get
                // [195] / 10 and [197] / 10, so [195] of 35 appears as 3.5.
                if (n == 0)
                {
                    PopUpWindowManager.inst.Show(
                        string.Format(LanguageManager.inst.gui_text[718],
                            '\n',
                            vkl,
                            a.somethings[195] / 10.0f,
                            a.somethings[197] / 10.0f,
                            antiak,
                            fij));
                }
                else if (n == 11 && (int)a.party == 0)
                {
                    PopUpWindowManager.inst.Show(
                        string.Format(LanguageManager.inst.gui_text[1843],
                            '\n',
                            vkl,
                            a.somethings[195] / 10.0f,
                            a.somethings[197] / 10.0f,
                            antiak,
                            fij));
                }
                else if (n == 11 && (a.party == Party.conservative))
                {
                    PopUpWindowManager.inst.Show(
                        string.Format(LanguageManager.inst.gui_text[1859],
                            '\n',
                            vkl,
                            a.modifies[194],
                            a.somethings[195] / 10.0f,
                            a.somethings[197] / 10.0f,
                            antiak,
                            fij));
                }
                else if (n == 11 && (a.party == Party.socialist))
                {
                    PopUpWindowManager.inst.Show(
                        string.Format(LanguageManager.inst.gui_text[1886],
                            '\n',
                            vkl,
                            a.somethings[195] / 10.0f,
                            a.somethings[197] / 10.0f,
                            antiak,
                            fij));
                }
                else if (n == 12 && (a.party == Party.socialist))
                {
                    PopUpWindowManager.inst.Show(
                        string.Format(LanguageManager.inst.gui_text[1892],
                            '\n',
                            vkl,
                            a.somethings[195] / 10.0f,
                            a.somethings[197] / 10.0f,
                            antiak,
                            fij));
                }
                else if (n == 11 && (a.party == Party.communist))
                {
                    PopUpWindowManager.inst.Show(
                        string.Format(LanguageManager.inst.gui_text[1936],
                            '\n',
                            vkl,
                            a.somethings[195] / 10.0f,
                            a.somethings[197] / 10.0f,
                            antiak,
                            fij));
                }
                else if (n == 22 && (a.party == Party.nationalist && a.modifies[14] > 0))
                {
                    PopUpWindowManager.inst.Show(
                        string.Format(LanguageManager.inst.gui_text[1913],
                            '\n',
                            vkl,
                            a.modifies[202]));
                }
                else if(n < 15)
                {
                    PopUpWindowManager.inst.Show(
                        string.Format(LanguageManager.inst.gui_text[707 + n],
                            '\n',
                            vkl,
                            a.somethings[195] / 10.0f,
                            a.somethings[197] / 10.0f,
                            antiak,
                            fij));
                }
                else if(n >= 15 && n <= 19)
                {
                    PopUpWindowManager.inst.Show(
                        string.Format(LanguageManager.inst.gui_text[707],
                            '\n',
                            vkl,
                            a.somethings[195] / 10.0f,
                            a.somethings[197] / 10.0f,
                            antiak,
                            fij));
                }
                else if (n == 20)
                {
                    // n 20 and 21 name the first and second of the player party's three
                    // consecutive entries, 797 + 3p and 798 + 3p; party index 2 reads 803 and 804.
                    PopUpWindowManager.inst.Show(
                        string.Format(LanguageManager.inst.gui_text[822],
                            '\n',
                            vkl,
                            LanguageManager.inst.gui_text[797 + ((int)a.party) * 3]));
                }
                else if (n == 21)
                {
                    PopUpWindowManager.inst.Show(
                        string.Format(LanguageManager.inst.gui_text[822],
                            '\n',
                            vkl,
                            LanguageManager.inst.gui_text[798 + ((int)a.party) * 3]));
                }
                else if (n == 23)
                {
                    // n 23 passes the raw [236] count, the number of num 53 successes so far.
                    PopUpWindowManager.inst.Show(
                        string.Format(LanguageManager.inst.gui_text[823],
                            '\n',
                            vkl,
                            a.somethings[236]));
                }
            }
            else if (selected_type == 1)
            {
                // qwe is the somethings[287] level shown beside gui_text[1143], divided by 10 when
                // printed: num 40 gives 24 + 20 = 44, shown as 4.4. The socialist form doubles
                // only the group term, 24 + 40 = 64 for num 40.
                int qwe = 0;
                if (a.party != Party.socialist)
                {
                    qwe = 24 + ((num/10) * 5);
                }
                else
                {
                    qwe = 24 + ((num/10) * 5) * 2;
                }
                // n 0 (num 10): money and admin at 50 each, shown as 5.0, or 100 each, shown as
                // 10.0, for socialists.
                if (n == 0)
                {
                    if (a.party != Party.socialist)
                    {
                        vkl = string.Format("{1} - 5.0: {2}{0}{3} - 5.0: {4}",
                            '\n',
                            LanguageManager.inst.gui_text[743],
                            a.parties[(int)a.party].money >= 50 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[745],
                            a.parties[(int)a.party].admin >= 50 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    else
                    {
                        vkl = string.Format("{1} - 10.0: {2}{0}{3} - 10.0: {4}",
                            '\n',
                            LanguageManager.inst.gui_text[743],
                            a.parties[(int)a.party].money >= 100 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[745],
                            a.parties[(int)a.party].admin >= 100 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }

                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1145], '\n', vkl));
                }
                else if (n == 1)
                {
                    if (a.party != Party.socialist)
                    {
                        // Two-step build: the money line is made first and then placed under the
                        // somethings[287] line, so the [287] requirement prints above it.
                        vkl = string.Format("{1} - 10.0: {2}",
                                '\n',
                                LanguageManager.inst.gui_text[743],
                                a.parties[(int)a.party].money >= 100 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        vkl = string.Format("{1} - 3.4: {2}{0}{3}",
                                '\n',
                                LanguageManager.inst.gui_text[1143],
                                a.somethings[287] > 33 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                vkl);
                    }
                    else
                    {
                        vkl = string.Format("{1} - 20.0: {2}",
                                '\n',
                                LanguageManager.inst.gui_text[743],
                                a.parties[(int)a.party].money >= 200 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        vkl = string.Format("{1} - 6.6: {2}{0}{3}",
                                '\n',
                                LanguageManager.inst.gui_text[1143],
                                 a.somethings[287] > 66 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                vkl);
                    }

                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1168], '\n', vkl));
                }
                else if (n == 12 && (a.modifies[9] == 2) && ((int)a.party == 0))
                {
                    // Party 0 with modifies[9] equal to 2, num 32: admin 250, data[0] 150, flags
                    // [721] and [722], [204] above 0 and the year/month gate.
                    vkl = string.Format("{3}: - 15.0: {4}{0}{1} - 25.0: {2}{0}{5}: {6}{0}{9}: {10}{0}{7}: {8}{0}{11}: {12}",
                            '\n',
                            LanguageManager.inst.gui_text[745],
                            a.parties[(int)a.party].admin >= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[742],
                            a.parties[(int)a.party].data[0] >= 150 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1687],
                            a.somethings[722] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[746],
                            a.somethings[721] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>,",
                            LanguageManager.inst.gui_text[828],
                            (a.date.Year > 1992 || a.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1845], '\n', vkl));
                }
                else if (n == 12 && (a.party == Party.nationalist))
                {
                    // Nationalist n 12 (num 32): data[0] 500 shown as 50, somethings[287] 250
                    // shown as 25, flag [750], modifies[203] at or below 0 or above 5, [204], the
                    // year/month gate and modifies[95] other than 2.
                    vkl = string.Format("{3}: - 50.0: {4}{0}{13} - 25.0: {14}{0}{5}: {6}{0}{9}: {10}{0}{11}: {12}{0}{15}: {16}",
                            '\n',
                            LanguageManager.inst.gui_text[745],
                            a.parties[(int)a.party].admin >= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[742],
                            a.parties[(int)a.party].data[0] >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1842],
                            a.somethings[750] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[746],
                            a.modifies[203] <= 0 || a.modifies[203] > 5 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[828],
                            (a.date.Year > 1992 || a.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1762],
                            a.somethings[287] >= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1928],
                            a.modifies[95] != 2 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1926], '\n', vkl));
                }
                else if (n == 12 && (a.party == Party.communist))
                {
                    // Communist n 12 uses the same lines and template 1926 as the nationalist
                    // version.
                    vkl = string.Format("{3}: - 50.0: {4}{0}{13} - 25.0: {14}{0}{5}: {6}{0}{9}: {10}{0}{11}: {12}{0}{15}: {16}",
                            '\n',
                            LanguageManager.inst.gui_text[745],
                            a.parties[(int)a.party].admin >= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[742],
                            a.parties[(int)a.party].data[0] >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1842],
                            a.somethings[750] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[746],
                            a.modifies[203] <= 0 || a.modifies[203] > 5 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[828],
                            (a.date.Year > 1992 || a.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1762],
                            a.somethings[287] >= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1928],
                            a.modifies[95] != 2 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1926], '\n', vkl));
                }
                else if (n == 19 && (a.party == Party.nationalist) && (a.modifies[14] > 0))
                {
                    // Nationalist n 19 (num 44) with modifies[14] above 0: money 250, data[0] 750,
                    // flag [751], modifies[204] at or below 0 or above 5, [204], the year/month
                    // gate and somethings[287] 250.
                    vkl = string.Format("{3}: - 75.0: {4}{0}{13} - 25.0: {14}{0}{5}: {6}{0}{9}: {10}{0}{7}: {8}{0}{11}: {12}",
                            '\n',
                            LanguageManager.inst.gui_text[743],
                            a.parties[(int)a.party].money >= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[742],
                            a.parties[(int)a.party].data[0] >= 750 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1842],
                            a.somethings[751] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[746],
                            a.modifies[204] <= 0 || a.modifies[204] > 5 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[828],
                            (a.date.Year > 1992 || a.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1762],
                            a.somethings[287] >= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1927], '\n', vkl));
                }
                else if (n == 19 && (a.modifies[9] == 1) && ((int)a.party == 0))
                {
                    // Party 0 with modifies[9] equal to 1, num 44: admin 450, data[0] 250, flags
                    // [723] and [724], [204], the year/month gate and laws[2] other than 4.
                    vkl = string.Format("{3}: - 75.0: {4}{0}{1} - 45.0: {2}{0}{5}: {6}{0}{9}: {10}{0}{7}: {8}{0}{11}: {12}{0}{13}: {14}",
                            '\n',
                            LanguageManager.inst.gui_text[745],
                            a.parties[(int)a.party].admin >= 450 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[742],
                            a.parties[(int)a.party].data[0] >= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1687],
                            a.somethings[724] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[746],
                            a.somethings[723] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>,",
                            LanguageManager.inst.gui_text[828],
                            (a.date.Year > 1992 || a.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>,",
                            LanguageManager.inst.gui_text[1848],
                            a.laws[2] != 4 ? " <color=green>☑</color>" : " <color=red>☐</color>,");
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1847], '\n', vkl));
                }
                else if (n == 19 && (a.party == Party.conservative))
                {
                    // Conservative n 19 (num 44): money 300, data[0] 250, flags [727] and [728],
                    // somethings[287] above 250, [204], the modifies[120]/[124]/[125]/[126] box
                    // and the year/month gate.
                    vkl = string.Format("{3}: - 25.0: {4}{0}{1} - 30.0: {2}{0}{9}: - 25.0: {10}{0}{5}: {6}{0}{7}: {8}{0}{11}: {12}{0}{13}: {14}{0}{15}: {16}",
                            '\n',
                            LanguageManager.inst.gui_text[743],
                            a.parties[(int)a.party].money >= 300 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[742],
                            a.parties[(int)a.party].data[0] >= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[746],
                            a.somethings[727] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1842],
                            a.somethings[728] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1762],
                            a.somethings[287] > 250 ? " <color=green>☑</color>" : " <color=red>☐</color>,",
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>,",
                            LanguageManager.inst.gui_text[1861],
                            (a.modifies[120] <= 0 || a.modifies[124] <= 0 || a.modifies[125] <= 0 || a.modifies[126] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>,",
                            LanguageManager.inst.gui_text[828],
                            (a.date.Year > 1992 || a.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1862], '\n', vkl));
                }
                else if (n == 12 && (a.party == Party.communist))
                {
                    vkl = string.Format("{3}: - 25.0: {4}{0}{1} - 30.0: {2}{0}{9}: - 25.0: {10}{0}{5}: {6}{0}{7}: {8}{0}{11}: {12}{0}{13}: {14}",
                            '\n',
                            LanguageManager.inst.gui_text[743],
                            a.parties[(int)a.party].money >= 300 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[742],
                            a.parties[(int)a.party].data[0] >= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[746],
                            a.somethings[727] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1842],
                            a.somethings[728] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1762],
                            a.somethings[287] > 250 ? " <color=green>☑</color>" : " <color=red>☐</color>,",
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>,",
                            LanguageManager.inst.gui_text[1861],
                            (a.modifies[120] <= 0 || a.modifies[124] <= 0 || a.modifies[125] <= 0 || a.modifies[126] <= 0) ? " <color=green>☑</color>" : " <color=red>☐</color>,",
                            LanguageManager.inst.gui_text[828],
                            (a.date.Year > 1992 || a.date.Month >= 4) ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1862], '\n', vkl));
                }
                else if (n == 5)
                {
                    if (a.party != Party.socialist)
                    {
                        // n 5 (num 20): money 10, or 20 for socialists, [204] above 0 and [203]
                        // clear.
                        vkl = string.Format("{3}: {4}{0}{5}: {6}",
                            '\n',
                            LanguageManager.inst.gui_text[743],
                            a.parties[(int)a.party].money >= 10 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[746],
                            a.somethings[203] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    else
                    {
                        vkl = string.Format("{3}: {4}{0}{5}: {6}",
                            '\n',
                            LanguageManager.inst.gui_text[743],
                            a.parties[(int)a.party].money >= 20 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[746],
                            a.somethings[203] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }

                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[721], '\n', vkl));
                }
                else if (n == 6)
                {
                    if (a.party != Party.socialist)
                    {
                        // n 6 (num 21): [204] above 0 and money 50 or 100, shown as 5.0 or 10.0.
                        vkl = string.Format("{1}: {2}{0}{3} - 5.0: {4}",
                            '\n',
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[743],
                            a.parties[(int)a.party].money >= 50 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    else
                    {
                        vkl = string.Format("{1}: {2}{0}{3} - 10.0: {4}",
                            '\n',
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[743],
                            a.parties[(int)a.party].money >= 100 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[789], '\n', vkl));
                }
                else if (n == 21)
                {
                    // n 21 to 24 (num 51–54) share one build: [204] and somethings[231] at 500
                    // (1000 for socialists), then that string placed under the somethings[287]
                    // line, which shows qwe for other parties and a fixed 6.6 for socialists.
                    if (a.party != Party.socialist)
                    {
                        vkl = string.Format("{1}: {2}{0}{3} - 50: {4}",
                            '\n',
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[784],
                            a.somethings[231] >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        vkl = string.Format("{1} - {4}: {2}{0}{3}",
                            '\n',
                            LanguageManager.inst.gui_text[1143],
                            a.somethings[287] > 66 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            vkl,
                            qwe/10.0f);
                    }
                    else
                    {
                        vkl = string.Format("{1}: {2}{0}{3} - 100: {4}",
                            '\n',
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[784],
                            a.somethings[231] >= 1000 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        vkl = string.Format("{1} - 6.6: {2}{0}{3}",
                            '\n',
                            LanguageManager.inst.gui_text[1143],
                            a.somethings[287] > 66 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            vkl,
                            qwe/10.0f);
                    }
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[790], '\n', vkl));
                }
                else if (n == 22)
                {
                    if (a.party != Party.socialist)
                    {
                        vkl = string.Format("{1}: {2}{0}{3} - 50: {4}",
                            '\n',
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[784],
                            a.somethings[231] >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        vkl = string.Format("{1} - {4}: {2}{0}{3}",
                            '\n',
                            LanguageManager.inst.gui_text[1143],
                            a.somethings[287] > 66 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            vkl,
                            qwe/10.0f);
                    }
                    else
                    {
                        vkl = string.Format("{1}: {2}{0}{3} - 100: {4}",
                            '\n',
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[784],
                            a.somethings[231] >= 1000 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        vkl = string.Format("{1} - 6.6: {2}{0}{3}",
                            '\n',
                            LanguageManager.inst.gui_text[1143],
                            a.somethings[287] > 66 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            vkl,
                            qwe/10.0f);
                    }
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[791], '\n', vkl));
                }
                else if (n == 23)
                {
                    if (a.party != Party.socialist)
                    {
                        vkl = string.Format("{1}: {2}{0}{3} - 50: {4}",
                            '\n',
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[784],
                            a.somethings[231] >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        vkl = string.Format("{1} - {4}: {2}{0}{3}",
                            '\n',
                            LanguageManager.inst.gui_text[1143],
                            a.somethings[287] > 66 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            vkl,
                            qwe/10.0f);
                    }
                    else
                    {
                        vkl = string.Format("{1}: {2}{0}{3} - 100: {4}",
                            '\n',
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[784],
                            a.somethings[231] >= 1000 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        vkl = string.Format("{1} - 6.6: {2}{0}{3}",
                            '\n',
                            LanguageManager.inst.gui_text[1143],
                            a.somethings[287] > 66 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            vkl,
                            qwe/10.0f);
                    }
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[792], '\n', vkl));
                }
                else if (n == 24)
                {
                    if (a.party != Party.socialist)
                    {
                        vkl = string.Format("{1}: {2}{0}{3} - 50: {4}",
                            '\n',
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[784],
                            a.somethings[231] >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        vkl = string.Format("{1} - {4}: {2}{0}{3}",
                            '\n',
                            LanguageManager.inst.gui_text[1143],
                            a.somethings[287] > 66 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            vkl,
                            qwe/10.0f);
                    }
                    else
                    {
                        vkl = string.Format("{1}: {2}{0}{3} - 100: {4}",
                            '\n',
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[784],
                            a.somethings[231] >= 1000 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        vkl = string.Format("{1} - 6.6: {2}{0}{3}",
                            '\n',
                            LanguageManager.inst.gui_text[1143],
                            a.somethings[287] > 66 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            vkl,
                            qwe/10.0f);
                    }
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[793], '\n', vkl));
                }
                else if (n == 11)
                {
                    // n 11 (num 31): admin, [204], the anti_actions limit (below 2, or below 4
                    // with label gui_text[1831] for nationalists) and [196] clear.
                    if (a.party != Party.socialist)
                    {
                        if (a.party != Party.nationalist)
                        {
                            vkl = string.Format("{0}{3}: {4}{0}{5}: {6}{0}{7}: {8}",
                                '\n',
                                LanguageManager.inst.gui_text[745],
                                a.parties[(int)a.party].admin >= 50 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[751],
                                a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[750],
                                a.parties[(int)a.party].anti_actions < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[746],
                                a.somethings[196] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }
                        else
                        {
                            vkl = string.Format("{0}{3}: {4}{0}{5}: {6}{0}{7}: {8}",
                                '\n',
                                LanguageManager.inst.gui_text[745],
                                a.parties[(int)a.party].admin >= 50 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[751],
                                a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[1831],
                                a.parties[(int)a.party].anti_actions < 4 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[746],
                                a.somethings[196] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }
                    }
                    else
                    {
                        vkl = string.Format("{3}: {4}{0}{5}: {6}{0}{7}: {8}",
                            '\n',
                            LanguageManager.inst.gui_text[745],
                            a.parties[(int)a.party].admin >= 100 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[750],
                            a.parties[(int)a.party].anti_actions < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[746],
                            a.somethings[196] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        vkl = string.Format("{3}",
                            '\n',
                            LanguageManager.inst.gui_text[1143],
                            a.somethings[287] > 66 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            vkl,
                            qwe/10.0f);
                    }
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[719], '\n', vkl));
                }
                else if (n == 10)
                {
                    // n 10 (num 30): money 10 (20 for socialists), [204] still at or below 0 and
                    // the anti_actions limit; antiak then shows whether [204] is already set.
                    if (a.party != Party.socialist)
                    {
                        if (a.party != Party.nationalist)
                        {
                            vkl = string.Format("{1} - 1.0: {2}{0}{3}: {4}{0}{5}: {6}",
                                '\n',
                                LanguageManager.inst.gui_text[743],
                                a.parties[(int)a.party].money >= 10 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[746],
                                a.somethings[204] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[750],
                                a.parties[(int)a.party].anti_actions < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }
                        else
                        {
                            vkl = string.Format("{1} - 1.0: {2}{0}{3}: {4}{0}{5}: {6}",
                                '\n',
                                LanguageManager.inst.gui_text[743],
                                a.parties[(int)a.party].money >= 10 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[746],
                                a.somethings[204] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[1831],
                                a.parties[(int)a.party].anti_actions < 4 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }
                    }
                    else
                    {
                        vkl = string.Format("{1} - 2.0: {2}{0}{3}: {4}{0}{5}: {6}",
                            '\n',
                            LanguageManager.inst.gui_text[743],
                            a.parties[(int)a.party].money >= 20 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[746],
                            a.somethings[204] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[750],
                            a.parties[(int)a.party].anti_actions < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    if (a.somethings[204] > 0)
                    {
                        antiak = LanguageManager.inst.gui_text[670];
                    }
                    else
                    {
                        antiak = LanguageManager.inst.gui_text[671];
                    }
                    // Template 722 receives [195] divided by 10 and [197] unscaled.
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[722],
                        '\n',
                        vkl,
                        a.somethings[195] / 10.0f,
                        a.somethings[197],
                        antiak));
                }
                else if (n == 15)
                {
                    // n 15 (num 40): office rule, [204], anti_actions limit and the year/month
                    // gate, then the somethings[287] line with qwe.
                    if (a.party != Party.socialist)
                    {
                        if (a.party != Party.nationalist)
                        {
                            vkl = string.Format("{1}: {2}{0}{3}: {4}{0}{5}: {6}{0}{7}: {8}",
                                '\n',
                                LanguageManager.inst.gui_text[747],
                                (a.laws[19] >= 2 || a.prez_num != (int)a.party) && (a.laws[19] <= 2 || a.ministers[0].owner != (int)a.party) && (a.laws[19] != 2 || a.ministers[0].owner != (int)a.party || a.prez_num != (int)a.party) ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[751],
                                a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[750],
                                a.parties[(int)a.party].anti_actions < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[828],
                                ((a.date.Year > 1992 || a.date.Month > 3)) ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }
                        else
                        {
                            vkl = string.Format("{1}: {2}{0}{3}: {4}{0}{5}: {6}{0}{7}: {8}",
                                '\n',
                                LanguageManager.inst.gui_text[747],
                                (a.laws[19] >= 2 || a.prez_num != (int)a.party) && (a.laws[19] <= 2 || a.ministers[0].owner != (int)a.party) && (a.laws[19] != 2 || a.ministers[0].owner != (int)a.party || a.prez_num != (int)a.party) ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[751],
                                a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[1831],
                                a.parties[(int)a.party].anti_actions < 4 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[828],
                                ((a.date.Year > 1992 || a.date.Month > 3)) ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }
                        vkl = string.Format("{1} - {4}: {2}{0}{3}",
                            '\n',
                            LanguageManager.inst.gui_text[1143],
                            a.somethings[287] > (24 + ((num/10) * 5)) ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            vkl,
                            qwe/10.0f);
                    }
                    else
                    {
                        vkl = string.Format("{1}: {2}{0}{3}: {4}{0}{5}: {6}{0}{7}: {8}",
                            '\n',
                            LanguageManager.inst.gui_text[747],
                            (a.laws[19] >= 2 || a.prez_num != (int)a.party) && (a.laws[19] <= 2 || a.ministers[0].owner != (int)a.party) && (a.laws[19] != 2 || a.ministers[0].owner != (int)a.party || a.prez_num != (int)a.party) ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[750],
                            a.parties[(int)a.party].anti_actions < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[828],
                            ((a.date.Year > 1992 || a.date.Month > 3)) ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        vkl = string.Format("{1} - 6.6: {2}{0}{3}",
                            '\n',
                            LanguageManager.inst.gui_text[1143],
                            a.somethings[287] > 66 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            vkl,
                            qwe/10.0f);
                    }
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[723], '\n', vkl));
                }
                else if (n == 16)
                {
                    // n 16 (num 41): [205] clear, [204] and the anti_actions limit, then the
                    // somethings[287] line.
                    if (a.party != Party.socialist)
                    {
                        if (a.party != Party.nationalist)
                        {
                            vkl = string.Format("{1}: {2}{0}{3}: {4}{0}{5}: {6}",
                                '\n',
                                LanguageManager.inst.gui_text[746],
                                a.somethings[205] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[751],
                                a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[750],
                                a.parties[(int)a.party].anti_actions < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }
                        else
                        {
                            vkl = string.Format("{1}: {2}{0}{3}: {4}{0}{5}: {6}",
                                '\n',
                                LanguageManager.inst.gui_text[746],
                                a.somethings[205] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[751],
                                a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[1831],
                                a.parties[(int)a.party].anti_actions < 4 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }
                        vkl = string.Format("{1} - {4}: {2}{0}{3}",
                            '\n',
                            LanguageManager.inst.gui_text[1143],
                            a.somethings[287] > (24 + ((num/10) * 5)) ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            vkl,
                            qwe/10.0f);
                    }
                    else
                    {
                        vkl = string.Format("{1}: {2}{0}{3}: {4}{0}{5}: {6}",
                            '\n',
                            LanguageManager.inst.gui_text[746],
                            a.somethings[205] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[750],
                            a.parties[(int)a.party].anti_actions < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        vkl = string.Format("{1} - 6.6: {2}{0}{3}",
                            '\n',
                            LanguageManager.inst.gui_text[1143],
                            a.somethings[287] > 66 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            vkl,
                            qwe/10.0f);
                    }
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[724], '\n', vkl));
                }
                else if (n == 17)
                {
                    // n 17 (num 42): [206] clear, [204] and the anti_actions limit; no
                    // somethings[287] line, since num 42 is exempt from that gate.
                    if (a.party != Party.nationalist)
                    {
                        vkl = string.Format("{1}: {2}{0}{3}: {4}{0}{5}: {6}",
                            '\n',
                            LanguageManager.inst.gui_text[746],
                            a.somethings[206] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[750],
                            a.parties[(int)a.party].anti_actions < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    else
                    {
                        vkl = string.Format("{1}: {2}{0}{3}: {4}{0}{5}: {6}",
                            '\n',
                            LanguageManager.inst.gui_text[746],
                            a.somethings[206] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1831],
                            a.parties[(int)a.party].anti_actions < 4 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[725], '\n', vkl));
                }
                else if (n == 18)
                {
                    // n 18 (num 43): [204] and the anti_actions limit, then the somethings[287]
                    // line added in the block below.
                    if (a.party != Party.nationalist)
                    {
                        vkl = string.Format("{0}{2}: {3}{0}{4}: {5}",
                            '\n',
                            antiak,
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[750],
                            a.parties[(int)a.party].anti_actions < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    else
                    {
                        vkl = string.Format("{0}{2}: {3}{0}{4}: {5}",
                            '\n',
                            antiak,
                            LanguageManager.inst.gui_text[751],
                            a.somethings[204] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1831],
                            a.parties[(int)a.party].anti_actions < 4 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }

                    if (a.party != Party.socialist)
                    {
                        vkl = string.Format("{1} - {4}: {2}{0}{3}",
                            '\n',
                            LanguageManager.inst.gui_text[1143],
                            a.somethings[287] > (24 + ((num/10) * 5)) ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            vkl,
                            qwe/10.0f);
                    }
                    else
                    {
                        vkl = string.Format("{1} - 6.6: {2}{0}{3}",
                            '\n',
                            LanguageManager.inst.gui_text[1143],
                            a.somethings[287] > 66 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            vkl,
                            qwe/10.0f);
                    }

                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1561], '\n', vkl));
                }
                else if (n == 20)
                {
                    // n 20 (num 50): office rule and an anti_actions limit of below 1, or below 2
                    // with label gui_text[1832] for nationalists, then the somethings[287] line.
                    if (a.party != Party.nationalist)
                    {
                        vkl = string.Format("{1}: {2}{0}{3}: {4}",
                            '\n',
                            LanguageManager.inst.gui_text[747],
                            (a.laws[19] >= 2 || a.prez_num != (int)a.party) && (a.laws[19] <= 2 || a.ministers[0].owner != (int)a.party) && (a.laws[19] != 2 || a.ministers[0].owner != (int)a.party || a.prez_num != (int)a.party) ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1555],
                            a.parties[(int)a.party].anti_actions < 1 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    else
                    {
                        vkl = string.Format("{1}: {2}{0}{3}: {4}",
                            '\n',
                            LanguageManager.inst.gui_text[747],
                            (a.laws[19] >= 2 || a.prez_num != (int)a.party) && (a.laws[19] <= 2 || a.ministers[0].owner != (int)a.party) && (a.laws[19] != 2 || a.ministers[0].owner != (int)a.party || a.prez_num != (int)a.party) ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1832],
                            a.parties[(int)a.party].anti_actions < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }

                    if (a.party != Party.socialist)
                    {
                        vkl = string.Format("{1} - {4}: {2}{0}{3}",
                            '\n',
                            LanguageManager.inst.gui_text[1143],
                            a.somethings[287] > (24 + ((num/10) * 5)) ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            vkl,
                            qwe/10.0f);
                    }
                    else
                    {
                        vkl = string.Format("{1} - 6.6: {2}{0}{3}",
                            '\n',
                            LanguageManager.inst.gui_text[1143],
                            a.somethings[287] > 66 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            vkl,
                            qwe/10.0f);
                    }

                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[720], '\n', vkl));
                }
            }
            else if (selected_type == 2)
            {
                // Tab 2 starts antiak as null; string.Format prints a null argument as an empty
                // string, so templates still format when no toggle text is set.
                antiak = null;
                if (n == 4)
                {
                    // n 4 (num 14): data[0] shown as 10.0 and a choice stored in somethings[207].
                    vkl = string.Format("{1} - 10.0: {2}{0}{3}: {4}",
                        '\n',
                        LanguageManager.inst.gui_text[742],
                        a.parties[(int)a.party].data[0] >= 50 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[746],
                        a.somethings[207] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 5)
                {
                    // n 5 (num 20): data[0] and money, shown as 5.0 and 1.0.
                    vkl = string.Format("{1} - 5.0: {2}{0}{3} - 1.0: {4}",
                        '\n',
                        LanguageManager.inst.gui_text[742],
                        a.parties[(int)a.party].data[0] >= 50 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[743],
                        a.parties[(int)a.party].money >= 10 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 6)
                {
                    vkl = string.Format("{1} - 1.0: {2}",
                        '\n',
                        LanguageManager.inst.gui_text[743],
                        a.parties[(int)a.party].money >= 10 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 7)
                {
                    // n 7 (num 22): green only while smi_popularity is still false.
                    vkl = string.Format("{1}: {2}",
                        '\n',
                        LanguageManager.inst.gui_text[744],
                        !a.parties[(int)a.party].smi_popularity ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 10)
                {
                    // n 10 (num 30): data[0] 150, money 10 and [208] clear.
                    vkl = string.Format("{1} - 15: {2}{0}{3} - 1.0: {4}{0}{5}: {6}",
                        '\n',
                        LanguageManager.inst.gui_text[742],
                        a.parties[(int)a.party].data[0] >= 150 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[743],
                        a.parties[(int)a.party].money >= 10 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[746],
                        a.somethings[208] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n == 20)
                {
                    // n 20 (num 50): data[0] 300 shown as 30, non-election year and the office
                    // rule; the country line added next follows the same choice split as the
                    // action, countries[0] for choices up to 2 and countries[1] otherwise.
                    vkl = string.Format("{1} - 30: {2}{0}{3}: {4}{0}{5}: {6}",
                        '\n',
                        LanguageManager.inst.gui_text[742],
                        a.parties[(int)a.party].data[0] >= 300 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[780],
                        a.date.Year != a.next_elections.Year ? " <color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[747],
                        (a.laws[19] >= 2 || a.prez_num != (int)a.party) && (a.laws[19] <= 2 || a.ministers[0].owner != (int)a.party) && (a.laws[19] != 2 || a.ministers[0].owner != (int)a.party || a.prez_num != (int)a.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");

                    if (a.somethings[207] <= 2)
                    {
                        vkl = string.Format("{1}{0}{2} - 50: {3}",
                            '\n',
                            vkl,
                            LanguageManager.inst.gui_text[1014],
                            a.countries[0].data[0] >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    else
                    {
                        vkl = string.Format("{1}{0}{2} - 50: {3}",
                            '\n',
                            vkl,
                            LanguageManager.inst.gui_text[1013],
                            a.countries[1].data[0] >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                }
                else if (a.party == Party.socialist && 
                         ((n == 21 && a.modifies[13] == 1) || (n == 23 && a.modifies[13] == 2)))
                {
                    // Socialist n 21 or n 23, picked by modifies[13]: the choice-range box, the
                    // [747] state and the 1000 influence line, shown as 100; antiak then reports
                    // whether [747] is set.
                    if ((n == 21 && a.modifies[13] == 1) || (n == 23 && a.modifies[13] == 2))
                    {
                        vkl = string.Format("{1}: {2}{0}{5} - 100:{6}",
                            '\n',
                            a.modifies[13] == 1 ? LanguageManager.inst.gui_text[1900] : LanguageManager.inst.gui_text[1901],
                            (a.somethings[207] < 3 && a.modifies[13] == 1) || (a.somethings[207] > 2 && a.modifies[13] == 2) ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1896],
                            a.somethings[747] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                            LanguageManager.inst.gui_text[1899],
                            (a.parties[(int)a.party].data[2] >= 1000 && a.modifies[13] == 1) || (a.parties[(int)a.party].data[1] >= 1000 && a.modifies[13] == 2) ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    if (a.somethings[747] > 0)
                    {
                        antiak = LanguageManager.inst.gui_text[670];
                    }
                    else
                    {
                        antiak = LanguageManager.inst.gui_text[671];
                    }
                }
                else if (n == 22)
                {
                    // n 22 (num 52): a choice stored, the matching influence value at 1000 and
                    // [729] clear.
                    vkl = string.Format("{1}: {2}{0}{3} - 100: {4}{0}{5}: {6}",
                        '\n',
                        LanguageManager.inst.gui_text[1864],
                        a.somethings[207] > 0 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[1865],
                        (((a.somethings[207] == 1 || a.somethings[207] == 2) && a.parties[(int)a.party].data[2] >= 1000) || ((a.parties[(int)a.party].data[1] >= 1000) && ((a.somethings[207] == 3) || (a.somethings[207] == 4)))) ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[1687],
                        a.somethings[729] <= 0 ? "<color=green>☑</color>" : " <color=red>☐</color>");
                }
                // Group-1 choices: antiak reads gui_text[670] for the button equal to the stored
                // somethings[207] and [671] for the others; n 0–2 also get the gui_text[934] line
                // for their [432 + n] slot.
                if (n < 4)
                {
                    if (a.somethings[207] == n + 1)
                    {
                        antiak = LanguageManager.inst.gui_text[670];
                    }
                    else
                    {
                        antiak = LanguageManager.inst.gui_text[671];
                    }

                    if (n < 3)
                    {
                        vkl = string.Format(LanguageManager.inst.gui_text[934], a.somethings[432 + n] >= 1 ? "<color=green>☑</color>" : " <color=red>☐</color>");
                    }
                }
                // Template index uses the same compaction as the labels in RepaintButton: n below
                // 8 reads 726 + n, n 10–11 read 726 + n - 2 and n 15–20 read 726 + n - 5, so n 15
                // gives 736.
                if (n < 8)
                {
                    PopUpWindowManager.inst.Show(
                        string.Format(LanguageManager.inst.gui_text[726 + n],
                            '\n',
                            vkl,
                            a.somethings[195] / 10.0f,
                            a.somethings[197],
                            antiak));
                }
                else if (n > 9 && n < 12)
                {
                    PopUpWindowManager.inst.Show(
                        string.Format(LanguageManager.inst.gui_text[726 + (n - 2)],
                            '\n',
                            vkl,
                            a.somethings[195] / 10.0f,
                            a.somethings[197],
                            antiak));
                }
                else if (n > 14 && n <= 20)
                {
                    PopUpWindowManager.inst.Show(
                        string.Format(LanguageManager.inst.gui_text[726 + (n - 5)],
                            '\n',
                            vkl,
                            a.somethings[195] / 10.0f,
                            a.somethings[197],
                            antiak));
                }
                else if (n == 22 && a.party == Party.liberal)
                {
                    PopUpWindowManager.inst.Show(
                        string.Format(LanguageManager.inst.gui_text[1866],
                            '\n',
                            vkl,
                            a.somethings[195] / 10.0f,
                            a.somethings[197],
                            antiak));
                }
                else if (n == 21 && a.party == Party.socialist && a.modifies[13] == 1)
                {
                    PopUpWindowManager.inst.Show(
                        string.Format(LanguageManager.inst.gui_text[1897],
                            '\n',
                            vkl,
                            a.somethings[195] / 10.0f,
                            a.somethings[197],
                            antiak));
                }
                else if (n == 23 && a.party == Party.socialist && a.modifies[13] == 2)
                {
                    PopUpWindowManager.inst.Show(
                        string.Format(LanguageManager.inst.gui_text[1898],
                            '\n',
                            vkl,
                            a.somethings[195] / 10.0f,
                            a.somethings[197],
                            antiak));
                }
                else if (n == 12 && a.party == Party.communist)
                {
                    PopUpWindowManager.inst.Show(
                        string.Format(LanguageManager.inst.gui_text[1938],
                            '\n',
                            vkl,
                            a.somethings[195] / 10.0f,
                            a.somethings[197],
                            antiak));
                }
            }
            else if (selected_type == 3)
            {
                // Tab 3: with a target set, the first button's text comes from template 2142 with
                // the target box.
                if (n == 0 && a.somethings[587] >= 0)
                {
                    vkl = string.Format(LanguageManager.inst.gui_text[2142],
                        '\n',
                        LanguageManager.inst.gui_text[1676],
                        a.somethings[587] >= 0 ? "<color=green>☑</color>" : " <color=red>☐</color>");
                }
                else if (n < 7 || (n > 9 && n < 20))
                {
                    // Other descriptions come from gui_text[1652 + n] for n 0–6 and 10–19, [1651 +
                    // n] for 21 and up (n 21 reads 1672) and [1692] for n 20; each template
                    // receives a name or "" at {0} and the newline at {1}.
                    vkl = string.Format(LanguageManager.inst.gui_text[1652 + n], "", '\n');
                }
                else if (n > 20)
                {
                    vkl = string.Format(LanguageManager.inst.gui_text[1651 + n], "", '\n');
                }
                else if (n == 20)
                {
                    vkl = string.Format(LanguageManager.inst.gui_text[1692], "", '\n');
                }
                else if (n == 7)
                {
                    // n 7 to 9 insert the target's first, second or third name entry (797, 798 or
                    // 799 + 3 × target), or "-" with no target; n 9 names only target 0.
                    if (a.somethings[587] == 0)
                    {
                        vkl = string.Format(LanguageManager.inst.gui_text[1652 + n], LanguageManager.inst.gui_text[797], '\n');
                    }
                    else if (a.somethings[587] > 0)
                    {
                        vkl = string.Format(LanguageManager.inst.gui_text[1652 + n], LanguageManager.inst.gui_text[797 + (a.somethings[587] * 3)], '\n');
                    }
                    else
                    {
                        vkl = string.Format(LanguageManager.inst.gui_text[1652 + n], "-", '\n');
                    }
                }
                else if (n == 8)
                {
                    if (a.somethings[587] == 0)
                    {
                        vkl = string.Format(LanguageManager.inst.gui_text[1652 + n], LanguageManager.inst.gui_text[798], '\n');
                    }
                    else if (a.somethings[587] > 0)
                    {
                        vkl = string.Format(LanguageManager.inst.gui_text[1652 + n], LanguageManager.inst.gui_text[798 + (a.somethings[587] * 3)], '\n');
                    }
                    else
                    {
                        vkl = string.Format(LanguageManager.inst.gui_text[1652 + n], "-", '\n');
                    }
                }
                else if (n == 9)
                {
                    if (a.somethings[587] == 0)
                    {
                        vkl = string.Format(LanguageManager.inst.gui_text[1652 + n], LanguageManager.inst.gui_text[799], '\n');
                    }
                    else
                    {
                        vkl = string.Format(LanguageManager.inst.gui_text[1652 + n], "-", '\n');
                    }
                }
                // Every description except the first gets the target line; the first button gets
                // the gui_text[1697] line only when no target is set.
                if (n != 0)
                {
                    vkl = string.Format("{0}\n{3}: {1} {2}",
                        vkl,
                        LanguageManager.inst.gui_text[1676],
                        a.somethings[587] >= 0 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[1678]);
                }
                else if(n == 0 && a.somethings[587] < 0)
                {
                    vkl = string.Format("{0}\n{3}: {1} {2}",
                        vkl,
                        LanguageManager.inst.gui_text[1697],
                        a.somethings[587] < 0 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        LanguageManager.inst.gui_text[1678]);
                }
                // Extra lines stack in this order: modifies[9 + target] clear for n 7–9 and 22 up,
                // modifies[133] above 0 for n 10–21 except 20, money 100 for n 2 and 7–9, then the
                // [589] thresholds divided by 10 (25.0, 75.0, 100.0).
                if ((n >= 7 && n <= 9) || n >= 22)
                {
                    vkl = string.Format("{0}{3}{1}: {2}",
                        vkl,
                        LanguageManager.inst.gui_text[1679],
                        a.modifies[9 + a.somethings[587]] <= 0 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        '\n');
                }
                if (n >= 10 && n <= 21 && n != 20)
                {
                    vkl = string.Format("{0}{3}{1}: {2}",
                        vkl,
                        LanguageManager.inst.gui_text[1680],
                        a.modifies[133] > 0 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        '\n');
                }
                if ((n >= 7 && n <= 9) || n == 2)
                {
                    vkl = string.Format("{0}{3}{1} - 10.0: {2}",
                        vkl,
                        LanguageManager.inst.gui_text[1157],
                        a.parties[(int)a.party].money >= 100 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        '\n');
                }
                if (n >= 7 && n <= 9)
                {
                    vkl = string.Format("{0}{3}{1} - 25.0: {2}",
                        vkl,
                        LanguageManager.inst.gui_text[1682],
                        a.somethings[589] >= 250 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        '\n');
                }
                if (n >= 15 && n <= 19)
                {
                    vkl = string.Format("{0}{3}{1} - 75.0: {2}",
                        vkl,
                        LanguageManager.inst.gui_text[1682],
                        a.somethings[589] >= 750 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        '\n');
                }
                if (n >= 21)
                {
                    vkl = string.Format("{0}{3}{1} - 100.0: {2}",
                        vkl,
                        LanguageManager.inst.gui_text[1682],
                        a.somethings[589] >= 1000 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        '\n');
                }
                // Per-button lines: n 3 admin 100; n 4 modifies[127], LawNo, [566] and deputies; n
                // 6 money 200; n 10–14 [572] and [589] 500; n 16 and 17 the target's money or
                // admin; n 21 [583] and the target's balances; n 22–24 the target's first pair
                // slot.
                if (n == 3)
                {
                    vkl = string.Format("{0}{3}{1} - 10.0: {2}",
                        vkl,
                        LanguageManager.inst.gui_text[26],
                        a.parties[(int)a.party].admin >= 100 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        '\n');
                }
                else if (n == 4)
                {
                    vkl = string.Format("{0}{3}{1}: {2}",
                        vkl,
                        LanguageManager.inst.gui_text[1689],
                        a.modifies[127] != 1 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        '\n');
                    // The LawNo line is added only with a target, since LawNo receives
                    // somethings[587] as its party argument.
                    if (a.somethings[587] >= 0)
                    {
                        vkl = string.Format("{0}{3}{1}: {2}",
                            vkl,
                            LanguageManager.inst.gui_text[1688],
                            GameUtils.LawNo(a, GlobalScript.inst.gameRules, a.somethings[587]) >= 0 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                            '\n');
                    }
                    vkl = string.Format("{0}{3}{1}: {2}",
                        vkl,
                        LanguageManager.inst.gui_text[1687],
                        a.somethings[566] <= 0 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        '\n');
                    vkl = string.Format("{0}{3}{1}: {2}",
                        vkl,
                        LanguageManager.inst.gui_text[1127],
                        a.deputies[(int)a.party] > 0 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        '\n');
                }
                else if (n == 6)
                {
                    vkl = string.Format("{0}{3}{1} - 20.0: {2}",
                        vkl,
                        LanguageManager.inst.gui_text[1157],
                        a.parties[(int)a.party].money >= 200 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        '\n');
                }
                else if (n >= 10 && n <= 14)
                {
                    vkl = string.Format("{0}{3}{1}: {2}",
                        vkl,
                        LanguageManager.inst.gui_text[1687],
                        a.somethings[572] < 6 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        '\n');
                    vkl = string.Format("{0}{3}{1} - 50.0: {2}",
                        vkl,
                        LanguageManager.inst.gui_text[1682],
                        a.somethings[589] >= 500 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        '\n');
                }
                else if(n == 16 && a.somethings[587] >= 0)
                {
                    // Guarded by somethings[587] >= 0 because the target's money is read through
                    // a.parties[somethings[587]].
                    vkl = string.Format("{0}{3}{1} - 10.0: {2}",
                        vkl,
                        LanguageManager.inst.gui_text[1684],
                        a.parties[a.somethings[587]].money >= 100 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        '\n');
                }
                else if(n == 17 && a.somethings[587] >= 0)
                {
                    vkl = string.Format("{0}{3}{1} - 10.0: {2}",
                        vkl,
                        LanguageManager.inst.gui_text[1683],
                        a.parties[a.somethings[587]].admin >= 100 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        '\n');
                }
                else if(n == 21)
                {
                    vkl = string.Format("{0}{3}{1}: {2}",
                        vkl,
                        LanguageManager.inst.gui_text[1686],
                        a.somethings[583] <= 0 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        '\n');
                    if (a.somethings[587] >= 0)
                    {
                        vkl = string.Format("{0}{3}{1} - 25.0: {2}",
                            vkl,
                            LanguageManager.inst.gui_text[1684],
                            a.parties[a.somethings[587]].money >= 250 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                            '\n');
                        vkl = string.Format("{0}{3}{1} - 25.0: {2}",
                            vkl,
                            LanguageManager.inst.gui_text[1683],
                            a.parties[a.somethings[587]].admin >= 250 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                            '\n');
                    }
                }
                else if(n >= 22 && n <= 24)
                {
                    // n 22 to 24 show the first pair slot 593 + 2(target - 1); target 3 reads
                    // [597].
                    vkl = string.Format("{0}{3}{1} - 10.0: {2}",
                        vkl,
                        LanguageManager.inst.gui_text[1685],
                        a.somethings[593 + ((a.somethings[587] - 1) * 2)] >= 100 ? "<color=green>☑</color>" : " <color=red>☐</color>",
                        '\n');
                }
                // antiak holds the toggle or flag state from somethings[562 + n] for n 4, 5, 18,
                // 19 and 21–24, so n 5 reads [567], the slot ff 5 toggles. n 20 instead shows
                // modifies[133] and the 1000 threshold on [589].
                if (n == 4 || n == 5 || (n >= 18 && n != 20))
                {
                    antiak = string.Format("{0}{2} {1}",
                        '\n',
                        a.somethings[562 + n] > 0 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671],
                        LanguageManager.inst.gui_text[1681]);
                }
                else if(n == 20)
                {
                    antiak = string.Format("{0}{3} ⇒ 100.0: {4}{0}{2} {1}",
                        '\n',
                        a.modifies[133] > 0 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671],
                        LanguageManager.inst.gui_text[1681],
                        LanguageManager.inst.gui_text[1682],
                        a.somethings[589] >= 1000 ? "<color=green>☑</color>" : " <color=red>☐</color>");
                }
                // No popup for n 9 and 24, the two buttons Repaint keeps inactive on this tab;
                // antiak is appended when it is not null.
                if (n != 9 && n != 24)
                {
                    PopUpWindowManager.inst.Show(string.Format("{0}{1}",
                        vkl,
                        (antiak == null ? "" : antiak)));
                }
            }
            else if (selected_type == 4)
            {
                // n arrives in ButtonFamilyDescription's kol parameter, and that method shows its
                // own popup.
                ButtonFamilyDescription(a, num, antiak, n, vkl);
            }
        }
        else
        {
            // vap and kl get values in each branch before use; moh starts as "" because the num 0
            // branch passes it without assigning it, which C#'s definite-assignment rule would
            // otherwise reject.
            String vap;
            String vavre;
            String moh = "";
            String kl;

            // Tab-button hover: -2 previews tab 2's info lines, 0 tab 0's, -1 tab 1's and -3 (or
            // -9 while on tab 3) tab 3's, matching what Repaint writes into info_text for those
            // tabs, joined with newlines into one popup.
            if (num == -2)
            {
                if (a.somethings[207] <= 2 && a.somethings[207] > 0)
                {
                    vkl = string.Format(LanguageManager.inst.gui_text[293], '\n', a.parties[(int)a.party].data[2] / 10.0f);
                }
                else
                {
                    vkl = string.Format(LanguageManager.inst.gui_text[293], '\n', "-");
                }

                if (a.somethings[207] > 2)
                {
                    vap = string.Format(LanguageManager.inst.gui_text[294], '\n', a.parties[(int)a.party].data[1] / 10.0f);
                }
                else
                {
                    vap = string.Format(LanguageManager.inst.gui_text[294], '\n', "-");
                }

                moh = string.Format(LanguageManager.inst.gui_text[295], '\n', a.parties[(int)a.party].anti_actions);
                kl = string.Format(LanguageManager.inst.gui_text[287], '\n', LanguageManager.inst.GetPartyName((int)a.party, false));
                PopUpWindowManager.inst.Show(string.Format("{1}{0}{2}{0}{3}",
                    '\n',
                    vkl,
                    vap,
                    moh,
                    kl));
            }
            else if (num == 0)
            {
                vkl = string.Format(LanguageManager.inst.gui_text[796],
                    '\n',
                    LanguageManager.inst.gui_text[797 + ((int)a.party) * 3],
                    a.somethings[233] / 10.0f);
                vap = string.Format(LanguageManager.inst.gui_text[796],
                    '\n',
                    LanguageManager.inst.gui_text[798 + ((int)a.party) * 3],
                    a.somethings[234] / 10.0f);
                
                PopUpWindowManager.inst.Show(string.Format("{1}{0}{2}",
                    '\n',
                    vkl,
                    vap,
                    moh));
            }
            else if (num == -1)
            {
                vkl = string.Format(LanguageManager.inst.gui_text[782], (float)a.parties[(int)a.party].data[0] / 10.0f);
                vap = string.Format(LanguageManager.inst.gui_text[783], (float)a.somethings[231] / 10.0f);
                moh = string.Format(LanguageManager.inst.gui_text[295], '\n', a.parties[(int)a.party].anti_actions);
                kl = string.Format("{2}: {3}",
                        '\n',
                        LanguageManager.inst.GetPartyName((int)a.party, false),
                        LanguageManager.inst.gui_text[1143],
                        (float)a.somethings[287] / 10.0f);
                PopUpWindowManager.inst.Show(string.Format("{1}{0}{2}{0}{3}",
                    '\n',
                    vkl,
                    vap,
                    moh,
                    kl));
            }
            else if (num == -3 || (num == -9 && selected_type == 3))
            {
                // The tab-3 preview needs a target; its template receives [588] and [589] and the
                // target's data[0], money and admin, each divided by 10, the raw [606], and 3 for
                // communists or 5 otherwise.
                if (a.somethings[587] >= 0)
                {
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1625],
                        '\n',
                        a.somethings[588] / 10.0f,
                        a.somethings[589] / 10.0f,
                        a.parties[a.somethings[587]].data[0] / 10.0f,
                        a.parties[a.somethings[587]].money / 10.0f,
                        a.parties[a.somethings[587]].admin / 10.0f,
                        a.somethings[606],
                        a.party != Party.communist ? 5 : 3));
                }
                else
                {
                    PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[1626]);
                }
            }
        }
    }

    public void OnButtonExit(int num)
    {
        // Any exit hides the popup, whichever button it came from.
        PopUpWindowManager.inst.Hide();
    }

    /// <summary>
    /// Left empty: staying over a button keeps whatever popup OnButtonEnter showed.
    /// </summary>
    public void OnButtonStay(int num)
    {
    }

    // Проверка значения правой опоры
    private bool TargetValueAccesByNum(int num)
    {
        // Group threshold from the tens digit: 250 × (group - 1), so group 1 needs 0, group 3
        // needs 500 and group 5 needs 1000. Repaint labels the five groups 0, 25, 50, 75, 100,
        // which are these thresholds divided by 10.
        int a = 250 * (num/10 - 1);
        

        int i = a;
        int j = 0;

        // j is 2 for groups 1–2, 1 for groups 3–4 and 0 for group 5, and is passed as
        // TargetValueAcces's second argument.
        if (num/10 > 2)
        {
            if (num/10 > 4)
            {
                j = 0;
            }
            else
            {
                j = 1;
            }
        }
        else
        {
            j = 2;
        }
        
        return TargetValueAcces(i, j);
    }

    // Проверка значения правой опоры
    private bool TargetValueAcces(int value, int arg)
    {
        // Decides whether the current tab's balance reaches value: tab 0 always passes, tab 1
        // compares the player's data[0], tab 3 compares somethings[588] and also needs a target,
        // and every other tab compares an influence value chosen by somethings[207].
        if (selected_type == 0)
        {
            return true;
            // Для вкладки действий, не нужно проверять правую опору
        }
        else if (selected_type == 1)
        {
            // Для вкладки государства проверка относительно партийной поддержки
            return GlobalScript.inst.gameState.parties[(int)GlobalScript.inst.gameState.party].data[0] >= value;
        }
        else if (selected_type == 3)
        {
            // With no target (somethings[587] negative) every group fails, including group 1 at 0,
            // which is why OnButtonDown exempts num 10 on this tab and Repaint keeps button 0
            // active.
            return GlobalScript.inst.gameState.somethings[587] >= 0 && GlobalScript.inst.gameState.somethings[588] >= value;
        }
        else
        {
            // Для международной политики
            if (GlobalScript.inst.gameState.somethings[207] >= 3)
            {
                //Коммунизм или нейтралитет
                return GlobalScript.inst.gameState.parties[(int)GlobalScript.inst.gameState.party].data[1] >= value;
            }
            else if (GlobalScript.inst.gameState.somethings[207] >= 1)
            {
                //Империализм или неоимпериализм
                return GlobalScript.inst.gameState.parties[(int)GlobalScript.inst.gameState.party].data[2] >= value;
            }
            else
            {
                // Фашизм, левый авторитаризм
                return 1 >= value;
            }
        }
    }

    /// <summary>
    /// Paints the panel once when the object loads. Repaint reads GlobalScript.inst.gameState,
    /// LanguageManager.inst and infoController, so these must be ready before this component's
    /// Awake runs.
    /// </summary>
    public void Awake()
    {
        Repaint();
    }

    /// <summary>
    /// Tab-specific label and colour overrides applied after Repaint's main loop. Color32(0, 106,
    /// 39) marks a set flag or active choice and Color32(61, 28, 33) the unset state; the loop
    /// writes the same fields, so this must run after it for these values to remain.
    /// </summary>
    private void RepaintButton(GameState a)
    {
        if (selected_type == 0)
        {
            //Выкл/Вкл предеолов
            if (a.somethings[198] > 0)
            {
                // Buttons 6 and 7 are num 21 and 22, the toggles on [198] and [199].
                actions_buttons_text[6].color = new Color32(0, 106, 39, 255);
            }
            else
            {
                actions_buttons_text[6].color = new Color32(61, 28, 33, 255);
            }

            if (a.somethings[199] > 0)
            {
                actions_buttons_text[7].color = new Color32(0, 106, 39, 255);
            }
            else
            {
                actions_buttons_text[7].color = new Color32(61, 28, 33, 255);
            }
        }
        else if (selected_type == 1)
        {
            // Название дейсвий в категории политики
            actions_buttons_text[0].text = LanguageManager.inst.gui_text[1144];
            // Tab-1 labels are set on every repaint, including for buttons the loop disabled. The
            // party-specific labels for buttons 12 and 19 are set under the same party tests that
            // Repaint uses to enable those buttons.
            actions_buttons_text[1].text = LanguageManager.inst.gui_text[1167];
            actions_buttons_text[6].text = LanguageManager.inst.gui_text[784];
            actions_buttons_text[21].text = LanguageManager.inst.gui_text[785];
            actions_buttons_text[22].text = LanguageManager.inst.gui_text[786];
            actions_buttons_text[23].text = LanguageManager.inst.gui_text[787];
            actions_buttons_text[24].text = LanguageManager.inst.gui_text[788];
            actions_buttons_text[5].text = LanguageManager.inst.gui_text[686];

            actions_buttons_text[11].text = LanguageManager.inst.gui_text[684];
            if (a.modifies[9] == 2 && (int)a.party == 0 && selected_type == 1)
            {
                actions_buttons_text[12].text = LanguageManager.inst.gui_text[1844];
            }

            if (a.modifies[9] == 1 && (int)a.party == 0 && selected_type == 1)
            {
                actions_buttons_text[19].text = LanguageManager.inst.gui_text[1846];
            }

            if (a.party == Party.conservative && selected_type == 1)
            {
                actions_buttons_text[19].text = LanguageManager.inst.gui_text[1860];
            }

            actions_buttons_text[10].text = LanguageManager.inst.gui_text[687];
            if (a.somethings[204] > 0)
            {
                // Button 10 is num 30 and shows whether somethings[204], the flag num 30 sets, is
                // above 0.
                actions_buttons_text[10].color = new Color32(0, 106, 39, 255);
            }
            else
            {
                actions_buttons_text[10].color = new Color32(61, 28, 33, 255);
            }
            if (a.party == Party.nationalist)
            {
                actions_buttons_text[12].text = LanguageManager.inst.gui_text[1925];
            }
            actions_buttons_text[15].text = LanguageManager.inst.gui_text[688];
            actions_buttons_text[16].text = LanguageManager.inst.gui_text[689];
            actions_buttons_text[17].text = LanguageManager.inst.gui_text[690];
            actions_buttons_text[18].text = LanguageManager.inst.gui_text[1562];
            if (a.party == Party.communist)
            {
                actions_buttons_text[12].text = LanguageManager.inst.gui_text[1937];
            }

            if (a.events_done[507])
            {
                // Button 18 is num 43, which ButtonChanges blocks once events_done[507] is true.
                actions_buttons_text[18].color = new Color32(0, 106, 39, 255);
            }
            else
            {
                actions_buttons_text[18].color = new Color32(61, 28, 33, 255);
            }
            if (a.party == Party.nationalist && a.modifies[14] > 0)
            {
                actions_buttons_text[19].text = LanguageManager.inst.gui_text[1924];
            }
            actions_buttons_text[20].text = LanguageManager.inst.gui_text[685];
        }
        else if (selected_type == 2)
        {
            // Nationalists get no tab-2 labels here; the main loop already set their text to "-"
            // or "".
            if (GlobalScript.inst.gameState.party != Party.nationalist)
            {
                // Международное влияние
                
                /* Выключение текста значений международных действий */
                actions_buttons_text[0].color = new Color32(61, 28, 33, 255);
                // All four choice buttons are reset first, then the one at somethings[207] - 1 is
                // marked.
                actions_buttons_text[1].color = new Color32(61, 28, 33, 255);
                actions_buttons_text[2].color = new Color32(61, 28, 33, 255);
                actions_buttons_text[3].color = new Color32(61, 28, 33, 255);

                if (a.somethings[208] > 0)
                {
                    actions_buttons_text[10].color = new Color32(0, 106, 39, 255);
                }
                else
                {
                    actions_buttons_text[10].color = new Color32(61, 28, 33, 255);
                }

                if (a.somethings[207] > 0)
                {
                    // somethings[207] from 1 to 4 maps to buttons 0 to 3; 0 marks none.
                    actions_buttons_text[a.somethings[207] - 1].color = new Color32(0, 106, 39, 255);
                }

                if (a.somethings[747] == 1)
                {
                    actions_buttons_text[21].color = new Color32(0, 106, 39, 255);
                }

                if (a.somethings[747] == 2)
                {
                    actions_buttons_text[23].color = new Color32(0, 106, 39, 255);
                }

                //Названия действий международных
                for (int j = 0; j < 25; j++)
                {
                    if (j < 8)
                    {
                        // Labels come from gui_text[691 + j] with the gaps removed: buttons 0–7
                        // read 691–698, 10–11 read 699–700 and 15–20 read 701–706; the rest are
                        // blank until the party-specific labels below. OnButtonEnter uses the same
                        // compaction from 726 for the popups.
                        actions_buttons_text[j].text = LanguageManager.inst.gui_text[691 + j];
                    }
                    else if (j > 9 && j < 12)
                    {
                        actions_buttons_text[j].text = LanguageManager.inst.gui_text[691 + (j - 2)];
                    }
                    else if (j > 14 && j <= 20)
                    {
                        actions_buttons_text[j].text = LanguageManager.inst.gui_text[691 + (j - 5)];
                    }
                    else
                    {
                        actions_buttons_text[j].text = "";
                    }
                }
                if (a.party == Party.liberal)
                {
                    actions_buttons_text[22].text = LanguageManager.inst.gui_text[1863];
                }

                if (a.party == Party.socialist && a.modifies[13] == 1)
                {
                    actions_buttons_text[21].text = LanguageManager.inst.gui_text[1893];
                }
                else if (a.party == Party.socialist && a.modifies[13] == 2)
                {
                    actions_buttons_text[23].text = LanguageManager.inst.gui_text[1894];
                }
            }
        }
        else if (selected_type == 3)
        {
            if (a.somethings[587] >= 0)
            {
                //Меняем на возможность отмены
                actions_buttons_text[0].color = new Color32(0, 106, 39, 255);
                // With a target set, button 0 is marked and relabelled with gui_text[1677]; its
                // press then takes ButtonChanges' end-of-process path because somethings[587] is 0
                // or more.
                actions_buttons_text[0].text = LanguageManager.inst.gui_text[1677];

            }
            else
            {
                //Меняем на возможность аннексии
                actions_buttons_text[0].color = new Color32(61, 28, 33, 255);
                actions_buttons_text[0].text = LanguageManager.inst.gui_text[1627];
            }
        }
    }

    /// <summary>
    /// Redraws the whole panel for the current tab: recomputes average support, refreshes
    /// infoController, fills the group labels and four info lines, sets the tab buttons, gives each
    /// of the 25 action buttons its label, colour and active state, then lets RepaintButton and the
    /// final colour block override. Called after every tab switch and action, and from Awake.
    /// </summary>
    public void Repaint()
    {
        GameState a = GlobalScript.inst.gameState;
        // Recomputed here as well as at the end of ButtonChanges, so a tab switch alone also
        // refreshes the averages.
        GameUtils.CalculateAvSupport(a);

        infoController.RepaintValues();

        // Tabs 0 and 4 have no group thresholds in effect (tab 0's check always passes and tab 4's
        // is skipped), so their group labels are cleared.
        if (selected_type == 0 || selected_type == 4)
        {
            for (int i = 0; i < 5; i++)
            {
                up_text[i].text = null;
            }
        }
        else if(selected_type == 1)
        {
            for (int i = 0; i < 5; i++)
            {
                // 25 × i gives 0, 25, 50, 75, 100, the group thresholds of TargetValueAccesByNum
                // divided by 10; tabs 2 and 3 show the same labels.
                up_text[i].text = (25*i).ToString();
            }
        }
        else
        {
            for (int i = 0; i < 5; i++)
            {
                up_text[i].text = (25*i).ToString();
            }
        }

        // Изменение значений в информационном поле
        if (selected_type == 2)
        {
            // Only the influence value matching somethings[207] is shown and the other line gets
            // "-"; values are divided by 10, so 1250 becomes 125.
            if (a.somethings[207] <= 2 && a.somethings[207] > 0)
            {
                info_text[0].text = string.Format(LanguageManager.inst.gui_text[293], '\n', a.parties[(int)a.party].data[2] / 10.0f);
            }
            else
            {
                info_text[0].text = string.Format(LanguageManager.inst.gui_text[293], '\n', "-");
            }
            
            if (a.somethings[207] > 2)
            {
                info_text[1].text = string.Format(LanguageManager.inst.gui_text[294], '\n', a.parties[(int)a.party].data[1] / 10.0f);
            }
            else
            {
                info_text[1].text = string.Format(LanguageManager.inst.gui_text[294], '\n', "-");
            }

            info_text[2].text = string.Format(LanguageManager.inst.gui_text[295], '\n', a.parties[(int)a.party].anti_actions);
            info_text[3].text = string.Format(LanguageManager.inst.gui_text[287], '\n', LanguageManager.inst.GetPartyName((int)a.party, false));
        }
        else if (selected_type == 0)
        {
            // Tab 0 shows the counters [233] and [234] divided by 10 under the player party's
            // first and second name entries.
            info_text[0].text = string.Format(LanguageManager.inst.gui_text[796],
                '\n',
                LanguageManager.inst.gui_text[797 + ((int)a.party) * 3],
                a.somethings[233] / 10.0f);

            info_text[1].text = string.Format(LanguageManager.inst.gui_text[796],
                '\n',
                LanguageManager.inst.gui_text[798 + ((int)a.party) * 3],
                a.somethings[234] / 10.0f);

            info_text[2].text = "-";
            info_text[3].text = string.Format(LanguageManager.inst.gui_text[287], '\n', LanguageManager.inst.GetPartyName((int)a.party, false));
        }
        else if (selected_type == 3)
        {
            if (a.somethings[587] >= 0)
            {
                // Target 0 reads slots 590 and 591; target k from 1 reads 593 + 2(k - 1) and the
                // slot after it, the same pairs ff 7 and ff 8 change.
                if (a.somethings[587] == 0)
                {
                    info_text[0].text = string.Format(LanguageManager.inst.gui_text[796],
                    '\n',
                    LanguageManager.inst.gui_text[797 + ((int)a.somethings[587]) * 3],
                    a.somethings[590] / 10.0f);

                    info_text[1].text = string.Format(LanguageManager.inst.gui_text[796],
                        '\n',
                        LanguageManager.inst.gui_text[798 + ((int)a.somethings[587]) * 3],
                        a.somethings[591] / 10.0f);

                    info_text[2].text = "-";
                }
                else
                {
                    info_text[0].text = string.Format(LanguageManager.inst.gui_text[796],
                    '\n',
                    LanguageManager.inst.gui_text[797 + ((int)a.somethings[587]) * 3],
                    a.somethings[593 + ((a.somethings[587] - 1) * 2)] / 10.0f);

                    info_text[1].text = string.Format(LanguageManager.inst.gui_text[796],
                        '\n',
                        LanguageManager.inst.gui_text[798 + ((int)a.somethings[587]) * 3],
                        a.somethings[594 + ((a.somethings[587] - 1) * 2)] / 10.0f);

                    info_text[2].text = "-";
                }

                info_text[3].text = string.Format(LanguageManager.inst.gui_text[1624],
                    '\n',
                    LanguageManager.inst.GetPartyName(a.somethings[587], false));
            }
            else
            {
                info_text[3].text = string.Format(LanguageManager.inst.gui_text[1624],
                    '\n',
                    "-");
                // Without a target the first three lines fall back to "-" and info_text[3] keeps
                // the template with "-".
                info_text[0].text = info_text[1].text = info_text[2].text = "-";
            }
        }
        else if (selected_type == 4)
        {
            // Tab 4 shows loyal of the three family entries divided by 10 and the raw cipr count;
            // the first label depends on somethings[25], so 1 reads gui_text[1983] and 2 reads
            // [1984].
            info_text[0].text = string.Format(LanguageManager.inst.gui_text[1983 + (a.somethings[25] - 1)],
                '\n',
                a.family[0].loyal / 10.0f);
            info_text[1].text = string.Format(LanguageManager.inst.gui_text[1985],
                '\n',
                a.family[1].loyal / 10.0f);
            info_text[2].text = string.Format(LanguageManager.inst.gui_text[1986],
                '\n',
                a.family[2].loyal / 10.0f);
            info_text[3].text = string.Format(LanguageManager.inst.gui_text[2067],
                '\n',
                a.cipr);
        }
        else
        {
            // Tab 1, and any selected_type outside 0–4, shows data[0], somethings[231] and [287]
            // divided by 10 plus the raw anti_actions count.
            info_text[0].text = string.Format(LanguageManager.inst.gui_text[782], (float)a.parties[(int)a.party].data[0] / 10.0f);
            info_text[1].text = string.Format(LanguageManager.inst.gui_text[783], (float)a.somethings[231] / 10.0f);
            info_text[2].text = string.Format(LanguageManager.inst.gui_text[295], '\n', a.parties[(int)a.party].anti_actions);
            info_text[3].text = string.Format("{1}{0}{2}: {3}",
                    '\n',
                    LanguageManager.inst.GetPartyName((int)a.party, false),
                    LanguageManager.inst.gui_text[1143],
                    (float)a.somethings[287] / 10.0f);
        }
        

        // Only party_buttons 0–2 are updated here: the selected one gets SetMode(true) and
        // Active(false), the others Active(true).
        for (int i = 0; i < 3; i++)
        {
            if (selected_type == i)
            {
                party_buttons[i].SetMode(true);
                party_buttons[i].Active(false);

            }
            else
            {
                party_buttons[i].Active(true);
            }
        }

        // Названия кнопок
        for (int i = 0; i < 25; i++)
        {
            
            // ap rebuilds the button number from i: i 0 gives 10, i 7 gives 22 and i 24 gives 54,
            // the inverse of the fold in ButtonChanges.
            int ap = (i / 5 + 1) * 10 + i % 5;
            if (selected_type == 3)
            {
                // Tab 3 labels run straight from gui_text[1627 + i]; RepaintButton later replaces
                // button 0's label according to the target.
                actions_buttons_text[i].color = new Color32(61, 28, 33, 255);
                actions_buttons_text[i].text = LanguageManager.inst.gui_text[1627 + i];
                // Marked when the button's slot somethings[562 + i] is positive; buttons 10–14 are
                // instead all marked once [572] reaches 6, and button 20 is also marked when
                // modifies[133] is above 0.
                if (((a.somethings[562 + i] > 0 && i < 10) || (i == 20 && a.modifies[133] > 0) || (i >= 10 && i <= 14 && a.somethings[572] >= 6) || (i > 14 && a.somethings[562 + i] > 0)))
                {
                    actions_buttons_text[i].color = new Color32(0, 106, 39, 255);
                }
                // Активация/Деактивация кнопок
                if (TargetValueAccesByNum(ap) || i == 0)
                {
                    // Button 0 is always usable so the process can start; 9 and 24 stay inactive
                    // even when their group threshold passes.
                    if (i != 9 && i != 24)
                    {
                        actions_buttons_column[i].Active(true);
                    }
                    else
                    {
                        actions_buttons_column[i].SetMode(true);
                        actions_buttons_column[i].active = false;
                    }
                }
                else
                {
                    actions_buttons_column[i].SetMode(true);
                    actions_buttons_column[i].active = false;
                }
            }
            else
            {
                
                // Tab 2 enables positions 0–20 except 8, 9, 12, 13 and 14, plus 22 for liberals
                // and 21 or 23 for socialists depending on modifies[13], each only when its group
                // threshold passes. This branch is tried first, so these buttons never reach the
                // branches below.
                if (TargetValueAccesByNum(ap) && (selected_type == 2 && ((i <= 20 && i != 8 && i != 9 && i != 12 && i != 13 && i != 14)
                    || (a.party == Party.liberal && i == 22) || (a.party == Party.socialist && i == 21 && a.modifies[13] == 1) || (a.party == Party.socialist && i == 23 && a.modifies[13] == 2))))
                {
                    // Nationalists see every tab-2 button inactive with "-", matching the block on
                    // tab 2 in OnButtonDown.
                    if (GlobalScript.inst.gameState.party != Party.nationalist)
                    {
                        actions_buttons_column[i].Active(true);
                        actions_buttons_text[i].color = new Color32(61, 28, 33, 255);
                    }
                    else
                    {
                        actions_buttons_column[i].SetMode(true);
                        actions_buttons_column[i].active = false;
                        actions_buttons_text[i].text = "-";
                        actions_buttons_text[i].color = new Color32(61, 28, 33, 255);
                    }

                    //для конкретных стран
                    if (i > 1 && i < 4 && a.modifies[178] == 1 && a.party == Party.socialist)
                    {
                        // For socialists, modifies[178] equal to 1 disables choices at buttons 2
                        // and 3 and a value of 2 disables buttons 0 and 1, overriding the enable
                        // above.
                        actions_buttons_column[i].SetMode(true);
                        actions_buttons_column[i].active = false;
                        actions_buttons_text[i].text = "-";
                        actions_buttons_text[i].color = new Color32(61, 28, 33, 255); ;
                    }
                    else if ((i == 0 || i == 1) && (a.modifies[178] == 2 && a.party == Party.socialist))
                    {
                        actions_buttons_column[i].SetMode(true);
                        actions_buttons_column[i].active = false;
                        actions_buttons_text[i].text = "-";
                        actions_buttons_text[i].color = new Color32(61, 28, 33, 255); ;
                    }
                }
                else if (TargetValueAccesByNum(ap) && ((a.modifies[9] == 2 && (int)a.party == 0 && selected_type == 1 && i == 12) || (a.modifies[9] == 1 && (int)a.party == 0 && selected_type == 1 && i == 19) || (a.party == Party.conservative && selected_type == 1 && i == 19)
                                        || (a.party == Party.nationalist && selected_type == 1 && i == 19 && a.modifies[14] > 0) || (a.party == Party.nationalist && selected_type == 1 && i == 12) || (a.party == Party.communist && selected_type == 1 && i == 12)))
                {
                    // Party-specific tab-1 buttons 12 and 19 (num 32 and 44) are enabled under the
                    // same party tests RepaintButton uses for their labels.
                    if (selected_type == 1)
                    {
                        actions_buttons_column[i].Active(true);
                    }
                    else 
                    {
                        actions_buttons_column[i].SetMode(true);
                        actions_buttons_column[i].active = false;
                        actions_buttons_text[i].text = "";
                        actions_buttons_text[i].color = new Color32(61, 28, 33, 255);
                    }
                }
                else if (selected_type == 4)
                {
                    // Tab 4 enables 0, 1, 21, 22 and 23 (num 10, 11, 51, 52, 53), the only indices
                    // ButtonFamilyChanges acts on, labelled gui_text[2068 + i] (i 21 reads 2089);
                    // group thresholds do not gate them.
                    actions_buttons_column[i].Active(true);
                    actions_buttons_text[i].color = new Color32(61, 28, 33, 255);

                    if (i == 0 || i == 1 || i == 21 || i == 22 || i == 23)
                    {
                        actions_buttons_text[i].text = LanguageManager.inst.gui_text[2068 + i];
                    }
                    else
                    {
                        actions_buttons_column[i].SetMode(true);
                        actions_buttons_column[i].active = false;
                        actions_buttons_text[i].text = "";
                        actions_buttons_text[i].color = new Color32(61, 28, 33, 255);
                    }
                }
                else if (TargetValueAccesByNum(ap) && ((selected_type == 0 && ((i != 22) && (i < 11 || i >= 15) && i != 24))
                       || (selected_type == 0 && (int)a.party == 0 && i == 11) || (selected_type == 0 && (a.party == Party.conservative && i == 11)) 
                       || (selected_type == 0 && (a.party == Party.socialist && i == 12)) || (selected_type == 0 && (a.party == Party.nationalist && i == 22 && a.modifies[14] > 0))
                       || (selected_type == 0 && (a.party == Party.socialist && i == 11)) || (selected_type == 0 && (a.party == Party.communist && i == 11))
                       || (selected_type == 1 && (i == 0 || i == 1 || i == 5 || i == 6 || i == 10 || i == 11 || (i >= 15 && i <= 18) || i >= 20))))
                {
                    // General enable list for tabs 0 and 1, each subject to the group threshold.
                    // Tab-0 labels are chosen below; tab-1 labels come from RepaintButton.
                    actions_buttons_column[i].Active(true);
                    actions_buttons_text[i].color = new Color32(61, 28, 33, 255);

                    if (selected_type == 0)
                    {
                        // While modifies[214] is above 0 every tab-0 button is blanked and
                        // disabled, matching the block in OnButtonDown.
                        if (GlobalScript.inst.gameState.modifies[214] > 0)
                        {
                            actions_buttons_column[i].SetMode(true);
                            actions_buttons_column[i].active = false;
                            actions_buttons_text[i].text = "";
                            actions_buttons_text[i].color = new Color32(61, 28, 33, 255);
                        }
                        else if (i == 0)
                        {
                            actions_buttons_text[i].text = LanguageManager.inst.gui_text[683];
                        }
                        else if (i == 11 && (int)a.party == 0)
                        {
                            actions_buttons_text[i].text = LanguageManager.inst.gui_text[1841];
                        }
                        else if (i == 11 && (a.party == Party.conservative))
                        {
                            actions_buttons_text[i].text = LanguageManager.inst.gui_text[1858];
                        }
                        else if (i == 11 && (a.party == Party.socialist))
                        {
                            actions_buttons_text[i].text = LanguageManager.inst.gui_text[1885];
                        }
                        else if (i == 12 && (a.party == Party.socialist))
                        {
                            actions_buttons_text[i].text = LanguageManager.inst.gui_text[1891];
                        }
                        else if (i == 22 && (a.party == Party.nationalist && a.modifies[14] > 0))
                        {
                            actions_buttons_text[i].text = LanguageManager.inst.gui_text[1912];
                        }
                        else if (i == 11 && (a.party == Party.communist))
                        {
                            actions_buttons_text[i].text = LanguageManager.inst.gui_text[1935];
                        }
                        else if (i < 11 && (int)a.party == 0)
                        {
                            // Generic tab-0 labels: positions 1–10 read gui_text[673]–[682], 15–19
                            // read [1524 + i] (i 15 reads 1539) and 20–23 read [798 + i]; anything
                            // else reaching this chain is blanked and disabled.
                            actions_buttons_text[i].text = LanguageManager.inst.gui_text[672 + i];
                        }
                        else if (i < 12 && (int)a.party != 0 && i != 11)
                        {
                            actions_buttons_text[i].text = LanguageManager.inst.gui_text[672 + i];
                        }
                        else if (i >= 15 && i <= 19)
                        {
                            actions_buttons_text[i].text = LanguageManager.inst.gui_text[1524 + i];
                        }
                        else if (i >= 20 && i <= 23)
                        {
                            actions_buttons_text[i].text = LanguageManager.inst.gui_text[798 + i];
                        }
                        else if (i == 24 && (int)a.party == 0)
                        {
                            actions_buttons_text[i].text = LanguageManager.inst.gui_text[1489];
                        }
                        else
                        {
                            actions_buttons_column[i].SetMode(true);
                            actions_buttons_column[i].active = false;
                            actions_buttons_text[i].text = "";
                            actions_buttons_text[i].color = new Color32(61, 28, 33, 255);
                        }
                    }
                }
                else
                {
                    // Default for any button no branch accepted: SetMode(true), inactive, empty
                    // text and the unset colour.
                    actions_buttons_column[i].SetMode(true);
                    actions_buttons_column[i].active = false;
                    actions_buttons_text[i].text = "";
                    actions_buttons_text[i].color = new Color32(61, 28, 33, 255);
                }
            }
        }

        // Must follow the loop, since it rewrites labels and colours the loop has just set.
        RepaintButton(a);
        
        // Final colours: on tab 0 buttons 6 and 7 follow somethings[198] and [199]; on tab 2
        // exactly one of buttons 0–3 is marked when somethings[207] is 1 to 4 and the others are
        // reset.
        if (selected_type == 0)
        {
            if (a.somethings[198] > 0)
            {
                actions_buttons_text[6].color = new Color32(0, 106, 39, 255);
            }
            else
            {
                actions_buttons_text[6].color = new Color32(61, 28, 33, 255);
            }

            if (a.somethings[199] > 0)
            {
                actions_buttons_text[7].color = new Color32(0, 106, 39, 255);
            }
            else
            {
                actions_buttons_text[7].color = new Color32(61, 28, 33, 255);
            }
        }
        else if (selected_type == 2)
        {
            if (a.somethings[207] == 1)
            {
                actions_buttons_text[0].color = new Color32(0, 106, 39, 255);
            }
            else
            {
                actions_buttons_text[0].color = new Color32(61, 28, 33, 255);
            }

            if (a.somethings[207] == 2)
            {
                actions_buttons_text[1].color = new Color32(0, 106, 39, 255);
            }
            else
            {
                actions_buttons_text[1].color = new Color32(61, 28, 33, 255);
            }

            if (a.somethings[207] == 3)
            {
                actions_buttons_text[2].color = new Color32(0, 106, 39, 255);
            }
            else
            {
                actions_buttons_text[2].color = new Color32(61, 28, 33, 255);
            }

            if (a.somethings[207] == 4)
            {
                actions_buttons_text[3].color = new Color32(0, 106, 39, 255);
            }
            else
            {
                actions_buttons_text[3].color = new Color32(61, 28, 33, 255);
            }
        } 
    }
}
