/*
 * Drives a ministry screen. A numeric button code from the UI is decoded into one of three things:
 * a ministry selection, a hover popup, or an action index (kol) that ButtonThis applies to the
 * shared GlobalScript.inst.gameState. After an action, Repaint redraws the info texts and enables
 * or disables the 25 action buttons. The only state held here is selected_ministry, so
 * OnButtonDown, OnButtonEnter and Repaint must agree on it and on one num-to-kol decoding.
 * Tooltips from OnButtonEnter mark each requirement green ☑ or red ☐, and Repaint unlocks action
 * columns at 250-step rabota thresholds that OnButtonDown enforces as well. Awake draws once and
 * then recomputes the pecent total in somethings[443].
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Implements both receiver interfaces, so one component handles button presses and
/// scroll-triggered redraws. The scroll path only refreshes the selector buttons, while the public
/// Repaint also rewrites every text and the active state of every action column.
/// </summary>
public class MinistryController : MonoBehaviour, IButtonPressReceiver, IScrollReceiver {
    /// <summary>
    /// Five info lines, all written by Repaint. Index 0 shows have_money and nado, 1 shows rabota,
    /// 2 shows data[1], 3 shows the owner party, and 4 shows a ✘ or ✓ mark taken from data[0]. All
    /// five slots must be assigned, because Repaint writes each one on every call.
    /// </summary>
    public TextMesh[] info_text = new TextMesh[5];
    /// <summary>
    /// Seven selector buttons. RepaintButtons compares each button's num with -selected_ministry,
    /// and OnButtonDown turns a code from 0 down to -119 into ministry -num, so these buttons are
    /// expected to carry zero or negative codes.
    /// </summary>
    public GenericButtonPressScript[] factions = new GenericButtonPressScript[7];
    /// <summary>
    /// Parallel to factions by index: factions_buttons[i] is the button whose look and active state
    /// RepaintButtons sets for factions[i]. Both arrays must keep the same order and hold at least
    /// seven entries, since the loop runs over seven.
    /// </summary>
    public SimpleButtonScript[] factions_buttons = new SimpleButtonScript[7];
    /// <summary>
    /// Five columns of five action buttons. Column c holds the actions whose kol runs from 5*c to
    /// 5*c+4, for example column 2 holds kol 10 to 14. Repaint activates column c from c*250 rabota
    /// upward (0, 250, 500, 750, 1000). Below that threshold only actions whose value is already 1
    /// stay clickable.
    /// </summary>
    public SimpleButtonScript[] actions_buttons_column_0 = new SimpleButtonScript[5];
    public SimpleButtonScript[] actions_buttons_column_1 = new SimpleButtonScript[5];
    public SimpleButtonScript[] actions_buttons_column_2 = new SimpleButtonScript[5];
    public SimpleButtonScript[] actions_buttons_column_3 = new SimpleButtonScript[5];
    public SimpleButtonScript[] actions_buttons_column_4 = new SimpleButtonScript[5];
    /// <summary>
    /// Labels for all 25 actions, indexed directly by kol. Repaint colours each label by
    /// ministers[selected_ministry].value[kol] and takes its text from the selected ministry's
    /// block in system_text, or from a party-specific override.
    /// </summary>
    public TextMesh[] actions_buttons_text = new TextMesh[25];
    /// <summary>
    /// Index into gameState.ministers for the ministry on screen. It starts at the int default of 0
    /// and is changed only by OnButtonDown for codes 0 down to -119; code -3 selects ministry 3.
    /// Every handler indexes ministers, value and data arrays with it directly, so it must stay
    /// within the ministers array.
    /// </summary>
    int selected_ministry;

    /// <summary>
    /// Refreshed at the start of every full Repaint through RepaintValues. It must be assigned
    /// before Awake runs, because Awake calls Repaint straight away.
    /// </summary>
    public InfoController infoController;

    /// <summary>
    /// Routes a press by its code. Zero and negatives down to -119 select ministry -num and
    /// repaint. -120 reaches ButtonThis, which opens the manual. Positive codes run an action only
    /// when one of the two gates below passes; otherwise the press is ignored and nothing is
    /// redrawn. Example: num -5 selects ministry 5, and num 23 becomes kol 8 inside ButtonThis.
    /// </summary>
    void IButtonPressReceiver.OnButtonDown(int num) {
        if (num <= 0) {
            // -120 is excluded from selection because ButtonThis handles it as the manual code.
            // Codes below -120 match neither branch and do nothing.
            if (num > -120) {
                selected_ministry = -num;
                // Repaint runs right after the index changes, so the texts and action columns
                // switch to the new ministry at once.
                Repaint();
            } else if (num == -120) {
                ButtonThis(GlobalScript.inst.gameState, num);
            }
        } else {
            // First gate: an action whose value is already 1 in a ministry the party owns may
            // always be pressed, whatever rabota or have_money the minister has left, so the
            // player can switch it back off. For num above 14 this index formula gives the same
            // kol as ButtonThis: num 17 gives 7 + 0 = 7, and num 42 gives 2 + 15 = 17.
            if (num > 14 &&
                num < 120 &&
                GlobalScript.inst.gameState.ministers[selected_ministry].value[num % 10 + 5 * (num / 10 - 1)] == 1 &&
                GlobalScript.inst.gameState.ministers[selected_ministry].owner == (int) GlobalScript.inst.gameState.party) {
                // Repaint follows every applied action so that changed money, rabota, flags and
                // newly unlocked columns show immediately.
                ButtonThis(GlobalScript.inst.gameState, num);
                Repaint();
            } else if (
                !(
                    (num == 54 && 750 > GlobalScript.inst.gameState.ministers[selected_ministry].rabota) ||
                    (num > 14 &&
                     num != 54 &&
                     num < 120 &&
                     ((num / 10 - 1) * 250 > GlobalScript.inst.gameState.ministers[selected_ministry].rabota ||
                      (num / 10 - 1) * 25 > GlobalScript.inst.gameState.ministers[selected_ministry].have_money) ||
                     GlobalScript.inst.gameState.ministers[selected_ministry].owner != (int) GlobalScript.inst.gameState.party)
                )
            ) {
                // Second gate, reached when none of the blocked cases above hold. Because && binds
                // tighter than ||, a ministry the party does not own blocks every positive code.
                // Code 54 needs rabota of at least 750. Other codes from 15 to 119 need rabota of
                // at least (num / 10 - 1) * 250 and have_money of at least (num / 10 - 1) * 25.
                // Example: num 33 needs 500 rabota and 50 have_money, while codes below 20 and
                // codes from 120 up need ownership only.
                ButtonThis(GlobalScript.inst.gameState, num);
                Repaint();
            }
        }
    }

    /// <summary>
    /// Flips one action flag of the selected ministry. Any positive value becomes 0, and zero or a
    /// negative value becomes 1: value 1 becomes 0 and value -2 becomes 1. It tests no cost or
    /// condition of its own, so every requirement must be checked by the caller before the call.
    /// </summary>
    void KolCheck(GameState a, int kol) {
        if (a.ministers[selected_ministry].value[kol] > 0) {
            a.ministers[selected_ministry].value[kol] = 0;
        } else {
            a.ministers[selected_ministry].value[kol] = 1;
        }
    }

    /// <summary>
    /// Keeps somethings[443] equal to the sum of pecent over every minister owned by the player's
    /// party. Given a minister index, it also moves one point between that minister's pecent and
    /// the pool in somethings[444]. A negative index, as Awake passes with -1, only recomputes the
    /// sum. Example: pecent 3 and pool 2 with plus set become pecent 4 and pool 1.
    /// </summary>
    private void ReChargeMinisters(GameState a, bool plus, int minister) {
        // Reset before summing, so the total is rebuilt from scratch on each call instead of
        // growing across calls.
        a.somethings[443] = 0;
        for (int i = 0; i < a.ministers.Length; i++) {
            if (a.ministers[i].owner == (int) a.party) {
                a.somethings[443] += a.ministers[i].pecent;
            }
        }
        // The transfer moves one point per call and stops at the edges: plus needs a pool above 0,
        // and minus needs pecent above 0. Neither the pool nor pecent is driven below zero by this
        // method.
        if (minister >= 0) {
            if (plus) {
                if (a.somethings[444] > 0) {
                    a.ministers[minister].pecent += 1;
                    a.somethings[444] -= 1;
                }
            } else if (a.ministers[minister].pecent > 0) {
                a.ministers[minister].pecent -= 1;
                a.somethings[444] += 1;
            }
            // The sum is rebuilt a second time because the first pass ran before pecent changed.
            // ButtonThis only calls this for a ministry the party owns, so the moved point is
            // counted in the new total.
            a.somethings[443] = 0;
            for (int i = 0; i < a.ministers.Length; i++) {
                if (a.ministers[i].owner == (int) a.party) {
                    a.somethings[443] += a.ministers[i].pecent;
                }
            }
        }
    }

    /// <summary>
    /// Applies one action to the game state. It decodes num into kol, then handles the special
    /// codes 120, -120, 121 and 122 first. Next come the actions shared by all ministries: kol 0 to
    /// 4, the kol 10/11 pair for ministries 1 and 3 to 9, and kol 19 and 24. Last is a branch per
    /// ministry. All branches form one else-if chain, so the first matching condition wins even
    /// when its inner requirement then fails and nothing changes.
    /// </summary>
    void ButtonThis(GameState a, int num) {
        int kol;
        // Codes below 20 use their last digit directly: num 12 gives kol 2 and num 17 gives kol 7.
        // From 20 upward each tens step adds five: num 23 gives 3 + 5 = 8, and num 54 gives 4 + 20
        // = 24. Negative codes take the else branch, where -120 % 10 is 0, so -120 must be tested
        // before the kol == 0 branch.
        if (num / 10 > 1) {
            kol = num % 10 + 5 * (num / 10 - 1);
        } else {
            kol = num % 10;
        }

        // The special codes are tested before any kol branch because 120, 121 and 122 decode to
        // kol 55, 56 and 57. Code 120 flips data[0] of the selected minister between 0 and 1, then
        // hides the popup that OnButtonEnter opened for this code.
        if (num == 120) {
            if (a.ministers[selected_ministry].data[0] == 0) {
                a.ministers[selected_ministry].data[0] = 1;
            } else {
                a.ministers[selected_ministry].data[0] = 0;
            }
            PopUpWindowManager.inst.Hide();
        } else if (num == -120) {
            // The manual code only opens the manual with fixed arguments and leaves the game state
            // untouched.
            ManualController.OpenManual(5, 4, 10);
        } else if (num == 121) {
            if (a.ministers[selected_ministry].owner == (int) a.party) {
                ReChargeMinisters(a, true, selected_ministry);
            }
            PopUpWindowManager.inst.Hide();
        } else if (num == 122) {
            if (a.ministers[selected_ministry].owner == (int) a.party) {
                ReChargeMinisters(a, false, selected_ministry);
            }
            PopUpWindowManager.inst.Hide();
        } else if (kol == 0) {
            // kol 0 converts party money into minister have_money at 10 to 1: 100 party money buys
            // 10 have_money. The press is refused while the party holds less than 100, and no
            // upper limit on have_money is applied here.
            if (a.parties[(int) a.party].money >= 100) {
                a.ministers[selected_ministry].have_money += 10;
                a.parties[(int) a.party].money -= 100;
            }
        } else if (kol == 1) {
            // kol 1 is the reverse exchange at the same rate, and it also adds 10 to data[1]. It
            // needs data[1] below 990, so this action can raise data[1] to at most 999. It also
            // keeps at least nado in have_money. Example: have_money 40 and nado 25 leave a margin
            // of 15, so have_money drops to 30 and party money rises by 100.
            if (a.ministers[selected_ministry].data[1] < 990 &&
                a.ministers[selected_ministry].have_money -
                a.ministers[selected_ministry].nado >= 10) {
                a.ministers[selected_ministry].have_money -= 10;
                a.parties[(int) a.party].money += 100;
                a.ministers[selected_ministry].data[1] += 10;
            }
        } else if (kol == 2) {
            // kol 2 can switch on only while somethings[343] exceeds somethings[344] by at least
            // 100, and it switches off without any condition. When the flag is off and the margin
            // is short, the press changes nothing.
            if (a.ministers[selected_ministry].value[kol] == 0 &&
                a.somethings[343] - a.somethings[344] >= 100) {
                a.ministers[selected_ministry].value[kol] = 1;
            } else if (a.ministers[selected_ministry].value[kol] != 0) {
                a.ministers[selected_ministry].value[kol] = 0;
            }
        } else if (kol == 3 || kol == 4) {
            // kol 3 and 4 are plain toggles for every ministry, with no requirement beyond
            // OnButtonDown's gate.
            KolCheck(a, kol);
        } else if (kol == 10 &&
                   selected_ministry <= 9 &&
                   selected_ministry >= 1 &&
                   selected_ministry != 2) {
            // kol 10 for ministries 1 and 3 to 9 (2 is excluded) spends 10 have_money above nado
            // and 10 rabota to shift 5 points within a pair of somethings. Ministries 1, 3 and 8
            // move [344] into [343], and ministries 4 to 7 and 9 move [342] into [341]. Because
            // this shared branch comes first, kol 10 of these ministries never reaches their own
            // sections.
            if (a.ministers[selected_ministry].have_money -
                a.ministers[selected_ministry].nado >= 10 &&
                a.ministers[selected_ministry].rabota >= 10) {
                // These two groups match the labels Repaint gives buttons 10 and 11:
                // system_text[510] and [511] for ministries 1, 3 and 8, and [508] and [509] for
                // ministries 4 to 7 and 9.
                if (selected_ministry == 1 || selected_ministry == 3 || selected_ministry == 8) {
                    a.somethings[343] += 5;
                    a.somethings[344] -= 5;
                    a.ministers[selected_ministry].have_money -= 10;
                    a.ministers[selected_ministry].rabota -= 10;
                } else if (selected_ministry >= 4 && selected_ministry <= 7 || selected_ministry == 9) {
                    a.somethings[341] += 5;
                    a.somethings[342] -= 5;
                    a.ministers[selected_ministry].have_money -= 10;
                    a.ministers[selected_ministry].rabota -= 10;
                }
            }
        } else if (kol == 11 &&
                   selected_ministry <= 9 &&
                   selected_ministry >= 1 &&
                   selected_ministry != 2) {
            // kol 11 mirrors kol 10 in the opposite direction at the same cost: 5 points go from
            // [343] to [344], or from [341] to [342]. Ministries 0, 2 and 10 and above skip both
            // shared branches, and any kol 10 or 11 handling they have sits in their own sections.
            if (a.ministers[selected_ministry].have_money -
                a.ministers[selected_ministry].nado >= 10 &&
                a.ministers[selected_ministry].rabota >= 10) {
                if (selected_ministry == 1 || selected_ministry == 3 || selected_ministry == 8) {
                    a.somethings[344] += 5;
                    a.somethings[343] -= 5;
                    a.ministers[selected_ministry].have_money -= 10;
                    a.ministers[selected_ministry].rabota -= 10;
                } else if (selected_ministry >= 4 && selected_ministry <= 7 || selected_ministry == 9) {
                    a.somethings[342] += 5;
                    a.somethings[341] -= 5;
                    a.ministers[selected_ministry].have_money -= 10;
                    a.ministers[selected_ministry].rabota -= 10;
                }
            }
        } else if (kol == 19) {
            // kol 19 applies to every ministry and tests nothing here. It costs 10 have_money and
            // 100 rabota and adds admin to the player's party: 100 for ministries 0 to 9 and 50
            // for ministries 10 and above. Its button is the last one in column 3, which Repaint
            // keeps active from 750 rabota.
            a.ministers[selected_ministry].have_money -= 10;
            a.ministers[selected_ministry].rabota -= 100;
            if (selected_ministry <= 9) {
                a.parties[(int) a.party].admin += 100;
            } else {
                a.parties[(int) a.party].admin += 50;
            }
        } else if (kol == 24) {
            // kol 24 also applies to every ministry with no test here: it takes 20 have_money, 100
            // rabota and 100 from data[1]. OnButtonDown lets its code 54 through at 750 rabota
            // rather than the 1000 its general formula would need. Repaint likewise keeps this
            // button active from 750.
            a.ministers[selected_ministry].have_money -= 20;
            a.ministers[selected_ministry].rabota -= 100;
            a.ministers[selected_ministry].data[1] -= 100;
        } else if (selected_ministry == 0) {
            if (kol == 5) {
                // kol 5 of ministry 0 works once, because ButtonThis sets value[5] and never
                // clears it. Each minister holding more than 10 have_money gives a tenth of it, by
                // integer division, to ministry 0. Example: 57 gives 5 and keeps 52. Members are
                // changed through the foreach variable, which C# only allows when the array
                // elements are reference objects.
                if (a.ministers[selected_ministry].value[kol] == 0) {
                    a.ministers[selected_ministry].value[kol] = 1;
                    foreach (var m in a.ministers) {
                        if (m.have_money > 10) {
                            a.ministers[selected_ministry].have_money += m.have_money / 10;
                            m.have_money -= m.have_money / 10;
                        }
                    }
                }
            } else if (kol == 6) {
                // kol 6 also needs ministers 13 and 1 to be owned by the party. It costs 150
                // rabota from each of ministers 0, 13 and 1, and flips value[6] of minister 0 and
                // modifies[137] in the same step. OnButtonEnter reads this action's on/off state
                // from modifies[137].
                if (a.ministers[13].owner == (int) a.party && a.ministers[1].owner == (int) a.party) {
                    a.ministers[selected_ministry].rabota -= 150;
                    a.ministers[13].rabota -= 150;
                    a.ministers[1].rabota -= 150;
                    a.ministers[0].value[6] = a.ministers[0].value[6] == 0 ? 1 : 0;
                    a.modifies[137] = a.modifies[137] == 0 ? 1 : 0;
                }
            } else if (kol == 11) {
                // kol 11 of ministry 0 has no requirement here. It costs 500 have_money and 500
                // rabota, adds 250 to data[1], and lowers data[6] of every region by 30 + 13 *
                // laws[12]. With laws[12] = 2 that is 56 per region.
                a.ministers[selected_ministry].have_money -= 500;
                a.ministers[selected_ministry].rabota -= 500;
                a.ministers[selected_ministry].data[1] += 250;
                foreach (var r in a.regions) {
                    r.data[6] -= 30 + a.laws[12] * 13;
                }
            } else if (kol == 15 && a.regions[0].data[0] != (int) a.party) {
                a.ministers[selected_ministry].have_money -= 500;
                a.ministers[selected_ministry].rabota -= 250;
                a.ministers[selected_ministry].data[1] += 250;
                a.regions[0].data[0] = (int) a.party;
                a.regions[0].data[1] += 50;
                a.regions[0].data[2] += 250;
                a.regions[0].data[3] -= 50;
                a.regions[0].data[4] -= 50;
                a.regions[0].data[6] += 100;
                a.regions[0].class_data[3] += 250;
                a.regions[0].class_data[4] += 500;

                // Counts how many of six region values exceed 500. A count of three or more stores
                // 0, this region's index, in somethings[423]. The block for regions 2 to 4 below
                // repeats the same count with a threshold of 700.
                int temp = 0;
                if (a.regions[0].data[1] > 500) {
                    temp += 1;
                }
                if (a.regions[0].data[2] > 500) {
                    temp += 1;
                }
                if (a.regions[0].data[6] > 500) {
                    temp += 1;
                }
                if (a.regions[0].data[8] > 500) {
                    temp += 1;
                }
                if (a.regions[0].class_data[3] > 500) {
                    temp += 1;
                }
                if (a.regions[0].class_data[4] > 500) {
                    temp += 1;
                }
                if (temp >= 3) {
                    a.somethings[423] = 0;
                }

                // Writes the count to the Unity console and affects nothing else.
                Debug.Log(temp);
            } else if (kol >= 16 &&
                       kol <= 18 &&
                       a.regions[kol - 14].data[0] != (int) a.party) {
                // kol 16 to 18 do the same for region kol - 14, that is regions 2, 3 and 4, so
                // region 1 is not reachable through these actions. Example: kol 17 targets region
                // 3, and when three of its values exceed 700 the code stores 3 in somethings[423].
                a.ministers[selected_ministry].have_money -= 500;
                a.ministers[selected_ministry].rabota -= 250;
                a.ministers[selected_ministry].data[1] += 250;
                a.regions[kol - 14].data[0] = (int) a.party;
                a.regions[kol - 14].data[1] += 50;
                a.regions[kol - 14].data[2] += 250;
                a.regions[kol - 14].data[3] -= 50;
                a.regions[kol - 14].data[4] -= 50;
                a.regions[kol - 14].data[6] += 100;
                a.regions[kol - 14].class_data[3] += 250;
                a.regions[kol - 14].class_data[4] += 500;

                int temp = 0;
                if (a.regions[kol - 14].data[1] > 700) {
                    temp += 1;
                }
                if (a.regions[kol - 14].data[2] > 700) {
                    temp += 1;
                }
                if (a.regions[kol - 14].data[6] > 700) {
                    temp += 1;
                }
                if (a.regions[kol - 14].data[8] > 700) {
                    temp += 1;
                }
                if (a.regions[kol - 14].class_data[3] > 700) {
                    temp += 1;
                }
                if (a.regions[kol - 14].class_data[4] > 700) {
                    temp += 1;
                }
                if (temp >= 3) {
                    a.somethings[423] = kol - 14;
                }

                Debug.Log(temp);
            } else if (kol == 12) {
                // kol 12 works once and pushes next_elections three months later. AddMonths clamps
                // the day to the target month's length, so day 31 of month 1 becomes day 30 of
                // month 4.
                if (a.ministers[selected_ministry].value[kol] == 0) {
                    a.ministers[selected_ministry].value[kol] = 1;
                    a.next_elections = a.next_elections.AddMonths(3);
                }
            } else if (kol == 13) //Досрочные выборы
            {
                // kol 13 works once, and only when the current year differs from the year of
                // next_elections. It moves the election three months earlier by rebuilding the
                // date from its day, month and year. Example: day 15 of month 5 becomes day 15 of
                // month 2 of the same year.
                if (a.ministers[selected_ministry].value[kol] == 0 && a.date.Year != a.next_elections.Year) {
                    a.ministers[selected_ministry].value[kol] = 1;
                    var temp1 = a.next_elections.Day;
                    var temp2 = a.next_elections.Month;
                    var temp3 = a.next_elections.Year;
                    // For months 1..3 the month wraps to 10..12 of the previous year.
                    // Example: month 2 becomes 11.
                    if (temp2 > 3) {
                        a.next_elections = new DateTime(temp3, temp2 - 3, temp1);
                    } else {
                        a.next_elections = new DateTime(temp3 - 1, 12 + a.next_elections.Month - 3, temp1);
                    }
                }
            } else if (kol == 14) {
                // kol 14 spends one anti_actions point of the player's party for 150 rabota and
                // gives +200 to data[1]. With no points left, the press changes nothing.
                if (a.parties[(int) a.party].anti_actions > 0) {
                    a.parties[(int) a.party].anti_actions -= 1;
                    a.ministers[selected_ministry].rabota -= 150;
                    a.ministers[selected_ministry].data[1] += 200;
                }
            } else if (kol == 22) {
                // kol 22 needs the party to fail the presidency test that ministry 13's kol 20
                // requires. With laws[19] below 2 the party must not hold prez_num; above 2 it
                // must not own minister 0; at exactly 2 it must not hold both. It also needs
                // value[22] off and at least one anti_actions point for the party at prez_num.
                if ((a.laws[19] >= 2 || a.prez_num != (int) a.party) &&
                    (a.laws[19] <= 2 || a.ministers[0].owner != (int) a.party) &&
                    (a.laws[19] != 2 ||
                     a.ministers[0].owner != (int) a.party ||
                     a.prez_num != (int) a.party) &&
                    a.ministers[selected_ministry].value[kol] == 0 && a.parties[a.prez_num].anti_actions > 0) {
                    a.ministers[selected_ministry].rabota -= 500;
                    a.ministers[selected_ministry].have_money -= 500;
                    a.ministers[selected_ministry].value[kol] = 1;
                    // LoadSceneAsync(5) starts loading build index 5 in Unity's default single
                    // mode, which replaces the current scene. Every state change above is made
                    // before the call, so they are in place when loading starts.
                    SceneManager.LoadSceneAsync(5);
                }
            } else if ((kol == 23 ||
                        kol == 10 ||
                        kol == 20 ||
                        kol == 21) &&
                       a.ministers[selected_ministry].value[kol] == 0) {
                // kol 10, 20, 21 and 23 of ministry 0 are one-shot scene actions: the flag is set
                // once and the same scene is loaded. With the flag already on, a press does
                // nothing. kol 10 lands here because the shared kol 10 branch excludes ministry 0.
                a.ministers[selected_ministry].value[kol] = 1;
                SceneManager.LoadSceneAsync(5);
            }
        } else if (selected_ministry == 3) {
            // Ministry 3. kol 6 and 12 test nothing beyond OnButtonDown's gate and can be
            // repeated; kol 12 also lowers data[0] of countries 0 and 1 by 50 each.
            if (kol == 6) {
                a.ministers[selected_ministry].have_money -= 50;
                a.ministers[selected_ministry].rabota -= 30;
                a.ministers[selected_ministry].data[1] -= 30;
            } else if (kol == 12) {
                a.ministers[selected_ministry].have_money -= 50;
                a.ministers[selected_ministry].rabota -= 50;
                a.countries[0].data[0] -= 50;
                a.countries[1].data[0] -= 50;
            } else if (kol == 15 || kol == 20 || kol == 17) {
                if (a.ministers[selected_ministry].value[kol] == 0) {
                    a.ministers[selected_ministry].value[kol] = 1;
                    SceneManager.LoadSceneAsync(5);
                }
            } else if (kol == 16 && a.party == Party.nationalist) {
                // For the nationalist party, kol 16 switches on only while it is off and rabota is
                // at least 750. Every other press writes 0, so an active flag always switches off
                // and a shortfall in rabota leaves it off.
                if (a.ministers[selected_ministry].rabota >= 750 && a.ministers[selected_ministry].value[kol] <= 0) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else {
                    a.ministers[selected_ministry].value[kol] = 0;
                }
            } else if (kol == 16 && (int) a.party == 0) {
                // The party whose number is 0 gets the same toggle with one more requirement,
                // have_money above 75. value[16] here is the same entry as value[kol].
                if (a.ministers[selected_ministry].rabota >= 750 &&
                    a.ministers[selected_ministry].have_money > 75 &&
                    a.ministers[selected_ministry].value[kol] <= 0) {
                    a.ministers[selected_ministry].value[16] = 1;
                } else {
                    a.ministers[selected_ministry].value[16] = 0;
                }
            } else {
                // Every other kol of ministry 3 is a plain toggle through KolCheck.
                KolCheck(a, kol);
            }
        } else if (selected_ministry == 4) {
            if (kol == 17) {
                // Ministry 4, kol 17, pays out with no test here: +250 have_money, +500 budget and
                // +25 to data[6] of every region. It also cuts economy_data[3] and [4] by a
                // twentieth each, using integer division. Example: 400 becomes 380, and values
                // under 20 lose nothing.
                a.ministers[selected_ministry].have_money += 250;
                a.budget += 500;
                foreach (var r in a.regions) {
                    r.data[6] += 25;
                    r.economy_data[3] -= r.economy_data[3] / 20;
                    r.economy_data[4] -= r.economy_data[4] / 20;
                }
            } else if (kol == 20 || kol == 21) {
                // kol 20 and 21 are one-shot scene actions.
                if (a.ministers[selected_ministry].value[kol] == 0) {
                    a.ministers[selected_ministry].value[kol] = 1;
                    SceneManager.LoadSceneAsync(5);
                }
            } else if (kol == 13 &&
                       a.modifies[10] == 1 &&
                       a.party == Party.conservative) {
                // kol 13 for conservatives with modifies[10] == 1 is a free toggle: a positive
                // value becomes 0, and anything else becomes 1.
                if (a.ministers[selected_ministry].value[kol] <= 0) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else {
                    a.ministers[selected_ministry].value[kol] = 0;
                }
            } else if (kol == 22 &&
                       a.party == Party.social_democratic &&
                       a.modifies[12] == 1) {
                // kol 22 for social democrats with modifies[12] == 1 needs somethings[736] and
                // modifies[65] at 0 or below, then stores 12 in somethings[736]. The thresholds it
                // tests, 100 have_money and 1000 rabota, are higher than the amounts it charges,
                // 75 and 350. value[22] is not set.
                if (a.ministers[4].have_money >= 100 &&
                    a.ministers[4].rabota >= 1000 &&
                    a.somethings[736] <= 0 &&
                    a.modifies[65] <= 0) {
                    a.ministers[4].have_money -= 75;
                    a.ministers[4].rabota -= 350;
                    a.somethings[736] = 12;
                }
            } else if (kol == 14 &&
                       a.party == Party.communist &&
                       a.modifies[15] == 2) {
                // kol 14 for communists with modifies[15] == 2 adds one to modifies[203] and
                // stores 12 in somethings[752]. Ministry 7 has the same action under modifies[15]
                // == 1 and checks the same somethings[752]. Using either one therefore blocks both
                // until that value falls to 0 or below.
                if (a.ministers[selected_ministry].rabota >= 500 &&
                    a.ministers[selected_ministry].have_money >= 100 &&
                    a.somethings[752] <= 0) {
                    a.modifies[203] += 1;
                    a.ministers[selected_ministry].rabota -= 250;
                    a.ministers[selected_ministry].have_money -= 100;
                    a.somethings[752] = 12;
                }
            } else if (kol == 22 && a.party == Party.socialist) {
                // kol 22 for socialists needs 1000 rabota, 200 have_money and a year other than
                // the election year. It also needs modifies[200] and somethings[743] at 0 or
                // below, and factions 0 and 5 each at 750 or more in data[1] and in rel toward the
                // party.
                if (a.ministers[4].rabota >= 1000 &&
                    a.ministers[4].have_money >= 200 &&
                    a.date.Year != a.next_elections.Year &&
                    a.modifies[200] <= 0 &&
                    a.somethings[743] <= 0 &&
                    a.factions[0].data[1] >= 750 &&
                    a.factions[5].data[1] >= 750 &&
                    a.factions[0].rel[(int) a.party] >= 750 &&
                    a.factions[5].rel[(int) a.party] >= 750) {
                    // Sets the flag, clears events_done[739], spends 200 have_money and 500
                    // rabota, locks modifies[200], stores 36 in somethings[743] and lowers both
                    // factions' data[1] by 500. All of this happens before the scene load.
                    a.ministers[4].value[22] = 1;
                    a.events_done[739] = false;
                    a.ministers[4].have_money -= 200;
                    a.ministers[4].rabota -= 500;
                    a.modifies[200] = 1;
                    a.somethings[743] = 36;
                    a.factions[0].data[1] -= 500;
                    a.factions[5].data[1] -= 500;

                    SceneManager.LoadSceneAsync(5);
                }
            } else {
                // Every other kol of ministry 4 is a plain toggle.
                KolCheck(a, kol);
            }
        } else if (selected_ministry == 7) {
            if (kol == 15) {
                // Ministry 7, kol 15, is one-shot. It has fixed costs of 250 have_money and 250
                // rabota, tests nothing else, and sets modifies[104] to 1. A second press does
                // nothing.
                if (a.ministers[selected_ministry].value[kol] == 0) {
                    a.ministers[selected_ministry].have_money -= 250;
                    a.ministers[selected_ministry].rabota -= 250;
                    a.ministers[selected_ministry].value[kol] = 1;
                    a.modifies[104] = 1;
                }
            } else if (kol == 14 &&
                       a.party == Party.communist &&
                       a.modifies[15] == 1) {
                // Same requirements, costs and shared somethings[752] cooldown as ministry 4's kol
                // 14, here under modifies[15] == 1.
                if (a.ministers[selected_ministry].rabota >= 500 &&
                    a.ministers[selected_ministry].have_money >= 100 &&
                    a.somethings[752] <= 0) {
                    a.modifies[203] += 1;
                    a.ministers[selected_ministry].rabota -= 250;
                    a.ministers[selected_ministry].have_money -= 100;
                    a.somethings[752] = 12;
                }
            } else {
                // Every other kol of ministry 7 is a plain toggle.
                KolCheck(a, kol);
            }
        } else if (selected_ministry == 8) {
            // Ministry 8. kol 5, 6, 9 and 22 are one-shot scene actions.
            if (kol == 5 || kol == 6 || kol == 9 || kol == 22) {
                if (a.ministers[selected_ministry].value[kol] == 0) {
                    a.ministers[selected_ministry].value[kol] = 1;
                    SceneManager.LoadSceneAsync(5);
                }
            } else if (kol == 15 && a.party == Party.conservative) {
                // kol 15 is a free toggle for conservatives, liberals and communists. The three
                // branches differ only by party, and Repaint and OnButtonEnter give each party its
                // own label and tooltip frame.
                if (a.ministers[selected_ministry].value[kol] == 0) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else {
                    a.ministers[selected_ministry].value[kol] = 0;
                }
            } else if (kol == 15 && a.party == Party.liberal) {
                if (a.ministers[selected_ministry].value[kol] == 0) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else {
                    a.ministers[selected_ministry].value[kol] = 0;
                }
            } else if (kol == 15 && a.party == Party.communist) {
                if (a.ministers[selected_ministry].value[kol] == 0) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else {
                    a.ministers[selected_ministry].value[kol] = 0;
                }
            } else if (kol == 12 && a.party == Party.liberal) {
                // kol 12 for liberals needs somethings[733] at 0 or below, 500 rabota and 50
                // have_money. The date test a.date.Year > 1992 || a.date.Month >= 4 passes in
                // every year after 1992, and otherwise from month 4 on. The action stores 180 in
                // somethings[733], clears events_done[732] and loads the scene, charging nothing
                // here.
                if (a.somethings[733] <= 0 &&
                    a.ministers[selected_ministry].rabota >= 500 &&
                    a.ministers[selected_ministry].have_money >= 50 &&
                    (a.date.Year > 1992 || a.date.Month >= 4)) {
                    a.somethings[733] = 180;
                    a.events_done[732] = false;
                    SceneManager.LoadSceneAsync(5);
                }
            } else if (kol == 15 &&
                       a.party == Party.social_democratic &&
                       a.modifies[12] == 2) {
                // kol 15 for social democrats with modifies[12] == 2 follows ministry 4's kol 22
                // pattern, using somethings[737] and modifies[63]. It tests 75 have_money and 750
                // rabota, charges 50 and 250, and stores 12 in somethings[737].
                if (a.ministers[8].have_money >= 75 &&
                    a.ministers[8].rabota >= 750 &&
                    a.somethings[737] <= 0 &&
                    a.modifies[63] <= 0) {
                    a.ministers[8].have_money -= 50;
                    a.ministers[8].rabota -= 250;
                    a.somethings[737] = 12;
                }
            } else {
                // Every other kol of ministry 8 is a plain toggle.
                KolCheck(a, kol);
            }
        } else if (selected_ministry == 1) {
            // Ministry 1. Since && binds tighter than ||, this selects kol 5 plus every kol above
            // 7 except 9, 13, 15, 17, 20 and 21. Of those, 10, 11, 19 and 24 are taken by the
            // shared branches earlier, so the toggles handled here are 5, 8, 12, 14, 16, 18, 22
            // and 23.
            if (kol > 7 && kol != 9 && kol != 13 && kol != 15 && kol != 17 && kol != 20 && kol != 21 || kol == 5) {
                KolCheck(a, kol);
                // Pressing kol 23 always clears value[20], and switching kol 20 on clears
                // value[23]. Through these presses the two are never on together.
                if (kol == 23) {
                    a.ministers[selected_ministry].value[20] = 0;
                }
            } else if (kol == 6 || kol == 9) {
                // kol 6 and 9 switch on only while somethings[344] leads [343] by 100 or more. kol
                // 7 and 13 below need the opposite lead. Switching off needs nothing in either
                // case.
                if (a.ministers[selected_ministry].value[kol] == 0 &&
                    a.somethings[344] - a.somethings[343] >= 100) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else if (a.ministers[selected_ministry].value[kol] != 0) {
                    a.ministers[selected_ministry].value[kol] = 0;
                }
            } else if (kol == 7 || kol == 13) {
                if (a.ministers[selected_ministry].value[kol] == 0 &&
                    a.somethings[343] - a.somethings[344] >= 100) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else if (a.ministers[selected_ministry].value[kol] != 0) {
                    a.ministers[selected_ministry].value[kol] = 0;
                }
            } else if (kol == 17) {
                // kol 17 is one-shot and also needs the lead of [343] over [344] of at least 100
                // before it loads the scene.
                if (a.ministers[selected_ministry].value[kol] == 0 &&
                    a.somethings[343] - a.somethings[344] >= 100) {
                    a.ministers[selected_ministry].value[kol] = 1;
                    SceneManager.LoadSceneAsync(5);
                }
            } else if (kol == 20) {
                // kol 20, when switched on, adds one anti_actions point to the party and one to
                // somethings[368]; it can only switch on while the party holds fewer than 2
                // points. Switching it off only clears the flag and takes nothing back.
                if (a.ministers[selected_ministry].value[kol] == 0 && a.parties[(int) a.party].anti_actions < 2) {
                    a.ministers[selected_ministry].value[kol] = 1;
                    a.parties[(int) a.party].anti_actions += 1;
                    a.somethings[368] += 1;
                    a.ministers[selected_ministry].value[23] = 0;
                } else if (a.ministers[selected_ministry].value[kol] != 0) {
                    a.ministers[selected_ministry].value[kol] = 0;
                }
            } else if (kol == 21) {
                // kol 21 turns one anti_actions point and 150 rabota into +200 data[1]. It is
                // allowed only while data[1] is 800 or less, so this action can raise data[1] to
                // at most 1000.
                if (a.parties[(int) a.party].anti_actions > 0 &&
                    a.ministers[selected_ministry].rabota >= 150 &&
                    a.ministers[selected_ministry].data[1] <= 800) {
                    a.parties[(int) a.party].anti_actions -= 1;
                    a.ministers[selected_ministry].rabota -= 150;
                    a.ministers[selected_ministry].data[1] += 200;
                }
            } else if (kol == 15) {
                // Unlike the other one-shot actions, kol 15 does not test its flag first. Each
                // press sets it and loads the scene again.
                a.ministers[selected_ministry].value[kol] = 1;
                SceneManager.LoadSceneAsync(5);
            }
        } else if (selected_ministry == 2) {
            // Ministry 2 has no final else, so any kol not listed in this section is ignored. kol
            // 5, 6, 7 and 9 are plain toggles.
            if (kol >= 5 && kol <= 9 && kol != 8) {
                KolCheck(a, kol);
            } else if (kol == 10) {
                // kol 10, 11 and 12 are mutually exclusive: each clears the other two before
                // toggling itself. Example: with 10 on, pressing 12 clears 10 and switches 12 on,
                // while pressing 10 again switches it off.
                a.ministers[selected_ministry].value[11] = 0;
                a.ministers[selected_ministry].value[12] = 0;
                KolCheck(a, kol);
            } else if (kol == 11) {
                a.ministers[selected_ministry].value[10] = 0;
                a.ministers[selected_ministry].value[12] = 0;
                KolCheck(a, kol);
            } else if (kol == 12) {
                a.ministers[selected_ministry].value[10] = 0;
                a.ministers[selected_ministry].value[11] = 0;
                KolCheck(a, kol);
            } else if (kol == 8) {
                // kol 8 can be repeated. It tests only have_money of at least 20, then costs 20
                // rabota and 20 have_money and lowers data[1] by 10.
                if (a.ministers[selected_ministry].have_money >= 20) {
                    a.ministers[selected_ministry].rabota -= 20;
                    a.ministers[selected_ministry].have_money -= 20;
                    a.ministers[selected_ministry].data[1] -= 10;
                }
            } else if (kol == 15 &&
                       a.party == Party.nationalist &&
                       a.modifies[14] > 0) {
                // Nationalist toggle with modifies[14] above 0. It follows the same rule as
                // ministry 3's kol 16: it switches on at 750 rabota, and any other press writes 0.
                if (a.ministers[selected_ministry].rabota >= 750 && a.ministers[selected_ministry].value[kol] <= 0) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else {
                    a.ministers[selected_ministry].value[kol] = 0;
                }
            } else if (kol == 20 && (int) a.party == 0) {
                // kol 20 for the party whose number is 0 needs 100 have_money, 1000 rabota,
                // somethings[718] at 0 or below, and either country at 250 or more in data[0]. It
                // then lowers data[0] of both countries by 250, including one that was below 250,
                // and stores 12 in somethings[718].
                if (a.ministers[selected_ministry].have_money >= 100 &&
                    a.ministers[selected_ministry].rabota >= 1000 &&
                    a.somethings[718] <= 0 &&
                    (a.countries[0].data[0] >= 250 ||
                     a.countries[1].data[0] >= 250)) {
                    a.ministers[selected_ministry].have_money -= 100;
                    a.ministers[selected_ministry].rabota -= 500;
                    a.countries[0].data[0] -= 250;
                    a.countries[1].data[0] -= 250;
                    a.somethings[718] = 12;
                }
            } else if (kol == 20 && a.party == Party.social_democratic) {
                // kol 20 for social democrats costs 150 have_money and 500 rabota. It adds 100 to
                // rel toward the party for factions 0 to 7, so the factions array needs at least
                // eight entries. It also lowers data[0] and raises data[1] of both countries,
                // raises party data[1] and data[2] by 100, and stores 12 in somethings[738].
                if (a.ministers[selected_ministry].have_money >= 150 &&
                    a.ministers[selected_ministry].rabota >= 1000 &&
                    a.somethings[738] <= 0) {
                    a.ministers[selected_ministry].have_money -= 150;
                    a.ministers[selected_ministry].rabota -= 500;

                    for (int i = 0; i < 8; i++) {
                        a.factions[i].rel[(int) a.party] += 100;
                    }

                    a.countries[0].data[0] -= 150;
                    a.countries[1].data[0] -= 150;

                    a.countries[0].data[1] += 100;
                    a.countries[1].data[1] += 100;

                    a.parties[(int) a.party].data[1] += 100;
                    a.parties[(int) a.party].data[2] += 100;

                    a.somethings[738] = 12;
                }
            } else if (kol == 20 && a.party == Party.socialist && a.modifies[13] > 0) {
                // kol 20 for socialists with modifies[13] above 0 charges nothing here. It only
                // stores 100 in somethings[748] and loads the scene.
                if (a.ministers[selected_ministry].have_money >= 100 &&
                    a.ministers[selected_ministry].rabota >= 1000 &&
                    a.somethings[748] <= 0) {
                    a.somethings[748] = 100;
                    SceneManager.LoadSceneAsync(5);
                }
            }
        } else if (selected_ministry == 9) {
            // Ministry 9. Each toggle switches on only when its lead holds and switches off
            // without condition. kol 14 needs somethings[341] to lead [342] by 100. kol 9, 15, 16
            // and 20 need [342] to lead [341]. kol 21 and 22 are one-shot scene actions behind the
            // [341] lead.
            if (kol == 14) {
                if (a.ministers[selected_ministry].value[kol] == 0 && a.somethings[341] - a.somethings[342] >= 100) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else if (a.ministers[selected_ministry].value[kol] != 0) {
                    a.ministers[selected_ministry].value[kol] = 0;
                }
            } else if (kol == 21 || kol == 22) {
                if (a.ministers[selected_ministry].value[kol] == 0 && a.somethings[341] - a.somethings[342] >= 100) {
                    a.ministers[selected_ministry].value[kol] = 1;
                    SceneManager.LoadSceneAsync(5);
                }
            } else if (kol == 9 || kol == 15 || kol == 16 || kol == 20) {
                if (a.ministers[selected_ministry].value[kol] == 0 && a.somethings[342] - a.somethings[341] >= 100) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else if (a.ministers[selected_ministry].value[kol] != 0) {
                    a.ministers[selected_ministry].value[kol] = 0;
                }
            } else if (kol == 23) {
                // kol 23 switches on only while laws[4] is above 0.
                if (a.ministers[selected_ministry].value[kol] == 0 && a.laws[4] > 0) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else if (a.ministers[selected_ministry].value[kol] != 0) {
                    a.ministers[selected_ministry].value[kol] = 0;
                }
            } else {
                // Every other kol of ministry 9 is a plain toggle.
                KolCheck(a, kol);
            }
        } else if (selected_ministry == 5) {
            // Ministry 5 uses the same lead rules with other kol sets. kol 20, 21 and 23 need the
            // [341] lead, kol 9, 15 and 18 need the [342] lead, and every other kol is a plain
            // toggle.
            if (kol == 20 || kol == 21 || kol == 23) {
                if (a.ministers[selected_ministry].value[kol] == 0 && a.somethings[341] - a.somethings[342] >= 100) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else if (a.ministers[selected_ministry].value[kol] != 0) {
                    a.ministers[selected_ministry].value[kol] = 0;
                }
            } else if (kol == 9 || kol == 15 || kol == 18) {
                if (a.ministers[selected_ministry].value[kol] == 0 && a.somethings[342] - a.somethings[341] >= 100) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else if (a.ministers[selected_ministry].value[kol] != 0) {
                    a.ministers[selected_ministry].value[kol] = 0;
                }
            } else {
                KolCheck(a, kol);
            }
        } else if (selected_ministry == 6) {
            // Ministry 6 follows the same pattern, and every one of its five branches ends with
            // GameUtils.ElectricityChanges(a). That call therefore runs after any press on this
            // ministry, even when no flag changed.
            if (kol == 14 || kol == 17) {
                if (a.ministers[selected_ministry].value[kol] == 0 && a.somethings[341] - a.somethings[342] >= 100) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else if (a.ministers[selected_ministry].value[kol] != 0) {
                    a.ministers[selected_ministry].value[kol] = 0;
                }

                GameUtils.ElectricityChanges(a);
            } else if (kol == 6 || kol == 13) {
                if (a.ministers[selected_ministry].value[kol] == 0 && a.somethings[342] - a.somethings[341] >= 100) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else if (a.ministers[selected_ministry].value[kol] != 0) {
                    a.ministers[selected_ministry].value[kol] = 0;
                }

                GameUtils.ElectricityChanges(a);
            } else if (kol == 18 || kol >= 20 && kol <= 22) {
                // kol 18 and 20 to 22 are one-shot scene actions. LoadSceneAsync returns at once,
                // so ElectricityChanges still runs within this call.
                if (a.ministers[selected_ministry].value[kol] == 0) {
                    a.ministers[selected_ministry].value[kol] = 1;
                    SceneManager.LoadSceneAsync(5);
                }

                GameUtils.ElectricityChanges(a);
            } else if (kol == 12) {
                // kol 12 switches on only while somethings[167] is 20 or more.
                if (a.somethings[167] >= 20 &&
                    a.ministers[selected_ministry].value[kol] == 0) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else if (a.ministers[selected_ministry].value[kol] != 0) {
                    a.ministers[selected_ministry].value[kol] = 0;
                }

                GameUtils.ElectricityChanges(a);
            } else {
                KolCheck(a, kol);
                GameUtils.ElectricityChanges(a);
            }
        } else if (selected_ministry == 10) {
            if (kol == 15) {
                // Ministry 10. kol 15 and 16 exclude each other: each can switch on only while the
                // other is off, and both need somethings[175] of at least 20. Switching either off
                // needs nothing.
                if (a.ministers[selected_ministry].value[16] == 0 &&
                    a.ministers[selected_ministry].value[kol] == 0 &&
                    a.somethings[175] >= 20) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else if (a.ministers[selected_ministry].value[kol] != 0) {
                    a.ministers[selected_ministry].value[kol] = 0;
                }
            } else if (kol == 16) {
                if (a.ministers[selected_ministry].value[15] == 0 &&
                    a.ministers[selected_ministry].value[kol] == 0 &&
                    a.somethings[175] >= 20) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else if (a.ministers[selected_ministry].value[kol] != 0) {
                    a.ministers[selected_ministry].value[kol] = 0;
                }
            } else if (kol == 10 &&
                       a.modifies[10] == 2 &&
                       a.party == Party.conservative) {
                // kol 10 for conservatives with modifies[10] == 2 switches on only with 50
                // have_money and 500 rabota, and charges nothing. Every other press writes 0.
                if (a.ministers[selected_ministry].value[kol] <= 0 &&
                    a.ministers[selected_ministry].have_money >= 50 &&
                    a.ministers[selected_ministry].rabota >= 500) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else {
                    a.ministers[selected_ministry].value[kol] = 0;
                }
            } else if (kol > 9 && kol < 15 &&
                       a.modifies[11] == 1 && a.party == Party.liberal) {
                // kol 10 to 14 for liberals with modifies[11] == 1 target region kol - 10, that is
                // regions 0 to 4. modifies[196] stores kol - 9, from 1 to 5, and blocks further
                // use while it is above 0. Example: kol 12 targets region 2 and stores 3.
                // somethings[732] grows by 90, and the action also waits while that value is above
                // 0.
                if (a.modifies[196] <= 0 &&
                    a.somethings[732] <= 0 &&
                    a.ministers[selected_ministry].rabota >= 500 &&
                    a.ministers[selected_ministry].have_money >= 50 &&
                    (a.date.Year > 1992 || a.date.Month >= 4)) {
                    a.ministers[selected_ministry].rabota -= 250;
                    a.ministers[selected_ministry].have_money -= 30;
                    a.somethings[732] += 90;
                    a.modifies[196] = kol - 10 + 1;
                    a.events_done[732] = false;

                    // The penalty applies only when somethings[587] is 0 or more and equals
                    // data[0] of the target region; somethings[588] then drops by 200.
                    if (a.somethings[587] >= 0 &&
                        a.regions[kol - 10].data[0] == a.somethings[587]) {
                        a.somethings[588] -= 200;
                    }
                    SceneManager.LoadSceneAsync(5);
                }
            } else if (kol > 9 && kol < 15 && a.party == Party.social_democratic) {
                // kol 10 to 14 for social democrats are toggles that need 500 rabota to switch on;
                // every other press writes 0.
                if (a.ministers[selected_ministry].value[kol] <= 0 && a.ministers[selected_ministry].rabota >= 500) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else {
                    a.ministers[selected_ministry].value[kol] = 0;
                }
            } else if (kol == 17) {
                // kol 17 is a plain toggle. Any kol of ministry 10 not named in this section does
                // nothing.
                KolCheck(a, kol);
            }
        } else if (selected_ministry == 11) {
            if (kol == 15) {
                // Ministry 11. kol 15 and 16 are the same repeatable deal for country 0 and for
                // country 1. Each needs 750 rabota and have_money above 75. It costs 150 rabota
                // and 25 have_money and gives +10 to that country's data[1], -5 to its data[0],
                // and +50 party money.
                if (a.ministers[selected_ministry].rabota >= 750 && a.ministers[selected_ministry].have_money > 75) {
                    a.ministers[selected_ministry].rabota -= 150;
                    a.ministers[selected_ministry].have_money -= 25;
                    a.countries[0].data[1] += 10;
                    a.countries[0].data[0] -= 5;
                    a.parties[(int) a.party].money += 50;
                }
            } else if (kol == 16) {
                if (a.ministers[selected_ministry].rabota >= 750 && a.ministers[selected_ministry].have_money > 75) {
                    a.ministers[selected_ministry].rabota -= 150;
                    a.ministers[selected_ministry].have_money -= 25;
                    a.countries[1].data[1] += 10;
                    a.countries[1].data[0] -= 5;
                    a.parties[(int) a.party].money += 50;
                }
            } else if (kol == 17) {
                KolCheck(a, kol);
            } else if (kol > 9 &&
                       kol < 15 &&
                       a.modifies[11] == 2 &&
                       a.party == Party.liberal &&
                       a.somethings[730] <= 0 &&
                       a.ministers[selected_ministry].rabota >= 500 && a.regions[kol - 10].data[4] >= 50) {
                // kol 10 to 14 for liberals with modifies[11] == 2 act on region kol - 10. All
                // requirements sit in the branch condition, so when one fails nothing later in
                // this section matches. The action takes 50 from the region's data[4], adds 70 to
                // data[1] and 50 party money, and adds 30 to somethings[730], which must be 0 or
                // below before the next use.
                a.ministers[selected_ministry].rabota -= 250;
                a.ministers[selected_ministry].data[1] += 70;
                a.parties[(int) a.party].money += 50;
                a.regions[kol - 10].data[4] -= 50;
                a.somethings[730] += 30;
            }
        } else if (selected_ministry == 12) {
            if (kol > 4 && kol < 10) {
                // Ministry 12. kol 5 to 9 map to regions 0 to 4 (kol - 5). Each switches on only
                // for a region whose data[0] is the party's number, and only with 250 rabota.
                // Every other press writes 0, so losing the region does not switch an active flag
                // off until it is pressed.
                if (a.ministers[selected_ministry].rabota >= 250 &&
                    a.regions[kol - 5].data[0] == (int) a.party &&
                    a.ministers[selected_ministry].value[kol] <= 0) {
                    a.ministers[selected_ministry].value[kol] = 1;
                } else {
                    a.ministers[selected_ministry].value[kol] = 0;
                }
            } else if (kol == 16) {
                // kol 16 can be repeated and tests nothing here: 150 rabota and 25 have_money buy
                // 50 party money.
                a.ministers[selected_ministry].rabota -= 150;
                a.ministers[selected_ministry].have_money -= 25;
                a.parties[(int) a.party].money += 50;
            } else if (kol == 15 || kol == 17 || kol == 18) {
                // kol 15, 17 and 18 are plain toggles.
                KolCheck(a, kol);
            } else if (kol > 9 &&
                       kol < 15 &&
                       a.modifies[11] == 2 &&
                       a.party == Party.liberal) {
                // Liberal version with modifies[11] == 2. It takes 50 from data[3] of region kol -
                // 10 for +70 data[1] and +50 party admin, and raises faction 0's data[4], data[1]
                // and rel. somethings[731] grows by 30 and must be 0 or below before the next use.
                if (a.somethings[731] <= 0 &&
                    a.ministers[selected_ministry].rabota >= 500 &&
                    a.regions[kol - 10].data[3] >= 50) {
                    a.ministers[selected_ministry].rabota -= 250;
                    a.ministers[selected_ministry].data[1] += 70;
                    a.parties[(int) a.party].admin += 50;
                    a.regions[kol - 10].data[3] -= 50;
                    a.factions[0].data[4] += 10;
                    a.factions[0].data[1] += 20;
                    a.factions[0].rel[(int) a.party] += 10;
                    a.somethings[731] += 30;
                }
            } else if (kol > 9 &&
                       kol < 15 &&
                       a.party == Party.social_democratic &&
                       a.somethings[735] <= 0 &&
                       a.ministers[selected_ministry].rabota >= 500 &&
                       a.regions[kol - 10].class_data[7] >= 300 &&
                       (a.date.Year > 1992 || a.date.Month >= 4)) {
                // Social democratic version. All requirements sit in the branch condition,
                // including 500 rabota, but no rabota is charged. It takes 30 from class_data[7]
                // of the region, which must hold at least 300, for 100 party money and +10 to
                // faction 0's data[4]. It then adds 90 to somethings[735].
                a.regions[kol - 10].class_data[7] -= 30;
                a.parties[(int) a.party].money += 100;
                a.factions[0].data[4] += 10;
                a.somethings[735] += 90;
            }
        } else if (selected_ministry == 13) {
            if (kol == 15) {
                if (a.ministers[selected_ministry].have_money >= 75 &&
                    a.ministers[selected_ministry].rabota >= 750) {
                    // Ministry 13, kol 15. kol / 5 * 25 is 3 * 25 = 75, so 75 have_money and 75
                    // rabota are spent after the 75 and 750 checks. The loop then resets
                    // anti_actions to 0 for every party, not only the player's.
                    a.ministers[selected_ministry].have_money -= kol / 5 * 25;
                    a.ministers[selected_ministry].rabota -= kol / 5 * 25;
                    for (int i = 0; i < a.parties.Length; i++) {
                        a.parties[i].anti_actions = 0;
                    }
                }
            } else if (kol == 16) {
                // kol 16 is a one-shot scene action.
                if (a.ministers[selected_ministry].value[kol] == 0) {
                    a.ministers[selected_ministry].value[kol] = 1;
                    SceneManager.LoadSceneAsync(5);
                }
            } else if (kol == 17) {
                // kol 17 matches ministry 0's kol 12: it works once and moves next_elections three
                // months later.
                if (a.ministers[selected_ministry].value[kol] == 0) {
                    a.ministers[selected_ministry].value[kol] = 1;
                    a.next_elections = a.next_elections.AddMonths(3);
                }
            } else if (kol == 18) {
                // kol 18 matches ministry 0's kol 13: it works once, outside the election year,
                // and moves next_elections three months earlier.
                if (a.ministers[selected_ministry].value[kol] == 0 && a.date.Year != a.next_elections.Year) {
                    a.ministers[selected_ministry].value[kol] = 1;
                    var temp1 = a.next_elections.Day;
                    var temp2 = a.next_elections.Month;
                    var temp3 = a.next_elections.Year;
                    if (temp2 > 3) {
                        a.next_elections = new DateTime(temp3, temp2 - 3, temp1);
                    } else {
                        a.next_elections = new DateTime(temp3 - 1, 12 + a.next_elections.Month - 3, temp1);
                    }
                }
            } else if (kol == 20) {
                // kol 20 also needs the year test a.date.Year >= 1996. The presidency test depends
                // on laws[19]. Below 2, prez_num must be the party; above 2, minister 0 must be
                // owned by the party; at 2, both must hold. Example: laws[19] = 3 with minister 0
                // owned passes whatever prez_num is.
                if (a.ministers[selected_ministry].value[kol] == 0 &&
                    a.date.Year >= 1996 &&
                    ((a.laws[19] < 2 && a.prez_num == (int) a.party) ||
                     ((a.laws[19] > 2 && a.ministers[0].owner == (int) a.party) ||
                      (a.laws[19] == 2 &&
                       a.ministers[0].owner == (int) a.party &&
                       a.prez_num == (int) a.party)))) {
                    a.ministers[selected_ministry].value[kol] = 1;
                    SceneManager.LoadSceneAsync(5);
                }
            } else if (kol == 21 && a.party == Party.social_democratic) {
                // kol 21 for social democrats charges nothing here. It needs somethings[739] at 0
                // or below, stores 1 there, clears events_done[735] and loads the scene.
                if (a.ministers[selected_ministry].have_money >= 150 &&
                    a.ministers[selected_ministry].rabota >= 1000 &&
                    (a.date.Year > 1992 || a.date.Month >= 4) &&
                    a.somethings[739] <= 0) {
                    a.somethings[739] = 1;
                    a.events_done[735] = false;
                    SceneManager.LoadSceneAsync(5);
                }
            } else if (kol == 23 &&
                       ((int) a.party == 0 ||
                        a.party == Party.conservative ||
                        a.party == Party.liberal ||
                        a.party == Party.communist)) {
                // kol 23 for four parties reads ministers[13] for its checks and charges
                // selected_ministry, which is 13 in this branch. It needs modifies[95] above 0 and
                // somethings[725] at 0 or below, and stores 1 in somethings[725].
                if (a.somethings[725] <= 0 &&
                    a.modifies[95] > 0 &&
                    a.ministers[13].rabota >= 1000 &&
                    a.ministers[13].have_money >= 300) {
                    a.ministers[selected_ministry].rabota -= 500;
                    a.ministers[selected_ministry].have_money -= 300;
                    a.somethings[725] = 1;
                    SceneManager.LoadSceneAsync(5);
                }
            }
        }
    }

    /// <summary>
    /// Builds the hover popup for the code under the pointer. For action codes 10 to 119 it decodes
    /// kol the same way ButtonThis does. srav gets the action's on/off text, gui_text[670] when
    /// value[kol] &gt; 0 and [671] otherwise. val gets requirement lines marked ☑ when met and ☐
    /// when not. fin_val is then formatted and passed to PopUpWindowManager. Codes -120, 120, 121
    /// and 122 show status popups instead.
    /// </summary>
    void IButtonPressReceiver.OnButtonEnter(int num) {
        if (num >= 10 && num < 120) {
            // kol, val and srav start with defaults, so branches that set neither text still pass
            // valid, empty arguments to the formats below.
            int kol = 0;
            string val = "";
            string srav = "";
            if (num / 10 > 1) {
                kol = num % 10 + 5 * (num / 10 - 1);
            } else {
                kol = num % 10;
            }
            GameState a = GlobalScript.inst.gameState;
            // kol 0 shows the party-money requirement of 100 that ButtonThis applies before
            // exchanging money. The markers are Unity rich-text colour tags around ☑ or ☐.
            if (kol == 0) {
                val = String.Format("{3} ⇒ 10.0: {4}{0}",
                                    '\n',
                                    LanguageManager.inst.gui_text[1155],
                                    a.ministers[selected_ministry].data[1] < 1000 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                    LanguageManager.inst.gui_text[1157],
                                    a.parties[(int) a.party].money >= 100 ? " <color=green>☑</color>" : " <color=red>☐</color>");
            } else if (kol == 1) {
                // kol 1 shows both tests of ButtonThis: data[1] below 990, and have_money
                // exceeding nado by at least 10.
                val = string.Format("{1} ⇐ 99.0: {2}{0}" +
                                    "{3} ⇒ 100: {4}{0}",
                                    '\n',
                                    LanguageManager.inst.gui_text[1155],
                                    a.ministers[selected_ministry].data[1] < 990 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                    LanguageManager.inst.gui_text[1156],
                                    a.ministers[selected_ministry].have_money - a.ministers[selected_ministry].nado >= 10
                                    ? " <color=green>☑</color>"
                                    : " <color=red>☐</color>");
            } else if (kol == 2) {
                // For kol 2, srav holds the current state and val holds the [343]-over-[344] lead
                // that is needed to switch it on.
                srav = a.ministers[selected_ministry].value[kol] > 0
                           ? LanguageManager.inst.gui_text[670]
                           : LanguageManager.inst.gui_text[671];
                val = string.Format("{1} 10.0: {2}{0}",
                                    '\n',
                                    LanguageManager.inst.gui_text[1161],
                                    a.somethings[343] - a.somethings[344] >= 100 ? " <color=green>☑</color>" : " <color=red>☐</color>");
            } else if (kol == 3 || kol == 4) {
                srav = a.ministers[selected_ministry].value[kol] > 0
                           ? LanguageManager.inst.gui_text[670]
                           : LanguageManager.inst.gui_text[671];
            } else if ((kol == 10 || kol == 11) &&
                       selected_ministry <= 9 &&
                       selected_ministry >= 1 &&
                       selected_ministry != 2) {
                // Tooltip for the shared kol 10/11 branch. It covers the same ministries (1 and 3
                // to 9) and shows the have_money-over-nado test that the branch applies.
                val = string.Format("{3} ⇒ 10: {4}{0}",
                                    '\n',
                                    LanguageManager.inst.gui_text[1160],
                                    a.ministers[selected_ministry].rabota >= 10 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                    LanguageManager.inst.gui_text[1156],
                                    a.ministers[selected_ministry].have_money -
                                    a.ministers[selected_ministry].nado >= 10
                                    ? " <color=green>☑</color>"
                                    : " <color=red>☐</color>");
            } else if (selected_ministry == 1) {
                // Ministry 1. Every kol except 21 gets an on/off text, because ButtonThis never
                // sets a flag for 21. The val lines repeat the lead tests for 6, 9, 7, 13 and 17,
                // the anti_actions limit for 20, and the three tests for 21.
                if (kol != 21) {
                    srav = a.ministers[selected_ministry].value[kol] > 0
                               ? LanguageManager.inst.gui_text[670]
                               : LanguageManager.inst.gui_text[671];
                }
                if (kol == 6 || kol == 9) {
                    val = string.Format("{1} 10.0: {2}{0}", '\n',
                                        LanguageManager.inst.gui_text[1162],
                                        a.somethings[344] - a.somethings[343] >= 100
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>");
                } else if (kol == 7 || kol == 13 || kol == 17) {
                    val = string.Format("{1} 10.0: {2}{0}", '\n', LanguageManager.inst.gui_text[1161],
                                        a.somethings[343] - a.somethings[344] >= 100
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>");
                } else if (kol == 20) {
                    val = string.Format("{1}: {2}{0}",
                                        '\n',
                                        LanguageManager.inst.gui_text[750],
                                        a.parties[(int) a.party].anti_actions < 2
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>");
                } else if (kol == 21) {
                    val = string.Format("{1}: {2}{0}" +
                                        "{3} - 15.0: {4}{0}" +
                                        "{5} ⇐ 80.0: {6}{0}",
                                        '\n',
                                        LanguageManager.inst.gui_text[749],
                                        a.parties[(int) a.party].anti_actions > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1160],
                                        a.ministers[selected_ministry].rabota >= 150 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1155],
                                        a.ministers[selected_ministry].data[1] <= 800
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>");
                }
            } else if (selected_ministry == 2) {
                // Ministry 2. On/off text goes to toggles 5 to 7 and 9 to 12 and to the
                // nationalist kol 15. kol 8 and the party-specific kol 20 variants get cost lines
                // instead.
                if (kol >= 5 && kol < 8 ||
                    kol >= 9 && kol <= 12 ||
                    kol == 15 && a.party == Party.nationalist &&
                    a.modifies[14] > 0) {
                    srav = a.ministers[selected_ministry].value[kol] > 0
                               ? LanguageManager.inst.gui_text[670]
                               : LanguageManager.inst.gui_text[671];
                } else if (kol == 8) {
                    val = string.Format("{1} ⇒ 20: {2}{0}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1158],
                                        a.ministers[selected_ministry].have_money >= 20
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>");
                } else if (kol == 20 && a.party == Party.social_democratic) {
                    val = String.Format("{1} - 150: {2}{0}" +
                                        "{3} - 100: {4}{0}" +
                                        "{5}: {6}", '\n',
                                        LanguageManager.inst.gui_text[1158],
                                        a.ministers[selected_ministry].have_money >= 150 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1160],
                                        a.ministers[selected_ministry].rabota >= 1000 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1686],
                                        a.somethings[738] <= 0
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>");
                } else if (kol == 20 &&
                           a.party == Party.socialist &&
                           a.modifies[13] > 0) {
                    val = String.Format("{1} - 100: {2}{0}" +
                                        "{3} - 100: {4}{0}" +
                                        "{5}: {6}", '\n',
                                LanguageManager.inst.gui_text[1158],
                                a.ministers[selected_ministry].have_money >= 100 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[1160],
                                a.ministers[selected_ministry].rabota >= 1000 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                LanguageManager.inst.gui_text[1686],
                                a.somethings[748] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>", 
                                a.modifies[13] == 1 ? LanguageManager.inst.gui_text[1902] : LanguageManager.inst.gui_text[1903], 
                                a.countries[1].data[0] >= 150 && a.modifies[13] == 1 || a.countries[0].data[0] >= 150 && a.modifies[13] == 2 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
            } else if (selected_ministry == 9) {
                // Ministries 9, 5 and 6 always set srav and add the lead requirement of the
                // matching ButtonThis branch. For these ministries, gui_text[1164] is shown with
                // the [341] lead and gui_text[1165] with the [342] lead.
                srav = a.ministers[selected_ministry].value[kol] > 0
                           ? LanguageManager.inst.gui_text[670]
                           : LanguageManager.inst.gui_text[671];

                if (kol == 14 || kol == 21 || kol == 22) {
                    val = string.Format("{1} 10.0: {2}{0}", '\n',
                                        LanguageManager.inst.gui_text[1164],
                                        a.somethings[341] - a.somethings[342] >= 100
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>");
                } else if (kol == 9 || kol == 15 || kol == 16 || kol == 20) {
                    val = string.Format("{1} 10.0: {2}{0}", '\n',
                                        LanguageManager.inst.gui_text[1165],
                                        a.somethings[342] - a.somethings[341] >= 100
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>");
                } else if (kol == 23) {
                    // kol 23 names law 4 and that law's first value through LanguageManager, next
                    // to the laws[4] > 0 test that ButtonThis applies.
                    val = String.Format("{1} ⇒ {2}: {3}{0}",
                                        '\n',
                                        LanguageManager.inst.GetLawName(4),
                                        LanguageManager.inst.GetLawValueName(4, 0),
                                        a.laws[4] > 0 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
            } else if (selected_ministry == 5) {
                srav = a.ministers[selected_ministry].value[kol] > 0
                           ? LanguageManager.inst.gui_text[670]
                           : LanguageManager.inst.gui_text[671];
                if (kol == 20 || kol == 21 || kol == 23) {
                    val = string.Format("{1} 10.0: {2}{0}", '\n',
                                        LanguageManager.inst.gui_text[1164],
                                        a.somethings[341] - a.somethings[342] >= 100
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>");
                } else if (kol == 9 || kol == 15 || kol == 18) {
                    val = string.Format("{1} 10.0: {2}{0}", '\n',
                                        LanguageManager.inst.gui_text[1165],
                                        a.somethings[342] - a.somethings[341] >= 100
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>");
                }

            } else if (selected_ministry == 6) {
                srav = a.ministers[selected_ministry].value[kol] > 0
                           ? LanguageManager.inst.gui_text[670]
                           : LanguageManager.inst.gui_text[671];
                if (kol == 14 || kol == 17) {
                    val = string.Format("{1} 10.0: {2}{0}", '\n',
                                        LanguageManager.inst.gui_text[1164],
                                        a.somethings[341] - a.somethings[342] >= 100
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>");
                } else if (kol == 6 || kol == 13) {
                    val = string.Format("{1} 10.0: {2}{0}", '\n',
                                        LanguageManager.inst.gui_text[1165],
                                        a.somethings[342] - a.somethings[341] >= 100
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>");
                } else if (kol == 12) {
                    val = String.Format("{1}: {2}{0}", '\n',
                                        LanguageManager.inst.gui_text[640],
                                        a.somethings[167] >= 20
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>");
                }
            } else if (selected_ministry == 10) {
                // Ministry 10 gives on/off text only to its toggles: 15, 16 and 17, plus 10 to 14
                // for social democrats.
                if (kol > 9 && kol < 15 && a.party == Party.social_democratic ||
                    kol == 15 ||
                    kol == 16 ||
                    kol == 17) {
                    srav = a.ministers[selected_ministry].value[kol] > 0
                               ? LanguageManager.inst.gui_text[670]
                               : LanguageManager.inst.gui_text[671];
                }
                // kol 15 and 16 each list the other action being off, marked with ✖, together with
                // the somethings[175] test.
                if (kol == 15) {
                    val = string.Format("✖{1}: {2}{0}" +
                                        "{3}: {4}{0}",
                                        '\n',
                                        LanguageManager.inst.system_text[724],
                                        a.ministers[selected_ministry].value[16] == 0
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[648],
                                        a.somethings[175] >= 20 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                } else if (kol == 16) {
                    val = string.Format("✖{1}: {2}{0}" +
                                        "{3}: {4}{0}",
                                        '\n',
                                        LanguageManager.inst.system_text[723],
                                        a.ministers[selected_ministry].value[15] == 0
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[648],
                                        a.somethings[175] >= 20 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                } else if (kol == 10 &&
                           a.party == Party.conservative &&
                           a.modifies[10] == 2) {
                    val = string.Format("{1} - 50: {2}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1163],
                                        a.ministers[selected_ministry].have_money >= 50 &&
                                        a.ministers[selected_ministry].rabota >= 500
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>");
                } else if (kol > 9 && kol < 15 && a.party == Party.liberal &&
                           a.modifies[11] == 1) {
                    // The liberal region tooltip also names the party stored in data[0] of region
                    // kol - 10, through event_text[2479 + that value].
                    val = String.Format("{1} - 50: {2}{0}" +
                                        "{5}: {6}{0}" +
                                        "{3}: {4}{0}" +
                                        "{7}: {8}{0}" +
                                        "{9}: {10}", '\n',
                                        LanguageManager.inst.gui_text[1163],
                                        a.ministers[selected_ministry].rabota >= 500 && a.ministers[selected_ministry].have_money >= 50 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1149],
                                        a.somethings[732] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[746],
                                        a.modifies[196] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[828], 
                                        a.date.Year > 1992 || a.date.Month >= 4 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.event_text[6792],
                                        LanguageManager.inst.event_text[2479 + a.regions[kol - 10].data[0]]);

                } else if (kol > 9 && kol < 15 && a.party == Party.social_democratic) {
                    val = string.Format("{1} - 50: {2}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1160],
                                        a.ministers[selected_ministry].rabota >= 500
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>");
                }
            } else if (selected_ministry == 11) {
                // Ministry 11 gives on/off text only to kol 17. The liberal region actions list
                // the 500 rabota test, the somethings[730] wait and the region's data[4] of at
                // least 50.
                if (kol == 17) {
                    srav = a.ministers[selected_ministry].value[kol] > 0
                               ? LanguageManager.inst.gui_text[670]
                               : LanguageManager.inst.gui_text[671];
                } else if (kol > 9 &&
                           kol < 15 &&
                           a.party == Party.liberal &&
                           a.modifies[11] == 2) {
                    val = string.Format("{1} - 50: {2}{0}" +
                                        "{5} - 5.0: {6}{0}" +
                                        "{3}: {4}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1160],
                                        a.ministers[selected_ministry].rabota >= 500
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1149],
                                        a.somethings[730] <= 0
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1869],
                                        a.regions[kol - 10].data[4] >= 50
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>");
                }
            } else if (selected_ministry == 12) {
                // Ministry 12 gives on/off text to the region toggles 5 to 9 and to kol 15 to 18.
                // The region toggles also show the party name from system_text[1632 + party] and
                // whether the party holds region kol - 5.
                if (kol > 4 && kol < 10 || kol > 14 && kol < 19) {
                    srav = a.ministers[selected_ministry].value[kol] > 0
                               ? LanguageManager.inst.gui_text[670]
                               : LanguageManager.inst.gui_text[671];
                }
                if (kol > 4 && kol < 10) {
                    val = string.Format("{1} - 25: {2}{0}" +
                                        "{3}: {4}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1160],
                                        a.ministers[selected_ministry].rabota >= 250 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.system_text[1632 + (int) a.party],
                                        a.regions[kol - 5].data[0] == (int) a.party
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>");
                } else if (kol > 9 && kol < 15 && a.party == Party.liberal &&
                           a.modifies[11] == 2) {
                    val = string.Format("{1} - 50: {2}{0}" +
                                        "{5} - 5.0: {6}{0}" +
                                        "{3}: {4}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1160],
                                        a.ministers[selected_ministry].rabota >= 500
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1149],
                                        a.somethings[731] <= 0
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1871],
                                        a.regions[kol - 10].data[3] >= 50
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>");
                } else if (kol > 9 && kol < 15 &&
                           a.party == Party.social_democratic) {
                    val = string.Format("{1} - 50: {2}{0}" +
                                        "{3} - 30.0: {4}{0}" +
                                        "{5}: {6}{0}"+
                                        "{7}: {8}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1160],
                                        a.ministers[selected_ministry].rabota >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1877],
                                        a.regions[kol - 10].class_data[7] >= 300 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[828], 
                                        a.date.Year > 1992 || a.date.Month >= 4 ? " <color=green>☑</color>" : " <color=red>☐</color>", 
                                        LanguageManager.inst.gui_text[1842], 
                                        a.somethings[735] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
            } else if (selected_ministry == 13) {
                // Ministry 13 gives on/off text to every kol except 16 and 20. kol 18 shows the
                // year test, and kol 20 repeats the year and presidency tests from ButtonThis.
                if (kol != 16 && kol != 20) {
                    srav = a.ministers[selected_ministry].value[kol] > 0
                               ? LanguageManager.inst.gui_text[670]
                               : LanguageManager.inst.gui_text[671];
                }
                if (kol == 18) {
                    val = String.Format("{1}: {2}{0}",
                                        '\n',
                                        LanguageManager.inst.gui_text[780],
                                        a.date.Year != a.next_elections.Year ? " <color=green>☑</color>" : " <color=red>☐</color>");
                } else if (kol == 20) {
                    val = String.Format("{1} - 1996: {2}{0}" +
                                        "{3}: {4}",
                                        '\n',
                                        LanguageManager.inst.gui_text[53],
                                        a.date.Year >= 1996 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1546],
                                        a.laws[19] < 2 && a.prez_num == (int) a.party ||
                                        a.laws[19] > 2 && a.ministers[0].owner == (int) a.party ||
                                        a.laws[19] == 2 && a.ministers[0].owner == (int) a.party &&
                                        a.prez_num == (int) a.party
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>");
                } else if (kol == 21 && a.party == Party.social_democratic) {
                    // The social democratic kol 21 tooltip tests rabota of at least 100 in its
                    // marker. ButtonThis requires 1000 for the same action.
                    val = string.Format("{1} - 150: {2}{0}" +
                                        "{3} - 100: {4}{0}" +
                                        "{5}: {6}{0}" +
                                        "{7}: {8}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1158],
                                        a.ministers[selected_ministry].have_money >= 150 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1160],
                                        a.ministers[selected_ministry].rabota >= 100 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[828],
                                        a.date.Year > 1992 || a.date.Month >= 4 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1850],
                                        a.somethings[739] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                } else if (kol == 23 && ((int) a.party == 0 ||
                                         a.party == Party.conservative ||
                                         a.party == Party.liberal ||
                                         a.party == Party.communist)) {
                    val = string.Format("{1}: {2}{0}" +
                                        "{3} - 100: {4}{0}" +
                                        "{5} - 300: {6}{0}" +
                                        "{7}: {8}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1849],
                                        a.modifies[95] > 0
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1160],
                                        a.ministers[selected_ministry].rabota >= 1000 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1158],
                                        a.ministers[selected_ministry].have_money >= 300
                                        ? " <color=green>☑</color>"
                                        : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1850],
                                        a.somethings[725] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
            } else if (selected_ministry == 0) {
                // Ministry 0 always sets srav. kol 13 adds the year test through a separate if,
                // and the else-if chain that follows then handles kol 6, 14, 22, 15 and 16 to 18.
                srav = a.ministers[selected_ministry].value[kol] > 0
                           ? LanguageManager.inst.gui_text[670]
                           : LanguageManager.inst.gui_text[671];

                if (kol == 13) {
                    val = String.Format("{1}: {2}",
                                        '\n',
                                        LanguageManager.inst.gui_text[780],
                                        a.date.Year != a.next_elections.Year ? " <color=green>☑</color>" : " <color=red>☐</color>");
                }
                if (kol == 6) {
                    // kol 6 takes its state from modifies[137], which ButtonThis flips together
                    // with value[6], and lists the ownership of ministers 13 and 1.
                    srav = a.modifies[137] > 0
                               ? LanguageManager.inst.gui_text[670]
                               : LanguageManager.inst.gui_text[671];
                    val = String.Format("{0}: {1}",
                                        LanguageManager.inst.gui_text[1611],
                                        a.ministers[13].owner == (int) a.party && a.ministers[1].owner == (int) a.party
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>");
                } else if (kol == 14) {
                    val = String.Format("{1}: {2}",
                                        '\n',
                                        LanguageManager.inst.gui_text[749],
                                        a.parties[(int) a.party].anti_actions > 0
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>");
                } else if (kol == 22) {
                    // kol 22 lists the party's anti_actions and the inverted presidency test,
                    // written with the same three clauses as ButtonThis uses.
                    val = String.Format("{1}: {2}{0}" +
                                        "{3}: {4}",
                                        '\n',
                                        LanguageManager.inst.gui_text[749],
                                        a.parties[(int) a.party].anti_actions > 0
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[747],
                                        (a.laws[19] >= 2 || a.prez_num != (int) a.party) &&
                                        (a.laws[19] <= 2 ||
                                         a.ministers[0].owner != (int) a.party) &&
                                        (a.laws[19] != 2 ||
                                         a.ministers[0].owner != (int) a.party ||
                                         a.prez_num != (int) a.party)
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>");
                } else if (kol == 15) {
                    val = String.Format("{1}: {2}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1997],
                                        a.regions[0].data[0] != (int) a.party
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>");
                } else if (kol >= 16 && kol <= 18) {
                    val = String.Format("{1}: {2}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1997],
                                        a.regions[kol - 14].data[0] != (int) a.party
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>");
                }
            } else if (selected_ministry == 3) {
                // Ministry 3 gives on/off text to every toggle except the repeatable 6 and 12. kol
                // 16 gets it only for nationalists and for party 0, and party 0 also gets the
                // combined 75 have_money and 750 rabota test.
                if (kol != 6 && kol != 12 && kol != 16 ||
                    kol == 16 && a.party == Party.nationalist) {
                    srav = a.ministers[selected_ministry].value[kol] > 0
                               ? LanguageManager.inst.gui_text[670]
                               : LanguageManager.inst.gui_text[671];
                } else if (kol == 16 && (int) a.party == 0) {
                    srav = a.ministers[selected_ministry].value[kol] > 0
                               ? LanguageManager.inst.gui_text[670]
                               : LanguageManager.inst.gui_text[671];
                    val = string.Format("{1} {2} - 75: {3}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1835],
                                        LanguageManager.inst.gui_text[1840],
                                        a.ministers[3].have_money >= 75 && a.ministers[3].rabota >= 750
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>");
                }
            } else if (selected_ministry == 4) {
                if (kol == 13) {
                    val = string.Format("{1} - 50: {2}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1163],
                                        a.ministers[selected_ministry].have_money >= 50 && a.ministers[selected_ministry].rabota >= 500
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>");
                } else if (kol == 22 &&
                           a.party == Party.social_democratic &&
                           a.modifies[12] == 1) {
                    val = string.Format("{1} - 100: {2}{0}" +
                                        "{3}: {4}{0}"+
                                        "{5}: {6}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1163],
                                        a.ministers[selected_ministry].have_money >= 100 && a.ministers[selected_ministry].rabota >= 1000
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1686],
                                        a.somethings[736] <= 0
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1879],
                                        a.modifies[65] <= 0
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>");
                } else if (kol == 22 && a.party == Party.socialist) {
                    val = string.Format("{1} - 200: {2}{0}" +
                                        "{3} - 100: {4}{0}" +
                                        "{5}: {6}{0}" +
                                        "{7}: {8}{0}"+
                                        "{9}: {10}{0}"+
                                        "{11} - 75.0: {12}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1156],
                                        a.ministers[selected_ministry].have_money >= 200 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1160],
                                        a.ministers[selected_ministry].rabota >= 1000 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1887],
                                        a.date.Year != a.next_elections.Year ? " <color=green>☑</color>" : " <color=red>☐</color>", 
                                        LanguageManager.inst.gui_text[746], 
                                        a.modifies[200] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>", 
                                        LanguageManager.inst.gui_text[1888],
                                        a.somethings[743] <= 0
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1890],
                                        a.factions[0].rel[(int) a.party] >= 750 &&
                                        a.factions[5].rel[(int) a.party] >= 750 &&
                                        a.factions[0].data[1] >= 750 &&
                                        a.factions[5].data[1] >= 750
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>");
                } else if (kol == 14 &&
                           a.party == Party.communist &&
                           a.modifies[15] == 2) {
                    val = String.Format("{1} {2} - 50: {3}{0}" +
                                        "{4} - 100: {5}{0}" +
                                        "{6}: {7}{0}"+
                                        "{8}: {9}", '\n',
                                        LanguageManager.inst.gui_text[1835],
                                        LanguageManager.inst.gui_text[1160], 
                                        a.ministers[4].rabota >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>", 
                                        LanguageManager.inst.gui_text[1158], 
                                        a.ministers[4].have_money >= 100 ? " <color=green>☑</color>" : " <color=red>☐</color>", 
                                        LanguageManager.inst.gui_text[1836], 
                                        a.somethings[752] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1934],
                                        a.modifies[203]);
                }
                // For ministry 4, srav is set after the val chain for every kol except 17, which
                // has no flag in ButtonThis.
                if (kol != 17) {
                    srav = a.ministers[selected_ministry].value[kol] > 0
                        ? LanguageManager.inst.gui_text[670]
                        : LanguageManager.inst.gui_text[671];
                }
            } else if (selected_ministry == 7) {
                // Ministry 7 gives on/off text only when kol is not 14 and the party is not
                // communist. The communist kol 14 tooltip shows costs, the shared somethings[752]
                // wait and the current modifies[203] count.
                if (kol != 14 && a.party != Party.communist) {
                    srav = a.ministers[selected_ministry].value[kol] > 0
                               ? LanguageManager.inst.gui_text[670]
                               : LanguageManager.inst.gui_text[671];
                }
                if (kol == 14 &&
                    a.party == Party.communist &&
                    a.modifies[15] == 1) {
                    val = String.Format("{1} {2} - 50: {3}{0}" +
                                        "{4} - 100: {5}{0}" +
                                        "{6}: {7}{0}"+
                                        "{8}: {9}", '\n',
                                        LanguageManager.inst.gui_text[1835],
                                        LanguageManager.inst.gui_text[1160], 
                                        a.ministers[7].rabota >= 500 ? " <color=green>☑</color>" : " <color=red>☐</color>", 
                                        LanguageManager.inst.gui_text[1158], 
                                        a.ministers[7].have_money >= 100 ? " <color=green>☑</color>" : " <color=red>☐</color>", 
                                        LanguageManager.inst.gui_text[1836], 
                                        a.somethings[752] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1934],
                                        a.modifies[203]);
                }
            } else if (selected_ministry == 8) {
                // Ministry 8 gives on/off text to every kol except 12 and 6, then adds
                // party-specific cost lines for kol 15 and the liberal kol 12.
                if (kol != 12 && kol != 6) {
                    srav = a.ministers[selected_ministry].value[kol] > 0
                               ? LanguageManager.inst.gui_text[670]
                               : LanguageManager.inst.gui_text[671];
                }
                if (kol == 15 && a.party == Party.conservative) {
                    val = string.Format("{1} {2} - 75: {3}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1835],
                                        LanguageManager.inst.gui_text[1840],
                                        a.ministers[selected_ministry].have_money >= 75 &&
                                        a.ministers[selected_ministry].rabota >= 750
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>");
                } else if (kol == 12 && a.party == Party.liberal) {
                    val = string.Format("{1} {2} - 50: {3}{0}" +
                                        "{4}: {5}{0}" +
                                        "{6}: {7}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1835],
                                        LanguageManager.inst.gui_text[1840],
                                        a.ministers[selected_ministry].have_money >= 50 &&
                                        a.ministers[selected_ministry].rabota >= 500
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1687],
                                        a.somethings[733] <= 0
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[828],
                                        a.date.Year > 1992 || a.date.Month >= 4 ? " <color=green>☑</color>" : " <color=red>☐</color>");
                } else if (kol == 15 && a.party == Party.liberal) {
                    val = String.Format("{1} {2} - 75: {3}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1835],
                                        LanguageManager.inst.gui_text[1840],
                                        a.ministers[selected_ministry].have_money >= 75 &&
                                        a.ministers[selected_ministry].rabota >= 750
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>");
                } else if (kol == 15 &&
                           a.party == Party.social_democratic &&
                           a.modifies[12] == 2) {
                    val = String.Format("{1} - 75: {2}{0}" +
                                        "{3}: {4}{0}" +
                                        "{5}: {6}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1163],
                                        a.ministers[selected_ministry].have_money >= 75 && a.ministers[selected_ministry].rabota >= 750
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1686],
                                        a.somethings[737] <= 0
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1881],
                                        a.modifies[63] <= 0
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>");
                }
            }

            // fin_val starts null. The chain below fills it for the shared kol 19 and 24 and for
            // party-specific variants. For any other kol of 5 or more, the final branch instead
            // prefixes val with the generic cost line.
            string fin_val = null;
            if (kol == 19) {
                // For kol 19, kol / 5 * 25 is 3 * 25 = 75 have_money, and the marker also tests
                // kol / 5 * 250 = 750 rabota.
                fin_val = String.Format("{4}{0}{1} {2}: {3}", '\n', LanguageManager.inst.gui_text[1163], kol / 5 * 25, a.ministers[selected_ministry].have_money >= kol / 5 * 25 && a.ministers[selected_ministry].rabota >= kol / 5 * 250 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.system_text[1074]);
            } else if (kol == 24) {
                // For kol 24, 4 * 25 = 100 have_money, and a fixed 750 rabota line matches the
                // threshold OnButtonDown uses for code 54.
                fin_val = String.Format("{4}{0}{1} - {2}: {3}{0}{5} - 75.0: {6}", '\n', LanguageManager.inst.gui_text[1158], kol / 5 * 25, a.ministers[selected_ministry].have_money >= kol / 5 * 25 ? " <color=green>☑</color>" : " <color=red>☐</color>", LanguageManager.inst.system_text[1076], LanguageManager.inst.gui_text[1160], a.ministers[selected_ministry].rabota >= 750 ? " <color=green>☑</color>" : " <color=red>☐</color>");
            } else if (kol == 20 && selected_ministry == 2 && (int) a.party == 0) {
                fin_val = String.Format("{1}{0}" +
                                        "{4} {2} - 100: {3}{0}" +
                                        "{5} - 100: {6}{0}" +
                                        "{7}: {8}{0}" +
                                        "{9}: {10}",
                                        '\n',
                                        LanguageManager.inst.gui_text[1834],
                                        LanguageManager.inst.gui_text[1158],
                                        a.ministers[selected_ministry].have_money >= 100 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1835],
                                        LanguageManager.inst.gui_text[1160],
                                        a.ministers[selected_ministry].rabota >= 1000 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1836],
                                        a.somethings[718] <= 0 ? " <color=green>☑</color>" : " <color=red>☐</color>",
                                        LanguageManager.inst.gui_text[1837],
                                        a.countries[0].data[0] >= 250 ||
                                        a.countries[1].data[0] >= 250
                                            ? " <color=green>☑</color>"
                                            : " <color=red>☐</color>");
            } else if (kol == 16 && selected_ministry == 3 && (int) a.party == 0) {
                fin_val = String.Format("{1}{0}{4}: {2}{0}{3}{0}", '\n', LanguageManager.inst.gui_text[1839], srav, val, LanguageManager.inst.gui_text[2143]);
            } else if (kol == 23 &&
                       selected_ministry == 13 &&
                       ((int) a.party == 0 ||
                        a.party == Party.conservative ||
                        a.party == Party.liberal ||
                        a.party == Party.communist)) {
                fin_val = String.Format("{1}{0}{4}: {2}{0}{3}{0}", '\n', LanguageManager.inst.gui_text[1851], srav, val, LanguageManager.inst.gui_text[2143]);
            } else if (kol == 13 &&
                       selected_ministry == 4 &&
                       a.party == Party.conservative &&
                       a.modifies[10] == 1) {
                // The shown bonus is faction 5's rel toward the party divided by 200, plus 5 when
                // that faction's ally is the party, printed in tenths. Example: rel 640 with the
                // alliance gives 3 + 5 = 8, shown as +0.8.
                int temp1 = a.factions[5].rel[(int) a.party] / 200;
                if (a.factions[5].ally == (int) a.party) {
                    temp1 += 5;
                }
                fin_val = String.Format("{1}{0}{2}{0}{3}{0}{0}{4} +{5}", '\n', LanguageManager.inst.gui_text[1852], srav, val, LanguageManager.inst.gui_text[1854], temp1 / 10f);
            } else if (kol == 10 &&
                       selected_ministry == 10 &&
                       a.party == Party.conservative &&
                       a.modifies[10] == 2) {
                // Same bonus calculation as above, using faction 4 for the ministry-10 variant.
                int temp1 = a.factions[4].rel[(int) a.party] / 200;
                if (a.factions[4].ally == (int) a.party) {
                    temp1 += 5;
                }
                fin_val = String.Format("{1}{0}{2}{0}{3}{0}{0}{4} +{5}", '\n', LanguageManager.inst.gui_text[1855], srav, val, LanguageManager.inst.gui_text[1854], temp1 / 10f);
            } else if (kol == 15 && selected_ministry == 8 && a.party == Party.conservative) {
                fin_val = String.Format("{1}{0}{2}{0}{3}{0}", '\n', LanguageManager.inst.gui_text[1856], srav, val);
            } else if (kol > 4 && kol < 10 && selected_ministry == 12) {
                fin_val = String.Format("{1}{0}{4}: {2}{0}{3}{0}", '\n', LanguageManager.inst.gui_text[1939], srav, val, LanguageManager.inst.gui_text[2143]);
            } else if (kol == 15 && selected_ministry == 8 && a.party == Party.liberal) {
                fin_val = String.Format("{1}{0}{2}{0}{3}{0}", '\n', LanguageManager.inst.gui_text[1867], srav, val);
            } else if (kol == 12 && selected_ministry == 8 && a.party == Party.liberal) {
                fin_val = String.Format("{1}{0}{2}{0}{3}{0}", '\n', LanguageManager.inst.gui_text[1874], srav, val);
            } else if (kol == 22 &&
                       selected_ministry == 4 &&
                       a.party == Party.social_democratic &&
                       a.modifies[12] == 1) {
                // These two formats print modifies[197] or modifies[198] directly after the title
                // and leave srav out.
                fin_val = String.Format("{1}{4}{0}{3}{0}", '\n', LanguageManager.inst.gui_text[1880], srav, val, a.modifies[197]);
            } else if (kol == 15 && selected_ministry == 8 && a.party == Party.social_democratic && a.modifies[12] == 2) {
                fin_val = String.Format("{1}{4}{0}{3}{0}", '\n', LanguageManager.inst.gui_text[1882], srav, val, a.modifies[198]);
            } else if (kol == 20 && selected_ministry == 2 && a.party == Party.social_democratic) {
                fin_val = String.Format("{1}{0}{3}{0}", '\n', LanguageManager.inst.gui_text[1883], srav, val);
            } else if (kol == 21 && selected_ministry == 13 && a.party == Party.social_democratic) {
                fin_val = String.Format("{1}{0}{3}{0}", '\n', LanguageManager.inst.gui_text[1884], srav, val);
            } else if (kol == 20 && selected_ministry == 2 && a.party == Party.socialist && a.modifies[13] > 0) {
                fin_val = String.Format("{1}{0}{3}{0}", '\n', LanguageManager.inst.gui_text[1904], srav, val);
            } else if (kol == 15 && selected_ministry == 2 && a.party == Party.nationalist && a.modifies[14] > 0) {
                // The nationalist title depends on modifies[14]: 1 picks gui_text[1907], and any
                // other positive value picks [1908].
                fin_val = a.modifies[14] == 1 ? String.Format("{1}{0}{4}: {2}{0}", '\n', LanguageManager.inst.gui_text[1907], srav, val, LanguageManager.inst.gui_text[2143]) : String.Format("{1}{0}{4}: {2}{0}", '\n', LanguageManager.inst.gui_text[1908], srav, val, LanguageManager.inst.gui_text[2143]);
            } else if (kol == 16 && selected_ministry == 3 && a.party == Party.nationalist) {
                fin_val = String.Format("{1}{0}{4}: {2}{0}", '\n', LanguageManager.inst.gui_text[1910], srav, val, LanguageManager.inst.gui_text[2143]);
            } else if (kol == 14 &&
                       selected_ministry == 7 &&
                       a.party == Party.communist &&
                       a.modifies[15] == 1) {
                fin_val = String.Format("{1}{0}{3}{0}", '\n', LanguageManager.inst.gui_text[1931], srav, val);
            } else if (kol == 14 && selected_ministry == 4 && a.party == Party.communist && a.modifies[15] == 2) {
                fin_val = String.Format("{1}{0}{3}{0}", '\n', LanguageManager.inst.gui_text[1932], srav, val);
            } else if (kol > 9 && kol < 15 && selected_ministry == 11 && a.party == Party.liberal && a.modifies[11] == 2) {
                fin_val = String.Format("{1}{0}{2}{0}{3}{0}", '\n', LanguageManager.inst.gui_text[1870], srav, val);
            } else if (kol > 9 && kol < 15 && selected_ministry == 12 && a.party == Party.liberal && a.modifies[11] == 2) {
                fin_val = String.Format("{1}{0}{2}{0}{3}{0}", '\n', LanguageManager.inst.gui_text[1872], srav, val);
            } else if (kol > 9 && kol < 15 && selected_ministry == 10 && a.party == Party.liberal && a.modifies[11] == 1) {
                fin_val = String.Format("{1}{0}{2}{0}{3}{0}", '\n', LanguageManager.inst.gui_text[1873], srav, val);
            } else if (kol > 9 && kol < 15 && selected_ministry == 10 && a.party == Party.social_democratic) {
                fin_val = String.Format("{1}{0}{2}{0}{3}{0}", '\n', LanguageManager.inst.gui_text[1875], srav, val);
            } else if (kol > 9 && kol < 15 && selected_ministry == 12 && a.party == Party.social_democratic) {
                fin_val = String.Format("{1}{0}{2}{0}{3}{0}", '\n', LanguageManager.inst.gui_text[1878], srav, val);
            } else if (kol == 22 && selected_ministry == 4 && a.party == Party.socialist) {
                fin_val = String.Format("{1}{0}{2}{0}{3}{0}", '\n', LanguageManager.inst.gui_text[1889], srav, val);
            } else if (kol == 15 && selected_ministry == 8 && a.party == Party.communist) {
                fin_val = String.Format("{1}{0}{2}", '\n', LanguageManager.inst.gui_text[1929], srav, val);
            } else if (kol >= 5) {
                // Generic cost line: the column kol / 5 sets the price at 25 have_money and 250
                // rabota per column. Example: kol 13 gives column 2, so 50 and 500; kol 7 gives
                // column 1, so 25 and 250. These numbers match OnButtonDown's gate and the column
                // thresholds in Repaint.
                val = String.Format("{1} {2}: {3}{0}{4}", '\n', LanguageManager.inst.gui_text[1163], kol / 5 * 25, a.ministers[selected_ministry].have_money >= kol / 5 * 25 && a.ministers[selected_ministry].rabota >= kol / 5 * 250 ? " <color=green>☑</color>" : " <color=red>☐</color>", val);
            }

            // This runs after the chain above and replaces fin_val for kol 5 and up whenever the
            // ministry's label entry system_text[kol + 508 + 20 * ministry] differs from
            // system_text[492]. The format then comes from the parallel block at kol + 788 + 20 *
            // ministry. Example: ministry 3 and kol 8 give label 576 and text 856. For ministries
            // 1 and 3 to 9, kol 10 and 11 skip this and use system_text[512].
            if (kol >= 5 &&
                ((kol != 10 && kol != 11) ||
                 selected_ministry == 0 ||
                 selected_ministry == 2 ||
                 selected_ministry > 9) &&
                LanguageManager.inst.system_text[kol + 513 - 5 + selected_ministry * 20] !=
                LanguageManager.inst.system_text[492]) {
                fin_val = String.Format(LanguageManager.inst.system_text[kol + 793 - 5 + selected_ministry * 20],
                                        '\n',
                                        srav,
                                        val);
            } else if (kol < 5) {
                // kol 0 to 4 use one format per kol, shared by all ministries: system_text[503] to
                // [507].
                fin_val = String.Format(LanguageManager.inst.system_text[kol + 503], '\n', srav, val);
            } else if (kol == 10 || kol == 11) {
                if (selected_ministry != 0 && selected_ministry != 2 && selected_ministry <= 9) {
                    fin_val = String.Format(LanguageManager.inst.system_text[512], '\n', srav, val);
                }
            }

            // kol 2 to 4 are wrapped with the ministry name through gui_text[1172] and shown in
            // the frames gui_text[1173] to [1175]. For the party whose number is 0, ministry 1
            // with modifies[159] == 1 and ministry 3 with modifies[159] == 2 use gui_text[1765] to
            // [1767] instead.
            if (kol > 1 && kol < 5) {
                if ((int) a.party != 0) {
                    fin_val = String.Format(LanguageManager.inst.gui_text[1172],
                                            '\n',
                                            LanguageManager.inst.GetMinistryName(
                                                                                 selected_ministry),
                                            fin_val);
                    PopUpWindowManager.inst.Show(
                                                 String.Format(
                                                               LanguageManager.inst.gui_text[1171 + kol],
                                                               fin_val,
                                                               LanguageManager.inst.gui_text[1065],
                                                               LanguageManager.inst.gui_text[1160],
                                                               LanguageManager.inst.gui_text[1155]));
                } else {
                    if (selected_ministry == 1 && a.modifies[159] == 1) {
                        fin_val = String.Format(
                                                LanguageManager.inst.gui_text[1172],
                                                '\n',
                                                LanguageManager.inst.GetMinistryName(selected_ministry),
                                                fin_val);
                        PopUpWindowManager.inst.Show(
                                                     String.Format(
                                                                   LanguageManager.inst.gui_text[1763 + kol],
                                                                   fin_val,
                                                                   LanguageManager.inst.gui_text[1065],
                                                                   LanguageManager.inst.gui_text[1160],
                                                                   LanguageManager.inst.gui_text[1155]));
                    } else if (selected_ministry == 3 && a.modifies[159] == 2) {
                        fin_val = String.Format(
                                                LanguageManager.inst.gui_text[1172],
                                                '\n',
                                                LanguageManager.inst.GetMinistryName(selected_ministry),
                                                fin_val);
                        PopUpWindowManager.inst.Show(
                                                     String.Format(
                                                                   LanguageManager.inst.gui_text[1763 + kol],
                                                                   fin_val,
                                                                   LanguageManager.inst.gui_text[1065],
                                                                   LanguageManager.inst.gui_text[1160],
                                                                   LanguageManager.inst.gui_text[1155]));
                    } else {
                        fin_val = String.Format(
                                                LanguageManager.inst.gui_text[1172],
                                                '\n',
                                                LanguageManager.inst.GetMinistryName(selected_ministry),
                                                fin_val);
                        PopUpWindowManager.inst.Show(
                                                     String.Format(
                                                                   LanguageManager.inst.gui_text[1171 + kol],
                                                                   fin_val,
                                                                   LanguageManager.inst.gui_text[1065],
                                                                   LanguageManager.inst.gui_text[1160],
                                                                   LanguageManager.inst.gui_text[1155]));
                    }
                }
            } else if (a.modifies[159] == 1 &&
                       selected_ministry == 1 &&
                       (int) a.party == 0 &&
                       (kol > 4 && kol < 10 ||
                        kol > 11 && kol < 15 ||
                        kol == 16 ||
                        kol == 18 ||
                        kol == 20 ||
                        kol == 22 ||
                        kol == 23)) {
                // For party 0, ministry 1 with modifies[159] == 1 swaps the frame for many
                // actions. kol 5 to 9 map to gui_text[1769] to [1773], kol 12 to 14 to [1776] to
                // [1778], and 16, 18, 20, 22 and 23 to fixed entries. Other kol of this case take
                // the later branches.
                fin_val = String.Format(LanguageManager.inst.gui_text[1172],
                                        '\n',
                                        LanguageManager.inst.GetMinistryName(selected_ministry),
                                        fin_val);
                if (kol > 4 && kol < 10) {
                    PopUpWindowManager.inst.Show(
                                                 String.Format(
                                                               LanguageManager.inst.gui_text[kol + 1769 - 5],
                                                               fin_val,
                                                               LanguageManager.inst.gui_text[1065],
                                                               LanguageManager.inst.gui_text[1160],
                                                               LanguageManager.inst.gui_text[1155]));
                } else if (kol > 11 && kol < 15) {
                    PopUpWindowManager.inst.Show(
                                                 String.Format(
                                                               LanguageManager.inst.gui_text[kol + 1775 - 11],
                                                               fin_val,
                                                               LanguageManager.inst.gui_text[1065],
                                                               LanguageManager.inst.gui_text[1160],
                                                               LanguageManager.inst.gui_text[1155]));
                } else if (kol == 16) {
                    PopUpWindowManager.inst.Show(
                                                 String.Format(LanguageManager.inst.gui_text[1780],
                                                               fin_val,
                                                               LanguageManager.inst.gui_text[1065],
                                                               LanguageManager.inst.gui_text[1160],
                                                               LanguageManager.inst.gui_text[1155]));
                } else if (kol == 18) {
                    PopUpWindowManager.inst.Show(
                                                 String.Format(LanguageManager.inst.gui_text[1782],
                                                               fin_val,
                                                               LanguageManager.inst.gui_text[1065],
                                                               LanguageManager.inst.gui_text[1160],
                                                               LanguageManager.inst.gui_text[1155]));
                } else if (kol == 20) {
                    PopUpWindowManager.inst.Show(
                                                 String.Format(LanguageManager.inst.gui_text[1779],
                                                               fin_val,
                                                               LanguageManager.inst.gui_text[1065],
                                                               LanguageManager.inst.gui_text[1160],
                                                               LanguageManager.inst.gui_text[1155]));
                } else if (kol == 22) {
                    PopUpWindowManager.inst.Show(
                                                 String.Format(LanguageManager.inst.gui_text[1784],
                                                               fin_val,
                                                               LanguageManager.inst.gui_text[1065],
                                                               LanguageManager.inst.gui_text[1160],
                                                               LanguageManager.inst.gui_text[1155]));
                } else if (kol == 23) {
                    PopUpWindowManager.inst.Show(
                                                 String.Format(LanguageManager.inst.gui_text[1785],
                                                               fin_val,
                                                               LanguageManager.inst.gui_text[1065],
                                                               LanguageManager.inst.gui_text[1160],
                                                               LanguageManager.inst.gui_text[1155]));
                }
            } else if (kol == 16 && (int) a.party == 0 && selected_ministry == 3) {
                // Each special branch from here on wraps fin_val with the ministry name and then
                // picks one fixed frame for that ministry, party and kol. The frame is filled with
                // the same three trailing gui_text arguments as the generic case.
                fin_val = String.Format(LanguageManager.inst.gui_text[1172],
                                        '\n',
                                        LanguageManager.inst.GetMinistryName(selected_ministry),
                                        fin_val);
                PopUpWindowManager.inst.Show(
                                             String.Format(LanguageManager.inst.gui_text[1838],
                                                           fin_val,
                                                           LanguageManager.inst.gui_text[1065],
                                                           LanguageManager.inst.gui_text[1160],
                                                           LanguageManager.inst.gui_text[1155]));
            } else if (kol == 15 && a.party == Party.conservative && selected_ministry == 8) {
                fin_val = String.Format(LanguageManager.inst.gui_text[1172],
                                        '\n',
                                        LanguageManager.inst.GetMinistryName(selected_ministry),
                                        fin_val);
                PopUpWindowManager.inst.Show(
                                             String.Format(
                                                           LanguageManager.inst.gui_text[1857],
                                                           fin_val,
                                                           LanguageManager.inst.gui_text[1065],
                                                           LanguageManager.inst.gui_text[1160],
                                                           LanguageManager.inst.gui_text[1155]));
            } else if (kol == 15 && a.party == Party.nationalist && selected_ministry == 2 && a.modifies[14] > 0) {
                fin_val = String.Format(LanguageManager.inst.gui_text[1172],
                                        '\n',
                                        LanguageManager.inst.GetMinistryName(selected_ministry),
                                        fin_val);
                PopUpWindowManager.inst.Show(
                                             String.Format(
                                                           LanguageManager.inst.gui_text[1909],
                                                           fin_val,
                                                           LanguageManager.inst.gui_text[1065],
                                                           LanguageManager.inst.gui_text[1160],
                                                           LanguageManager.inst.gui_text[1155]));
            } else if (kol > 4 && kol < 10 && selected_ministry == 12) {
                fin_val = String.Format(LanguageManager.inst.gui_text[1172],
                                        '\n',
                                        LanguageManager.inst.GetMinistryName(selected_ministry),
                                        fin_val);
                PopUpWindowManager.inst.Show(String.Format(
                                                           LanguageManager.inst.gui_text[1940],
                                                           fin_val,
                                                           LanguageManager.inst.gui_text[1065],
                                                           LanguageManager.inst.gui_text[1160],
                                                           LanguageManager.inst.gui_text[1155]));
            } else if (kol == 16 && a.party == Party.nationalist && selected_ministry == 3) {
                fin_val = String.Format(LanguageManager.inst.gui_text[1172],
                                        '\n',
                                        LanguageManager.inst.GetMinistryName(selected_ministry),
                                        fin_val);
                PopUpWindowManager.inst.Show(
                                             String.Format(
                                                           LanguageManager.inst.gui_text[1911],
                                                           fin_val,
                                                           LanguageManager.inst.gui_text[1065],
                                                           LanguageManager.inst.gui_text[1160],
                                                           LanguageManager.inst.gui_text[1155]));
            } else if (kol == 15 && a.party == Party.liberal && selected_ministry == 8) {
                fin_val = String.Format(LanguageManager.inst.gui_text[1172],
                                        '\n',
                                        LanguageManager.inst.GetMinistryName(selected_ministry),
                                        fin_val);
                PopUpWindowManager.inst.Show(String.Format(
                                                           LanguageManager.inst.gui_text[1868],
                                                           fin_val,
                                                           LanguageManager.inst.gui_text[1065],
                                                           LanguageManager.inst.gui_text[1160],
                                                           LanguageManager.inst.gui_text[1155]));
            } else if ((kol == 13 &&
                        a.party == Party.conservative &&
                        a.modifies[10] == 1 &&
                        selected_ministry == 4) ||
                       (kol == 10 &&
                        a.party == Party.conservative &&
                        selected_ministry == 10 &&
                        a.modifies[10] == 2)) {
                fin_val = String.Format(LanguageManager.inst.gui_text[1172],
                                        '\n',
                                        LanguageManager.inst.GetMinistryName(selected_ministry),
                                        fin_val);
                PopUpWindowManager.inst.Show(
                                             String.Format(
                                                           LanguageManager.inst.gui_text[1853],
                                                           fin_val,
                                                           LanguageManager.inst.gui_text[1065],
                                                           LanguageManager.inst.gui_text[1160],
                                                           LanguageManager.inst.gui_text[1155]));
            } else if (kol > 9 &&
                       kol < 15 &&
                       selected_ministry == 10 &&
                       a.party == Party.social_democratic) {
                fin_val = String.Format(LanguageManager.inst.gui_text[1172],
                                        '\n',
                                        LanguageManager.inst.GetMinistryName(selected_ministry),
                                        fin_val);
                PopUpWindowManager.inst.Show(String.Format(
                                                           LanguageManager.inst.gui_text[1876],
                                                           fin_val,
                                                           LanguageManager.inst.gui_text[1065],
                                                           LanguageManager.inst.gui_text[1160],
                                                           LanguageManager.inst.gui_text[1155]));
            } else if (kol == 15 && a.party == Party.communist && selected_ministry == 8) {
                fin_val = String.Format(LanguageManager.inst.gui_text[1172],
                                        '\n',
                                        LanguageManager.inst.GetMinistryName(selected_ministry),
                                        fin_val);
                PopUpWindowManager.inst.Show(String.Format(
                                                           LanguageManager.inst.gui_text[1930],
                                                           fin_val,
                                                           LanguageManager.inst.gui_text[1065],
                                                           LanguageManager.inst.gui_text[1160],
                                                           LanguageManager.inst.gui_text[1155]));
            } else if (a.modifies[159] == 2 &&
                       selected_ministry == 3 &&
                       (int) a.party == 0 &&
                       (kol == 5 ||
                        kol == 7 ||
                        kol == 9 ||
                        kol == 13 ||
                        kol == 14 ||
                        kol == 18 ||
                        kol == 21 ||
                        kol == 22 ||
                        kol == 23)) {
                // For party 0, ministry 3 with modifies[159] == 2 maps nine kol values to frames
                // gui_text[1786] to [1794], in the order listed in the condition above.
                fin_val = String.Format(LanguageManager.inst.gui_text[1172],
                                        '\n',
                                        LanguageManager.inst.GetMinistryName(selected_ministry),
                                        fin_val);
                if (kol == 5) {
                    PopUpWindowManager.inst.Show(String.Format(LanguageManager.inst.gui_text[1790],
                                                               fin_val,
                                                               LanguageManager.inst.gui_text[1065],
                                                               LanguageManager.inst.gui_text[1160],
                                                               LanguageManager.inst.gui_text[1155]));
                } else if (kol == 7) {
                    PopUpWindowManager.inst.Show(String.Format(LanguageManager.inst.gui_text[1786],
                                                               fin_val,
                                                               LanguageManager.inst.gui_text[1065],
                                                               LanguageManager.inst.gui_text[1160],
                                                               LanguageManager.inst.gui_text[1155]));
                } else if (kol == 9) {
                    PopUpWindowManager.inst.Show(String.Format(LanguageManager.inst.gui_text[1787],
                                                               fin_val,
                                                               LanguageManager.inst.gui_text[1065],
                                                               LanguageManager.inst.gui_text[1160],
                                                               LanguageManager.inst.gui_text[1155]));
                } else if (kol == 13) {
                    PopUpWindowManager.inst.Show(String.Format(LanguageManager.inst.gui_text[1788],
                                                               fin_val,
                                                               LanguageManager.inst.gui_text[1065],
                                                               LanguageManager.inst.gui_text[1160],
                                                               LanguageManager.inst.gui_text[1155]));
                } else if (kol == 14) {
                    PopUpWindowManager.inst.Show(String.Format(LanguageManager.inst.gui_text[1789],
                                                               fin_val,
                                                               LanguageManager.inst.gui_text[1065],
                                                               LanguageManager.inst.gui_text[1160],
                                                               LanguageManager.inst.gui_text[1155]));
                } else if (kol == 18) {
                    PopUpWindowManager.inst.Show(String.Format(LanguageManager.inst.gui_text[1791],
                                                               fin_val,
                                                               LanguageManager.inst.gui_text[1065],
                                                               LanguageManager.inst.gui_text[1160],
                                                               LanguageManager.inst.gui_text[1155]));
                } else if (kol == 21) {
                    PopUpWindowManager.inst.Show(String.Format(LanguageManager.inst.gui_text[1792],
                                                               fin_val,
                                                               LanguageManager.inst.gui_text[1065],
                                                               LanguageManager.inst.gui_text[1160],
                                                               LanguageManager.inst.gui_text[1155]));
                } else if (kol == 22) {
                    PopUpWindowManager.inst.Show(
                                                 String.Format(LanguageManager.inst.gui_text[1793],
                                                               fin_val,
                                                               LanguageManager.inst.gui_text[1065],
                                                               LanguageManager.inst.gui_text[1160],
                                                               LanguageManager.inst.gui_text[1155]));
                } else if (kol == 23) {
                    PopUpWindowManager.inst.Show(
                                                 String.Format(LanguageManager.inst.gui_text[1794],
                                                               fin_val,
                                                               LanguageManager.inst.gui_text[1065],
                                                               LanguageManager.inst.gui_text[1160],
                                                               LanguageManager.inst.gui_text[1155]));
                }
            } else {
                // Fallback. When the ministry's frame entry gui_text[kol + 1171 + 20 * ministry]
                // differs from system_text[492], fin_val is framed with it. kol 0 and 1, 19 and 24
                // are never framed here. Otherwise fin_val is shown as is, and nothing appears
                // while it is still null.
                if (kol > 1 &&
                    kol != 19 &&
                    kol != 24 &&
                    LanguageManager.inst.gui_text[kol + 1176 - 5 + selected_ministry * 20] !=
                    LanguageManager.inst.system_text[492]) {
                    fin_val = String.Format(
                                            LanguageManager.inst.gui_text[1172],
                                            '\n',
                                            LanguageManager.inst.GetMinistryName(selected_ministry),
                                            fin_val);
                    PopUpWindowManager.inst.Show(
                                                 String.Format(
                                                               LanguageManager.inst.gui_text[
                                                                   kol + 1176 - 5 + selected_ministry * 20],
                                                               fin_val,
                                                               LanguageManager.inst.gui_text[1065],
                                                               LanguageManager.inst.gui_text[1160],
                                                               LanguageManager.inst.gui_text[1155]));
                } else {
                    if (fin_val != null) {
                        PopUpWindowManager.inst.Show(fin_val);
                    }
                }
            }
        } else {
            // Code -120 shows a summary. It lists somethings[341] to [344] in tenths, [350] and
            // [351], the minister's share of budget, and the larger of nado and nado * ((rabota -
            // data[0]) / 50).
            if (num == -120) {
                GameState a = GlobalScript.inst.gameState;
                string val = "-";
                if (selected_ministry >= 0) {
                    // The share line uses integer division of budget by 100. Example: pecent 15
                    // with budget 2000 shows "15% (300/2000)".
                    val = String.Format("{0}% ({1}/{2})",
                                        a.ministers[selected_ministry].pecent,
                                        a.budget * a.ministers[selected_ministry].pecent / 100,
                                        a.budget);
                }

                // Example: nado 4, rabota 601 and data[0] 1 give 600 / 50 = 12, so 48 is shown
                // because it exceeds nado. With rabota under 100 the factor is 0 or 1, and nado
                // itself is shown.
                int temp1 = a.ministers[selected_ministry].nado *
                            ((a.ministers[selected_ministry].rabota - a.ministers[selected_ministry].data[0]) / 50);
                PopUpWindowManager.inst.Show(String.Format(LanguageManager.inst.gui_text[1159],
                                                           '\n',
                                                           a.somethings[341] / 10f,
                                                           a.somethings[342] / 10f,
                                                           a.somethings[343] / 10f,
                                                           a.somethings[344] / 10f,
                                                           a.somethings[350],
                                                           a.somethings[351],
                                                           val,
                                                           temp1 > a.ministers[selected_ministry].nado
                                                               ? temp1
                                                               : a.ministers[selected_ministry].nado));
            } else if (num == 120) {
                GameState a = GlobalScript.inst.gameState;
                // Code 120 shows whether data[0] is set, but only for a ministry the party owns.
                // Other ministries get gui_text[1997].
                if (a.ministers[selected_ministry].owner == (int) a.party) {
                    string temp1 = a.ministers[selected_ministry].data[0] > 0
                                       ? LanguageManager.inst.gui_text[670]
                                       : LanguageManager.inst.gui_text[671];
                    PopUpWindowManager.inst.Show(String.Format(LanguageManager.inst.gui_text[1504], '\n', temp1));
                } else {
                    PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[1997]);
                }
            } else if (num == 121) {
                // Codes 121 and 122 show the current pecent total in somethings[443] and the pool
                // in somethings[444], the two values a press would change.
                if (GlobalScript.inst.gameState.ministers[selected_ministry].owner ==
                    (int) GlobalScript.inst.gameState.party) {
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1557],
                                                               GlobalScript.inst.gameState.somethings[443],
                                                               GlobalScript.inst.gameState.somethings[444]));
                } else {
                    PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[1997]);
                }
            } else if (num == 122) {
                if (GlobalScript.inst.gameState.ministers[selected_ministry].owner ==
                    (int) GlobalScript.inst.gameState.party) {
                    PopUpWindowManager.inst.Show(string.Format(LanguageManager.inst.gui_text[1558],
                                                               GlobalScript.inst.gameState.somethings[443],
                                                               GlobalScript.inst.gameState.somethings[444]));
                } else {
                    PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[1997]);
                }
            }
        }
    }

    /// <summary>
    /// Hides the popup opened by OnButtonEnter whenever the pointer leaves any button, whatever its
    /// code.
    /// </summary>
    void IButtonPressReceiver.OnButtonExit(int num) {
        PopUpWindowManager.inst.Hide();
    }

    void IButtonPressReceiver.OnButtonStay(int num) { }

    /// <summary>
    /// The scroll-driven redraw refreshes only the selector buttons, not the texts or the action
    /// columns.
    /// </summary>
    void IScrollReceiver.Repaint() {
        RepaintButtons();
    }

    /// <summary>
    /// Draws the screen for the default selected_ministry 0, then recomputes somethings[443]
    /// without moving any points, since index -1 skips the transfer. Repaint runs before that
    /// recompute.
    /// </summary>
    public void Awake() {
        Repaint();
        ReChargeMinisters(GlobalScript.inst.gameState, true, -1);
    }

    /// <summary>
    /// Marks the selected ministry. The selector whose num equals -selected_ministry is set to mode
    /// true and made inactive, and every other selector is made active. Example: selected_ministry
    /// 4 matches the button with num -4. If no selector carries that code, all seven stay active.
    /// </summary>
    void RepaintButtons() {
        for (int i = 0; i < 7; i += 1) {
            if (selected_ministry == -factions[i].num) {
                factions_buttons[i].SetMode(true);
                factions_buttons[i].Active(false);
            } else {
                factions_buttons[i].Active(true);
            }
        }
    }

    /// <summary>
    /// Full redraw for selected_ministry, in this order: selectors, infoController values, the five
    /// info lines, the 25 action labels and their colours, and the active state of each action
    /// column.
    /// </summary>
    public void Repaint() {
        RepaintButtons();
        infoController.RepaintValues();

        GameState a = GlobalScript.inst.gameState;
        // vrem_m[2] is shown green with a plus sign when positive, and red otherwise, so zero is
        // red. The same rule applies to vrem_m[1] in the next line, shown in tenths.
        info_text[0].text = string.Format(LanguageManager.inst.gui_text[284],
                                          a.ministers[selected_ministry].have_money,
                                          a.ministers[selected_ministry].nado,
                                          '\n',
                                          a.ministers[selected_ministry].vrem_m[2] > 0
                                              ? "<color=green>+" +
                                                a.ministers[selected_ministry].vrem_m[2] + "</color>"
                                              : "<color=red>" +
                                                a.ministers[selected_ministry].vrem_m[2] + "</color>");
        // rabota and data[0] are shown in tenths, and rabota % 10 is passed as a separate
        // argument.
        info_text[1].text = string.Format(LanguageManager.inst.gui_text[285],
                                          a.ministers[selected_ministry].rabota / 10f,
                                          a.ministers[selected_ministry].data[0] / 10f,
                                          a.ministers[selected_ministry].rabota % 10,
                                          '\n',
                                          a.ministers[selected_ministry].vrem_m[1] > 0
                                              ? "<color=green>+" +
                                                (a.ministers[selected_ministry].vrem_m[1] / 10f) + "</color>"
                                              : "<color=red>" +
                                                (a.ministers[selected_ministry].vrem_m[1] / 10f) + "</color>");
        // The colours are inverted for data[1]: a vrem_m[0] of zero or less is green, and a
        // positive change is red with a plus.
        info_text[2].text = string.Format(LanguageManager.inst.gui_text[286],
                                          a.ministers[selected_ministry].data[1] / 10f,
                                          a.ministers[selected_ministry].vrem_m[0] <= 0
                                              ? "<color=green>" +
                                                (a.ministers[selected_ministry].vrem_m[0] / 10f) + "</color>"
                                              : "<color=red>+" +
                                                (a.ministers[selected_ministry].vrem_m[0] / 10f) + "</color>");
        // An owner of -1 is shown as "-"; any other owner value is turned into a party name
        // through LanguageManager.
        info_text[3].text = string.Format(LanguageManager.inst.gui_text[287],
                                          '\n',
                                          a.ministers[selected_ministry].owner == -1
                                              ? "-"
                                              : LanguageManager.inst.GetPartyName(
                                                                                  a.ministers[
                                                                                          selected_ministry].owner,
                                                                                  false));
        // Shows ✘ while data[0] is above 0, the flag that code 120 toggles in ButtonThis.
        info_text[4].text = a.ministers[selected_ministry].data[0] > 0
                                ? "✘"
                                : "✓";

        // Each label is coloured by its flag: dark green when value[i] > 0, dark red otherwise.
        // For i of 5 and above, the text comes from the ministry's 20-entry block at system_text[i
        // + 508 + 20 * ministry]. It is null when that entry equals system_text[492]. The first
        // five labels are shared by every ministry (system_text[498] to [502]).
        for (var i = 0; i < actions_buttons_text.Length; i++) {
            if (a.ministers[selected_ministry].value[i] > 0) {
                actions_buttons_text[i].color = new Color32(0, 106, 39, 255);
            } else {
                actions_buttons_text[i].color = new Color32(61, 28, 33, 255);
            }
            if (i >= 5 &&
                LanguageManager.inst.system_text[i + 513 - 5 + selected_ministry * 20] !=
                LanguageManager.inst.system_text[492]) {
                actions_buttons_text[i].text = LanguageManager.inst.system_text[i + 513 - 5 + selected_ministry * 20];
            } else if (i >= 5) {
                actions_buttons_text[i].text = null;
            } else if (i < 5) {
                actions_buttons_text[i].text = LanguageManager.inst.system_text[498 + i];
            }
        }
        // Overrides follow the loop, and a later override wins when two target the same label.
        // Labels 10 and 11 follow the same ministry groups as the shared kol 10/11 branch in
        // ButtonThis.
        if (selected_ministry == 1 || selected_ministry == 3 || selected_ministry == 8) {
            actions_buttons_text[10].text = LanguageManager.inst.system_text[510];
            actions_buttons_text[11].text = LanguageManager.inst.system_text[511];
        } else if (selected_ministry == 2 && (int) a.party == 0) {
            actions_buttons_text[20].text = LanguageManager.inst.system_text[1505];
        } else if (selected_ministry == 2 && a.party == Party.social_democratic) {
            actions_buttons_text[20].text = LanguageManager.inst.system_text[1551];
        } else if ((selected_ministry >= 4 && selected_ministry <= 7) || selected_ministry == 9) {
            actions_buttons_text[10].text = LanguageManager.inst.system_text[508];
            actions_buttons_text[11].text = LanguageManager.inst.system_text[509];
        }

        // The kol 19 and 24 labels are the same for every ministry, like their shared branches in
        // ButtonThis.
        actions_buttons_text[19].text = LanguageManager.inst.system_text[1073];
        actions_buttons_text[24].text = LanguageManager.inst.system_text[1075];
        if (selected_ministry == 3 && (int) a.party == 0) {
            actions_buttons_text[16].text = LanguageManager.inst.system_text[1506];
        }
        if (selected_ministry == 4 && a.party == Party.social_democratic &&
            a.modifies[12] == 1) {
            actions_buttons_text[22].text = LanguageManager.inst.system_text[1547];
        }

        if (selected_ministry == 13) {
            if ((int) a.party == 0 ||
                a.party == Party.conservative ||
                a.party == Party.liberal ||
                a.party == Party.communist) {
                actions_buttons_text[23].text = LanguageManager.inst.system_text[1533];
            }
        }

        if (selected_ministry == 4 &&
            a.party == Party.conservative &&
            a.modifies[10] == 1) {
            actions_buttons_text[13].text = LanguageManager.inst.system_text[1535];
        }

        if (selected_ministry == 10 &&
            a.party == Party.conservative &&
            a.modifies[10] == 2) {
            actions_buttons_text[10].text = LanguageManager.inst.system_text[1536];
        }

        if (selected_ministry == 8 &&
            a.party == Party.social_democratic &&
            a.modifies[12] == 2) {
            actions_buttons_text[15].text = LanguageManager.inst.system_text[1549];
        }

        if (selected_ministry == 11 &&
            a.party == Party.liberal &&
            a.modifies[11] == 2) {
            // For region actions, labels 10 to 14 come from system_text[1190] to [1194], one per
            // region kol - 10. Ministry 12's kol 5 to 9 reuse the same five entries for regions
            // kol - 5.
            for (int i = 10; i < 15; i += 1) {
                actions_buttons_text[i].text = LanguageManager.inst.system_text[1190 + i - 10];
            }
        }

        if (selected_ministry == 12 &&
            a.party == Party.liberal &&
            a.modifies[11] == 2) {
            for (int i = 10; i < 15; i += 1) {
                actions_buttons_text[i].text = LanguageManager.inst.system_text[1190 + i - 10];
            }
        }

        if (selected_ministry == 10 && a.party == Party.liberal && a.modifies[11] == 1) {
            for (int i = 10; i < 15; i += 1) {
                actions_buttons_text[i].text = LanguageManager.inst.system_text[1190 + i - 10];
            }
        }

        if (selected_ministry == 10 && a.party == Party.social_democratic) {
            for (int i = 10; i < 15; i += 1) {
                actions_buttons_text[i].text = LanguageManager.inst.system_text[1190 + i - 10];
            }
        }

        if (selected_ministry == 12) {
            for (int i = 5; i < 10; i += 1) {
                actions_buttons_text[i].text = LanguageManager.inst.system_text[1190 + i - 5];
            }
        }

        if (selected_ministry == 12 && a.party == Party.social_democratic) {
            for (int i = 10; i < 15; i += 1) {
                actions_buttons_text[i].text = LanguageManager.inst.system_text[1190 + i - 10];
            }
        }

        if (selected_ministry == 7 &&
            a.party == Party.communist &&
            a.modifies[15] == 1) {
            actions_buttons_text[14].text = LanguageManager.inst.system_text[1564];
        }

        if (selected_ministry == 4 &&
            a.party == Party.communist &&
            a.modifies[15] == 2) {
            actions_buttons_text[14].text = LanguageManager.inst.system_text[1565];
        }

        if (selected_ministry == 8 && a.party == Party.communist) {
            actions_buttons_text[15].text = LanguageManager.inst.system_text[1563];
        }

        if (selected_ministry == 4 &&
            a.party == Party.socialist) {
            actions_buttons_text[22].text = LanguageManager.inst.system_text[1554];
        }

        if (selected_ministry == 3 && a.party == Party.nationalist) {
            actions_buttons_text[16].text = LanguageManager.inst.system_text[1558];
        }

        if (selected_ministry == 2 && a.party == Party.nationalist &&
            a.modifies[14] > 0) {
            actions_buttons_text[15].text = LanguageManager.inst.system_text[1557];
        }

        // This pair runs after the earlier ministry-8 overrides for social democrats and
        // communists. For conservatives and liberals, label 15 ends up with these texts.
        if (selected_ministry == 8 && a.party == Party.conservative) {
            actions_buttons_text[15].text = LanguageManager.inst.system_text[1537];
        } else if (selected_ministry == 8 && a.party == Party.liberal) {
            actions_buttons_text[15].text = LanguageManager.inst.system_text[1542];
        }

        if (selected_ministry == 8 && a.party == Party.liberal) {
            actions_buttons_text[12].text = LanguageManager.inst.system_text[1546];
        }

        if (selected_ministry == 13 && a.party == Party.social_democratic) {
            actions_buttons_text[21].text = LanguageManager.inst.system_text[1552];
        }

        if (selected_ministry == 2 && a.party == Party.socialist && a.modifies[13] > 0) {
            actions_buttons_text[20].text = LanguageManager.inst.gui_text[1905];
        }

        // Column 0 (kol 0 to 4) is always active. Its buttons still pass OnButtonDown's ownership
        // check before anything happens.
        for (int i = 0; i < 5; i += 1) {
            actions_buttons_column_0[i].Active(true);
        }

        // Column 1 unlocks at 250 rabota. A button is active there when the ministry has a label
        // for it, and always for ministry 12, whose region labels come from an override. Below
        // 250, only actions already on stay active, so they can still be switched off through
        // OnButtonDown's first gate.
        if (a.ministers[selected_ministry].rabota >= 250) {
            for (int i = 0; i < 5; i += 1) {
                if (LanguageManager.inst.system_text[i + 5 + 513 - 5 + selected_ministry * 20] !=
                    LanguageManager.inst.system_text[492]) {
                    actions_buttons_column_1[i].Active(true);
                } else if (selected_ministry == 12) {
                    actions_buttons_column_1[i].SetMode(true);
                    actions_buttons_column_1[i].Active(true);
                } else {
                    actions_buttons_column_1[i].SetMode(true);
                    actions_buttons_column_1[i].Active(false);
                }
            }
        } else {
            for (int i = 0; i < 5; i += 1) {
                if (a.ministers[selected_ministry].value[i + 5] == 1) {
                    actions_buttons_column_1[i].Active(true);
                } else {
                    actions_buttons_column_1[i].SetMode(true);
                    actions_buttons_column_1[i].Active(false);
                }
            }
        }

        // Column 2 unlocks at 500. Its first two buttons are also active for ministries 1 and 3 to
        // 9, which use them for the shared kol 10/11 actions even without a label entry.
        if (a.ministers[selected_ministry].rabota >= 500) {
            for (int i = 0; i < 5; i += 1) {
                if (LanguageManager.inst.system_text[i + 10 + 513 - 5 + selected_ministry * 20] !=
                    LanguageManager.inst.system_text[492] ||
                    i < 2 && selected_ministry != 0 && selected_ministry != 2 && selected_ministry <= 9) {
                    actions_buttons_column_2[i].Active(true);
                } else {
                    actions_buttons_column_2[i].SetMode(true);
                    actions_buttons_column_2[i].Active(false);
                }
            }

            // These party overrides run only above the 500 threshold. Below it, party-specific
            // buttons stay locked unless their action is already on.
            if (a.party == Party.conservative &&
                a.modifies[10] == 1 &&
                selected_ministry == 4) {
                actions_buttons_column_2[3].SetMode(true);
                actions_buttons_column_2[3].Active(true);
            }

            if (a.party == Party.conservative &&
                a.modifies[10] == 2 &&
                selected_ministry == 10) {
                actions_buttons_column_2[0].SetMode(true);
                actions_buttons_column_2[0].Active(true);
            }

            if (a.party == Party.liberal &&
                a.modifies[11] == 2 &&
                selected_ministry == 11) {
                for (int i = 0; i < 5; i += 1) {
                    actions_buttons_column_2[i].SetMode(true);
                    actions_buttons_column_2[i].Active(true);
                }
            }

            if (a.party == Party.liberal &&
                a.modifies[11] == 2 &&
                selected_ministry == 12) {
                for (int i = 0; i < 5; i += 1) {
                    actions_buttons_column_2[i].SetMode(true);
                    actions_buttons_column_2[i].Active(true);
                }
            }

            if (a.party == Party.liberal &&
                a.modifies[11] == 1 &&
                selected_ministry == 10) {
                for (int i = 0; i < 5; i += 1) {
                    actions_buttons_column_2[i].SetMode(true);
                    actions_buttons_column_2[i].Active(true);
                }
            }

            if (a.party == Party.social_democratic && selected_ministry == 10) {
                for (int i = 0; i < 5; i += 1) {
                    actions_buttons_column_2[i].SetMode(true);
                    actions_buttons_column_2[i].Active(true);
                }
            }

            if (a.party == Party.social_democratic && selected_ministry == 12) {
                for (int i = 0; i < 5; i += 1) {
                    actions_buttons_column_2[i].SetMode(true);
                    actions_buttons_column_2[i].Active(true);
                }
            }

            if (a.party == Party.liberal && selected_ministry == 8) {
                actions_buttons_column_2[2].SetMode(true);
                actions_buttons_column_2[2].Active(true);
            }

            if (a.party == Party.communist &&
                selected_ministry == 7 &&
                a.modifies[15] == 1) {
                actions_buttons_column_2[4].SetMode(true);
                actions_buttons_column_2[4].Active(true);
            }

            if (a.party == Party.communist &&
                selected_ministry == 4 &&
                a.modifies[15] == 2) {
                actions_buttons_column_2[4].SetMode(true);
                actions_buttons_column_2[4].Active(true);
            }
        } else {
            for (int i = 0; i < 5; i += 1) {
                if (a.ministers[selected_ministry].value[i + 10] == 1) {
                    actions_buttons_column_2[i].Active(true);
                } else {
                    actions_buttons_column_2[i].SetMode(true);
                    actions_buttons_column_2[i].Active(false);
                }
            }
        }

        // Column 3 unlocks at 750, and its last button (kol 19, shared by all ministries) is
        // always active there. Party-specific buttons are then enabled by the overrides below.
        if (a.ministers[selected_ministry].rabota >= 750) {
            for (int i = 0; i < 5; i += 1) {
                if (LanguageManager.inst.system_text[i + 15 + 513 - 5 + selected_ministry * 20] !=
                    LanguageManager.inst.system_text[492] || i == 4) {
                    actions_buttons_column_3[i].Active(true);
                } else {
                    actions_buttons_column_3[i].SetMode(true);
                    actions_buttons_column_3[i].Active(false);
                }
            }

            if ((int) a.party == 0 && selected_ministry == 3) {
                actions_buttons_column_3[1].SetMode(true);
                actions_buttons_column_3[1].Active(true);
            }

            if (a.party == Party.conservative && selected_ministry == 8) {
                actions_buttons_column_3[0].SetMode(true);
                actions_buttons_column_3[0].Active(true);
            } else if (a.party == Party.liberal && selected_ministry == 8) {
                actions_buttons_column_3[0].SetMode(true);
                actions_buttons_column_3[0].Active(true);
            } else if (a.party == Party.communist && selected_ministry == 8) {
                actions_buttons_column_3[0].SetMode(true);
                actions_buttons_column_3[0].Active(true);
            } else if (a.party == Party.nationalist && selected_ministry == 3) {
                actions_buttons_column_3[1].SetMode(true);
                actions_buttons_column_3[1].Active(true);
            } else if (a.party == Party.social_democratic &&
                       selected_ministry == 8 &&
                       a.modifies[12] == 2) {
                actions_buttons_column_3[0].SetMode(true);
                actions_buttons_column_3[0].Active(true);
            } else if (a.party == Party.nationalist &&
                       selected_ministry == 2 &&
                       a.modifies[14] > 0) {
                actions_buttons_column_3[0].SetMode(true);
                actions_buttons_column_3[0].Active(true);
            }
        } else {
            for (int i = 0; i < 5; i += 1) {
                if (a.ministers[selected_ministry].value[i + 15] == 1) {
                    actions_buttons_column_3[i].Active(true);
                } else {
                    actions_buttons_column_3[i].SetMode(true);
                    actions_buttons_column_3[i].Active(false);
                }
            }
        }

        // Column 4 unlocks at 1000, and its last button (kol 24) is always active there.
        // Party-specific buttons follow in the overrides below.
        if (a.ministers[selected_ministry].rabota >= 1000) {
            for (int i = 0; i < 5; i += 1) {
                if (LanguageManager.inst.system_text[i + 20 + 513 - 5 + selected_ministry * 20] !=
                    LanguageManager.inst.system_text[492] || i == 4) {
                    actions_buttons_column_4[i].Active(true);
                } else {
                    actions_buttons_column_4[i].SetMode(true);
                    actions_buttons_column_4[i].Active(false);
                }
            }

            if ((int) a.party == 0 && selected_ministry == 2) {
                actions_buttons_column_4[0].SetMode(true);
                actions_buttons_column_4[0].Active(true);
            } else if (a.party == Party.social_democratic && selected_ministry == 2) {
                actions_buttons_column_4[0].SetMode(true);
                actions_buttons_column_4[0].Active(true);
            } else if (a.party == Party.socialist &&
                       selected_ministry == 2 &&
                       a.modifies[13] > 0) {
                actions_buttons_column_4[0].SetMode(true);
                actions_buttons_column_4[0].Active(true);
            } else if (a.party == Party.socialist && selected_ministry == 4) {
                actions_buttons_column_4[2].SetMode(true);
                actions_buttons_column_4[2].Active(true);
            }

            if (a.party == Party.social_democratic &&
                a.modifies[12] == 1 &&
                selected_ministry == 4) {
                actions_buttons_column_4[2].SetMode(true);
                actions_buttons_column_4[2].Active(true);
            }

            if (a.party == Party.social_democratic && selected_ministry == 13) {
                actions_buttons_column_4[1].SetMode(true);
                actions_buttons_column_4[1].Active(true);
            }

            if (((int) a.party == 0 ||
                 a.party == Party.conservative ||
                 a.party == Party.liberal ||
                 a.party == Party.communist) &&
                selected_ministry == 13) {
                actions_buttons_column_4[3].SetMode(true);
                actions_buttons_column_4[3].Active(true);
            }
        } else {
            for (int i = 0; i < 5; i += 1) {
                if (a.ministers[selected_ministry].value[i + 20] == 1) {
                    actions_buttons_column_4[i].Active(true);
                } else {
                    // Below 1000 rabota, the kol 24 button still opens at 750. This matches the
                    // 750 threshold OnButtonDown applies to code 54.
                    if (i == 4 && a.ministers[selected_ministry].rabota >= 750) {
                        actions_buttons_column_4[i].Active(true);
                    } else {
                        actions_buttons_column_4[i].SetMode(true);
                        actions_buttons_column_4[i].Active(false);
                    }
                }
            }
        }
    }
}
