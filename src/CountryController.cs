/*
 * Runs a Unity panel for two sides and a shared third view. Clicks and hovers on a row of side
 * buttons and a 5 by 5 action grid arrive through IButtonPressReceiver and read or change
 * GlobalScript.inst.gameState. OnButtonDown either switches selected_country or, after a year or
 * value gate, passes an action number to ButtonThis. ButtonThis checks party authority and
 * per-action prerequisites, then sets flags in state.somethings, shifts state.countries values or
 * loads scene 5. OnButtonEnter turns the same tests into a ☑/☐ checklist popup. Repaint runs in
 * Awake and after clicks, and redraws from state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CountryController : MonoBehaviour, IButtonPressReceiver
{
    /// <summary>
    /// Column headers above the action grid. Repaint writes the opening years 1991, 1995, 1999 and
    /// 2003 for sides 0 and 1, or the value thresholds 50, 75, 50, 75 and 0 for the third view.
    /// </summary>
    public TextMesh[] up_text = new TextMesh[5];

    /// <summary>
    /// Text lines under the grid. Repaint fills them with the selected side's two values shown in
    /// tenths and, for sides 0 and 1, with the ruling-party line at index 3.
    /// </summary>
    public TextMesh[] info_text = new TextMesh[3];

    /// <summary>
    /// Side selector buttons. Repaint only touches indices 0 to 3 and switches off the one equal to
    /// selected_country.
    /// </summary>
    public SimpleButtonScript[] factions_buttons = new SimpleButtonScript[7];

    /// <summary>
    /// The handlers read a grid press as 10 * (column + 1) + row, so column 0 sends 10 to 14 and
    /// column 4 sends 50 to 54.
    /// </summary>
    public SimpleButtonScript[] actions_buttons_column_0 = new SimpleButtonScript[5];
    public SimpleButtonScript[] actions_buttons_column_1 = new SimpleButtonScript[5];
    public SimpleButtonScript[] actions_buttons_column_2 = new SimpleButtonScript[5];
    public SimpleButtonScript[] actions_buttons_column_3 = new SimpleButtonScript[5];
    public SimpleButtonScript[] actions_buttons_column_4 = new SimpleButtonScript[5];
    /// <summary>
    /// Labels for the 25 grid buttons, indexed column * 5 + row. OnButtonEnter and the third-view
    /// branch of ButtonThis compute this same slot index from a press number.
    /// </summary>
    public TextMesh[] actions_buttons_text = new TextMesh[25];
    /// <summary>
    /// Selects the view. Values 0 and 1 are the two sides with their own action trees, and any
    /// other value is the shared third view. As an int field it starts at 0, so Awake draws side 0.
    /// </summary>
    int selected_country;
    /// <summary>
    /// Asked to refresh its own values at the start of every Repaint, before the grid is redrawn.
    /// </summary>
    public InfoController infoController;
    #region FACTIONS

    /// <summary>
    /// Numbers below 3 come from the side buttons, with -120 as the manual request. Larger numbers
    /// are grid actions that must pass a coarse gate here before ButtonThis tests the detailed
    /// prerequisites. Repaint runs afterwards unless a gate returns early.
    /// </summary>
    void IButtonPressReceiver.OnButtonDown(int num)
    {
        GameState state = GlobalScript.inst.gameState;
        // Any number below 3 other than -120 becomes the new selection directly.
        if (num < 3)
        {
            // -120 goes through ButtonThis, which opens the manual page for the current side and
            // returns before the authority check.
            if(num == -120)
            {
                ButtonThis(state, num);
            }else
                selected_country = num;
            // Redraw so the grid switches to the newly selected side's labels and unlocked
            // columns.
            Repaint();
        }
        else
        {
            // True for sides 0 and 1, whose columns unlock by year. The third view unlocks columns
            // by value instead.
            bool kostil = false;
            if (selected_country <= 1) kostil = true;
            // Third-view columns 2 and 3 (presses 30 to 49) need countries[1].data[1] of at least
            // ((num - 20) / 10 - 1) * 250. Integer division drops the row digit: press 33 gives
            // (13 / 10 - 1) * 250 = 0, and press 42 gives (22 / 10 - 1) * 250 = 250.
            if (((num - 20) / 10 - 1) * 250 > GlobalScript.inst.gameState.countries[1].data[1] && num >= 30 && num < 50 && !kostil)
            {
                return;
            }
            // Third-view columns 0 and 1 (presses 10 to 29) test countries[0].data[1] the same
            // way: press 14 needs 0 and press 21 needs 250. Column 4 (50 and up) has no gate here.
            if ((num / 10 - 1) * 250 > GlobalScript.inst.gameState.countries[0].data[1] && num < 30 && !kostil)
            {
                return;
            }
            // For sides 0 and 1, a column opens in its header year. Press 31 gives 1991 + 4 * (3 -
            // 1) = 1999, so it returns while the game year is 1998 or earlier. Column 4 has no
            // year gate.
            if (kostil && num < 50 && 1991 + 4 * (num / 10 - 1) > GlobalScript.inst.gameState.date.Year)
            {
                return;
            }
            // The gates are passed. The action itself decides whether anything changes, and
            // Repaint runs either way.
            ButtonThis(state, num);
            Repaint();
        }
    }

    /// <summary>
    /// Applies one grid action for the selected side. Each branch tests its prerequisites, changes
    /// state and returns; a press that fails every test falls through with no change. Sides 0 and 1
    /// use column num / 10 and row a = num % 10, while the third view folds both into one slot
    /// index.
    /// </summary>
    void ButtonThis(GameState state, int num)
    {

        // Manual request: sides 0 and 1 open one page, any other selection opens the other.
        if(num == -120)
        {
            if(selected_country < 2)
            {
                ManualController.OpenManual(7, 0, 9);
            }else
            {
                ManualController.OpenManual(7, 1, 9);
            }
            return;
        }

        // Authority check shared by every action, and shown as the gui_text[935] line in each
        // tooltip. The player's party must hold both minister 0 and the presidency. Otherwise
        // laws[19] decides: below 2 the presidency alone is enough; above 2 minister 0 alone is
        // enough; at 2 it needs minister 2 plus either minister 0 or the presidency. Failing the
        // check ends the press silently.
        if (!((state.ministers[0].owner == (int)state.party && state.prez_num == (int)state.party) ||
            (state.laws[19] == 2 && ((state.ministers[0].owner == (int)state.party ||
            state.prez_num == (int)state.party) && state.ministers[2].owner == (int)state.party)) ||
            (state.laws[19] < 2 && state.prez_num == (int)state.party) ||
            (state.laws[19] > 2 && state.ministers[0].owner == (int)state.party))) return;
        // Row within the column for sides 0 and 1; the third view recomputes a as a slot index.
        int a = num % 10;
        if (selected_country == 0)
        {
            // Side 0, column 0 (presses 10 to 14): rows 0 to 4 adopt somethings[32] to [36].
            if (num < 20)
            {
                if (a == 0)
                {
                    // Adoption rule used throughout: a flag must be exactly 1 to be adopted and
                    // then becomes 2, so it cannot be adopted twice. Here minister 2 must also
                    // hold at least its nado amount, which is only compared, not spent.
                    if (state.somethings[32] == 1&& state.ministers[2].have_money >= state.ministers[2].nado)
                    {
                        state.somethings[32] = 2;
                        return;
                    }
                } else if (a == 1)
                {
                    // Blocked once side 1's somethings[49] is adopted. Side 1's action for [49] in
                    // turn requires [33] below 2, so only one of the pair can be taken.
                    if (state.somethings[33] == 1 && state.somethings[49] < 2 && state.ministers[3].have_money >= state.ministers[3].nado)
                    {
                        state.somethings[33] = 2;
                        return;
                    }
                }else if (a == 2)
                {
                    if (state.somethings[34] == 1 && state.ministers[4].have_money >= state.ministers[4].nado)
                    {
                        state.somethings[34] = 2;
                        return;
                    }
                }else if(a == 3)
                {
                    if (state.somethings[35] == 1 && state.ministers[2].have_money >= state.ministers[2].nado)
                    {
                        state.somethings[35] = 2;
                        return;
                    }
                }else if (a == 4)
                {
                    // Integer division truncates toward zero: somethings[264] = -10 gives -1000 /
                    // 34 = -29 and passes, while -11 gives -1100 / 34 = -32 and fails. This row is
                    // also blocked once side 1's somethings[47] is adopted.
                    if (state.somethings[36] == 1 && state.somethings[47] < 2 && state.somethings[264] * 100 / 34 >= -30)
                    {
                        state.somethings[36] = 2;
                        return;
                    }
                }
            }else if (num < 30)
            {
                // Side 0, column 1 (presses 20 to 24, open from 1995): rows 0 and 1 adopt flags,
                // and rows 2 and 3 start scene 5.
                if (a == 0)
                {
                    // data values are tenths of the shown figure, so 750 is the 75.0 that the
                    // tooltip prints.
                    if (state.somethings[37] == 1 && state.countries[1].data[0] <= 750 && state.ministers[2].have_money >= state.ministers[2].nado)
                    {
                        state.somethings[37] = 2;
                        return;
                    }
                }
                else if (a == 1)
                {
                    if (state.somethings[38] == 1 && state.countries[1].data[0] <= 750 && state.ministers[3].have_money >= state.ministers[2].nado)
                    {
                        state.somethings[38] = 2;
                        return;
                    }
                }
                else if (a == 2)
                {
                    // Row 2 needs side 0's own data[0] at or below 750 and somethings[40] already
                    // adopted. It then sets somethings[44] and loads scene 5.
                    if (state.countries[0].data[0] <= 750)
                    {
                        if (state.somethings[40] > 1)
                        {
                            // The flag is written to the shared state before the load starts.
                            // LoadSceneAsync returns at once, so the return and the Repaint in
                            // OnButtonDown still run in this frame.
                            state.somethings[44] = 1;
                            SceneManager.LoadSceneAsync(5);
                            return;
                        }
                    }
                }else if (a == 3)
                {
                    // Row 3 likewise sets somethings[247] when side 0's data[0] is at most 750 and
                    // somethings[33] is adopted.
                    if (state.countries[0].data[0] <= 750 && state.somethings[33] > 1)
                    {
                        state.somethings[247] = 1;
                        SceneManager.LoadSceneAsync(5);
                        return;
                    }
                }
            }else
            {
                // Column 2 (presses 30 to 34, open from 1999).
                if (num < 40)
                {
                    // && binds tighter than ||, so rows 0 to 3 need side 1's data[0] at or below
                    // 500, and row 4 needs side 0's at or below 750.
                    if (state.countries[1].data[0] <= 500 && a != 4 || state.countries[0].data[0] <= 750 && a==4)
                    {
                        if (a == 0)
                        {
                            if (state.somethings[39] == 1 && state.ministers[4].have_money >= state.ministers[4].nado)
                            {
                                state.somethings[39] = 2;
                                return;
                            }
                        }
                        else if (a == 1)
                        {
                            // Needs neither of side 1's [46] and [48] adopted, and somethings[263]
                            // * 100 / 24 at most 75: a value of 18 gives 75 and passes, 19 gives
                            // 79 and fails.
                            if (state.somethings[40] == 1 && state.somethings[46] < 2 && state.somethings[48] < 2 && state.somethings[263] * 100 / 24 <= 75)
                            {
                                state.somethings[40] = 2;
                                return;
                            }
                        }
                        else if (a == 2)
                        {
                            if (state.somethings[41] == 1 && state.ministers[1].have_money >= state.ministers[1].nado)
                            {
                                state.somethings[41] = 2;
                                return;
                            }
                        }
                        else if (a == 3)
                        {
                            // 1000 - state.mvf <= 556 holds when mvf is at least 444. The same
                            // form with 724, 404 and 299 elsewhere gives minimums of 276, 596 and
                            // 701.
                            if (state.somethings[42] == 1 && state.somethings[46] < 2 && state.somethings[48] < 2 && 1000 - state.mvf <= 556 && state.somethings[264] * 100 / 34 >= -30)
                            {
                                state.somethings[42] = 2;
                                return;
                            }
                        }
                    }
                }else if (num < 50)
                {
                    // Column 3 (presses 40 to 44, open from 2003).
                    if (a == 0)
                    {
                        // Row 0 needs side 1's data[0] at or below 250, and [42] adopted as an
                        // earlier step.
                        if (state.countries[1].data[0] <= 250)
                        {
                            if (state.somethings[43] == 1 && state.somethings[42] > 1 && 1000 - state.mvf <= 556 && state.somethings[264] * 100 / 34 >= -30)
                            {
                                state.somethings[43] = 2;
                                return;
                            }
                        }
                    }else if (a == 1)
                    {
                        // Rows 1 and 2 end in scene 5, setting flags 57 and 56, at side 0 data[0]
                        // thresholds of 500 and 250.
                        if (state.countries[0].data[0] <= 500)
                        {
                            if (state.somethings[42] > 1)
                            {
                                state.somethings[57] = 1;
                                SceneManager.LoadSceneAsync(5);
                                return;
                            }
                        }
                    }
                    else if (a == 2)
                    {
                        if (state.countries[0].data[0] <= 250)
                        {
                            if (state.somethings[32] > 1)
                            {
                                state.somethings[56] = 1;
                                SceneManager.LoadSceneAsync(5);
                                return;
                            }
                        }
                    }
                }else if (num >= 50)
                {
                    // Column 4 (presses 50 to 54) is open in any year.
                    if (a == 0)
                    {
                        // Row 0 pays out only on days 1 to 5 of a month, after [34] is adopted and
                        // while modifies[85] is 0 or less.
                        if (state.modifies[85] <= 0 && state.somethings[34] >= 2 && state.date.Day <= 5)
                        {
                            // modifies[85] both records the payout and blocks a second one. With
                            // countries[0].data[1] = 600 it becomes 600, the budget gains 600, and
                            // side 1 loses 100 and 10. If data[1] is 0 or negative, the marker
                            // stays at or below 0 and does not block.
                            state.modifies[85] = state.countries[0].data[1];
                            state.budget += state.countries[0].data[1];
                            state.countries[1].data[1] -= 100;
                            state.countries[1].data[0] -= 10;
                            return;
                        }
                    }else if(a == 2)
                    {
                        // Row 2 toggles somethings[256], switching on from 0 or 1 once [33] is
                        // adopted. Switching on costs side 1 1000 and 300 and gives side 0 500 and
                        // 150. Switching off returns only 300 to side 1 and takes 500 and 50 from
                        // side 0. An on-off pair therefore leaves side 1 down 700 in data[1] and
                        // 300 in data[0], and side 0 up 100 in data[0].
                        if(state.somethings[256] <= 1 && state.somethings[33] >= 2)
                        {
                            state.somethings[256] = 2;
                            state.countries[1].data[1] -= 1000;
                            state.countries[1].data[0] -= 300;
                            state.countries[0].data[1] += 500;
                            state.countries[0].data[0] += 150;
                            return;
                        } else if (state.somethings[256] > 1)
                        {
                            state.somethings[256] = 1;
                            state.countries[1].data[1] += 300;
                            state.countries[0].data[1] -= 500;
                            state.countries[0].data[0] -= 50;
                            return;
                        }
                    }else if(a == 3)
                    {
                        // Row 3 repeats on every press while one of ministers 0 and 2 holds at
                        // least 50.
                        if (state.ministers[0].have_money >= 50 || state.ministers[2].have_money >= 50)
                        {
                            // The richer of the two pays, so the payer always holds at least 50;
                            // on a tie minister 0 pays.
                            if (state.ministers[2].have_money > state.ministers[0].have_money)
                                state.ministers[2].have_money -= 50;
                            else
                                state.ministers[0].have_money -= 50;
                            state.countries[1].data[0] -= 10;
                            state.countries[1].data[1] -= 10;
                            state.countries[0].data[1] += 10;
                            return;
                        }

                    }

                }
            }
        }else if(selected_country == 1)
        {
            // Side 1 mirrors side 0 with its own flags: column 0 adopts [45], [46], [55] and
            // [431].
            if (num < 20)
            {
                if (a == 0)
                {
                    if (state.somethings[45] == 1 && state.somethings[263] * 100 / 24 >= -30)
                    {
                        state.somethings[45] = 2;
                        return;
                    }
                }
                else if (a == 1)
                {
                    // Excludes side 0's [40] and [42], which in turn require [46] below 2, so
                    // taking either path shuts the other.
                    if (state.somethings[46] == 1 && state.somethings[40] < 2 && state.somethings[42] < 2 && state.somethings[264] * 100 / 34 >= -30 && state.somethings[263] * 100 / 24 >= -30)
                    {
                        state.somethings[46] = 2;
                        return;
                    }
                }
                else if (a == 2)
                {
                    // Slots 2 and 3 only need ministers 3 and 4 to hold their own nado amounts.
                    if (state.somethings[55] == 1 && state.ministers[3].have_money >= state.ministers[3].nado)
                    {
                        state.somethings[55] = 2;
                        return;
                    }
                }
                else if (a == 3)
                {
                    if (state.somethings[431] == 1 && state.ministers[4].have_money >= state.ministers[4].nado)
                    {
                        state.somethings[431] = 2;
                        return;
                    }
                }
            }
            else if (num < 30)
            {
                if (a == 0)
                {
                    // Column 1 row 0 needs several things: side 0's data[0] at or below 750, side
                    // 0's [36] not adopted, [46] adopted, and mvf of at least 276. It also needs
                    // somethings[264] * 100 / 34 of at least 5, which means [264] of 2 or more (1
                    // gives only 2).
                    if (state.somethings[47] == 1 && state.countries[0].data[0] <= 750 && state.somethings[36] < 2 && state.somethings[46] > 1 && 1000 - state.mvf <= 724 && state.somethings[264] * 100 / 34 >= 5)
                    {
                        state.somethings[47] = 2;
                        return;
                    }
                }
                else if (a == 1)
                {
                    // Row 1 needs side 0's data[0] at or below 750, neither of side 0's [40] and
                    // [42], and minister 2's nado amount.
                    if (state.somethings[48] == 1 && state.countries[0].data[0] <= 750 && state.somethings[40] < 2 && state.somethings[42] < 2 && state.ministers[2].have_money >= state.ministers[2].nado)
                    {
                        state.somethings[48] = 2;
                        return;
                    }
                }
                else if (a == 2)
                {
                    // Row 2 excludes side 0's [33] and needs side 1's own [55] from column 0.
                    if (state.somethings[49] == 1 && state.countries[0].data[0] <= 750 && state.somethings[33] < 2 && state.somethings[55] > 1 && state.ministers[3].have_money >= state.ministers[3].nado)
                    {
                        state.somethings[49] = 2;
                        return;
                    }
                }
                else if (a == 3)
                {
                    // Rows 3 and 4 end in scene 5, setting [59] or [58]. Their data[0] tests are
                    // on side 1 itself.
                    if (state.countries[1].data[0] <= 750)
                    {
                        if (state.somethings[48] > 1)
                        {
                            state.somethings[59] = 1;
                            SceneManager.LoadSceneAsync(5);
                            return;
                        }
                    }
                }else if (a == 4)
                {
                    if (state.countries[1].data[0] <= 250)
                    {
                        if (state.somethings[46] > 1)
                        {
                            state.somethings[58] = 1;
                            SceneManager.LoadSceneAsync(5);
                            return;
                        }
                    }
                }
            }
            else
            {
                if (num < 40)
                {
                    // As on side 0, && binds first: rows 0 to 3 need side 0's data[0] at or below
                    // 500, and row 4 needs side 1's at or below 250.
                    if (state.countries[0].data[0] <= 500 && a != 4 || state.countries[1].data[0] <= 250 && a == 4)
                    {

                        if (a == 0)
                        {
                            // Column 2 chains: [50] needs [47], and [51] and [52] need [50].
                            // somethings[263] * 100 / 24 of at least 5 means [263] of 2 or more,
                            // since 1 gives 4.
                            if (state.somethings[50] == 1 && state.somethings[47] > 1 && state.somethings[263] * 100 / 24 >= 5)
                            {
                                state.somethings[50] = 2;
                                return;
                            }
                        }
                        else if (a == 1)
                        {
                            // [51] also needs mvf of at least 596 along with [264] of 2 or more.
                            if (state.somethings[51] == 1 && state.somethings[50] > 1 && 1000 - state.mvf <= 404 && state.somethings[264] * 100 / 34 >= 5)
                            {
                                state.somethings[51] = 2;
                                return;
                            }
                        }
                        else if (a == 2)
                        {
                            if (state.somethings[52] == 1 && state.somethings[50] > 1 && state.somethings[263] * 100 / 24 >= 5)
                            {
                                state.somethings[52] = 2;
                                return;
                            }
                        }
                        else if (a == 3)
                        {
                            // Row 3 is shut by any of side 0's [40], [42] or [33], and needs side
                            // 1's own [48].
                            if (state.somethings[53] == 1 && state.somethings[40] < 2 && state.somethings[42] < 2 && state.somethings[33] < 2 && state.somethings[48] > 1 && state.ministers[2].have_money >= state.ministers[2].nado)
                            {
                                state.somethings[53] = 2;
                                return;
                            }
                        }
                    }
                }else if (num < 50)
                {
                    if (a == 0)
                    {
                        if (state.countries[0].data[0] <= 250)
                        {
                            // Column 3 row 0 is the deepest step: side 0's data[0] at or below
                            // 250, [51] adopted, and mvf of at least 701. somethings[264] * 100 /
                            // 34 must be at least 40, so [264] of 14 or more (13 gives 38).
                            if (state.somethings[54] == 1 && state.somethings[51] > 1 && 1000 - state.mvf <= 299 && state.somethings[264] * 100 / 34 >= 40)
                            {
                                state.somethings[54] = 2;
                                return;
                            }
                        }
                    }
                }else if (num >= 50)
                {
                    if (a == 0)
                    {
                        // Same monthly payout as side 0's, using modifies[86]. Side 1's data[1]
                        // goes into the budget while side 0 loses 100 and 10.
                        if (state.modifies[86] <= 0 && state.somethings[45] >= 2 && state.date.Day <= 5)
                        {
                            state.modifies[86] = state.countries[1].data[1];
                            state.budget += state.countries[1].data[1];
                            state.countries[0].data[1] -= 100;
                            state.countries[0].data[0] -= 10;
                            return;
                        }
                    }
                    else if (a == 2)
                    {
                        // Toggle mirrored from side 0 on somethings[257], with the same uneven on
                        // and off amounts and [49] as its prerequisite.
                        if (state.somethings[257] <= 1 && state.somethings[49] >= 2)
                        {
                            state.somethings[257] = 2;
                            state.countries[0].data[1] -= 1000;
                            state.countries[0].data[0] -= 300;
                            state.countries[1].data[1] += 500;
                            state.countries[1].data[0] += 150;
                            return;
                        }
                        else if (state.somethings[257] > 1)
                        {
                            state.somethings[257] = 1;
                            state.countries[0].data[1] += 300;
                            state.countries[1].data[1] -= 500;
                            state.countries[1].data[0] -= 50;
                            return;
                        }
                    }
                    else if (a == 3)
                    {
                        // Row 3 needs [55] adopted, has no cost or cooldown and repeats on every
                        // press.
                        if (state.somethings[55] >= 2)
                        {
                            // Here the poorer of ministers 0 and 2 receives 50; on a tie minister
                            // 0 receives it.
                            if (state.ministers[0].have_money > state.ministers[2].have_money)
                                state.ministers[2].have_money += 50;
                            else
                                state.ministers[0].have_money += 50;
                            state.countries[1].data[0] += 10;
                            state.countries[1].data[1] += 10;
                            state.countries[0].data[1] -= 10;
                            // Every region loses 10 and 5 in class_data 6 and 7 and gains 10 in
                            // class_data 3 and 4, once per press.
                            foreach (Region r in state.regions)
                            {
                                r.class_data[6] -= 10;
                                r.class_data[7] -= 5;
                                r.class_data[3] += 10;
                                r.class_data[4] += 10;
                            }
                            return;
                        }
                    }
                }
            }
        }else
        {
            // Third view: fold the press into slot column * 5 + row, matching
            // actions_buttons_text. Press 34 gives 4 + 5 * (3 - 1) = 14, and press 13 gives 3.
            if (num / 10 > 1)
                a = num % 10 + 5 * (num / 10 - 1);
            else a = num % 10;
            // Slots 0 and 1 toggle somethings[259] and [260] between 1 and 2 with no side effects,
            // while side 0's data[1] is at least 500.
            if (a == 0 && state.countries[0].data[1] >= 500)
            {
                if (state.somethings[259] > 1)
                {
                    state.somethings[259] = 1;
                    return;
                }
                else
                {
                    state.somethings[259] = 2;
                    return;
                }
            }else if(a == 1 && state.countries[0].data[1] >= 500)
            {
                if (state.somethings[260] > 1)
                {
                    state.somethings[260] = 1;
                    return;
                }
                else
                {
                    state.somethings[260] = 2;
                    return;
                }
            }else if(a == 2 && state.countries[0].data[1] >= 500 && state.ministers[2].have_money >= state.ministers[2].nado)
            {
                // Slot 2 spends 50 of the player party's admin and 50 of minister 2's money, on
                // top of the nado check above.
                if (state.somethings[211] > 0&& state.parties[(int)state.party].admin >= 50)
                {
                   
                        state.parties[(int)state.party].admin -= 50;
                        state.ministers[2].have_money -= 50;
                        // somethings[211] holds an index into somethings itself, and the flag at
                        // that index is raised by 2. The > 0 test keeps index 0 from being used.
                        state.somethings[state.somethings[211]] += 2;
                        state.countries[0].data[0] += 10;
                        return;
                    
                }
            }else if(a == 3)
            {
                // Slot 3 is closed to the nationalist party. It needs side 0's data[1] of at least
                // 500, the cooldown somethings[339] at 0 or less, and side 1's data[0] above 0. It
                // then takes 50 and 50 from side 1, adds 25 to side 0's data[0] and charges 10 to
                // the budget.
                if (GlobalScript.inst.gameState.party != Party.nationalist)
                {
                    if (state.countries[0].data[1] >= 500 && state.somethings[339] <= 0)
                    {
                        if (state.countries[1].data[0] > 0)
                        {
                            state.countries[1].data[0] -= 50;
                            state.countries[1].data[1] -= 50;
                            state.countries[0].data[0] += 25;
                            // Starts the cooldown at 10; this class only sets it, and the slot
                            // counts as ready again once it is 0 or less.
                            state.somethings[339] = 10;
                            state.budget -= 10;
                            return;
                        }
                    }
                }
            }
            else
            {
                // Slots 4 and up: columns 1 to 3 and column 4.
                if (a == 5 && state.countries[0].data[1] >= 750)
                {
                    // Slot 5 toggles [261] while side 0's data[1] is at least 750; only switching
                    // off costs side 1 150 of data[1].
                    if (state.somethings[261] > 1)
                    {
                        state.somethings[261] = 1;
                        state.countries[1].data[1] -= 150;
                        return;
                    }
                    else
                    {
                        state.somethings[261] = 2;
                        return;
                    }
                }else if(a == 6)
                {
                    // Slot 6 only switches [258] on, from 1996, while side 1's [51] is not
                    // adopted.
                    if (state.date.Year >= 1996 && state.somethings[51] < 2 && state.countries[0].data[1] >= 750)
                    {
                        state.somethings[258] = 2;
                        return;
                    }
                }else if (a == 7 && state.countries[0].data[1] >= 750)
                {
                    // Slot 7 can run once: it sets [277] to 10, which the < 10 test then refuses,
                    // and adds 500 to side 0's data[0].
                    if(state.somethings[277] < 10)
                    {
                        state.somethings[277] = 10;
                        state.countries[0].data[0] += 500;
                        return;
                    }
                }
                else if (a == 8 && state.countries[0].data[1] >= 750)
                {
                    // Slot 8 has no cooldown. Each press lowers every region's class_data 1 and 6
                    // by 15 and side 0's data[1] by 250. That can drop data[1] under 750 and lock
                    // column 1 on the next Repaint.
                    foreach(Region r in state.regions)
                    {
                        r.class_data[1] -= 15;
                        r.class_data[6] -= 15;
                    }
                    state.countries[0].data[1] -= 250;
                    return;
                }
                else if (a == 10)
                {
                    // Slot 10 sets [262] once side 1's data[1] reaches 500. Slots 11 and 18
                    // require it.
                    if (state.countries[1].data[1] >= 500)
                    {
                        state.somethings[262] = 2;
                        return;
                    }
                }
                else if (a == 11)
                {
                    if (state.countries[1].data[1] >= 500)
                    {
                        if(state.somethings[338] <= 0)
                        {
                            // Slot 11 also needs several values. [262] must be adopted. [264] must
                            // be 1 or more, since 100 / 24 truncates to 4. [265] * 100 / 34 must
                            // be under 50, so [265] at most 16 (17 gives exactly 50). Side 1's
                            // data[0] must be under 950.
                            if (state.somethings[262] > 1 && state.somethings[264] * 100 / 24 > 0 && state.somethings[265] * 100 / 34 < 50 && state.countries[1].data[0] < 950)
                            {
                                // The budget gain scales with [264]: a value of 6 gives 600 / 24 =
                                // 25, times 10 is 250.
                                state.budget += state.somethings[264] * 100 / 24 * 10;
                                foreach (Region r in state.regions)
                                {
                                    r.class_data[6] -= 50;
                                    r.class_data[7] -= 50;
                                }
                                state.countries[1].data[0] += 70;
                                state.countries[0].data[1] -= 50;
                                // Cooldown of 10 on this slot alone; the tooltip shows whether it
                                // has reached 0 or less.
                                state.somethings[338] = 10;
                                return;
                            }
                        }
                       
                    }
                }else if(a == 12 && state.countries[1].data[1] >= 500 && state.ministers[2].have_money >= state.ministers[2].nado)
                {
                    // Slot 12 mirrors slot 2, checking side 1's data[1] and raising side 1's
                    // data[0] instead.
                    if(state.somethings[211] > 0 && state.parties[(int)state.party].admin >= 50)
                   {
                            state.parties[(int)state.party].admin -= 50;
                            state.ministers[2].have_money -= 50;
                            state.somethings[state.somethings[211]] += 2;
                            state.countries[1].data[0] += 10;
                            return;
                        
                    }
                }else if(a == 13)
                {
                    if (GlobalScript.inst.gameState.party != Party.nationalist)
                    {
                        // This mirror of a = 3 needs 500 data[1], like a = 3. Both share the
                        // somethings[339] cooldown, so using one blocks the other.
                        if (state.countries[1].data[1] >= 500 && state.somethings[339] <= 0)
                        {
                            if (state.countries[0].data[0] > 0)
                            {
                                state.countries[0].data[0] -= 50;
                                state.countries[0].data[1] -= 50;
                                state.countries[1].data[0] += 25;
                                state.somethings[339] = 10;
                                state.budget -= 10;
                                return;
                            }
                        }
                    }
                }
                else if (a == 15)
                {
                    // Slot 15 toggles [266] with no side effects once side 1's data[1] reaches
                    // 750.
                    if (state.countries[1].data[1] >= 750)
                    {
                        if (state.somethings[266] > 1)
                        {
                            state.somethings[266] = 1;
                            return;
                        }
                        else
                        {
                            state.somethings[266] = 2;
                            return;
                        }
                    }
                }else if(a == 16)
                {
                    if (state.countries[1].data[1] >= 750)
                    {
                        // Slot 16 mirrors slot 7 for side 1 through [278]: it can be used once and
                        // adds 500 to side 1's data[0].
                        if (state.somethings[278] < 10)
                        {
                            state.somethings[278] = 10;
                            state.countries[1].data[0] += 500;
                            return;
                        }
                    }
                }
                else if (a == 17)
                {
                    if (state.countries[1].data[1] >= 750)
                    {
                        // Slot 17 mirrors slot 8 but charges side 1's data[1], which column 3's
                        // 750 unlock depends on.
                        foreach (Region r in state.regions)
                        {
                            r.class_data[1] -= 15;
                            r.class_data[6] -= 15;
                        }
                        state.countries[1].data[1] -= 250;
                        return;
                    }
                }else if(a == 18 && state.somethings[262] > 1 && state.countries[1].data[1] >= 750 && state.date.Year >= 1995)
                {
                    // Slot 18 sets [527] from 1995 once [262] is adopted and side 1's data[1] is
                    // at least 750.
                    state.somethings[527] = 2;
                    return;
                }
                else if(a == 20)
                {
                    // Slot 20 totals class_data[6] plus half of class_data[7] across all regions.
                    // Two regions at 1000 and 500 give 2 * (1000 + 250) = 2500, which is over 2250
                    // and blocks the action. An empty region list sums to 0 and passes.
                    int summ = 0;
                    foreach(Region r in state.regions)
                    {
                        summ += r.class_data[6];
                        summ += r.class_data[7] / 2;
                    }
                    if(summ <= 2250)
                    {
                        // On success both sides gain 50 in data[0] and lose 50 in data[1], and
                        // each region gains 200 and 100. Repeated presses therefore soon push the
                        // sum over 2250.
                        state.countries[1].data[0] += 50;
                        state.countries[0].data[0] += 50;
                        state.countries[1].data[1] -= 50;
                        state.countries[0].data[1] -= 50;
                        foreach (Region r in state.regions)
                        {
                            r.class_data[6] += 200;
                            r.class_data[7] += 100;
                        }
                        return;
                    }

                }else if(a == 21)
                {
                    // Slot 21 needs at least three neighbours with frienship set.
                    int summ = 0;
                    foreach (Neighbors r in state.neighbors)
                    {
                        if (r.frienship) summ++;

                    }
                    if(summ >= 3)
                    {
                        // Runs once: the neighbours that are friendly at this moment get
                        // newEconomicUnion, and [999] = 1 blocks later presses. Neighbours
                        // befriended afterwards are not added by this code.
                        if (state.somethings[999] <= 0)
                        {
                            foreach (Neighbors r in state.neighbors)
                            {
                                if (r.frienship == true)
                                {
                                    r.newEconomicUnion = true;
                                }

                            }
                            state.somethings[999] = 1;
                        }
                    }
                }
            }
        }

        
    }


    /// <summary>
    /// Hover handler. It builds the hovered button's prerequisite checklist and shows it in the
    /// popup. B is the adopted or not-adopted caption, info2 the flag-available line, info the
    /// action's own checks and C the data[0] threshold row; any left at "-" is omitted. The tests
    /// repeat ButtonThis, so a condition changed there needs the same change here.
    /// </summary>
    void IButtonPressReceiver.OnButtonEnter(int num)
    {
        // Presses of 9 or less, including the side buttons and -120, get no popup.
        if (num > 9)
        {
            string info = "-";
            string info2 = "-";
            string B = "-";
            string C = "-";
            if(num / 10 > 1)
            {
                // Same fold as in ButtonThis: press 53 becomes 3 + 5 * 4 = 23, the label index.
                num = (num % 10) + 5 * (num / 10 - 1);
            } else num %= 10;

            GameState state = GlobalScript.inst.gameState;
            if (selected_country <= 0)
            {
                // A slot whose label equals gui_text[843], which is slot 9's own label, counts as
                // empty and gets no popup.
                if(LanguageManager.inst.gui_text[num + 834]!= LanguageManager.inst.gui_text[843])
                {

                    // The default threshold row comes from the column. Slots 5 to 9 need side 1's
                    // data[0] at most 750, slots 10 to 14 at most 500, and slots 15 to 19 at most
                    // 250, each printed as its tenths value.
                    if(num < 10 && num >= 5)
                        C = LanguageManager.inst.gui_text[991] + " 75.0: " + (state.countries[1].data[0] <= 750 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    else if(num < 15 && num >= 5)
                        C = LanguageManager.inst.gui_text[991] + " 50.0: " + (state.countries[1].data[0] <= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>");

                    else if(num < 20 && num >= 5)
                        C = LanguageManager.inst.gui_text[991] + " 25.0: " + (state.countries[1].data[0] <= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    
                    // Slots 0 to 6 map to somethings[32 + slot], the flags ButtonThis adopts for
                    // presses 10 to 14, 20 and 21.
                    if (num < 7)
                    {
                        // B picks gui_text[670] once the flag is above 1, else 671. info2 marks
                        // the flag as available when it is at least 1.
                        B = state.somethings[32 + num] > 1 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                        info2 = string.Format(LanguageManager.inst.gui_text[934], state.somethings[32 + num] >= 1 ? "<color=green>☑</color>" : " <color=red>☐</color>");
                        if (num == 0)
                        {
                            info = string.Format("{0}: {1}", LanguageManager.inst.gui_text[982], state.ministers[2].have_money>= state.ministers[2].nado? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }else if (num == 1)
                        {
                            info = string.Format("{0}: {1}{2}✖{3}: {4}", LanguageManager.inst.gui_text[983], state.ministers[3].have_money >= state.ministers[3].nado ? " <color=green>☑</color>" : " <color=red>☐</color>", (char)10, LanguageManager.inst.gui_text[866], state.somethings[49] < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }else if (num == 2)
                        {
                            info = string.Format("{0}: {1}", LanguageManager.inst.gui_text[984], state.ministers[4].have_money >= state.ministers[4].nado ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }else if (num == 3)
                        {
                            info = string.Format("{0}: {1}", LanguageManager.inst.gui_text[982], state.ministers[2].have_money >= state.ministers[2].nado ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }else if (num == 4)
                        {
                            info = string.Format("✖{1}: {2}{0}{3} ⇒ -30 ({4}): {5}", (char)10, LanguageManager.inst.gui_text[864], state.somethings[47] < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[974], LanguageManager.inst.gui_text[962], state.somethings[264] * 100 / 34 >= -30 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }else if (num == 5)
                        {
                            info = string.Format("{0}: {1}", LanguageManager.inst.gui_text[982], state.ministers[2].have_money >= state.ministers[2].nado ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }else if (num == 6)
                        {
                            info = string.Format("{0}: {1}", LanguageManager.inst.gui_text[983], state.ministers[3].have_money >= state.ministers[2].nado ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }
                    }else if(num > 9 && num < 14)
                    {
                        // Slots 10 to 13 map to somethings[slot + 29], that is [39] to [42], the
                        // column-2 flags.
                        B = state.somethings[32 + num - 3] > 1 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                        info2 = string.Format(LanguageManager.inst.gui_text[934], state.somethings[32 + num - 3] >= 1 ? "<color=green>☑</color>" : " <color=red>☐</color>");
                        if (num == 10)
                        {
                            info = string.Format("{0}: {1}", LanguageManager.inst.gui_text[984], state.ministers[4].have_money >= state.ministers[4].nado ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }else if(num == 11)
                        {
                            info = string.Format("✖{1}: {2}{0}✖{3}: {4}{0}{5} ⇐ 75 ({6}): {7}", (char)10, LanguageManager.inst.gui_text[860], state.somethings[46] < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[865], state.somethings[48] < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[985], LanguageManager.inst.gui_text[960], state.somethings[263] * 100 / 24 <= 75 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }else if (num == 12)
                        {
                            info = string.Format("{0}: {1}", LanguageManager.inst.gui_text[981], state.ministers[1].have_money >= state.ministers[1].nado ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }else if (num == 13)
                        {
                            info = string.Format("✖{1}: {2}{0}✖{3}: {4}{0}{5} ⇒ -30 ({6}): {7}{0}{8} ⇒ CCC: {9}", (char)10, LanguageManager.inst.gui_text[860], state.somethings[46] < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[865], state.somethings[48] < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[974], LanguageManager.inst.gui_text[962], state.somethings[264] * 100 / 34 >= -30 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[986], 1000 - state.mvf <= 556 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }
                    }else if(num == 7)
                    {
                        // Scene slots replace the default threshold row with side 0's own data[0]
                        // test, matching ButtonThis.
                        info = string.Format("{0}: {1}", LanguageManager.inst.gui_text[845], state.somethings[40] > 1 ? "<color=green>☑</color>" : " <color=red>☐</color>");
                        C = LanguageManager.inst.gui_text[992] + " 75.0: " + (state.countries[0].data[0] <= 750 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    else if (num == 16)
                    {
                        info = string.Format("{0}: {1}", LanguageManager.inst.gui_text[847], state.somethings[42] > 1 ? "<color=green>☑</color>" : " <color=red>☐</color>");
                        C = LanguageManager.inst.gui_text[992] + " 50.0: " + (state.countries[0].data[0] <= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    else if (num == 17)
                    {
                        info = string.Format("{0}: {1}", LanguageManager.inst.gui_text[834], state.somethings[32] > 1 ? "<color=green>☑</color>" : " <color=red>☐</color>");
                        C = LanguageManager.inst.gui_text[992] + " 25.0: " + (state.countries[0].data[0] <= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    else if (num == 8)
                    {
                        info = string.Format("{0}: {1}", LanguageManager.inst.gui_text[835], state.somethings[33] > 1 ? "<color=green>☑</color>" : " <color=red>☐</color>");
                        C = LanguageManager.inst.gui_text[992] + " 75.0: " + (state.countries[0].data[0] <= 750 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    else if (num == 15)
                    {
                        // Slot 15 maps to somethings[43], reached here as 32 + 15 - 4.
                        B = state.somethings[32 + num - 4] > 1 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                        info2 = string.Format(LanguageManager.inst.gui_text[934], state.somethings[32 + num - 4] >= 1 ? "<color=green>☑</color>" : " <color=red>☐</color>");
                        info = string.Format("{1} ⇒ -30 ({2}): {3}{0}{4} ⇒ CCC: {5}", (char)10, LanguageManager.inst.gui_text[974], LanguageManager.inst.gui_text[962], state.somethings[264] * 100 / 34 >= -30 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[986], 1000 - state.mvf <= 556 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }else if(num == 20)
                    {
                        // Slot 20 describes the monthly payout; B shows 670 while modifies[85] is
                        // above 0.
                        B = state.modifies[85] > 0 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                        info = string.Format("{0}: {1}{2}{3} - 5: {4}", LanguageManager.inst.gui_text[836], state.somethings[34] >= 2 ? " <color=green>☑</color>" : " <color=red>☐</color>", (char)10, LanguageManager.inst.gui_text[1547], state.date.Day <= 5 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }else if(num == 22)
                    {
                        B = state.somethings[256] > 1 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                        info = string.Format("{0}: {1}\n{2}: {3}", LanguageManager.inst.gui_text[835], state.somethings[33] >= 2 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[1833], GlobalScript.inst.gameState.party != Party.socialist? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }else if (num == 23)
                    {
                        B = state.somethings[256] > 1 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                        info = string.Format("{0} - 5.0: {1}", LanguageManager.inst.gui_text[978], state.ministers[0].have_money >= 50 || state.ministers[2].have_money >= 50 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    // When the slot has an availability line it comes first, then the authority
                    // check, then info. The authority expression repeats the one at the start of
                    // ButtonThis.
                    if(info2 != "-")
                    {
                        info = string.Format("{1}{0}{3}: {4}{0}{2}", (char)10, info2, info, LanguageManager.inst.gui_text[935], state.ministers[0].owner == (int)state.party && state.prez_num == (int)state.party ||
                   (state.laws[19] == 2 && ((state.ministers[0].owner == (int)state.party ||
                   state.prez_num == (int)state.party) && state.ministers[2].owner == (int)state.party)) ||
                   (state.laws[19] < 2 && state.prez_num == (int)state.party) ||
                   (state.laws[19] > 2 && state.ministers[0].owner == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        
                    }
                    else
                    {
                        // Without info2 the authority line leads; argument 1 is not referenced by
                        // this template.
                        info = string.Format("{3}: {4}{0}{2}", (char)10, info2, info, LanguageManager.inst.gui_text[935], state.ministers[0].owner == (int)state.party && state.prez_num == (int)state.party ||
                   (state.laws[19] == 2 && ((state.ministers[0].owner == (int)state.party ||
                   state.prez_num == (int)state.party) && state.ministers[2].owner == (int)state.party)) ||
                   (state.laws[19] < 2 && state.prez_num == (int)state.party) ||
                   (state.laws[19] > 2 && state.ministers[0].owner == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    // The threshold row is appended last, on its own line.
                    if (C != "-")
                    {
                        info = string.Format("{1}{0}{2}", (char)10, info, C);
                    }
                    // Each side-0 slot has its own template gui_text[884 + slot], filled with B,
                    // info and a newline as {0}, {1} and {2}.
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[884+num], B, info, (char)10));
                }
            }
            else if (selected_country == 1)
            {
                // On side 1, a label equal to gui_text[863], which is slot 4's label, counts as
                // empty and gets no popup.
                if (LanguageManager.inst.gui_text[num + 859] != LanguageManager.inst.gui_text[863])
                {

                    // Side 1's default threshold row tests side 0's data[0] with the same 750, 500
                    // and 250 steps.
                    if (num < 10 && num >= 5)
                        C = LanguageManager.inst.gui_text[992] + " 75.0: " + (state.countries[0].data[0] <= 750 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    else if (num < 15 && num >= 5)
                        C = LanguageManager.inst.gui_text[992] + " 50.0: " + (state.countries[0].data[0] <= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>");

                    else if (num < 20 && num >= 5)
                        C = LanguageManager.inst.gui_text[992] + " 25.0: " + (state.countries[0].data[0] <= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    
                    // Slots 0 and 1 map to [45] and [46]; slots 2 and 3 use their own flags [55]
                    // and [431].
                    if (num < 2)
                    {
                        B = state.somethings[45 + num] > 1 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                        info2 = string.Format(LanguageManager.inst.gui_text[934], state.somethings[45 + num] >= 1 ? "<color=green>☑</color>" : " <color=red>☐</color>");
                        if (num == 0)
                        {
                            info = string.Format("{1} ⇒ -30 ({2}): {3}", (char)10, LanguageManager.inst.gui_text[985], LanguageManager.inst.gui_text[956], state.somethings[263] * 100 / 24 >= -30 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }else if(num == 1)
                        {
                            info = string.Format("✖{1}: {2}{0}✖{3}: {4}{0}{5} ⇒ -30 ({6}): {7}{0}{8} ⇒ -30 ({9}): {10}", (char)10, LanguageManager.inst.gui_text[845], state.somethings[40] < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[847], state.somethings[42] < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[974], LanguageManager.inst.gui_text[962], state.somethings[264] * 100 / 34 >= -30 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[985], LanguageManager.inst.gui_text[956], state.somethings[263] * 100 / 24 >= -30 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }
                    }else if(num == 2)
                    {
                        B = state.somethings[55] > 1 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                        info2 = string.Format(LanguageManager.inst.gui_text[934], state.somethings[55] >= 1 ? "<color=green>☑</color>" : " <color=red>☐</color>");
                        info = string.Format("{0}: {1}", LanguageManager.inst.gui_text[983], state.ministers[3].have_money >= state.ministers[3].nado ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }else if (num == 3)
                    {
                        B = state.somethings[431] > 1 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                        info2 = string.Format(LanguageManager.inst.gui_text[934], state.somethings[431] >= 1 ? "<color=green>☑</color>" : " <color=red>☐</color>");
                        info = string.Format("{0}: {1}", LanguageManager.inst.gui_text[984], state.ministers[4].have_money >= state.ministers[4].nado ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    else if (num > 4 && num < 8)
                    {
                        // Slots 5 to 7 map to somethings[slot + 42], that is [47] to [49].
                        B = state.somethings[45 + num - 3] > 1 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                        info2 = string.Format(LanguageManager.inst.gui_text[934], state.somethings[45 + num - 3] >= 1 ? "<color=green>☑</color>" : " <color=red>☐</color>");
                        if (num == 5)
                        {
                            info = string.Format("✖{1}: {2}{0}{3}: {4}{0}{5} ⇒ 5 ({6}): {7}{0}{8} ⇒ CC: {9}", (char)10, LanguageManager.inst.gui_text[838], state.somethings[36] < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[860], state.somethings[46] > 1 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[974], LanguageManager.inst.gui_text[963], state.somethings[264] * 100 / 34 >= 5 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[986], 1000 - state.mvf <= 724 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }else if(num == 6)
                        {
                            info = string.Format("✖{1}: {2}{0}✖{3}: {4}{0}{5} : {6}", (char)10, LanguageManager.inst.gui_text[845], state.somethings[40] < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[847], state.somethings[42] < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[982], state.ministers[2].have_money >= state.ministers[2].nado ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }else if (num == 7)
                        {
                            info = string.Format("✖{1}: {2}{0}{3}: {4}{0}{5} : {6}", (char)10, LanguageManager.inst.gui_text[835], state.somethings[33] < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[861], state.somethings[55] > 1 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[983], state.ministers[3].have_money >= state.ministers[3].nado ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }
                    }
                    else if (num > 9 && num < 14)
                    {
                        // Slots 10 to 13 map to somethings[slot + 40], that is [50] to [53].
                        B = state.somethings[45 + num - 5] > 1 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                        info2 = string.Format(LanguageManager.inst.gui_text[934], state.somethings[45 + num - 5] >= 1 ? "<color=green>☑</color>" : " <color=red>☐</color>");
                        if (num == 10)
                        {
                            info = string.Format("{1}: {2}{0}{3} ⇒ 5 ({4}): {5}", (char)10, LanguageManager.inst.gui_text[864], state.somethings[47] > 1 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[985], LanguageManager.inst.gui_text[957], state.somethings[263] * 100 / 24 >= 5 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }
                        else if (num == 11)
                        {
                            info = string.Format("{1}: {2}{0}{3} ⇒ 5 ({4}): {5}{0}{6} ⇒ B-: {7}", (char)10, LanguageManager.inst.gui_text[869], state.somethings[50] > 1 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[974], LanguageManager.inst.gui_text[963], state.somethings[264] * 100 / 34 >= 5 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[986], 1000 - state.mvf <= 404 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }
                        else if (num == 12)
                        {
                            info = string.Format("{1}: {2}{0}{3} ⇒ 5 ({4}): {5}", (char)10, LanguageManager.inst.gui_text[869], state.somethings[50] > 1 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[985], LanguageManager.inst.gui_text[957], state.somethings[263] * 100 / 24 >= 5 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }else if(num == 13)
                        {
                            info = string.Format("✖{1}: {2}{0}✖{3}: {4}{0}✖{5}: {6}{0}{7}: {8}{0}{9} : {10}", (char)10, LanguageManager.inst.gui_text[845], state.somethings[40] < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[847], state.somethings[42] < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[835], state.somethings[33] < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[865], state.somethings[48] > 1 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[982], state.ministers[2].have_money >= state.ministers[2].nado ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }
                    }
                    else if (num == 15)
                    {
                        B = state.somethings[54] > 1 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                        // Slot 15's flag is [54], reached here as 45 + 15 - 6.
                        info2 = string.Format(LanguageManager.inst.gui_text[934], state.somethings[45 + num - 6] >= 1 ? "<color=green>☑</color>" : " <color=red>☐</color>");
                        if (num == 15)
                        {
                            info = string.Format("{1}: {2}{0}{3} ⇒ 40 ({4}): {5}{0}{6} ⇒ B: {7}", (char)10, LanguageManager.inst.gui_text[870], state.somethings[51] > 1 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[974], LanguageManager.inst.gui_text[964], state.somethings[264] * 100 / 34 >= 40 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[986], 1000 - state.mvf <= 299 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                        }
                    }
                    else if (num == 8)
                    {
                        // Scene slots 8 and 9 replace the threshold row with side 1's own data[0]
                        // test.
                        info = string.Format("{0}: {1}", LanguageManager.inst.gui_text[865], state.somethings[48] > 1 ? "<color=green>☑</color>" : " <color=red>☐</color>");
                        C = LanguageManager.inst.gui_text[991] + " 75.0: " + (state.countries[1].data[0] <= 750 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }else if (num == 9)
                    {
                        info = string.Format("{0}: {1}", LanguageManager.inst.gui_text[860], state.somethings[46] > 1 ? "<color=green>☑</color>" : " <color=red>☐</color>");
                        C = LanguageManager.inst.gui_text[991] + " 25.0: " + (state.countries[1].data[0] <= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }else if (num == 20)
                    {
                        B = state.modifies[86] > 0 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                        info = string.Format("{0}: {1}{2}{3} - 5: {4}", LanguageManager.inst.gui_text[859], state.somethings[45] >= 2 ? " <color=green>☑</color>" : " <color=red>☐</color>", (char)10, LanguageManager.inst.gui_text[1547], state.date.Day <= 5 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }else if(num == 23)
                    {
                        info = string.Format("{0}: {1}", LanguageManager.inst.gui_text[861], state.somethings[55] >= 2 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }else if (num == 22)
                    {
                        B = state.somethings[257] > 1 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                        info = string.Format("{0} {1}\n{2}: {3}", LanguageManager.inst.gui_text[866], state.somethings[49] >= 2 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[1833], GlobalScript.inst.gameState.party != Party.socialist ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    if (info2 != "-")
                    {
                        info = string.Format("{1}{0}{3}: {4}{0}{2}", (char)10, info2, info, LanguageManager.inst.gui_text[935], state.ministers[0].owner == (int)state.party && state.prez_num == (int)state.party ||
                   (state.laws[19] == 2 && ((state.ministers[0].owner == (int)state.party ||
                   state.prez_num == (int)state.party) && state.ministers[2].owner == (int)state.party)) ||
                   (state.laws[19] < 2 && state.prez_num == (int)state.party) ||
                   (state.laws[19] > 2 && state.ministers[0].owner == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");

                    }
                    else
                    {
                        info = string.Format("{3}: {4}{0}{2}", (char)10, info2, info, LanguageManager.inst.gui_text[935], state.ministers[0].owner == (int)state.party && state.prez_num == (int)state.party ||
                   (state.laws[19] == 2 && ((state.ministers[0].owner == (int)state.party ||
                   state.prez_num == (int)state.party) && state.ministers[2].owner == (int)state.party)) ||
                   (state.laws[19] < 2 && state.prez_num == (int)state.party) ||
                   (state.laws[19] > 2 && state.ministers[0].owner == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    }
                    if (C != "-")
                    {
                        info = string.Format("{1}{0}{2}", (char)10, info, C);
                    }
                    // Side 1's templates start at gui_text[909], so slot n uses gui_text[909 + n].
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[909 + num], B, info, (char)10));
                }
            }else if(selected_country == 2)
            {
                // Third view: C2 starts as the authority line, and slots with extra checks append
                // them beneath it. Argument 0 is not referenced here.
                string C2 = string.Format("{1}: {2} ", (char)10, LanguageManager.inst.gui_text[935], state.ministers[0].owner == (int)state.party && state.prez_num == (int)state.party ||
                   (state.laws[19] == 2 && ((state.ministers[0].owner == (int)state.party ||
                   state.prez_num == (int)state.party) && state.ministers[2].owner == (int)state.party)) ||
                   (state.laws[19] < 2 && state.prez_num == (int)state.party) ||
                   (state.laws[19] > 2 && state.ministers[0].owner == (int)state.party) ? " <color=green>☑</color>" : " <color=red>☐</color>");

                if (num == 0)
                {
                    B = state.somethings[259] > 0 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                    info = C2;
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[947], B, info, (char)10));
                }else if(num == 1)
                {
                    B = state.somethings[260] > 0 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                    info = C2;
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[948], B, info, (char)10));
                }
                else if (num == 2)
                {
                    // Slot 2 lists the admin cost of 50, whether somethings[211] holds an index
                    // and the minister 2 money check.
                    info = string.Format("{1} - 5.0: {2}{0}{5}: {6}{0}{3} {4}", (char)10, LanguageManager.inst.gui_text[745], state.parties[(int)state.party].admin >= 50 ?  " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[637], state.somethings[211] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[982], state.ministers[2].have_money >= state.ministers[2].nado ? " <color=green>☑</color>" : " <color=red>☐</color>");
                   // Format order is C2, newline, info, so the authority line stays on top.
                   C2 = string.Format("{0}{2}{1}", C2, info, (char)10);
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[990], B, C2, (char)10));
                }else if(num == 3)
                {
                    info = string.Format("{1}: {2}{0}{3}: {4}", (char)10, LanguageManager.inst.gui_text[1149], state.somethings[338] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[1833], GlobalScript.inst.gameState.party != Party.socialist ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    C2 = string.Format("{0}{2}{1}", C2, info, (char)10);
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1009], B, C2, (char)10));
                }
                else if (num == 5)
                {
                    B = state.somethings[261] > 0 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                    info = C2;
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[949], B, info, (char)10));
                }else if(num == 6)
                {
                    info = string.Format("{1} - 1996: {2}{0}✖{3}: {4}", (char)10, LanguageManager.inst.gui_text[53], state.date.Year >= 1996 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[870], state.somethings[51] < 2 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    B = state.somethings[258] > 0 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                    C2 = string.Format("{0}{2}{1}", C2, info, (char)10);
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[946], B, C2, (char)10));
                }else if (num == 7)
                {
                    info = C2;
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1010], B, info, (char)10));
                }
                else if (num == 8)
                {
                    info = C2;
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1012], B, info, (char)10));
                }
                else if (num == 10)
                {
                    B = state.somethings[262] > 0 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                    info = C2;
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[950], B, info, (char)10));
                }
                else if (num == 11)
                {
                    // Slot 11 lists each gate ButtonThis tests: [262] adopted, [264] positive,
                    // [265] under the 50 mark, side 1's data[0] under 950, and the cooldown.
                    info = string.Format("{1}: {2}{0}{3} ⇒ 0:{4}{0}{5} ⇐ 50:{6}{0}{7} ⇐ 95:{8}{0}{9}: {10}", (char)10, LanguageManager.inst.gui_text[973], state.somethings[262] > 1 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[974], state.somethings[264] * 100 / 24 > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[975], state.somethings[265] * 100 / 34 < 50 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[976], state.countries[1].data[0] < 950 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[1149], state.somethings[338] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    C2 = string.Format("{0}{2}{1}", C2, info, (char)10);
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[951], B, C2, (char)10));
                }else if (num == 12)
                {
                    info = string.Format("{1} - 5.0: {2}{0}{5}: {6}{0}{3} {4}", (char)10, LanguageManager.inst.gui_text[745], state.parties[(int)state.party].admin >= 50 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[637], state.somethings[211] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[982], state.ministers[2].have_money >= state.ministers[2].nado ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    C2 = string.Format("{0}{2}{1}", C2, info, (char)10);
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[990], B, C2, (char)10));
                }
                else if (num == 13)
                {
                    info = string.Format("{1}: {2}{0}{3}: {4}", (char)10, LanguageManager.inst.gui_text[1149], state.somethings[338] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[1833], GlobalScript.inst.gameState.party != Party.socialist ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    C2 = string.Format("{0}{2}{1}", C2, info, (char)10);
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1009], B, C2, (char)10));
                }
                else if (num == 15)
                {
                    B = state.somethings[266] > 0 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                    info = C2;
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[952], B, info, (char)10));
                }else if (num == 16)
                {
                    info = C2;
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1011], B, info, (char)10));
                }
                else if (num == 17)
                {
                    info = C2;
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1012], B, info, (char)10));
                }
                else if (num == 18)
                {
                    B = state.somethings[527] > 0 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                    info = string.Format("{1}: {2}{0}{3} - 1995: {4}", (char)10, LanguageManager.inst.gui_text[973], state.somethings[262] > 1 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.gui_text[53], state.date.Year >= 1995 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    C2 = string.Format("{0}{2}{1}", C2, info, (char)10);
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1572], B, C2, (char)10));
                }else if(num == 20)
                {
                    // Same region sum as ButtonThis slot 20, recomputed on every hover.
                    int sum = 0;
                    foreach(Region r in state.regions)
                    {
                        sum += r.class_data[6];
                        sum += r.class_data[7] / 2;
                    }
                    info = string.Format("{1}: {2}", (char)10, LanguageManager.inst.gui_text[977], sum <= 2250 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    C2 = string.Format("{0}{1}", C2, info);
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[953], B, C2, (char)10));
                }else if(num == 21)
                {
                    // Counts friendly neighbours for the three-neighbour test; B shows 670 once
                    // [999] is set.
                    int sum = 0;
                    foreach (Neighbors r in state.neighbors)
                    {
                        if (r.frienship) sum++;
                        
                    }
                    info = string.Format("{1}: {2}", (char)10, LanguageManager.inst.gui_text[2150], sum >= 3 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                    B = state.somethings[999] > 0 ? LanguageManager.inst.gui_text[670] : LanguageManager.inst.gui_text[671];
                    C2 = string.Format("{0}{1}", C2, info);
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[2151], B, C2, (char)10));
                }
            }
        }
    }

    /// <summary>
    /// Leaving any button hides the popup, including buttons that never showed one.
    /// </summary>
    void IButtonPressReceiver.OnButtonExit(int num)
    {
        PopUpWindowManager.inst.Hide();
    }

    /// <summary>
    /// Holding a button does nothing.
    /// </summary>
    void IButtonPressReceiver.OnButtonStay(int num)
    { }
    #endregion

    
    /// <summary>
    /// Draws the first view before any click, so the labels and enabled columns match the current
    /// game state.
    /// </summary>
    public void Awake()
    {
        Repaint();
    }

    /// <summary>
    /// Redraws the whole panel from the current game state: side buttons, column headers, which
    /// grid buttons are active, label text and colour, and the info lines. It writes nothing to the
    /// game state itself. Wherever a button is switched off, SetMode(true) is called before
    /// Active(false).
    /// </summary>
    public void Repaint()
    {
        // The info panel refreshes first, from the same state the grid is drawn from.
        infoController.RepaintValues();
        #region FACTIONS
        // The selected side's button is switched off so it cannot be pressed again; the others
        // stay active.
        for (int i = 0; i < 4; i++)
        {
            if (selected_country == i)
            {
                factions_buttons[i].SetMode(true);
                factions_buttons[i].Active(false);
            }
            else
            {
                factions_buttons[i].Active(true);
            }
        }
        // Sides 0 and 1 label each column with the year it opens: 1991, 1995, 1999 and 2003.
        if (selected_country <= 1)
        {
            for (int i = 0; i < 5; i++)
            {
                up_text[i].text = (1991 + 4 * i).ToString();
            }
            // The loop gave slot 4 the value 2007; it is blanked because column 4 has no year
            // gate.
            up_text[4].text = "";
        }
        else
        {
            // Third-view headers are the data[1] thresholds in tenths. Side 0's two columns need
            // 500 and 750, side 1's two need 500 and 750, and the last column shows 0 because it
            // has no gate.
            up_text[0].text = 50.ToString();
            up_text[1].text = 75.ToString();
            up_text[2].text = 50.ToString();
            up_text[3].text = 75.ToString();
            up_text[4].text = 0.ToString();
        }
        bool kostil = false;
        if (selected_country <= 1) kostil = true;

        if (kostil)
        {
            // modifies[93] above 0 locks side 1's columns; side 0 ignores it.
            if (GlobalScript.inst.gameState.modifies[93] <= 0 || selected_country == 0)
            {
                for (int i = 0; i < 5; i++)
                {
                    actions_buttons_column_0[i].Active(true);
                }
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    actions_buttons_column_0[i].SetMode(true);
                    actions_buttons_column_0[i].Active(false);
                }
            }
            // Column 1 opens from 1995, under the same lock.
            if (kostil && GlobalScript.inst.gameState.date.Year >= 1995 && (GlobalScript.inst.gameState.modifies[93] <= 0 || selected_country == 0))
            {
                for (int i = 0; i < 5; i++)
                {
                    actions_buttons_column_1[i].Active(true);
                }
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    actions_buttons_column_1[i].SetMode(true);
                    actions_buttons_column_1[i].Active(false);
                }
                // Under the lock, side 1 still keeps column 1 rows 3 and 4 (slots 8 and 9, its two
                // scene actions) from 1995.
                if (kostil && GlobalScript.inst.gameState.date.Year >= 1995 && GlobalScript.inst.gameState.modifies[93] > 0 && selected_country == 1)
                {
                    actions_buttons_column_1[3].Active(true);
                    actions_buttons_column_1[4].Active(true);
                }
            }
            if (kostil && GlobalScript.inst.gameState.date.Year >= 1999 && (GlobalScript.inst.gameState.modifies[93] <= 0 || selected_country == 0))
            {
                for (int i = 0; i < 5; i++)
                {
                    actions_buttons_column_2[i].Active(true);
                }
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    actions_buttons_column_2[i].SetMode(true);
                    actions_buttons_column_2[i].Active(false);
                }
            }
            if (kostil && GlobalScript.inst.gameState.date.Year >= 2003 && (GlobalScript.inst.gameState.modifies[93] <= 0 || selected_country == 0))
            {
                for (int i = 0; i < 5; i++)
                {
                    actions_buttons_column_3[i].Active(true);
                }
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    actions_buttons_column_3[i].SetMode(true);
                    actions_buttons_column_3[i].Active(false);
                }
            }
            if (GlobalScript.inst.gameState.modifies[93] <= 0 || selected_country == 0)
            {
                for (int i = 0; i < 5; i++)
                {
                    actions_buttons_column_4[i].Active(true);
                }
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    actions_buttons_column_4[i].SetMode(true);
                    actions_buttons_column_4[i].Active(false);
                    // Also under the lock, side 1 keeps column 1 row 2 (slot 7) active with no
                    // year test. It sits inside the loop, but repeating it changes nothing.
                    if (GlobalScript.inst.gameState.modifies[93] > 0 && selected_country == 1)
                    {
                        actions_buttons_column_1[2].Active(true);
                    }
                }
            }
            // The label pass runs after the column pass, so an empty slot ends up disabled even
            // where its column was opened.
            for (int i = 0; i < 25; i++)
            {
                if (selected_country <= 0)
                {
                    // A label equal to gui_text[843] marks the slot empty, as in the tooltip. Slot
                    // 9's own label always matches, so slot 9 is always blank on side 0.
                    if (LanguageManager.inst.gui_text[i + 834] != LanguageManager.inst.gui_text[843])
                    {
                        actions_buttons_text[i].text = LanguageManager.inst.gui_text[i + 834];

                        // Colour follows the flag each slot adopts, with the same mapping as the
                        // tooltip: green (0, 106, 39) above 1, dark (61, 28, 33) otherwise. Slot
                        // 20 follows the payout marker modifies[85], and slot 22 the toggle [256].
                        if (i < 7)
                            actions_buttons_text[i].color = GlobalScript.inst.gameState.somethings[32 + i] > 1 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
                        else if (i > 9 && i < 14)
                            actions_buttons_text[i].color = GlobalScript.inst.gameState.somethings[32 + i - 3] > 1 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
                        else if (i == 15)
                            actions_buttons_text[i].color = GlobalScript.inst.gameState.somethings[32 + i - 4] > 1 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
                        else if (i == 20)
                            actions_buttons_text[i].color = GlobalScript.inst.gameState.modifies[85] > 0 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
                        else if (i == 22)
                            actions_buttons_text[i].color = GlobalScript.inst.gameState.somethings[256] > 1 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
                        else
                            actions_buttons_text[i].color = new Color32(61, 28, 33, 255);
                    }
                    else
                    {
                        // Empty slot: clear its label and switch off its button in column i / 5,
                        // row i % 5.
                        actions_buttons_text[i].text = "";
                        if (i < 5)
                        {
                            actions_buttons_column_0[i].SetMode(true);
                            actions_buttons_column_0[i].Active(false);
                        }
                        else if (i < 10)
                        {
                            actions_buttons_column_1[i - 5].SetMode(true);
                            actions_buttons_column_1[i - 5].Active(false);
                        }
                        else if (i < 15)
                        {
                            actions_buttons_column_2[i - 10].SetMode(true);
                            actions_buttons_column_2[i - 10].Active(false);
                        }
                        else if (i < 20)
                        {
                            actions_buttons_column_3[i - 15].SetMode(true);
                            actions_buttons_column_3[i - 15].Active(false);
                        }
                        else if (i < 25)
                        {
                            actions_buttons_column_4[i - 20].SetMode(true);
                            actions_buttons_column_4[i - 20].Active(false);
                        }
                    }
                }
                else if (selected_country == 1)
                {
                    // Side 1 blanks slots whose label equals gui_text[873], which is slot 14's
                    // label, so slot 14 is always blank here.
                    if (LanguageManager.inst.gui_text[i + 859] != LanguageManager.inst.gui_text[873])
                    {
                        actions_buttons_text[i].text = LanguageManager.inst.gui_text[i + 859];
                        if (i < 2)
                            actions_buttons_text[i].color = GlobalScript.inst.gameState.somethings[45 + i] > 1 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
                        else if (i == 2)
                            actions_buttons_text[i].color = GlobalScript.inst.gameState.somethings[55] > 1 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
                        else if (i == 3)
                            actions_buttons_text[i].color = GlobalScript.inst.gameState.somethings[431] > 1 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
                        else if (i > 4 && i < 8)
                            actions_buttons_text[i].color = GlobalScript.inst.gameState.somethings[45 + i - 3] > 1 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
                        else if (i > 9 && i < 14)
                            actions_buttons_text[i].color = GlobalScript.inst.gameState.somethings[45 + i - 5] > 1 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
                        else if (i == 15)
                            actions_buttons_text[i].color = GlobalScript.inst.gameState.somethings[54] > 1 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
                        else if (i == 20)
                            actions_buttons_text[i].color = GlobalScript.inst.gameState.modifies[86] > 0 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
                        else if (i == 22)
                            actions_buttons_text[i].color = GlobalScript.inst.gameState.somethings[257] > 1 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
                        else
                            actions_buttons_text[i].color = new Color32(61, 28, 33, 255);
                    }
                    else
                    {
                        actions_buttons_text[i].text = "";
                        if (i < 5)
                        {
                            actions_buttons_column_0[i].SetMode(true);
                            actions_buttons_column_0[i].Active(false);
                        }
                        else if (i < 10)
                        {
                            actions_buttons_column_1[i - 5].SetMode(true);
                            actions_buttons_column_1[i - 5].Active(false);
                        }
                        else if (i < 15)
                        {
                            actions_buttons_column_2[i - 10].SetMode(true);
                            actions_buttons_column_2[i - 10].Active(false);
                        }
                        else if (i < 20)
                        {
                            actions_buttons_column_3[i - 15].SetMode(true);
                            actions_buttons_column_3[i - 15].Active(false);
                        }
                        else if (i < 25)
                        {
                            actions_buttons_column_4[i - 20].SetMode(true);
                            actions_buttons_column_4[i - 20].Active(false);
                        }
                    }
                }
            }
            // Values are stored in tenths: data[0] = 755 shows as 75.5.
            info_text[0].text = LanguageManager.inst.gui_text[262] + " "
                + (GlobalScript.inst.gameState.countries[selected_country].data[0] / 10f);
            info_text[1].text = LanguageManager.inst.gui_text[255] + " "
                + (GlobalScript.inst.gameState.countries[selected_country].data[1] / 10f);
            info_text[2].text = null;
            string p1 = null;
            string p2 = null;
            GameState state = GlobalScript.inst.gameState;
            // The ruling-party line follows laws[19] like the authority check. At 2 it shows
            // minister 2's party if that party holds minister 0 or the presidency, otherwise the
            // president's party if it also holds minister 0, otherwise system_text[1652]. Above 2
            // it shows minister 0's party, and below 2 the president's.
            if (state.laws[19] == 2)
            {
                if(state.ministers[0].owner == state.ministers[2].owner
                    || state.prez_num == state.ministers[2].owner)
                    p1 = LanguageManager.inst.GetPartyName(state.ministers[2].owner, true);
                else if (state.ministers[0].owner == state.prez_num)
                    p1 = LanguageManager.inst.GetPartyName(state.prez_num, true);
                else
                    p1 = LanguageManager.inst.system_text[1652];

            }else if(state.laws[19] > 2)
            {
                p1 = LanguageManager.inst.GetPartyName(state.ministers[0].owner, true);
            }else
            {
                p1 = LanguageManager.inst.GetPartyName(state.prez_num, true);
            }
            // p2 is never assigned, so string.Format renders it as empty.
            info_text[3].text = string.Format("{1}{0}{2}{3}", (char)10, LanguageManager.inst.system_text[1651], p1, p2);
        }
        else
        {
            // Third view: clear all 25 labels and colours first, so slots without a fixed label
            // below stay blank.
            for (int i = 0; i < 25; i++)
            {
                actions_buttons_text[i].text = null;
                actions_buttons_text[i].color = new Color32(61, 28, 33, 255);
            }
            // Fixed labels per slot, coloured only where a slot has a lasting flag. Toggles turn
            // green above 1, and the one-shot flags [277], [278], [527] and [999] turn green above
            // 0.
            actions_buttons_text[0].text = LanguageManager.inst.gui_text[939];
            actions_buttons_text[0].color = GlobalScript.inst.gameState.somethings[259] > 1 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
            actions_buttons_text[1].text = LanguageManager.inst.gui_text[940];
            actions_buttons_text[1].color = GlobalScript.inst.gameState.somethings[260] > 1 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
            actions_buttons_text[2].text = LanguageManager.inst.gui_text[989];
            actions_buttons_text[3].text = LanguageManager.inst.gui_text[1005];
            actions_buttons_text[5].text = LanguageManager.inst.gui_text[941];
            actions_buttons_text[5].color = GlobalScript.inst.gameState.somethings[261] > 1 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
            actions_buttons_text[6].text = LanguageManager.inst.gui_text[938];
            actions_buttons_text[6].color = GlobalScript.inst.gameState.somethings[258] > 1 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
            actions_buttons_text[7].text = LanguageManager.inst.gui_text[1006];
            actions_buttons_text[7].color = GlobalScript.inst.gameState.somethings[277] > 0 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
            actions_buttons_text[8].text = LanguageManager.inst.gui_text[1008];
            actions_buttons_text[10].text = LanguageManager.inst.gui_text[942];
            actions_buttons_text[10].color = GlobalScript.inst.gameState.somethings[262] > 1 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
            actions_buttons_text[12].text = LanguageManager.inst.gui_text[989];
            actions_buttons_text[11].text = LanguageManager.inst.gui_text[943];
            actions_buttons_text[13].text = LanguageManager.inst.gui_text[1005];
            actions_buttons_text[15].text = LanguageManager.inst.gui_text[944];
            actions_buttons_text[15].color = GlobalScript.inst.gameState.somethings[266] > 1 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
            actions_buttons_text[16].text = LanguageManager.inst.gui_text[1007];
            actions_buttons_text[16].color = GlobalScript.inst.gameState.somethings[278] > 0 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
            actions_buttons_text[17].text = LanguageManager.inst.gui_text[1008];
            actions_buttons_text[18].text = LanguageManager.inst.gui_text[1571];
            actions_buttons_text[18].color = GlobalScript.inst.gameState.somethings[527] > 0 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
            actions_buttons_text[20].text = LanguageManager.inst.gui_text[945];
            actions_buttons_text[21].text = LanguageManager.inst.gui_text[2149];
            actions_buttons_text[21].color = GlobalScript.inst.gameState.somethings[999] > 0 ? new Color32(0, 106, 39, 255) : new Color32(61, 28, 33, 255);
            // Column 0 opens when side 0's data[1] reaches 500. Row 4 is always switched off,
            // because ButtonThis has no action for slot 4.
            if (GlobalScript.inst.gameState.countries[0].data[1] >= 500 && !kostil)
            {
                
                    for (int i = 0; i < 5; i++)
                    {
                    if(i < 4)
                        actions_buttons_column_0[i].Active(true);
                    else
                    {
                        actions_buttons_column_0[i].SetMode(true);
                        actions_buttons_column_0[i].Active(false);
                    }
                    }
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    actions_buttons_column_0[i].SetMode(true);
                    actions_buttons_column_0[i].Active(false);
                }
            }
            // Columns 1 to 3 follow the same pattern, at 750 for side 0 and at 500 and 750 for
            // side 1.
            if (GlobalScript.inst.gameState.countries[0].data[1] >= 750 && !kostil)
            {
                for (int i = 0; i < 5; i++)
                {
                    if (i < 4)
                        actions_buttons_column_1[i].Active(true);
                    else
                    {
                        actions_buttons_column_1[i].SetMode(true);
                        actions_buttons_column_1[i].Active(false);
                    }
                }
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    actions_buttons_column_1[i].SetMode(true);
                    actions_buttons_column_1[i].Active(false);
                }
            }
            if (GlobalScript.inst.gameState.countries[1].data[1] >= 500 && !kostil)
            {
                for (int i = 0; i < 5; i++)
                {
                    if (i < 4)
                        actions_buttons_column_2[i].Active(true);
                    else
                    {
                        actions_buttons_column_2[i].SetMode(true);
                        actions_buttons_column_2[i].Active(false);
                    }
                }
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    actions_buttons_column_2[i].SetMode(true);
                    actions_buttons_column_2[i].Active(false);
                }
            }
            if (GlobalScript.inst.gameState.countries[1].data[1] >= 750 && !kostil)
            {
                for (int i = 0; i < 5; i++)
                {
                    if (i < 4)
                        actions_buttons_column_3[i].Active(true);
                    else
                    {
                        actions_buttons_column_3[i].SetMode(true);
                        actions_buttons_column_3[i].Active(false);
                    }
                }
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    actions_buttons_column_3[i].SetMode(true);
                    actions_buttons_column_3[i].Active(false);
                }
            }
            // Column 4 always offers rows 0 and 1 (slots 20 and 21) with no value gate; its other
            // rows are switched off.
            for (int i = 0; i < 5; i++)
            {
                if (i < 2)
                    actions_buttons_column_4[i].Active(true);
                else
                {
                    actions_buttons_column_4[i].SetMode(true);
                    actions_buttons_column_4[i].Active(false);
                }
            }
            // Both sides' data[1] values are shown, in tenths, through templates 832 and 833.
            info_text[0].text = string.Format(LanguageManager.inst.gui_text[832], GlobalScript.inst.gameState.countries[0].data[1] / 10f);
            info_text[1].text = string.Format(LanguageManager.inst.gui_text[833], GlobalScript.inst.gameState.countries[1].data[1] / 10f);
            info_text[2].text = string.Format("");
        }
    }
    #endregion
}
