/*
 * Runs a chain of story events numbered 540 through 590, plus 595, over a GameState. GetEvent
 * picks the next due event from the date, the events_done flags and counters kept in somethings.
 * GetEventText returns that event's title number and body text, GetEventAnswers fills up to six
 * answer codes and descriptions, and GetEventResultAndProcessIt applies the chosen answer and
 * returns the outcome text. Many results write somethings slots that later GetEvent checks read,
 * so one event's answer decides which branch of events opens next; some answers call
 * GameUtils.ToEnding. GetEventType and DialogDescResult are separate lookups from an event number
 * to another number.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Every member is static and keeps no fields. All state changes go through the GameState argument,
/// or, in DialogDescResult, through GlobalScript.inst.gameState.
/// </summary>
public static class MysticalScript
{
    /// <summary>
    /// Returns 2 for 540 through 590 inclusive and for 595, which are exactly the numbers the other
    /// methods here handle, and 0 for anything else. The strict bounds mean 539 and 591 both give
    /// 0.
    /// </summary>
    public static int GetEventType(int number) {
        if((number > 539 && number < 591) || number == 595)
            return 2;
        return 0;
    }

    /// <summary>
    /// Returns the first due event number, or -1 when none is due. Checks run in a fixed priority
    /// order and each returns at once, so when two events are due the earlier check wins and the
    /// other waits for a later call. The events_done tests stop an event being returned again once
    /// it is flagged. somethings[531] splits the flow: 0 allows only the two opening events, a
    /// positive value opens the rest, and a negative value returns -1 straight away.
    /// </summary>
    public static int GetEvent(GameState a) {
        // The opening branch needs somethings[531] still at 0. Answer 0 of event 541 sets it to 1
        // in GetEventResultAndProcessIt, and from then on every call goes to the second branch.
        if(a.date.Year == 1992 && a.somethings[531] == 0) {
            // 540 is tested before 541, so if both dates have passed, 540 is still offered first
            // until it is flagged done.
            if(!a.events_done[540] && a.date.Year == 1992 && a.date.Month == 2 && a.date.Day >= 5)
                return 540;
            // There is no events_done[540] test, so 541 can be offered even if 540 was never
            // flagged. Only the month and day gate it.
            if(!a.events_done[541] && a.date.Month == 3 && a.date.Day >= 20)
                return 541;
            // Reached in the opening year when neither opening event is due. The second branch is
            // not consulted while somethings[531] is 0.
            return -1;
        }
        else if(a.somethings[531] > 0) {
            // The 590 and 595 checks come before the somethings[553] branch and before every dated
            // branch, so once somethings[555] reaches 12 they take precedence over all of them.
            // GetEventText resets somethings[555] to 0 each time one of events 540–582 is shown,
            // which puts these two off until the counter climbs back. events_done[559] decides
            // which of the pair can fire: 590 without it, 595 with it.
            if(a.somethings[555] >= 12 && !a.events_done[590] && !a.events_done[559])
                return 590;
            if(a.somethings[555] >= 12 && !a.events_done[595] && a.events_done[559])
                return 595;
            // While somethings[553] is positive, every dated branch below is skipped, and GetEvent
            // can only return one of 583–589 or -1. Each of those events' results sets
            // somethings[553] back to 0, which reopens the dated branches.
            if(a.somethings[553] > 0) {
                // The value selects the event, and the faction that event's result touches is
                // always somethings[553] − 1. Examples: 5 gives 583 (faction 4), 1 gives 588
                // (faction 0), and 7 gives 587 (faction 6).
                if(a.somethings[553] == 5 && !a.events_done[583])
                    return 583;
                if(a.somethings[553] == 4 && !a.events_done[584])
                    return 584;
                if(a.somethings[553] == 2 && !a.events_done[585])
                    return 585;
                if(a.somethings[553] == 6 && !a.events_done[586])
                    return 586;
                if(a.somethings[553] == 7 && !a.events_done[587])
                    return 587;
                if(a.somethings[553] == 1 && !a.events_done[588])
                    return 588;
                if(a.somethings[553] == 3 && !a.events_done[589])
                    return 589;
                // Reached when somethings[553] is above 7, or when the matching event is already
                // flagged. The dated branches are still not consulted in that case.
                return -1;
            }
            else if(a.date.Year == 1992) {
                // Uses Day >= 5, an inclusive bound. Most later checks use a strict Day > n and
                // open one day later.
                if(!a.events_done[542] && a.date.Month == 8 && a.date.Day >= 5)
                    return 542;
                if(!a.events_done[543] && a.date.Month == 12 && a.date.Day >= 10)
                    return 543;
                return -1;
            }
            else if(a.date.Year == 1993) {
                // 544 needs somethings[532] to be 1 or 2. Answer 0 of 542 sets it to 1 and answer
                // 0 of 543 adds 1, so at least one of those answers must have been taken. Taking
                // both gives 2, which is still in range.
                if(a.date.Day > 5 && a.date.Month == 2 && !a.events_done[544] && a.somethings[532] > 0 && a.somethings[532] < 3)
                    return 544;
                // From here the events form a strict chain: 545 needs 544 done, 546 needs 545, and
                // 547 needs 546. The chain carries into the next year with 548, 549 and 550, so if
                // 544 never fires, none of the later links can.
                if(a.date.Day > 10 && a.date.Month == 5 && a.events_done[544] && !a.events_done[545]) 
                    return 545;
                if(a.date.Day > 4 && a.date.Month == 9 && a.events_done[545] && !a.events_done[546])
                    return 546;
                // Day > 8 first passes on day 9 of the month. Like the other strict tests, the
                // event then stays available for the rest of that month until it is flagged.
                if(a.date.Day > 8 && a.date.Month == 12 && !a.events_done[547] && a.events_done[546])
                    return 547;
                return -1;
            }
            else if(a.date.Year == 1994) {
                // 548 continues the chain and needs 547 done. An unfinished chain from the
                // previous year leaves this whole year returning -1.
                if(a.date.Day > 5 && a.date.Month == 3 && a.events_done[547] && !a.events_done[548])
                    return 548;
                if(a.date.Day > 15 && a.date.Month == 7 && a.events_done[548] && !a.events_done[549])
                    return 549;
                // 550 closes the chain. Its result turns somethings[534], written by 549's answer,
                // into the track value somethings[536] that the next two years test.
                if(a.date.Day > 6 && a.date.Month == 11 && !a.events_done[550] && a.events_done[549])
                    return 550;
                return -1;
            }
            else if(a.date.Year == 1995) {
                // 551 is the only event for somethings[536] == 5. That is the value answer 0 of
                // event 550 writes when somethings[534] is outside 1–4, and 551's result sends the
                // game to an ending.
                if(a.date.Day > 12 && a.date.Month == 1 && !a.events_done[551] && a.somethings[536] == 5)
                    return 551;
                // somethings[536] chooses the track. 1 gives 552–554 this year and 555–558 the
                // next; 2 to 4 give 559–568 this year and 569–582 the next. Any other value leaves
                // nothing in this year apart from the 551 check above.
                if(a.somethings[536] == 1) {
                    // The three events on this track do not depend on each other's events_done
                    // flags. Only their months and days order them.
                    if(a.date.Day > 3 && a.date.Month == 4 && !a.events_done[552])
                        return 552;
                    // 553 lets the player raise one of somethings[537], [538] or [539]. Those
                    // counters decide which of next year's November finales opens.
                    if(a.date.Day > 17 && a.date.Month == 8 && !a.events_done[553])
                        return 553;
                    if(a.date.Day > 11 && a.date.Month == 12 && !a.events_done[554])
                        return 554;
                    return -1;
                }
                else if(a.somethings[536] > 1 && a.somethings[536] < 5) {
                    // 559 has no somethings[551] test. Its result writes somethings[551] from the
                    // chosen answer, and the July checks below read that value to pick one
                    // follow-up.
                    if(a.date.Day > 3 && a.date.Month == 3 && !a.events_done[559])
                        return 559;
                    // The July checks pair each somethings[551] value with one event: 0→560,
                    // 1→561, 2→562, 3→563, 4→564, 5→565, 6→566, 7→567, 8→568. Values 0–6 are
                    // faction indices picked in event 559, and 7 and 8 come from its two fixed
                    // answers. Events 560–566 also require the party to hold one or two given
                    // minister slots. If it holds none of them, that event is not offered and -1
                    // results.
                    if(a.date.Day > 7 && a.date.Month == 7 && !a.events_done[560] && a.somethings[551] == 0) {
                        // Either slot is enough. The result of 560 charges ministers[4] when the
                        // party holds it and ministers[12] otherwise, which matches this pair.
                        if(a.ministers[4].owner == (int) a.party || a.ministers[12].owner == (int) a.party)
                            return 560;
                    }
                    // 561 requires ministers[3], the slot whose have_money its result lowers by
                    // 250 or 350.
                    if(a.date.Day > 7 && a.date.Month == 7 && !a.events_done[561] && a.somethings[551] == 1 && a.ministers[3].owner == (int) a.party)
                        return 561;
                    // 562 requires ministers[1], which its result charges 150 or 250.
                    if(a.date.Day > 7 && a.date.Month == 7 && !a.events_done[562] && a.somethings[551] == 2 && a.ministers[1].owner == (int) a.party)
                        return 562;
                    if(a.date.Day > 7 && a.date.Month == 7 && !a.events_done[563] && a.somethings[551] == 3) {
                        // Either slot is enough. The result of 563 charges ministers[8] when held
                        // and ministers[10] otherwise.
                        if(a.ministers[8].owner == (int) a.party || a.ministers[10].owner == (int) a.party)
                            return 563;
                    }
                    if(a.date.Day > 7 && a.date.Month == 7 && !a.events_done[564] && a.somethings[551] == 4) {
                        // The result of 564 charges ministers[6] for answer 0 and ministers[4] for
                        // answer 1.
                        if(a.ministers[4].owner == (int) a.party || a.ministers[6].owner == (int) a.party)
                            return 564;
                    }
                    if(a.date.Day > 7 && a.date.Month == 7 && !a.events_done[565] && a.somethings[551] == 5) {
                        // The result of 565 charges ministers[4] when held and ministers[5]
                        // otherwise.
                        if(a.ministers[4].owner == (int) a.party || a.ministers[5].owner == (int) a.party)
                            return 565;
                    }
                    // 566 requires ministers[0], which its result charges 250.
                    if(a.date.Day > 7 && a.date.Month == 7 && !a.events_done[566] && a.somethings[551] == 6 && a.ministers[0].owner == (int) a.party)
                        return 566;
                    // 567 and 568 have no minister test. Their results end the game with no
                    // further choice.
                    if(a.date.Day > 7 && a.date.Month == 7 && !a.events_done[567] && a.somethings[551] == 7)
                        return 567;
                    if(a.date.Day > 7 && a.date.Month == 7 && !a.events_done[568] && a.somethings[551] == 8)
                        return 568;
                    return -1;
                }
                // Reached on track values outside 1–4, such as 5 once 551 is handled, or 0.
                return -1;
            }
            else if(a.date.Year == 1996) {
                // Second year of each track. Track 1 offers 555 in June and then three alternative
                // November finales, each gated by one counter reaching a target.
                if(a.somethings[536] == 1) {
                    if(a.date.Day > 6 && a.date.Month == 6 && !a.events_done[555])
                        return 555;
                    // The finales are tested in the order 556, 557, 558 with the same day
                    // threshold, so if several counters meet their targets, 556 wins. Event 555's
                    // answers are offered only when the counters are exactly 2, 2 and 3, and
                    // taking one raises it to the 3, 3 or 4 tested here.
                    if(a.date.Day > 8 && a.date.Month == 11 && !a.events_done[556] && a.somethings[537] == 3)
                        return 556;
                    if(a.date.Day > 8 && a.date.Month == 11 && !a.events_done[557] && a.somethings[538] == 3)
                        return 557;
                    // somethings[539] also starts from the 1 that answer 0 of event 546 writes,
                    // and its target here is 4, not 3.
                    if(a.date.Day > 8 && a.date.Month == 11 && !a.events_done[558] && a.somethings[539] == 4)
                        return 558;
                    return -1;
                }
                else if(a.somethings[536] > 1 && a.somethings[536] < 5) {
                    // In March one event is offered for each somethings[551] value 0–6, and in
                    // July a second one. Values 7 and 8 match nothing in this year. None of these
                    // checks test minister slots; affordability shows up in GetEventAnswers
                    // instead.
                    if(a.date.Day > 5 && a.date.Month == 3 && !a.events_done[569] && a.somethings[551] == 0)
                        return 569;
                    if(a.date.Day > 5 && a.date.Month == 3 && !a.events_done[570] && a.somethings[551] == 1)
                        return 570;
                    if(a.date.Day > 5 && a.date.Month == 3 && !a.events_done[571] && a.somethings[551] == 2)
                        return 571;
                    if(a.date.Day > 5 && a.date.Month == 3 && !a.events_done[572] && a.somethings[551] == 3)
                        return 572;
                    if(a.date.Day > 5 && a.date.Month == 3 && !a.events_done[573] && a.somethings[551] == 4)
                        return 573;
                    if(a.date.Day > 5 && a.date.Month == 3 && !a.events_done[574] && a.somethings[551] == 5)
                        return 574;
                    if(a.date.Day > 5 && a.date.Month == 3 && !a.events_done[575] && a.somethings[551] == 6)
                        return 575;
                    // The July checks use Day > 15 and map 0–6 to 576–582. None of them requires
                    // the matching March event to be done.
                    if(a.date.Day > 15 && a.date.Month == 7 && !a.events_done[576] && a.somethings[551] == 0)
                        return 576;
                    if(a.date.Day > 15 && a.date.Month == 7 && !a.events_done[577] && a.somethings[551] == 1)
                        return 577;
                    if(a.date.Day > 15 && a.date.Month == 7 && !a.events_done[578] && a.somethings[551] == 2)
                        return 578;
                    if(a.date.Day > 15 && a.date.Month == 7 && !a.events_done[579] && a.somethings[551] == 3)
                        return 579;
                    if(a.date.Day > 15 && a.date.Month == 7 && !a.events_done[580] && a.somethings[551] == 4)
                        return 580;
                    if(a.date.Day > 15 && a.date.Month == 7 && !a.events_done[581] && a.somethings[551] == 5)
                        return 581;
                    if(a.date.Day > 15 && a.date.Month == 7 && !a.events_done[582] && a.somethings[551] == 6)
                        return 582;
                    return -1;
                }
                return -1;
            }
            // Years after the last handled one return -1 from the second branch.
            return -1;
        }
        // Reached when somethings[531] is 0 outside the opening year, or when it is negative.
        return -1;
    }

    /// <summary>
    /// Returns the body text for an event and, through event_name, its title number. Each text goes
    /// through string.Format with '\n' as argument 0, so {0} in a stored string becomes a line
    /// break. For 540–582 it also resets somethings[555] to 0, which restarts the count GetEvent
    /// compares with 12 before offering 590 or 595. This write happens when the text is fetched,
    /// not when an answer is processed, so any call changes the state.
    /// </summary>
    public static string GetEventText(GameState a, int event_number, out int event_name) {
        if(event_number == 540) {
            a.somethings[555] = 0;
            event_name = 5036;
            // Many events have two texts chosen by somethings[25] == 1. Any other value of
            // somethings[25] gets the second text.
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5037], '\n');
            return string.Format(LanguageManager.inst.event_text[5247], '\n');
        }
        else if(event_number == 541) {
            a.somethings[555] = 0;
            event_name = 5040;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5041], '\n');
            return string.Format(LanguageManager.inst.event_text[5246], '\n');
        }
        else if(event_number == 542) {
            a.somethings[555] = 0;
            event_name = 5048;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5049], '\n');
            return string.Format(LanguageManager.inst.event_text[5050], '\n');
        }
        else if(event_number == 543) {
            a.somethings[555] = 0;
            event_name = 5055;
            // 543 picks its text by somethings[532] instead. At this point that value is positive
            // only if answer 0 of event 542 was taken.
            if(a.somethings[532] > 0)
                return string.Format(LanguageManager.inst.event_text[5056], '\n');
            return string.Format(LanguageManager.inst.event_text[5057], '\n');
        }
        else if(event_number == 544) {
            a.somethings[555] = 0;
            event_name = 5064;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5065], '\n');
            return string.Format(LanguageManager.inst.event_text[5250], '\n');
        }
        else if(event_number == 545) {
            a.somethings[555] = 0;
            event_name = 5070;
            // Events with a single text ignore somethings[25].
            return string.Format(LanguageManager.inst.event_text[5071], '\n');
        }
        else if(event_number == 546) {
            a.somethings[555] = 0;
            event_name = 5076;
            return string.Format(LanguageManager.inst.event_text[5077], '\n');
        }
        else if(event_number == 547) {
            a.somethings[555] = 0;
            event_name = 5087;
            return string.Format(LanguageManager.inst.event_text[5088], '\n');
        }
        else if(event_number == 548) {
            a.somethings[555] = 0;
            event_name = 5097;
            return string.Format(LanguageManager.inst.event_text[5098], '\n');
        }
        else if(event_number == 549) {
            a.somethings[555] = 0;
            event_name = 5104;
            return string.Format(LanguageManager.inst.event_text[5105], '\n');
        }
        else if(event_number == 550) {
            a.somethings[555] = 0;
            event_name = 5118;
            return string.Format(LanguageManager.inst.event_text[5119], '\n');
        }
        else if(event_number == 551) {
            a.somethings[555] = 0;
            event_name = 5132;
            return string.Format(LanguageManager.inst.event_text[5133], '\n');
        }
        else if(event_number == 552) {
            a.somethings[555] = 0;
            event_name = 5138;
            return string.Format(LanguageManager.inst.event_text[5139], '\n');
        }
        else if(event_number == 553) {
            a.somethings[555] = 0;
            event_name = 5142;
            return string.Format(LanguageManager.inst.event_text[5143], '\n');
        }
        else if(event_number == 554) {
            a.somethings[555] = 0;
            event_name = 5151;
            return string.Format(LanguageManager.inst.event_text[5152], '\n');
        }
        else if(event_number == 555) {
            a.somethings[555] = 0;
            event_name = 5159;
            return string.Format(LanguageManager.inst.event_text[5160], '\n');
        }
        else if(event_number == 556) {
            a.somethings[555] = 0;
            event_name = 5172;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5173], '\n');
            return string.Format(LanguageManager.inst.event_text[5257], '\n');
        }
        else if(event_number == 557) {
            a.somethings[555] = 0;
            event_name = 5182;
            return string.Format(LanguageManager.inst.event_text[5183], '\n');
        }
        else if(event_number == 558) {
            a.somethings[555] = 0;
            event_name = 5191;
            return string.Format(LanguageManager.inst.event_text[5192], '\n');
        }
        else if(event_number == 559) {
            a.somethings[555] = 0;
            event_name = 5201;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5202], '\n');
            return string.Format(LanguageManager.inst.event_text[5264], '\n');
        }
        else if(event_number == 560) {
            a.somethings[555] = 0;
            event_name = 5222;
            return string.Format(LanguageManager.inst.event_text[5223], '\n');
        }
        else if(event_number == 561) {
            a.somethings[555] = 0;
            event_name = 5228;
            return string.Format(LanguageManager.inst.event_text[5229], '\n');
        }
        else if(event_number == 562) {
            a.somethings[555] = 0;
            event_name = 5241;
            return string.Format(LanguageManager.inst.event_text[5242], '\n');
        }
        else if(event_number == 563) {
            a.somethings[555] = 0;
            event_name = 5266;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5267], '\n');
            return string.Format(LanguageManager.inst.event_text[5268], '\n');
        }
        else if(event_number == 564) {
            a.somethings[555] = 0;
            event_name = 5273;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5274], '\n');
            return string.Format(LanguageManager.inst.event_text[5275], '\n');
        }
        else if(event_number == 565) {
            a.somethings[555] = 0;
            event_name = 5282;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5283], '\n');
            return string.Format(LanguageManager.inst.event_text[5284], '\n');
        }
        else if(event_number == 566) {
            a.somethings[555] = 0;
            event_name = 5289;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5290], '\n');
            return string.Format(LanguageManager.inst.event_text[5291], '\n');
        }
        else if(event_number == 567) {
            a.somethings[555] = 0;
            event_name = 5297;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5298], '\n');
            return string.Format(LanguageManager.inst.event_text[5299], '\n');
        }
        else if(event_number == 568) {
            a.somethings[555] = 0;
            event_name = 5304;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5305], '\n');
            return string.Format(LanguageManager.inst.event_text[5306], '\n');
        }
        else if(event_number == 569) {
            a.somethings[555] = 0;
            event_name = 5311;
            return string.Format(LanguageManager.inst.event_text[5312], '\n');
        }
        else if(event_number == 570) {
            a.somethings[555] = 0;
            event_name = 5319;
            return string.Format(LanguageManager.inst.event_text[5320], '\n');
        }
        else if(event_number == 571) {
            a.somethings[555] = 0;
            event_name = 5326;
            return string.Format(LanguageManager.inst.event_text[5327], '\n');
        }
        else if(event_number == 572) {
            a.somethings[555] = 0;
            event_name = 5332;
            return string.Format(LanguageManager.inst.event_text[5333], '\n');
        }
        else if(event_number == 573) {
            a.somethings[555] = 0;
            event_name = 5339;
            return string.Format(LanguageManager.inst.event_text[5340], '\n');
        }
        else if(event_number == 574) {
            a.somethings[555] = 0;
            event_name = 5345;
            return string.Format(LanguageManager.inst.event_text[5346], '\n');
        }
        else if(event_number == 575) {
            a.somethings[555] = 0;
            event_name = 5352;
            return string.Format(LanguageManager.inst.event_text[5353], '\n');
        }
        else if(event_number == 576) {
            a.somethings[555] = 0;
            event_name = 5358;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5359], '\n');
            return string.Format(LanguageManager.inst.event_text[5360], '\n');
        }
        else if(event_number == 577) {
            a.somethings[555] = 0;
            event_name = 5375;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5359], '\n');
            return string.Format(LanguageManager.inst.event_text[5360], '\n');
        }
        else if(event_number == 578) {
            a.somethings[555] = 0;
            event_name = 5385;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5386], '\n');
            return string.Format(LanguageManager.inst.event_text[5387], '\n');
        }
        else if(event_number == 579) {
            a.somethings[555] = 0;
            event_name = 5397;
            return string.Format(LanguageManager.inst.event_text[5398], '\n');
        }
        else if(event_number == 580) {
            a.somethings[555] = 0;
            event_name = 5406;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5407], '\n');
            return string.Format(LanguageManager.inst.event_text[5408], '\n');
        }
        else if(event_number == 581) {
            a.somethings[555] = 0;
            event_name = 5417;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5418], '\n');
            return string.Format(LanguageManager.inst.event_text[5419], '\n');
        }
        else if(event_number == 582) {
            a.somethings[555] = 0;
            event_name = 5429;
            return string.Format(LanguageManager.inst.event_text[5430], '\n');
        }
        else if(event_number == 583) {
            // Events 583–590 and 595 leave somethings[555] untouched, so showing them does not
            // delay the 590/595 checks in GetEvent.
            event_name = 5441;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5442], '\n');
            return string.Format(LanguageManager.inst.event_text[5443], '\n');
        }
        else if(event_number == 584) {
            event_name = 5447;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5448], '\n');
            return string.Format(LanguageManager.inst.event_text[5449], '\n');
        }
        else if(event_number == 585) {
            event_name = 5452;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5453], '\n');
            return string.Format(LanguageManager.inst.event_text[5454], '\n');
        }
        else if(event_number == 586) {
            event_name = 5457;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5458], '\n');
            return string.Format(LanguageManager.inst.event_text[5459], '\n');
        }
        else if(event_number == 587) {
            event_name = 5462;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5463], '\n');
            return string.Format(LanguageManager.inst.event_text[5464], '\n');
        }
        else if(event_number == 588) {
            event_name = 5467;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5468], '\n');
            return string.Format(LanguageManager.inst.event_text[5469], '\n');
        }
        else if(event_number == 589) {
            event_name = 5472;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5473], '\n');
            return string.Format(LanguageManager.inst.event_text[5474], '\n');
        }
        else if(event_number == 590) {
            event_name = 5477;
            // Showing 590 sets somethings[531] to 0. From then on GetEvent can only use its
            // opening branch, which needs the opening year, so in any other year it returns -1
            // while the value stays 0.
            a.somethings[531] = 0;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5478], '\n');
            return string.Format(LanguageManager.inst.event_text[5530], '\n');
        }
        else if(event_number == 595) {
            // 595 reuses the title and both texts of event 568. Its result in
            // GetEventResultAndProcessIt also leads to 568's ending.
            event_name = 5304;
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5305], '\n');
            return string.Format(LanguageManager.inst.event_text[5306], '\n');
        }
        // Unhandled numbers get title 0 and event_text[1] without string.Format, so any {0} in
        // that text is left as it is.
        event_name = 0;
        return LanguageManager.inst.event_text[1];
    }

    /// <summary>
    /// Fills answers with up to six codes and opis with matching description strings for the given
    /// event. answers must have at least six slots or the writes below throw. Every slot is first
    /// set to -1 and every opis entry to null, so nothing from an earlier call survives. Where an
    /// answer depends on a condition, the slot gets a positive code when the condition holds and a
    /// negated code otherwise. Event numbers not handled below leave all slots at -1 and null.
    /// </summary>
    public static void GetEventAnswers(GameState a, int event_number, int[] answers, out string[] opis) {
        // opis is always a fresh array of six, and only the entries an event sets are non-null.
        opis = new string[6];
        answers[0] = -1;
        answers[1] = -1;
        answers[2] = -1;
        answers[3] = -1;
        answers[4] = -1;
        answers[5] = -1;
        opis[0] = null;
        opis[1] = null;
        opis[2] = null;
        opis[3] = null;
        opis[4] = null;
        opis[5] = null;
        if(event_number == 540) {
            answers[0] = 5038;
            return;
        }
        else if(event_number == 541) {
            answers[0] = 5042;
            answers[1] = 5043;
            return;
        }
        else if(event_number == 542) {
            answers[0] = 5051;
            answers[1] = 5052;
            return;
        }
        else if(event_number == 543) {
            answers[0] = 5058;
            answers[1] = 5059;
            // The third answer of 543 is negated unconditionally.
            answers[2] = -5060;
            return;
        }
        else if(event_number == 544) {
            answers[0] = 5066;
            answers[1] = 5067;
            return;
        }
        else if(event_number == 545) {
            answers[0] = 5072;
            answers[1] = 5073;
            return;
        }
        else if(event_number == 546) {
            // Only opis[1] is filled. It shows event_text[5085] followed by a fixed -35.0; the
            // '\n' passed as argument 0 is not used by this format string.
            opis[1] = string.Format("{1}: -35.0", '\n', LanguageManager.inst.event_text[5085]);
            // Party values are compared by their enum order. Parties after humanist get the
            // positive code for the first answer.
            if(a.party > Party.humanist)
                answers[0] = 5078;
            else
                answers[0] = -5086;
            // There are three outcomes for the second answer. The party holds ministers[1] with
            // rabota above 700 (positive code); the party does not hold it (-48); or it holds it
            // with rabota at most 700 (-5084). Answer 1's result then lowers that rabota by 350.
            if(a.ministers[1].owner == (int) a.party && a.ministers[1].rabota > 700)
                answers[1] = 5079;
            else if(a.ministers[1].owner != (int) a.party)
                answers[1] = -48;
            else
                answers[1] = -5084;
            // The third answer is always open, and its result changes no state.
            answers[2] = 5080;
            return;
        }
        else if(event_number == 547) {
            answers[0] = 5089;
            answers[1] = 5090;
            // The positive code needs the party strictly between none and nationalist in enum
            // order, and data[0] at least 900. Otherwise data[0] below 900 gives -5092, and a
            // party outside that range with data[0] of 900 or more gives -5093.
            if(a.party < Party.nationalist && a.party > Party.none && a.parties[(int) a.party].data[0] >= 900)
                answers[2] = 5091;
            else if(a.parties[(int) a.party].data[0] < 900)
                answers[2] = -5092;
            else
                answers[2] = -5093;
            return;
        }
        else if(event_number == 548) {
            answers[0] = 5099;
            // The second answer of 548 is always negated.
            answers[1] = -5100;
            answers[2] = 5101;
            return;
        }
        else if(event_number == 549) {
            answers[0] = 5106;
            // Answer 1 is open to parties before monarchist in enum order, to socialist, or to
            // nationalist when modifies[14] is 2 and factions[4] is allied with the party.
            // Otherwise -5111 marks a factions[4] ally mismatch and -5112 covers everything else.
            if(a.party < Party.monarchist || a.party == Party.socialist || (a.party == Party.nationalist && a.modifies[14] == 2 && a.factions[4].ally == (int) a.party))
                answers[1] = 5107;
            else if(a.factions[4].ally != (int) a.party)
                answers[1] = -5111;
            else
                answers[1] = -5112;
            // Answer 2 follows the same pattern with factions[6]. It is open to socialist,
            // communist, or nationalist with modifies[14] == 1, provided factions[6] is allied
            // with the party. Answers 3 and 4 are always open.
            if((a.party == Party.socialist || a.party == Party.communist || (a.party == Party.nationalist && a.modifies[14] == 1)) && a.factions[6].ally == (int) a.party)
                answers[2] = 5108;
            else if(a.factions[6].ally != (int) a.party)
                answers[2] = -5113;
            else
                answers[2] = -5114;
            answers[3] = 5109;
            answers[4] = 5110;
            return;
        }
        else if(event_number == 550) {
            // The single answer code follows somethings[534], written by event 549's result:
            // 1→5120, 2→5121, 3→5122, 4→5123, and any other value→5124.
            if(a.somethings[534] == 1)
                answers[0] = 5120;
            else if(a.somethings[534] == 2)
                answers[0] = 5121;
            else if(a.somethings[534] == 3)
                answers[0] = 5122;
            else if(a.somethings[534] == 4)
                answers[0] = 5123;
            else
                answers[0] = 5124;
            return;
        }
        else if(event_number == 551) {
            answers[0] = 5134;
            return;
        }
        else if(event_number == 552) {
            answers[0] = 5140;
            return;
        }
        else if(event_number == 553) {
            answers[0] = 5144;
            answers[1] = 5145;
            // The third answer is open only when somethings[539] is exactly 1, the value answer 0
            // of event 546 writes. Event 554 below requires exactly 2 instead.
            if(a.somethings[539] == 1)
                answers[2] = 5146;
            else
                answers[2] = -5147;
            return;
        }
        else if(event_number == 554) {
            answers[0] = 5153;
            answers[1] = 5154;
            if(a.somethings[539] == 2)
                answers[2] = 5155;
            else
                answers[2] = -5147;
            return;
        }
        else if(event_number == 555) {
             // Each of the first three answers needs its counter at exactly 2 (537 and 538) or 3
             // (539), and all three share the negated code -5162. The fourth answer is always
             // open, and its result triggers ending 18.
             if(a.somethings[537] == 2)
                answers[0] = 5161;
            else
                answers[0] = -5162;
            if(a.somethings[538] == 2)
                answers[1] = 5163;
            else
                answers[1] = -5162;
            if(a.somethings[539] == 3)
                answers[2] = 5164;
            else
                answers[2] = -5162;
            answers[3] = 5165;
            return;
        }
        else if(event_number == 556) {
            // opis[0] stacks five text lines separated by '\n'. 556 and 557 use the same five, and
            // 558 swaps the last three.
            opis[0] = string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}", '\n', LanguageManager.inst.event_text[5175], LanguageManager.inst.event_text[5362], LanguageManager.inst.event_text[5524], LanguageManager.inst.event_text[5525], LanguageManager.inst.event_text[5526]);
            answers[0] = 5174;
            return;
        }
        else if(event_number == 557) {
            opis[0] = string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}", '\n', LanguageManager.inst.event_text[5175], LanguageManager.inst.event_text[5362], LanguageManager.inst.event_text[5524], LanguageManager.inst.event_text[5525], LanguageManager.inst.event_text[5526]);
            answers[0] = 5184;
            return;
        }
        else if(event_number == 558) {
            opis[0] = string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}", '\n', LanguageManager.inst.event_text[5175], LanguageManager.inst.event_text[5362], LanguageManager.inst.event_text[5527], LanguageManager.inst.event_text[5528], LanguageManager.inst.event_text[5529]);
            answers[0] = 5193;
            return;
        }
        else if(event_number == 559) {
            // Builds up to four distinct faction choices. Faction i (0–6) is eligible when
            // somethings[540 + i] is not positive and it has data[1] above 800, is allied with the
            // party, or has rel toward the party above 700. Each of the four chains takes the
            // lowest eligible index not already taken by an earlier chain, or -1 when none is
            // left. Events 583–589 set somethings[540 + i] to 1, which removes that faction from
            // this list.
            if(a.somethings[540] <= 0 && (a.factions[0].data[1] > 800 || a.factions[0].ally == (int) a.party || a.factions[0].rel[(int) a.party] > 700))
                a.somethings[547] = 0;
            else if(a.somethings[541] <= 0 && (a.factions[1].data[1] > 800 || a.factions[1].ally == (int) a.party || a.factions[1].rel[(int) a.party] > 700))
                a.somethings[547] = 1;
            else if(a.somethings[542] <= 0 && (a.factions[2].data[1] > 800 || a.factions[2].ally == (int) a.party || a.factions[2].rel[(int) a.party] > 700))
                a.somethings[547] = 2;
            else if(a.somethings[543] <= 0 && (a.factions[3].data[1] > 800 || a.factions[3].ally == (int) a.party || a.factions[3].rel[(int) a.party] > 700))
                a.somethings[547] = 3;
            else if(a.somethings[544] <= 0 && (a.factions[4].data[1] > 800 || a.factions[4].ally == (int) a.party || a.factions[4].rel[(int) a.party] > 700))
                a.somethings[547] = 4;
            else if(a.somethings[545] <= 0 && (a.factions[5].data[1] > 800 || a.factions[5].ally == (int) a.party || a.factions[5].rel[(int) a.party] > 700))
                a.somethings[547] = 5;
            else if(a.somethings[546] <= 0 && (a.factions[6].data[1] > 800 || a.factions[6].ally == (int) a.party || a.factions[6].rel[(int) a.party] > 700))
                a.somethings[547] = 6;
            else
                a.somethings[547] = -1;
            
            // Same test again, skipping the index already stored in somethings[547]. Example: with
            // only factions 1, 4 and 5 eligible, the four slots become 1, 4, 5 and -1.
            if(a.somethings[540] <= 0 && (a.factions[0].data[1] > 800 || a.factions[0].ally == (int) a.party || a.factions[0].rel[(int) a.party] > 700) && a.somethings[547] != 0)
                a.somethings[548] = 0;
            else if(a.somethings[541] <= 0 && (a.factions[1].data[1] > 800 || a.factions[1].ally == (int) a.party || a.factions[1].rel[(int) a.party] > 700) && a.somethings[547] != 1)
                a.somethings[548] = 1;
            else if(a.somethings[542] <= 0 && (a.factions[2].data[1] > 800 || a.factions[2].ally == (int) a.party || a.factions[2].rel[(int) a.party] > 700) && a.somethings[547] != 2)
                a.somethings[548] = 2;
            else if(a.somethings[543] <= 0 && (a.factions[3].data[1] > 800 || a.factions[3].ally == (int) a.party || a.factions[3].rel[(int) a.party] > 700) && a.somethings[547] != 3)
                a.somethings[548] = 3;
            else if(a.somethings[544] <= 0 && (a.factions[4].data[1] > 800 || a.factions[4].ally == (int) a.party || a.factions[4].rel[(int) a.party] > 700) && a.somethings[547] != 4)
                a.somethings[548] = 4;
            else if(a.somethings[545] <= 0 && (a.factions[5].data[1] > 800 || a.factions[5].ally == (int) a.party || a.factions[5].rel[(int) a.party] > 700) && a.somethings[547] != 5)
                a.somethings[548] = 5;
            else if(a.somethings[546] <= 0 && (a.factions[6].data[1] > 800 || a.factions[6].ally == (int) a.party || a.factions[6].rel[(int) a.party] > 700) && a.somethings[547] != 6)
                a.somethings[548] = 6;
            else
                a.somethings[548] = -1;

            // Third choice: skips both indices already taken.
            if(a.somethings[540] <= 0 && (a.factions[0].data[1] > 800 || a.factions[0].ally == (int) a.party || a.factions[0].rel[(int) a.party] > 700) && a.somethings[547] != 0 && a.somethings[548] != 0)
                a.somethings[549] = 0;
            else if(a.somethings[541] <= 0 && (a.factions[1].data[1] > 800 || a.factions[1].ally == (int) a.party || a.factions[1].rel[(int) a.party] > 700) && a.somethings[547] != 1 && a.somethings[548] != 1)
                a.somethings[549] = 1;
            else if(a.somethings[542] <= 0 && (a.factions[2].data[1] > 800 || a.factions[2].ally == (int) a.party || a.factions[2].rel[(int) a.party] > 700) && a.somethings[547] != 2 && a.somethings[548] != 2)
                a.somethings[549] = 2;
            else if(a.somethings[543] <= 0 && (a.factions[3].data[1] > 800 || a.factions[3].ally == (int) a.party || a.factions[3].rel[(int) a.party] > 700) && a.somethings[547] != 3 && a.somethings[548] != 3)
                a.somethings[549] = 3;
            else if(a.somethings[544] <= 0 && (a.factions[4].data[1] > 800 || a.factions[4].ally == (int) a.party || a.factions[4].rel[(int) a.party] > 700) && a.somethings[547] != 4 && a.somethings[548] != 4)
                a.somethings[549] = 4;
            else if(a.somethings[545] <= 0 && (a.factions[5].data[1] > 800 || a.factions[5].ally == (int) a.party || a.factions[5].rel[(int) a.party] > 700) && a.somethings[547] != 5 && a.somethings[548] != 5)
                a.somethings[549] = 5;
            else if(a.somethings[546] <= 0 && (a.factions[6].data[1] > 800 || a.factions[6].ally == (int) a.party || a.factions[6].rel[(int) a.party] > 700) && a.somethings[547] != 6 && a.somethings[548] != 6)
                a.somethings[549] = 6;
            else
                a.somethings[549] = -1;

            // Fourth choice: skips all three earlier indices, so the four stored values never
            // repeat except as -1.
            if(a.somethings[540] <= 0 && (a.factions[0].data[1] > 800 || a.factions[0].ally == (int) a.party || a.factions[0].rel[(int) a.party] > 700) && a.somethings[547] != 0 && a.somethings[548] != 0 && a.somethings[549] != 0)
                a.somethings[550] = 0;
            else if(a.somethings[541] <= 0 && (a.factions[1].data[1] > 800 || a.factions[1].ally == (int) a.party || a.factions[1].rel[(int) a.party] > 700) && a.somethings[547] != 1 && a.somethings[548] != 1 && a.somethings[549] != 1)
                a.somethings[550] = 1;
            else if(a.somethings[542] <= 0 && (a.factions[2].data[1] > 800 || a.factions[2].ally == (int) a.party || a.factions[2].rel[(int) a.party] > 700) && a.somethings[547] != 2 && a.somethings[548] != 2 && a.somethings[549] != 2)
                a.somethings[550] = 2;
            else if(a.somethings[543] <= 0 && (a.factions[3].data[1] > 800 || a.factions[3].ally == (int) a.party || a.factions[3].rel[(int) a.party] > 700) && a.somethings[547] != 3 && a.somethings[548] != 3 && a.somethings[549] != 3)
                a.somethings[550] = 3;
            else if(a.somethings[544] <= 0 && (a.factions[4].data[1] > 800 || a.factions[4].ally == (int) a.party || a.factions[4].rel[(int) a.party] > 700) && a.somethings[547] != 4 && a.somethings[548] != 4 && a.somethings[549] != 4)
                a.somethings[550] = 4;
            else if(a.somethings[545] <= 0 && (a.factions[5].data[1] > 800 || a.factions[5].ally == (int) a.party || a.factions[5].rel[(int) a.party] > 700) && a.somethings[547] != 5 && a.somethings[548] != 5 && a.somethings[549] != 5)
                a.somethings[550] = 5;
            else if(a.somethings[546] <= 0 && (a.factions[6].data[1] > 800 || a.factions[6].ally == (int) a.party || a.factions[6].rel[(int) a.party] > 700) && a.somethings[547] != 6 && a.somethings[548] != 6 && a.somethings[549] != 6)
                a.somethings[550] = 6;
            else
                a.somethings[550] = -1;

            // Each chosen faction i gets event_text[5232 + i] as its description. The (char) 10
            // passed as argument 0 is not referenced by "{1}". Slots holding -1 keep the null set
            // at the top.
            if(a.somethings[547] >= 0)
                opis[0] = string.Format("{1}", (char) 10, LanguageManager.inst.event_text[5232 + a.somethings[547]]);
            if(a.somethings[548] >= 0)
                opis[1] = string.Format("{1}", (char) 10, LanguageManager.inst.event_text[5232 + a.somethings[548]]);
            if(a.somethings[549] >= 0)
                opis[2] = string.Format("{1}", (char) 10, LanguageManager.inst.event_text[5232 + a.somethings[549]]);
            if(a.somethings[550] >= 0)
                opis[3] = string.Format("{1}", (char) 10, LanguageManager.inst.event_text[5232 + a.somethings[550]]);
            // Answer codes are 5203 + i for a chosen faction, so index 4 gives 5207, and an empty
            // slot gets -5212. Answers 4 and 5 are fixed; their results write 7 and 8 into
            // somethings[551].
            if(a.somethings[547] >= 0) 
                answers[0] = 5203 + a.somethings[547];
            else
                answers[0] = -5212;
            if(a.somethings[548] >= 0)
                answers[1] = 5203 + a.somethings[548];
            else
                answers[1] = -5212;
            if(a.somethings[549] >= 0)
                answers[2] = 5203 + a.somethings[549];
            else
                answers[2] = -5212;
            if(a.somethings[550] >= 0)
                answers[3] = 5203 + a.somethings[550];
            else
                answers[3] = -5212;
            answers[4] = 5210;
            answers[5] = 5211;
            return;
        }
        else if(event_number == 560) {
            // Both answers show the same text. The result charges 100 from ministers[4] or 150
            // from ministers[12] before either branch runs.
            opis[0] = string.Format("{1}: -100{0}{2}{0}{3}: -150", '\n', LanguageManager.inst.event_text[2801], LanguageManager.inst.event_text[2830], LanguageManager.inst.event_text[4872]);
            opis[1] = string.Format("{1}: -100{0}{2}{0}{3}: -150", '\n', LanguageManager.inst.event_text[2801], LanguageManager.inst.event_text[2830], LanguageManager.inst.event_text[4872]);
            answers[0] = 5224;
            answers[1] = 5225;
            return;
        }
        else if(event_number == 561) {
            // The amounts shown, 250 and 350, are the ones the result deducts from ministers[3]
            // for answers 0 and 1.
            opis[0] = string.Format("{1}: -250", '\n', LanguageManager.inst.event_text[2800]);
            opis[1] = string.Format("{1}: -350", '\n', LanguageManager.inst.event_text[2800]);
            answers[0] = 5230;
            answers[1] = 5231;
            return;
        }
        else if(event_number == 562) {
            // The 150 and 250 shown are what the result deducts from ministers[1] for answers 0
            // and 1.
            opis[0] = string.Format("{1}: -150", '\n', LanguageManager.inst.event_text[2798]);
            opis[1] = string.Format("{1}: -250", '\n', LanguageManager.inst.event_text[2798]);
            answers[0] = 5230;
            answers[1] = 5231;
            return;
        }
        else if(event_number == 563) {
            // The 500 and 200 shown match the result's charge to ministers[8], or to ministers[10]
            // when ministers[8] is not held.
            opis[0] = string.Format("{1}: -100{0}{2}{0}{3}: -500", '\n', LanguageManager.inst.event_text[2803], LanguageManager.inst.event_text[2830], LanguageManager.inst.event_text[4858]);
            opis[1] = string.Format("{1}: -100{0}{2}{0}{3}: -200", '\n', LanguageManager.inst.event_text[2803], LanguageManager.inst.event_text[2830], LanguageManager.inst.event_text[4868]);
            answers[0] = 5269;
            answers[1] = 5270;
            return;
        }
        else if(event_number == 564) {
            // The 200 and 400 shown match the result's charges to ministers[6] for answer 0 and
            // ministers[4] for answer 1.
            opis[0] = string.Format("{1}: -200", '\n', LanguageManager.inst.event_text[2804]);
            opis[1] = string.Format("{1}: -400", '\n', LanguageManager.inst.event_text[2801]);
            answers[0] = 5276;
            answers[1] = 5277;
            return;
        }
        else if(event_number == 565) {
            opis[0] = string.Format("{1}: -200{0}{2}{0}{3}: -150", '\n', LanguageManager.inst.event_text[2801], LanguageManager.inst.event_text[2830], LanguageManager.inst.event_text[2802]);
            opis[1] = string.Format("{1}: -200{0}{2}{0}{3}: -150", '\n', LanguageManager.inst.event_text[2801], LanguageManager.inst.event_text[2830], LanguageManager.inst.event_text[2802]);
            answers[0] = 5285;
            answers[1] = 5286;
            return;
        }
        else if(event_number == 566) {
            // Both answers show 250, the amount the result takes from ministers[0] before
            // branching.
            opis[0] = string.Format("{1}: -250", '\n', LanguageManager.inst.event_text[2797]);
            opis[1] = string.Format("{1}: -250", '\n', LanguageManager.inst.event_text[2797]);
            answers[0] = 5292;
            answers[1] = 5293;
            return;
        }
        else if(event_number == 567) {
            // 567 and 568 offer one answer with no description; their results go straight to an
            // ending.
            answers[0] = 5300;
            return;
        }
        else if(event_number == 568) {
            answers[0] = 5307;
            return;
        }
        else if(event_number == 569) {
            // For 569–575 the first answer is paid from a minister slot the party holds. It is
            // open only when that minister's have_money is at least nado / 2, and the result
            // deducts 250 from the same slot. Example: nado 600 sets a bar of 300, so have_money
            // 280 fails. The second answer is always open and charges 3500 to party money or
            // admin.
            opis[0] = string.Format("{1}: -250{0}{2}{0}{3}: -250{0}{4}{0}: -250", '\n', LanguageManager.inst.event_text[2797], LanguageManager.inst.event_text[2830], LanguageManager.inst.event_text[2798], LanguageManager.inst.event_text[2801]);
            opis[1] = string.Format("{1}: -350{0}{2}{0}{3}: -350", '\n', LanguageManager.inst.event_text[2809], LanguageManager.inst.event_text[2830], LanguageManager.inst.event_text[2834]);
            // Holding any of ministers 0, 4 or 1 with enough money opens the answer. Otherwise the
            // code names the first held slot that is short, checked in the order 0, 1, 4, and
            // -5315 means none of the three is held.
            if((a.ministers[0].owner == (int) a.party && a.ministers[0].have_money >= a.ministers[0].nado / 2) || (a.ministers[4].owner == (int) a.party && a.ministers[4].have_money >= a.ministers[4].nado / 2) || (a.ministers[1].owner == (int) a.party && a.ministers[1].have_money >= a.ministers[1].nado / 2)) {
                answers[0] = 5313;
            }
            else if(a.ministers[0].owner == (int) a.party && a.ministers[0].have_money < a.ministers[0].nado / 2) {
                answers[0] = -2812;
            }
            else if(a.ministers[1].owner == (int) a.party && a.ministers[1].have_money < a.ministers[1].nado / 2) {
                answers[0] = -2813;
            }
            else if(a.ministers[4].owner == (int) a.party && a.ministers[4].have_money < a.ministers[4].nado / 2) {
                answers[0] = -2816;
            }
            else {
                answers[0] = -5315;
            }
            answers[1] = 5314;
            return;
        }
        else if(event_number == 570) {
            opis[0] = string.Format("{1}: -250{0}{2}{0}{3}: -250", '\n', LanguageManager.inst.event_text[2798], LanguageManager.inst.event_text[2830], LanguageManager.inst.event_text[2800]);
            opis[1] = string.Format("{1}: -350{0}{2}{0}{3}: -350", '\n', LanguageManager.inst.event_text[2809], LanguageManager.inst.event_text[2830], LanguageManager.inst.event_text[2834]);
            // Same pattern with ministers 3 and 1. A short ministers[1] gives -2813, a short
            // ministers[3] gives -2815, and -5323 means neither is held.
            if((a.ministers[3].owner == (int) a.party && a.ministers[3].have_money >= a.ministers[3].nado / 2) || (a.ministers[1].owner == (int) a.party && a.ministers[1].have_money >= a.ministers[1].nado / 2)) {
                answers[0] = 5321;
            }
            else if(a.ministers[1].owner == (int) a.party && a.ministers[1].have_money < a.ministers[1].nado / 2) {
                answers[0] = -2813;
            }
            else if(a.ministers[3].owner == (int) a.party && a.ministers[3].have_money < a.ministers[3].nado / 2) {
                answers[0] = -2815;
            }
            else {
                answers[0] = -5323;
            }
            answers[1] = 5322;
            return;
        }
        else if(event_number == 571) {
            opis[0] = string.Format("{1}: -250", '\n', LanguageManager.inst.event_text[2798]);
            opis[1] = string.Format("{1}: -350{0}{2}{0}{3}: -350", '\n', LanguageManager.inst.event_text[2809], LanguageManager.inst.event_text[2830], LanguageManager.inst.event_text[2834]);
            // Only ministers[1] counts here. A have_money below half of nado gives -2813 whether
            // or not the party holds the slot; -20 covers a slot with enough money that the party
            // does not hold.
            if(a.ministers[1].owner == (int) a.party && a.ministers[1].have_money >= a.ministers[1].nado / 2) {
                answers[0] = 5328;
            }
            else if(a.ministers[1].have_money < a.ministers[1].nado / 2) {
                answers[0] = -2813;
            }
            else {
                answers[0] = -20;
            }
            answers[1] = 5329;
            return;
        }
        else if(event_number == 572) {
            opis[0] = string.Format("{1}: -250{0}{2}{0}{3}: -250", '\n', LanguageManager.inst.event_text[2803], LanguageManager.inst.event_text[2830], LanguageManager.inst.event_text[2804]);
            opis[1] = string.Format("{1}: -350{0}{2}{0}{3}: -350", '\n', LanguageManager.inst.event_text[2809], LanguageManager.inst.event_text[2830], LanguageManager.inst.event_text[2834]);
            // Ministers 6 and 8 can pay. The failure codes are -2813 for a short ministers[6],
            // -2815 for a short ministers[8], and -5336 when neither is held.
            if((a.ministers[6].owner == (int) a.party && a.ministers[6].have_money >= a.ministers[6].nado / 2) || (a.ministers[8].owner == (int) a.party && a.ministers[8].have_money >= a.ministers[8].nado / 2)) {
                answers[0] = 5334;
            }
            else if(a.ministers[6].owner == (int) a.party && a.ministers[6].have_money < a.ministers[6].nado / 2)
                answers[0] = -2813;
            else if(a.ministers[8].owner == (int) a.party && a.ministers[8].have_money < a.ministers[8].nado / 2)
                answers[0] = -2815;
            else
                answers[0] = -5336;
            answers[1] = 5335;
            return;
        }
        else if(event_number == 573) {
            opis[0] = string.Format("{1}: -250{0}{2}{0}{3}: -250", '\n', LanguageManager.inst.event_text[2798], LanguageManager.inst.event_text[2830], LanguageManager.inst.event_text[2800]);
            opis[1] = string.Format("{1}: -350{0}{2}{0}{3}: -350", '\n', LanguageManager.inst.event_text[2809], LanguageManager.inst.event_text[2830], LanguageManager.inst.event_text[2834]);
            // Same checks and failure codes as event 570.
            if((a.ministers[3].owner == (int) a.party && a.ministers[3].have_money >= a.ministers[3].nado / 2) || (a.ministers[1].owner == (int) a.party && a.ministers[1].have_money >= a.ministers[1].nado / 2)) {
                answers[0] = 5341;
            }
            else if(a.ministers[1].owner == (int) a.party && a.ministers[1].have_money < a.ministers[1].nado / 2) {
                answers[0] = -2813;
            }
            else if(a.ministers[3].owner == (int) a.party && a.ministers[3].have_money < a.ministers[3].nado / 2) {
                answers[0] = -2815;
            }
            else {
                answers[0] = -5323;
            }
            answers[1] = 5342;
            return;
        }
        else if(event_number == 574) {
            opis[0] = string.Format("{1}: -250{0}{2}{0}{3}: -250", '\n', LanguageManager.inst.event_text[2801], LanguageManager.inst.event_text[2830], LanguageManager.inst.event_text[2802]);
            opis[1] = string.Format("{1}: -350{0}{2}{0}{3}: -350", '\n', LanguageManager.inst.event_text[2809], LanguageManager.inst.event_text[2830], LanguageManager.inst.event_text[2834]);
            // Ministers 4 and 5 can pay. The failure codes are -2816 and -2817, and -5349 means
            // neither is held.
            if((a.ministers[4].owner == (int) a.party && a.ministers[4].have_money >= a.ministers[4].nado / 2) || (a.ministers[5].owner == (int) a.party && a.ministers[5].have_money >= a.ministers[5].nado / 2)) {
                answers[0] = 5347;
            }
            else if(a.ministers[4].owner == (int) a.party && a.ministers[4].have_money < a.ministers[4].nado / 2) {
                answers[0] = -2816;
            }
            else if(a.ministers[5].owner == (int) a.party && a.ministers[5].have_money < a.ministers[5].nado / 2) {
                answers[0] = -2817;
            }
            else {
                answers[0] = -5349;
            }
            answers[1] = 5348;
            return;
        }
        else if(event_number == 575) {
            opis[0] = string.Format("{1}: -250", '\n', LanguageManager.inst.event_text[2798]);
            opis[1] = string.Format("{1}: -350{0}{2}{0}{3}: -350", '\n', LanguageManager.inst.event_text[2809], LanguageManager.inst.event_text[2830], LanguageManager.inst.event_text[2834]);
            // Same checks and failure codes as event 571, with ministers[1] only.
            if(a.ministers[1].owner == (int) a.party && a.ministers[1].have_money >= a.ministers[1].nado / 2)
                answers[0] = 5354;
            else if(a.ministers[1].have_money < a.ministers[1].nado / 2)
                answers[0] = -2813;
            else
                answers[0] = -20;
            answers[1] = 5355;
            return;
        }
        else if(event_number == 576) {
            // 576–582 each offer one answer with a six-line opis. Their results score the current
            // state and pick between endings 27 and 28.
            opis[0] = string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}", '\n', LanguageManager.inst.event_text[4907], LanguageManager.inst.event_text[5362], LanguageManager.inst.event_text[5363], LanguageManager.inst.event_text[5364], LanguageManager.inst.event_text[5365], LanguageManager.inst.event_text[5366]);
            answers[0] = 5361;
            return;
        }
        else if(event_number == 577) {
            opis[0] = string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}", '\n', LanguageManager.inst.event_text[4907], LanguageManager.inst.event_text[5362], LanguageManager.inst.event_text[5378], LanguageManager.inst.event_text[5379], LanguageManager.inst.event_text[5380], LanguageManager.inst.event_text[5381]);
            answers[0] = 5667;
            return;
        }
        else if(event_number == 578) {
            opis[0] = string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}", '\n', LanguageManager.inst.event_text[4907], LanguageManager.inst.event_text[5362], LanguageManager.inst.event_text[5393], LanguageManager.inst.event_text[5394], LanguageManager.inst.event_text[5395], LanguageManager.inst.event_text[5396]);
            answers[0] = 5388;
            return;
        }
        else if(event_number == 579) {
            opis[0] = string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}", '\n', LanguageManager.inst.event_text[4907], LanguageManager.inst.event_text[5362], LanguageManager.inst.event_text[5402], LanguageManager.inst.event_text[5403], LanguageManager.inst.event_text[5404], LanguageManager.inst.event_text[5405]);
            answers[0] = 5399;
            return;
        }
        else if(event_number == 580) {
            opis[0] = string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}", '\n', LanguageManager.inst.event_text[4907], LanguageManager.inst.event_text[5362], LanguageManager.inst.event_text[5413], LanguageManager.inst.event_text[5414], LanguageManager.inst.event_text[5415], LanguageManager.inst.event_text[5416]);
            answers[0] = 5409;
            return;
        }
        else if(event_number == 581) {
            opis[0] = string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}", '\n', LanguageManager.inst.event_text[4907], LanguageManager.inst.event_text[5362], LanguageManager.inst.event_text[5425], LanguageManager.inst.event_text[5426], LanguageManager.inst.event_text[5427], LanguageManager.inst.event_text[5428]);
            answers[0] = 5420;
            return;
        }
        else if(event_number == 582) {
            opis[0] = string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}", '\n', LanguageManager.inst.event_text[4907], LanguageManager.inst.event_text[5362], LanguageManager.inst.event_text[5435], LanguageManager.inst.event_text[5436], LanguageManager.inst.event_text[5437], LanguageManager.inst.event_text[5438]);
            answers[0] = 5431;
            return;
        }
        else if(event_number > 582 && event_number < 590) {
            answers[0] = 5444;
            return;
        }
        else if(event_number == 590) {
            answers[0] = 5479;
            return;
        }
        else if(event_number == 595) {
            // 595 reuses 568's answer code.
            answers[0] = 5307;
            return;
        }
    }

    /// <summary>
    /// Applies the effects of the answer at index answer and returns the outcome text. answer is an
    /// index into the slots GetEventAnswers filled; most events test 0 and 1 and send every other
    /// value to their last branch. State changes happen before the text is picked. Some results set
    /// somethings slots that GetEvent reads later (531, 532, 534, 536, 537–539, 551, 553), and some
    /// call GameUtils.ToEnding. Unhandled events, and several events given a non-zero answer,
    /// return event_text[0] unchanged.
    /// </summary>
    public static string GetEventResultAndProcessIt(GameState a, int event_number, int answer) {
        if(event_number == 540) {
            // Only answer 0 has a text. Any other index returns event_text[0], and 540 changes no
            // state either way.
            if(answer == 0) 
                return string.Format(LanguageManager.inst.event_text[5039], '\n');
            return LanguageManager.inst.event_text[0];
        }
        else if(event_number == 541) {
            if(answer == 0) {
                // Setting somethings[531] to 1 moves GetEvent from its opening branch into the
                // main branch. Answer 1 leaves it at 0, so no event past 541 can then be offered.
                a.somethings[531] = 1;
                // class_support[c].Add(party, n) is applied for all five regions and class entries
                // 0–2, so the same +150 lands in fifteen places.
                a.regions[0].class_support[0].Add((int) a.party, 150);
                a.regions[1].class_support[0].Add((int) a.party, 150);
                a.regions[2].class_support[0].Add((int) a.party, 150);
                a.regions[3].class_support[0].Add((int) a.party, 150);
                a.regions[4].class_support[0].Add((int) a.party, 150);
                a.regions[0].class_support[1].Add((int) a.party, 150);
                a.regions[1].class_support[1].Add((int) a.party, 150);
                a.regions[2].class_support[1].Add((int) a.party, 150);
                a.regions[3].class_support[1].Add((int) a.party, 150);
                a.regions[4].class_support[1].Add((int) a.party, 150);
                a.regions[0].class_support[2].Add((int) a.party, 150);
                a.regions[1].class_support[2].Add((int) a.party, 150);
                a.regions[2].class_support[2].Add((int) a.party, 150);
                a.regions[3].class_support[2].Add((int) a.party, 150);
                a.regions[4].class_support[2].Add((int) a.party, 150);
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5044], '\n');
                return string.Format(LanguageManager.inst.event_text[5248], '\n');
            }
            else {
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5045], '\n');
                return string.Format(LanguageManager.inst.event_text[5249], '\n');
            }
        }
        else if(event_number == 542) {
            if(answer == 0) {
                // This minister bonus, repeated in several results, gives 250 to ministers 0–9 and
                // 150 to ministers 10–13, 3100 in total. a.ministers must therefore have at least
                // 14 entries.
                for(int i = 0; i < 10; i++) {
                    a.ministers[i].have_money += 250;
                }
                for(int i = 10; i < 14; i++) {
                    a.ministers[i].have_money += 150;
                }
                a.parties[(int) a.party].money += 1000;
                a.factions[5].rel[(int) a.party] -= 250;
                a.factions[6].rel[(int) a.party] -= 250;
                // somethings[532] is set to 1 here, and answer 0 of 543 adds 1. So when GetEvent
                // tests it for 544, the value is 0, 1 or 2.
                a.somethings[532] = 1;
                return string.Format(LanguageManager.inst.event_text[5053], '\n');
            }
            else {
                return string.Format(LanguageManager.inst.event_text[5054], '\n');
            }
        }
        else if(event_number == 543) {
            if(answer == 0) {
                for(int i = 0; i < 10; i++) {
                    a.ministers[i].have_money += 250;
                }
                for(int i = 10; i < 14; i++) {
                    a.ministers[i].have_money += 150;
                }
                a.factions[0].rel[(int) a.party] += 250;
                a.factions[1].rel[(int) a.party] += 250;
                // This is an increment, not an assignment, so after answer 0 of both 542 and 543
                // the value is 2.
                a.somethings[532]++;
                return string.Format(LanguageManager.inst.event_text[5061], '\n');
            }
            else {
                // The refusal text depends on whether answer 0 of 542 was taken earlier.
                if(a.somethings[532] > 0)
                    return string.Format(LanguageManager.inst.event_text[5062], '\n');
                return string.Format(LanguageManager.inst.event_text[5063], '\n');
            }
        }
        else if(event_number == 544) {
            if(answer == 0) {
                // Answer 0 removes 80 from class 0 and 50 from classes 1 and 2 in every region. It
                // also lowers faction 0's rel and the party's data[0] by 300 each. Answer 1 costs
                // more rel (500) but raises data[0] by 300 instead.
                a.regions[0].class_support[0].Remove((int) a.party, 80);
                a.regions[1].class_support[0].Remove((int) a.party, 80);
                a.regions[2].class_support[0].Remove((int) a.party, 80);
                a.regions[3].class_support[0].Remove((int) a.party, 80);
                a.regions[4].class_support[0].Remove((int) a.party, 80);
                a.regions[0].class_support[1].Remove((int) a.party, 50);
                a.regions[1].class_support[1].Remove((int) a.party, 50);
                a.regions[2].class_support[1].Remove((int) a.party, 50);
                a.regions[3].class_support[1].Remove((int) a.party, 50);
                a.regions[4].class_support[1].Remove((int) a.party, 50);
                a.regions[0].class_support[2].Remove((int) a.party, 50);
                a.regions[1].class_support[2].Remove((int) a.party, 50);
                a.regions[2].class_support[2].Remove((int) a.party, 50);
                a.regions[3].class_support[2].Remove((int) a.party, 50);
                a.regions[4].class_support[2].Remove((int) a.party, 50);
                a.factions[0].rel[(int) a.party] -= 300;
                a.parties[(int) a.party].data[0] -= 300;
                a.somethings[533]++;
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5068], '\n');
                return string.Format(LanguageManager.inst.event_text[5251], '\n');
            }
            else {
                a.factions[0].rel[(int) a.party] -= 500;
                a.parties[(int) a.party].data[0] += 300;
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5069], '\n');
                return string.Format(LanguageManager.inst.event_text[5252], '\n');
            }
        }
        else if(event_number == 545) {
            // Answer 0 trades rel with factions 0 and 5 for +300 party data[0]; refusing costs 200
            // data[0].
            if(answer == 0) {
                a.factions[0].rel[(int) a.party] -= 300;
                a.factions[5].rel[(int) a.party] -= 300;
                a.parties[(int) a.party].data[0] += 300;
                a.somethings[533]++;
                return string.Format(LanguageManager.inst.event_text[5074], '\n');
            }
            else {
                a.parties[(int) a.party].data[0] -= 200;
                return string.Format(LanguageManager.inst.event_text[5075], '\n');
            }
        }
        else if(event_number == 546) {
            // Answer 0 sets somethings[539] to 1. That value opens the third answer of event 553
            // and is the starting point of the 539 counter that event 558 needs at 4.
            if(answer == 0) {
                a.factions[1].rel[(int) a.party] += 350;
                a.factions[1].data[1] += 400;
                a.somethings[539] = 1;
                return string.Format(LanguageManager.inst.event_text[5081], '\n');
            }
            else if(answer == 1) {
                for(int i = 0; i < 10; i++) {
                    a.ministers[i].have_money += 250;
                }
                for(int i = 10; i < 14; i++) {
                    a.ministers[i].have_money += 150;
                }
                // Answer 1 also lowers ministers[1].rabota by 350. GetEventAnswers offered this
                // answer only when that value was above 700.
                a.ministers[1].rabota -= 350;
                a.factions[1].rel[(int) a.party] -= 450;
                return string.Format(LanguageManager.inst.event_text[5082], '\n');
            }
            else {
                return string.Format(LanguageManager.inst.event_text[5083], '\n');
            }
        }
        else if(event_number == 547) {
            if(answer == 0) {
                a.parties[(int) a.party].money += 1000;
                a.parties[(int) a.party].data[1] -= 300;
                a.parties[(int) a.party].data[2] -= 300;
                // The penalty to both countries applies only when the party holds ministers[2].
                if(a.ministers[2].owner == (int) a.party) {
                    a.countries[0].data[1] -= 200;
                    a.countries[1].data[1] -= 200;
                }
                a.regions[0].class_support[0].Remove((int) a.party, 40);
                a.regions[1].class_support[0].Remove((int) a.party, 40);
                a.regions[2].class_support[0].Remove((int) a.party, 40);
                a.regions[3].class_support[0].Remove((int) a.party, 40);
                a.regions[4].class_support[0].Remove((int) a.party, 40);
                a.regions[0].class_support[1].Remove((int) a.party, 40);
                a.regions[1].class_support[1].Remove((int) a.party, 40);
                a.regions[2].class_support[1].Remove((int) a.party, 40);
                a.regions[3].class_support[1].Remove((int) a.party, 40);
                a.regions[4].class_support[1].Remove((int) a.party, 40);
                a.regions[0].class_support[2].Remove((int) a.party, 40);
                a.regions[1].class_support[2].Remove((int) a.party, 40);
                a.regions[2].class_support[2].Remove((int) a.party, 40);
                a.regions[3].class_support[2].Remove((int) a.party, 40);
                a.regions[4].class_support[2].Remove((int) a.party, 40);
                return string.Format(LanguageManager.inst.event_text[5094], '\n');
            }
            else if(answer == 1) {
                a.parties[(int) a.party].money += 500;
                a.factions[0].rel[(int) a.party] -= 300;
                return string.Format(LanguageManager.inst.event_text[5095], '\n');
            }
            else {
                return string.Format(LanguageManager.inst.event_text[5096], '\n');
            }
        }
        else if(event_number == 548) {
            // Answer 0 gives 500 money at a cost to faction 4. Answer 1 gives the minister bonus,
            // +300 faction 4 rel and +40 support in all fifteen region and class entries.
            if(answer == 0) {
                a.parties[(int) a.party].money += 500;
                a.factions[4].rel[(int) a.party] -= 350;
                a.factions[4].data[4] -= 200;
                return string.Format(LanguageManager.inst.event_text[5102], '\n');
            }
            else {
                for(int i = 0; i < 10; i++) {
                    a.ministers[i].have_money += 250;
                }
                for(int i = 10; i < 14; i++) {
                    a.ministers[i].have_money += 150;
                }
                a.factions[4].rel[(int) a.party] += 300;
                a.regions[0].class_support[0].Add((int) a.party, 40);
                a.regions[1].class_support[0].Add((int) a.party, 40);
                a.regions[2].class_support[0].Add((int) a.party, 40);
                a.regions[3].class_support[0].Add((int) a.party, 40);
                a.regions[4].class_support[0].Add((int) a.party, 40);
                a.regions[0].class_support[1].Add((int) a.party, 40);
                a.regions[1].class_support[1].Add((int) a.party, 40);
                a.regions[2].class_support[1].Add((int) a.party, 40);
                a.regions[3].class_support[1].Add((int) a.party, 40);
                a.regions[4].class_support[1].Add((int) a.party, 40);
                a.regions[0].class_support[2].Add((int) a.party, 40);
                a.regions[1].class_support[2].Add((int) a.party, 40);
                a.regions[2].class_support[2].Add((int) a.party, 40);
                a.regions[3].class_support[2].Add((int) a.party, 40);
                a.regions[4].class_support[2].Add((int) a.party, 40);
                return string.Format(LanguageManager.inst.event_text[5103], '\n');
            }
        }
        else if(event_number == 549) {
            // Writes somethings[534], which event 550 reads for both its answer code and its
            // result. The mapping is answer 0→1, 1→2, 2→3, 4→4, and answer 3 or any other index→5.
            if(answer == 0) {
                a.somethings[534] = 1;
                return string.Format(LanguageManager.inst.event_text[5115], '\n');
            }
            else if(answer == 1) {
                a.somethings[534] = 2;
                return string.Format(LanguageManager.inst.event_text[5116], '\n');
            }
            else if(answer == 2) {
                a.somethings[534] = 3;
                return string.Format(LanguageManager.inst.event_text[5117], '\n');
            }
            else if(answer == 4) {
                a.somethings[534] = 4;
                return string.Format(LanguageManager.inst.event_text[5115], '\n');
            }
            else {
                a.somethings[534] = 5;
                return string.Format(LanguageManager.inst.event_text[5115], '\n');
            }
        }
        else if(event_number == 550) {
            // Turns somethings[534] into somethings[536], the track value GetEvent tests in the
            // later years. The value 5, reached from any 534 outside 1–4, also hands ministers[0]
            // to the party and leads only to event 551.
            if(answer == 0) {
                if(a.somethings[534] == 1) {
                    a.somethings[536] = 1;
                    return string.Format(LanguageManager.inst.event_text[5125], '\n');
                }
                else if(a.somethings[534] == 2) {
                    a.somethings[536] = 2;
                    return string.Format(LanguageManager.inst.event_text[5126], '\n');
                }
                else if(a.somethings[534] == 3) {
                    a.somethings[536] = 3;
                    return string.Format(LanguageManager.inst.event_text[5127], '\n');
                }
                else if(a.somethings[534] == 4) {
                    a.somethings[536] = 4;
                    return string.Format(LanguageManager.inst.event_text[5128], '\n');
                }
                else {
                    a.ministers[0].owner = (int) a.party;
                    a.somethings[536] = 5;
                    return string.Format(LanguageManager.inst.event_text[5129], '\n');
                }
            }
            // A non-zero answer leaves somethings[536] as it was.
            return LanguageManager.inst.event_text[0];
        }
        else if(event_number == 551) {
            if(answer == 0) {
                // ToEnding is called with 0 and an ending number. Across this class, events 551,
                // 555–558, 567, 568, 576–582 and 595 use the numbers 17 to 28.
                GameUtils.ToEnding(a, 0, 17);
                return LanguageManager.inst.event_text[5135];
            }
            return LanguageManager.inst.event_text[0];
        }
        else if(event_number == 552) {
            // 552 has one outcome whatever the answer.
            return string.Format(LanguageManager.inst.event_text[5141], '\n');
        }
        else if(event_number == 553) {
            // Each answer raises one of somethings[537], [538] or [539]. Index 2 and any higher
            // index raise 539.
            if(answer == 0) {
                a.somethings[537]++;
                return string.Format(LanguageManager.inst.event_text[5148], '\n');
            }
            else if(answer == 1) {
                a.somethings[538]++;
                return string.Format(LanguageManager.inst.event_text[5149], '\n');
            }
            a.somethings[539]++;
            return string.Format(LanguageManager.inst.event_text[5150], '\n');
        }
        else if(event_number == 554) {
            // Here answer 1 raises somethings[537] and answer 0 raises somethings[538], the
            // reverse of 553's mapping. Both also add 500 to one party data field and one country
            // data field.
            if(answer == 1) {
                a.somethings[537]++;
                a.parties[(int) a.party].data[1] += 500;
                a.countries[1].data[1] += 500;
                return string.Format(LanguageManager.inst.event_text[5156], '\n');
            }
            else if(answer == 0) {
                a.parties[(int) a.party].data[2] += 500;
                a.countries[0].data[1] += 500;
                a.somethings[538]++;
                return string.Format(LanguageManager.inst.event_text[5157], '\n');
            }
            else {
                a.somethings[539]++;
                return string.Format(LanguageManager.inst.event_text[5158], '\n');
            }
        }
        else if(event_number == 555) {
            // Answers 0–2 raise the matching counter, and any other index ends the game with
            // ending 18. GetEventAnswers offered answers 0–2 only when the counters were exactly
            // 2, 2 and 3. Taking one moves it to 3, 3 or 4, the values GetEvent's November checks
            // need.
            if(answer == 0) {
                a.somethings[537]++;
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5166], '\n');
                return string.Format(LanguageManager.inst.event_text[5253], '\n');
            }
            else if(answer == 1) {
                a.somethings[538]++;
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5167], '\n');
                return string.Format(LanguageManager.inst.event_text[5254], '\n');
            }
            else if(answer == 2) {
                a.somethings[539]++;
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5168], '\n');
                return string.Format(LanguageManager.inst.event_text[5255], '\n');
            }
            else {
                GameUtils.ToEnding(a, 0, 18);
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5169], '\n');
                return string.Format(LanguageManager.inst.event_text[5256], '\n');
            }
        }
        else if(event_number == 556) {
            if(answer == 0) {
                // Scores the state. It gives one point per our_popularity entry 0–2 above 50, two
                // points when the five regions' data[6] averages below 200, and one when party
                // data[0] exceeds 900, for at most 6. More than 2 points gives ending 19,
                // otherwise 20. Example: popularity 60, 40, 55, an average of 180 and data[0] of
                // 800 score 1+0+1+2+0 = 4.
                int num = 0;
                if(a.our_popularity[0] > 50)
                    num++;
                if(a.our_popularity[1] > 50)
                    num++;
                if(a.our_popularity[2] > 50)
                    num++;
                // Dividing by 5f makes the average a float, so a sum of 999 averages 199.8 and
                // still counts.
                if((a.regions[0].data[6] + a.regions[1].data[6] + a.regions[2].data[6] + a.regions[3].data[6] + a.regions[4].data[6]) / 5f < 200f)
                    num += 2;
                if(a.parties[(int) a.party].data[0] > 900)
                    num++;
                if(num > 2) {
                    GameUtils.ToEnding(a, 0, 19);
                    if(a.somethings[25] == 1)
                        return string.Format(LanguageManager.inst.event_text[5176], '\n');
                    return string.Format(LanguageManager.inst.event_text[5258], '\n');
                }
                else {
                    GameUtils.ToEnding(a, 0, 20);
                    if(a.somethings[25] == 1)
                        return string.Format(LanguageManager.inst.event_text[5177], '\n');
                    return string.Format(LanguageManager.inst.event_text[5259], '\n');
                }
            }
            return LanguageManager.inst.event_text[0];
        }
        else if(event_number == 557) {
            // Same scoring as 556, leading to ending 21 or 22.
            if(answer == 0) {
                int num = 0;
                if(a.our_popularity[0] > 50)
                    num++;
                if(a.our_popularity[1] > 50)
                    num++;
                if(a.our_popularity[2] > 50)
                    num++;
                if((a.regions[0].data[6] + a.regions[1].data[6] + a.regions[2].data[6] + a.regions[3].data[6] + a.regions[4].data[6]) / 5f < 200f)
                    num += 2;
                if(a.parties[(int) a.party].data[0] > 900)
                    num++;
                if(num > 2) {
                    GameUtils.ToEnding(a, 0, 21);
                    if(a.somethings[25] == 1)
                        return string.Format(LanguageManager.inst.event_text[5185], '\n');
                    return string.Format(LanguageManager.inst.event_text[5260], '\n');
                }
                else {
                    GameUtils.ToEnding(a, 0, 22);
                    if(a.somethings[25] == 1)
                        return string.Format(LanguageManager.inst.event_text[5186], '\n');
                    return string.Format(LanguageManager.inst.event_text[5261], '\n');
                }
            }
            return LanguageManager.inst.event_text[0];
        }
        else if(event_number == 558) {
            if(answer == 0) {
                // Counts up to 14 points: one per faction allied with the party, and one per
                // faction with rel above 500 or data[1] above 800. More than 5 points gives ending
                // 23, otherwise 24. For example, three allies that each also have rel above 500
                // make 6 and pass.
                int counter = 0;
                if(a.factions[0].ally == (int) a.party)
                    counter++;
                if(a.factions[1].ally == (int) a.party)
                    counter++;
                if(a.factions[2].ally == (int) a.party)
                    counter++;
                if(a.factions[3].ally == (int) a.party)
                    counter++;
                if(a.factions[4].ally == (int) a.party)
                    counter++;
                if(a.factions[5].ally == (int) a.party)
                    counter++;
                if(a.factions[6].ally == (int) a.party)
                    counter++;
                if(a.factions[0].rel[(int) a.party] > 500 || a.factions[0].data[1] > 800)
                    counter++;
                if(a.factions[1].rel[(int) a.party] > 500 || a.factions[1].data[1] > 800)
                    counter++;
                if(a.factions[2].rel[(int) a.party] > 500 || a.factions[2].data[1] > 800)
                    counter++;
                if(a.factions[3].rel[(int) a.party] > 500 || a.factions[3].data[1] > 800)
                    counter++;
                if(a.factions[4].rel[(int) a.party] > 500 || a.factions[4].data[1] > 800)
                    counter++;
                if(a.factions[5].rel[(int) a.party] > 500 || a.factions[5].data[1] > 800)
                    counter++;
                if(a.factions[6].rel[(int) a.party] > 500 || a.factions[6].data[1] > 800)
                    counter++;
                if(counter > 5) {
                    GameUtils.ToEnding(a, 0, 23);
                    if(a.somethings[25] == 1)
                        return string.Format(LanguageManager.inst.event_text[5194], '\n');
                    return string.Format(LanguageManager.inst.event_text[5262], '\n');
                }
                else {
                    GameUtils.ToEnding(a, 0, 24);
                    if(a.somethings[25] == 1)
                        return string.Format(LanguageManager.inst.event_text[5195], '\n');
                    return string.Format(LanguageManager.inst.event_text[5263], '\n');
                }
            }
            return LanguageManager.inst.event_text[0];
        }
        else if(event_number == 559) {
            if(answer == 0) {
                // Copies the faction index chosen in GetEventAnswers into somethings[551], and
                // returns event_text[5213 + index], so index 2 reads entry 5215. Answers 4 and 5
                // store 7 and 8 instead, which GetEvent maps to events 567 and 568.
                a.somethings[551] = a.somethings[547];
                return string.Format(LanguageManager.inst.event_text[5213 + a.somethings[547]], '\n');
            }
            else if(answer == 1) {
                a.somethings[551] = a.somethings[548];
                return string.Format(LanguageManager.inst.event_text[5213 + a.somethings[548]], '\n');
            }
            else if(answer == 2) {
                a.somethings[551] = a.somethings[549];
                return string.Format(LanguageManager.inst.event_text[5213 + a.somethings[549]], '\n');
            }
            else if(answer == 3) {
                a.somethings[551] = a.somethings[550];
                return string.Format(LanguageManager.inst.event_text[5213 + a.somethings[550]], '\n');
            }
            else if(answer == 4) {
                a.somethings[551] = 7;
                return LanguageManager.inst.event_text[5220];
            }
            else {
                a.somethings[551] = 8;
                return LanguageManager.inst.event_text[5221];
            }
        }
        else if(event_number == 560) {
            // The payment comes from ministers[4] when the party holds it (100) and from
            // ministers[12] otherwise (150). This is the same pair GetEvent checked before
            // offering 560.
            if(a.ministers[4].owner == (int) a.party)
                a.ministers[4].have_money -= 100;
            else
                a.ministers[12].have_money -= 150;
            // Whichever answer is chosen, the faction's data[4] gains 300 and the faction becomes
            // the party's ally. Each of 560–566 does the same for its own faction.
            a.factions[0].data[4] += 300;
            if(answer == 0) {
                a.factions[0].ally = (int) a.party;
                for(int i = 0; i < 10; i++) {
                    a.ministers[i].have_money += 250;
                }
                for(int i = 10; i < 14; i++) {
                    a.ministers[i].have_money += 150;
                }
                a.factions[5].rel[(int) a.party] -= 250;
                a.factions[6].rel[(int) a.party] -= 250;
                return LanguageManager.inst.event_text[5226];
            }
            else {
                a.factions[0].ally = (int) a.party;
                a.regions[0].class_support[0].Add((int) a.party, 80);
                a.regions[1].class_support[0].Add((int) a.party, 80);
                a.regions[2].class_support[0].Add((int) a.party, 80);
                a.regions[3].class_support[0].Add((int) a.party, 80);
                a.regions[4].class_support[0].Add((int) a.party, 80);
                a.regions[0].class_support[1].Add((int) a.party, 80);
                a.regions[1].class_support[1].Add((int) a.party, 80);
                a.regions[2].class_support[1].Add((int) a.party, 80);
                a.regions[3].class_support[1].Add((int) a.party, 80);
                a.regions[4].class_support[1].Add((int) a.party, 80);
                a.parties[(int) a.party].data[0] += 200;
                a.factions[5].rel[(int) a.party] -= 250;
                a.factions[6].rel[(int) a.party] -= 250;
                return LanguageManager.inst.event_text[5227];
            }
        }
        else if(event_number == 561) {
            // 561 makes faction 1 the ally before branching. Answer 1 sets modifies[107] to 2,
            // which event 577 later counts as a point.
            a.factions[1].ally = (int) a.party;
            a.factions[1].data[4] += 300;
            if(answer == 0) {
                a.ministers[3].have_money -= 250;
                a.regions[0].class_support[0].Remove((int) a.party, 80);
                a.regions[1].class_support[0].Remove((int) a.party, 80);
                a.regions[2].class_support[0].Remove((int) a.party, 80);
                a.regions[3].class_support[0].Remove((int) a.party, 80);
                a.regions[4].class_support[0].Remove((int) a.party, 80);
                a.regions[0].class_support[1].Remove((int) a.party, 80);
                a.regions[1].class_support[1].Remove((int) a.party, 80);
                a.regions[2].class_support[1].Remove((int) a.party, 80);
                a.regions[3].class_support[1].Remove((int) a.party, 80);
                a.regions[4].class_support[1].Remove((int) a.party, 80);
                return LanguageManager.inst.event_text[5239];
            }
            else {
                a.ministers[3].have_money -= 350;
                a.parties[(int) a.party].data[0] += 300;
                a.factions[0].rel[(int) a.party] -= 500;
                a.factions[1].rel[(int) a.party] += 500;
                a.factions[2].rel[(int) a.party] -= 500;
                a.factions[3].rel[(int) a.party] -= 500;
                a.factions[4].rel[(int) a.party] -= 500;
                a.factions[5].rel[(int) a.party] -= 500;
                a.factions[6].rel[(int) a.party] -= 500;
                a.factions[1].data[1] += 400;
                // modifies[107] == 2 is one of the points scored by event 577.
                a.modifies[107] = 2;
                return LanguageManager.inst.event_text[5240];
            }
        }
        else if(event_number == 562) {
            // 562 makes faction 2 the ally. Answer 0 adds 200 to data[1] of every region.
            a.factions[2].ally = (int) a.party;
            a.factions[2].data[4] += 300;
            if(answer == 0) {
                a.regions[0].data[1] += 200;
                a.regions[1].data[1] += 200;
                a.regions[2].data[1] += 200;
                a.regions[3].data[1] += 200;
                a.regions[4].data[1] += 200;
                a.ministers[1].have_money -= 150;
                return LanguageManager.inst.event_text[5245];
            }
            else {
                a.ministers[1].have_money -= 250;
                return LanguageManager.inst.event_text[5265];
            }
        }
        else if(event_number == 563) {
            a.factions[3].ally = (int) a.party;
            a.factions[3].data[4] += 300;
            if(answer == 0) {
                // This is an assignment, not an addition, so data[1] becomes exactly 1000.
                a.factions[3].data[1] = 1000;
                a.factions[3].rel[(int) a.party] += 600;
                if(a.ministers[8].owner == (int) a.party) {
                    a.ministers[8].have_money -= 500;
                }
                else {
                    a.ministers[10].have_money -= 500;
                }
                return LanguageManager.inst.event_text[5271];
            }
            else {
                if(a.ministers[8].owner == (int) a.party) {
                    a.ministers[8].have_money -= 200;
                }
                else {
                    a.ministers[10].have_money -= 200;
                }
                a.parties[(int) a.party].data[0] -= 500;
                a.regions[0].class_support[0].Remove((int)a.party, 80);
                a.regions[1].class_support[0].Remove((int)a.party, 80);
                a.regions[2].class_support[0].Remove((int)a.party, 80);
                a.regions[3].class_support[0].Remove((int)a.party, 80);
                a.regions[4].class_support[0].Remove((int)a.party, 80);
                a.regions[0].class_support[1].Remove((int)a.party, 80);
                a.regions[1].class_support[1].Remove((int)a.party, 80);
                a.regions[2].class_support[1].Remove((int)a.party, 80);
                a.regions[3].class_support[1].Remove((int)a.party, 80);
                a.regions[4].class_support[1].Remove((int)a.party, 80);
                return LanguageManager.inst.event_text[5272];
            }
        }
        else if(event_number == 564) {
            a.factions[4].ally = (int) a.party;
            a.factions[4].data[4] += 300;
            if(answer == 0) {
                a.factions[0].data[4] -= 200;
                // Faction 0's rel is set to 0, not lowered by an amount.
                a.factions[0].rel[(int) a.party] = 0;
                a.factions[4].data[1] = 1000;
                a.ministers[6].have_money -= 200;
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5278], '\n');
                return string.Format(LanguageManager.inst.event_text[5279], '\n');
            }
            else {
                a.ministers[4].have_money -= 400;
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5280], '\n');
                return string.Format(LanguageManager.inst.event_text[5281], '\n');
            }
        }
        else if(event_number == 565) {
            // 565 charges ministers[4] when held and ministers[5] otherwise, before either branch
            // runs.
            a.factions[5].ally = (int) a.party;
            a.factions[5].data[4] += 300;
            if(a.ministers[4].owner == (int) a.party)
                a.ministers[4].have_money -= 200;
            else
                a.ministers[5].have_money -= 200;
            if(answer == 0) {
                a.regions[0].class_support[1].Add((int) a.party, 80);
                a.regions[1].class_support[1].Add((int) a.party, 80);
                a.regions[2].class_support[1].Add((int) a.party, 80);
                a.regions[3].class_support[1].Add((int) a.party, 80);
                a.regions[4].class_support[1].Add((int) a.party, 80);
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5278], '\n');
                return string.Format(LanguageManager.inst.event_text[5279], '\n');
            }
            else {
                a.ministers[4].have_money -= 400;
                a.factions[5].data[1] = 1000;
                a.factions[0].data[4] += 100;
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5280], '\n');
                return string.Format(LanguageManager.inst.event_text[5281], '\n');
            }
        }
        else if(event_number == 566) {
            // 566 charges ministers[0] 250 before branching. Answer 1 sets faction 6's data[1] to
            // exactly 1000.
            a.factions[6].ally = (int) a.party;
            a.factions[6].data[4] += 300;
            a.ministers[0].have_money -= 250;
            if(answer == 0) {
                a.regions[0].class_support[0].Add((int) a.party, 80);
                a.regions[1].class_support[0].Add((int) a.party, 80);
                a.regions[2].class_support[0].Add((int) a.party, 80);
                a.regions[3].class_support[0].Add((int) a.party, 80);
                a.regions[4].class_support[0].Add((int) a.party, 80);
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5294], '\n');
                return string.Format(LanguageManager.inst.event_text[5295], '\n');
            }
            else {
                a.factions[6].data[1] = 1000;
                return string.Format(LanguageManager.inst.event_text[5296], '\n');
            }
        }
        else if(event_number == 567) {
            // 567, 568 and 595 ignore the answer and call an ending at once.
            GameUtils.ToEnding(a, 0, 25);
            return LanguageManager.inst.event_text[5301];
        }
        else if(event_number == 568 || event_number == 595) {
            GameUtils.ToEnding(a, 0, 26);
            return LanguageManager.inst.event_text[5308];
        }
        else if(event_number == 569) {
            // 569–575 share a shape. Answer 0 charges 250 to a minister slot and answer 1 charges
            // 3500 to party money or admin. Both then give the event's faction +100 data[4], +100
            // rel and +250 data[1], plus a side effect on regions, classes or countries.
            if(answer == 0) {
                // The slot charged is ministers[0] if the party holds it, then ministers[1] if
                // held, otherwise ministers[4].
                if(a.ministers[0].owner == (int) a.party)
                    a.ministers[0].have_money -= 250;
                else if(a.ministers[1].owner == (int) a.party)
                    a.ministers[1].have_money -= 250;
                else
                    a.ministers[4].have_money -= 250;
                a.factions[0].data[4] += 100;
                a.factions[0].rel[(int) a.party] += 100;
                a.factions[0].data[1] += 250;
                a.regions[0].data[3] += 50;
                a.regions[1].data[3] += 50;
                a.regions[2].data[3] += 50;
                a.regions[3].data[3] += 50;
                a.regions[4].data[3] += 50;
                return LanguageManager.inst.event_text[5317];
            }
            else {
                // The 3500 is taken from money when money is at least admin, and from admin
                // otherwise. For example, money 2000 and admin 5000 leave admin at 1500.
                if(a.parties[(int) a.party].money >= a.parties[(int) a.party].admin)
                    a.parties[(int) a.party].money -= 3500;
                else
                    a.parties[(int) a.party].admin -= 3500;
                a.factions[0].data[4] += 100;
                a.factions[0].rel[(int) a.party] += 100;
                a.factions[0].data[1] += 250;
                a.regions[0].data[6] -= 50;
                a.regions[1].data[6] -= 50;
                a.regions[2].data[6] -= 50;
                a.regions[3].data[6] -= 50;
                a.regions[4].data[6] -= 50;
                return LanguageManager.inst.event_text[5318];
            }
        }
        else if(event_number == 570) {
            if(answer == 0) {
                if(a.ministers[3].owner == (int) a.party)
                    a.ministers[3].have_money -= 250;
                else
                    a.ministers[1].have_money -= 250;
                a.factions[1].data[4] += 100;
                a.factions[1].rel[(int) a.party] += 100;
                a.factions[1].data[1] += 250;
                // Region 1 is not touched here; only regions 0, 2, 3 and 4 lose 150 from data[8].
                a.regions[0].data[8] -= 150;
                a.regions[2].data[8] -= 150;
                a.regions[3].data[8] -= 150;
                a.regions[4].data[8] -= 150;
                return LanguageManager.inst.event_text[5324];
            }
            else {
                if(a.parties[(int) a.party].money >= a.parties[(int) a.party].admin)
                    a.parties[(int) a.party].money -= 3500;
                else
                    a.parties[(int) a.party].admin -= 3500;
                a.factions[1].data[4] += 100;
                a.factions[1].rel[(int) a.party] += 100;
                a.factions[1].data[1] += 250;
                a.regions[0].data[1] -= 100;
                a.regions[1].data[1] -= 100;
                a.regions[2].data[1] -= 100;
                a.regions[3].data[1] -= 100;
                a.regions[4].data[1] -= 100;
                return LanguageManager.inst.event_text[5325];
            }
        }
        else if(event_number == 571) {
            if(answer == 0) {
                a.ministers[1].have_money -= 250;
                a.factions[2].data[4] += 100;
                a.factions[2].rel[(int) a.party] += 100;
                a.factions[2].data[1] += 250;
                // Only regions 1, 3 and 4 lose 150 from data[2].
                a.regions[1].data[2] -= 150;
                a.regions[3].data[2] -= 150;
                a.regions[4].data[2] -= 150;
                return LanguageManager.inst.event_text[5330];
            }
            else {
                if(a.parties[(int) a.party].money >= a.parties[(int) a.party].admin)
                    a.parties[(int) a.party].money -= 3500;
                else
                    a.parties[(int) a.party].admin -= 3500;
                a.factions[2].data[4] += 100;
                a.factions[2].rel[(int) a.party] += 100;
                a.factions[2].data[1] += 250;
                a.regions[0].data[3] += 100;
                a.regions[1].data[3] += 100;
                a.regions[2].data[3] += 100;
                a.regions[3].data[3] += 100;
                a.regions[4].data[3] += 100;
                return LanguageManager.inst.event_text[5331];
            }
        }
        else if(event_number == 572) {
            // Charges ministers[6] when held and ministers[8] otherwise, matching the two slots
            // GetEventAnswers accepted.
            if(answer == 0) {
                if(a.ministers[6].owner == (int) a.party)
                    a.ministers[6].have_money -= 250;
                else
                    a.ministers[8].have_money -= 250;
                a.factions[3].data[4] += 100;
                a.factions[3].rel[(int) a.party] += 100;
                a.factions[3].data[1] += 250;
                a.countries[1].data[1] += 500;
                a.parties[(int) a.party].data[1] += 500;
                return LanguageManager.inst.event_text[5337];
            }
            else {
                if(a.parties[(int) a.party].money >= a.parties[(int) a.party].admin)
                    a.parties[(int) a.party].money -= 3500;
                else
                    a.parties[(int) a.party].admin -= 3500;
                a.factions[3].data[4] += 100;
                a.factions[3].rel[(int) a.party] += 100;
                a.factions[3].data[1] += 250;
                // This changes class_data rather than class_support.
                a.regions[0].class_data[4] -= 200;
                a.regions[1].class_data[4] -= 200;
                a.regions[2].class_data[4] -= 200;
                a.regions[3].class_data[4] -= 200;
                a.regions[4].class_data[4] -= 200;
                return LanguageManager.inst.event_text[5338];
            }
        }
        else if(event_number == 573) {
            // Charges ministers[3] when held and ministers[1] otherwise. Answer 0 also sets
            // faction 1's data[1] to exactly 1000.
            if(answer == 0) {
                if(a.ministers[3].owner == (int) a.party)
                    a.ministers[3].have_money -= 250;
                else
                    a.ministers[1].have_money -= 250;
                a.factions[4].data[4] += 100;
                a.factions[4].rel[(int) a.party] += 100;
                a.factions[4].data[1] += 250;
                a.factions[1].data[1] = 1000;
                a.factions[1].rel[(int) a.party] += 400;
                a.countries[0].data[1] += 500;
                a.parties[(int) a.party].data[2] += 500;
                return LanguageManager.inst.event_text[5343];
            }
            else {
                if(a.parties[(int) a.party].money >= a.parties[(int) a.party].admin)
                    a.parties[(int) a.party].money -= 3500;
                else
                    a.parties[(int) a.party].admin -= 3500;
                a.factions[4].data[4] += 100;
                a.factions[4].rel[(int) a.party] += 100;
                a.factions[4].data[1] += 250;
                a.regions[0].class_data[3] -= 200;
                a.regions[1].class_data[3] -= 200;
                a.regions[2].class_data[3] -= 200;
                a.regions[3].class_data[3] -= 200;
                a.regions[4].class_data[3] -= 200;
                return LanguageManager.inst.event_text[5344];
            }
        }
        else if(event_number == 574) {
            if(answer == 0) {
                if(a.ministers[4].owner == (int) a.party)
                    a.ministers[4].have_money -= 250;
                else
                    a.ministers[5].have_money -= 250;
                a.factions[5].data[4] += 100;
                a.factions[5].rel[(int) a.party] += 100;
                a.factions[5].data[1] += 250;
                a.regions[0].class_support[2].Add((int) a.party, 150);
                a.regions[1].class_support[2].Add((int) a.party, 150);
                a.regions[2].class_support[2].Add((int) a.party, 150);
                a.regions[3].class_support[2].Add((int) a.party, 150);
                a.regions[4].class_support[2].Add((int) a.party, 150);
                return LanguageManager.inst.event_text[5350];
            }
            else {
                if(a.parties[(int) a.party].money >= a.parties[(int) a.party].admin)
                    a.parties[(int) a.party].money -= 3500;
                else
                    a.parties[(int) a.party].admin -= 3500;
                a.factions[5].data[4] += 100;
                a.factions[5].rel[(int) a.party] += 100;
                a.factions[5].data[1] += 250;
                // Both answers of 574 give the same +150 class 2 support. They differ only in
                // cost, which factions' data move, and the returned text.
                a.regions[0].class_support[2].Add((int) a.party, 150);
                a.regions[1].class_support[2].Add((int) a.party, 150);
                a.regions[2].class_support[2].Add((int) a.party, 150);
                a.regions[3].class_support[2].Add((int) a.party, 150);
                a.regions[4].class_support[2].Add((int) a.party, 150);
                return LanguageManager.inst.event_text[5351];
            }
        }
        else if(event_number == 575) {
            // Answer 0 charges ministers[1], the only slot GetEventAnswers checked for this event.
            if(answer == 0) {
                a.ministers[1].have_money -= 250;
                a.factions[6].data[4] += 100;
                a.factions[6].rel[(int) a.party] += 100;
                a.factions[6].data[1] += 250;
                a.regions[0].class_support[0].Add((int) a.party, 150);
                a.regions[1].class_support[0].Add((int) a.party, 150);
                a.regions[2].class_support[0].Add((int) a.party, 150);
                a.regions[3].class_support[0].Add((int) a.party, 150);
                a.regions[4].class_support[0].Add((int) a.party, 150);
                return LanguageManager.inst.event_text[5356];
            }
            else {
                if(a.parties[(int) a.party].money >= a.parties[(int) a.party].admin)
                    a.parties[(int) a.party].money -= 3500;
                else
                    a.parties[(int) a.party].admin -= 3500;
                a.factions[2].data[4] += 100;
                a.factions[2].rel[(int) a.party] += 100;
                a.factions[2].data[1] += 250;
                a.regions[0].data[3] += 100;
                a.regions[1].data[3] += 100;
                a.regions[2].data[3] += 100;
                a.regions[3].data[3] += 100;
                a.regions[4].data[3] += 100;
                return LanguageManager.inst.event_text[5357];
            }
        }
        else if(event_number == 576) {
            // Scores up to 7 points: 1 for the faction's data[1] above 800 or rel above 900, 1 for
            // data[4] above 900, 2 when the party's average class_support[2].support_read over the
            // five regions exceeds 700, and 1 for each of three law tests. More than 3 points
            // gives ending 27, otherwise 28. Example: data[4] of 950, an average of 720 and one
            // law match score 1+2+1 = 4 and pass.
            int num = 0;
            if(a.factions[0].data[1] > 800 || a.factions[0].rel[(int) a.party] > 900)
                num++;
            if(a.factions[0].data[4] > 900)
                num++;
            // The five regions' support_read values for the party are summed and divided by 5. A
            // sum of 3505 averages above 700 and adds 2, while a sum of 3500 does not.
            if((a.regions[0].class_support[2].support_read[(int) a.party] + a.regions[1].class_support[2].support_read[(int) a.party] + a.regions[2].class_support[2].support_read[(int) a.party] + a.regions[3].class_support[2].support_read[(int) a.party] + a.regions[4].class_support[2].support_read[(int) a.party]) / 5 > 700)
                num += 2;
            if(a.laws[17] == 4)
                num++;
            if(a.laws[26] == 4 || a.laws[27] == 4 || a.laws[28] == 4)
                num++;
            if(a.laws[1] == 0 || a.laws[14] > 2 || a.laws[22] == 4)
                num++;
            if(num > 3) {
                GameUtils.ToEnding(a, 0, 27);
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5367], '\n');
                return string.Format(LanguageManager.inst.event_text[5368], '\n');
            }
            else {
                GameUtils.ToEnding(a, 0, 28);
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5369], '\n');
                return string.Format(LanguageManager.inst.event_text[5370], '\n');
            }
        }
        else if(event_number == 577) {
            // 577 scores faction 1 the same way, but it averages class 1 support and counts
            // modifies[107] == 2 as one of its law-style points.
            int num = 0;
            if(a.factions[1].data[1] > 800 || a.factions[1].rel[(int) a.party] > 900)
                num++;
            if(a.factions[1].data[4] > 900)
                num++;
            if((a.regions[0].class_support[1].support_read[(int) a.party] + a.regions[1].class_support[1].support_read[(int) a.party] + a.regions[2].class_support[1].support_read[(int) a.party] + a.regions[3].class_support[1].support_read[(int) a.party] + a.regions[4].class_support[1].support_read[(int) a.party]) / 5 > 700)
                num += 2;
            if(a.modifies[107] == 2)
                num++;
            if(a.laws[2] == 4 || a.laws[11] == 4 || a.laws[12] == 4)
                num++;
            if(a.laws[24] == 0)
                num++;
            if(num > 3) {
                GameUtils.ToEnding(a, 0, 27);
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5382], '\n');
                return string.Format(LanguageManager.inst.event_text[5383], '\n');
            }
            else {
                GameUtils.ToEnding(a, 0, 28);
                return string.Format(LanguageManager.inst.event_text[5384], '\n');
            }
        }
        else if(event_number == 578) {
            // 578 scores faction 2 with class 2 support and its own three law tests.
            int num = 0;
            if(a.factions[2].data[1] > 800 || a.factions[2].rel[(int) a.party] > 900)
                num++;
            if(a.factions[2].data[4] > 900)
                num++;
            if((a.regions[0].class_support[2].support_read[(int) a.party] + a.regions[1].class_support[2].support_read[(int) a.party] + a.regions[2].class_support[2].support_read[(int) a.party] + a.regions[3].class_support[2].support_read[(int) a.party] + a.regions[4].class_support[2].support_read[(int) a.party]) / 5 > 700)
                num += 2;
            if(a.laws[8] == 4 || a.laws[9] == 4 || a.laws[10] == 4)
                num++;
            if(a.laws[12] == 0 || a.laws[7] == 0)
                num++;
            if(a.laws[22] == 4)
                num++;
            if(num > 3) {
                GameUtils.ToEnding(a, 0, 27);
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5382], '\n');
                return string.Format(LanguageManager.inst.event_text[5383], '\n');
            }
            else {
                GameUtils.ToEnding(a, 0, 28);
                return string.Format(LanguageManager.inst.event_text[5384], '\n');
            }
        }
        else if(event_number == 579) {
            // 579 scores faction 3 with class 1 support. Its failure text depends on
            // somethings[25], but its success text does not.
            int num = 0;
            if(a.factions[3].data[1] > 800 || a.factions[3].rel[(int) a.party] > 900)
                num++;
            if(a.factions[3].data[4] > 900)
                num++;
            if((a.regions[0].class_support[1].support_read[(int) a.party] + a.regions[1].class_support[1].support_read[(int) a.party] + a.regions[2].class_support[1].support_read[(int) a.party] + a.regions[3].class_support[1].support_read[(int) a.party] + a.regions[4].class_support[1].support_read[(int) a.party]) / 5 > 700)
                num += 2;
            if(a.laws[4] == 4 || a.laws[10] == 0 || a.laws[13] == 0)
                num++;
            if(a.laws[16] == 4 || a.laws[15] == 0)
                num++;
            if(a.laws[20] == 0)
                num++;
            if(num > 3) {
                GameUtils.ToEnding(a, 0, 27);
                return string.Format(LanguageManager.inst.event_text[5400], '\n');
            }
            else {
                GameUtils.ToEnding(a, 0, 28);
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5401], '\n');
                return string.Format(LanguageManager.inst.event_text[5852], '\n');
            }
        }
        else if(event_number == 580) {
            // 580 scores faction 4 with class 0 support.
            int num = 0;
            if(a.factions[4].data[1] > 800 || a.factions[4].rel[(int) a.party] > 900)
                num++;
            if(a.factions[4].data[4] > 900)
                num++;
            if((a.regions[0].class_support[0].support_read[(int) a.party] + a.regions[1].class_support[0].support_read[(int) a.party] + a.regions[2].class_support[0].support_read[(int) a.party] + a.regions[3].class_support[0].support_read[(int) a.party] + a.regions[4].class_support[0].support_read[(int) a.party]) / 5 > 700)
                num += 2;
            if(a.laws[15] == 4)
                num++;
            if(a.laws[8] == 4 || a.laws[9] == 4 || a.laws[10] == 4)
                num++;
            if(a.laws[16] == 0 || a.laws[23] == 0)
                num++;
            if(num > 3) {
                GameUtils.ToEnding(a, 0, 27);
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5410], '\n');
                return string.Format(LanguageManager.inst.event_text[5411], '\n');
            }
            else {
                GameUtils.ToEnding(a, 0, 28);
                return string.Format(LanguageManager.inst.event_text[5412], '\n');
            }
        }
        else if(event_number == 581) {
            // 581 scores faction 5 with class 1 support. Its first law point needs laws[17] below
            // 2, not an exact value.
            int num = 0;
            if(a.factions[5].data[1] > 800 || a.factions[5].rel[(int) a.party] > 900)
                num++;
            if(a.factions[5].data[4] > 900)
                num++;
            if((a.regions[0].class_support[1].support_read[(int) a.party] + a.regions[1].class_support[1].support_read[(int) a.party] + a.regions[2].class_support[1].support_read[(int) a.party] + a.regions[3].class_support[1].support_read[(int) a.party] + a.regions[4].class_support[1].support_read[(int) a.party]) / 5 > 700)
                num += 2;
            if(a.laws[17] < 2)
                num++;
            if(a.laws[3] == 4 || a.laws[5] == 4 || a.laws[14] == 0)
                num++;
            if(a.laws[25] == 1 || a.laws[32] == 4)
                num++;
            if(num > 3) {
                GameUtils.ToEnding(a, 0, 27);
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5421], '\n');
                return string.Format(LanguageManager.inst.event_text[5422], '\n');
            }
            else {
                GameUtils.ToEnding(a, 0, 28);
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5423], '\n');
                return string.Format(LanguageManager.inst.event_text[5424], '\n');
            }
        }
        else if(event_number == 582) {
            // 582 scores faction 6 with class 0 support.
            int num = 0;
            if(a.factions[6].data[1] > 800 || a.factions[6].rel[(int) a.party] > 900)
                num++;
            if(a.factions[6].data[4] > 900)
                num++;
            if((a.regions[0].class_support[0].support_read[(int) a.party] + a.regions[1].class_support[0].support_read[(int) a.party] + a.regions[2].class_support[0].support_read[(int) a.party] + a.regions[3].class_support[0].support_read[(int) a.party] + a.regions[4].class_support[0].support_read[(int) a.party]) / 5 > 700)
                num += 2;
            if(a.laws[17] == 0)
                num++;
            if(a.laws[12] == 4 || a.laws[13] == 4 || a.laws[20] == 4)
                num++;
            if(a.laws[31] == 4 || a.laws[2] == 4)
                num++;
            if(num > 3) {
                GameUtils.ToEnding(a, 0, 27);
                return string.Format(LanguageManager.inst.event_text[5432], '\n');
            }
            else {
                GameUtils.ToEnding(a, 0, 28);
                if(a.somethings[25] == 1)
                    return string.Format(LanguageManager.inst.event_text[5433], '\n');
                return string.Format(LanguageManager.inst.event_text[5434], '\n');
            }
        }
        else if(event_number == 583) {
            // 583–589 each lower one faction's data[4] by 350 and set that faction's
            // somethings[540 + i] to 1, so it is no longer eligible in event 559's list. They also
            // clear somethings[553], which reopens GetEvent's dated branches. The factions are
            // 583→4, 584→3, 585→1, 586→5, 587→6, 588→0 and 589→2.
            a.factions[4].data[4] -= 350;
            a.somethings[544] = 1;
            a.somethings[553] = 0;
            return string.Format(LanguageManager.inst.event_text[5445], '\n');
        }
        else if(event_number == 584) {
            a.factions[3].data[4] -= 350;
            a.somethings[543] = 1;
            a.somethings[553] = 0;
            return string.Format(LanguageManager.inst.event_text[5450], '\n');
        }
        else if(event_number == 585) {
            a.factions[1].data[4] -= 350;
            a.somethings[541] = 1;
            a.somethings[553] = 0;
            return string.Format(LanguageManager.inst.event_text[5455], '\n');
        }
        else if(event_number == 586) {
            a.factions[5].data[4] -= 350;
            a.somethings[545] = 1;
            a.somethings[553] = 0;
            return string.Format(LanguageManager.inst.event_text[5460], '\n');
        }
        else if(event_number == 587) {
            a.factions[6].data[4] -= 350;
            a.somethings[546] = 1;
            a.somethings[553] = 0;
            return string.Format(LanguageManager.inst.event_text[5465], '\n');
        }
        else if(event_number == 588) {
            a.factions[0].data[4] -= 350;
            a.somethings[540] = 1;
            a.somethings[553] = 0;
            return string.Format(LanguageManager.inst.event_text[5470], '\n');
        }
        else if(event_number == 589) {
            a.factions[2].data[4] -= 350;
            a.somethings[542] = 1;
            a.somethings[553] = 0;
            return string.Format(LanguageManager.inst.event_text[5475], '\n');
        }
        else if(event_number == 590) {
            // 590 changes no state here; its one state change, clearing somethings[531], happened
            // in GetEventText.
            if(a.somethings[25] == 1)
                return string.Format(LanguageManager.inst.event_text[5480], '\n');
            return string.Format(LanguageManager.inst.event_text[5481], '\n');
        }

        // Unhandled event numbers return event_text[0] without formatting.
        return LanguageManager.inst.event_text[0];
    }

    /// <summary>
    /// Maps an event number to one fixed number by testing groups of numbers in order and returning
    /// at the first match; numbers in no group return 0. Every number for which GetEventType
    /// returns 2 falls into exactly one of the 5046 and 5047 groups. Four cases instead add an
    /// offset to a family entry's name value, read from GlobalScript.inst.gameState rather than
    /// from an argument.
    /// </summary>
    public static int DialogDescResult(int event_number) {
        // Range tests mix inclusive (>=, <=) and strict (>, <) bounds. For example, > 238 && < 243
        // in the next group covers 239–242.
        if(event_number == 34 || (event_number >= 38 && event_number <= 40) || (event_number >= 43 && event_number <= 45) || (event_number >= 48 && event_number <= 50) || (event_number >= 53 && event_number <= 55) ||
        (event_number >= 58 && event_number <= 60) || (event_number >= 63 && event_number <= 65) || (event_number >= 68 && event_number <= 70) || (event_number >= 77 && event_number <= 78) || event_number == 81 || (event_number >= 181 && event_number <= 184) || (event_number >= 192 && event_number <= 194))
            return 4958;
        if((event_number > 238 && event_number < 243) || event_number == 291 || event_number == 296 || event_number == 301 || event_number == 303 || event_number == 335 || event_number == 341 || event_number == 414 || event_number == 442 || event_number == 444 ||
        event_number == 462 || event_number == 464 || event_number == 501 || event_number == 507 || event_number == 610 || event_number == 720 || event_number == 722 || event_number == 724 || event_number == 729 ||
        event_number == 733 || event_number == 735 || event_number == 737 || event_number == 744 || event_number == 746 || event_number == 749 || event_number == 751 || event_number == 785 || event_number == 786 ||
        event_number == 787 || event_number == 792)
            return 4958;
        if(event_number == 86 || event_number == 100 || (event_number > 216 && event_number < 219) || event_number == 313 || event_number == 349 || event_number == 359 || event_number == 450 || event_number == 453 || event_number == 454 || event_number == 457 ||
        event_number == 479 || event_number == 484 || event_number == 494 || event_number == 771 || event_number == 773)
            return 4959;
        if(event_number == 79 || (event_number > 82 && event_number < 86) || event_number == 88 || event_number == 101 || (event_number > 204 && event_number < 207) || event_number == 314 || event_number == 365 || (event_number > 415 && event_number < 419) || event_number == 485 || event_number == 488 || event_number == 775)
            return 4960;
        if(event_number == 90 || event_number == 102 || (event_number > 221 && event_number < 224) || event_number == 315 || event_number == 482)
            return 4961;
        if(event_number == 94 || event_number == 103 || (event_number > 200 && event_number < 203) || event_number == 316 || event_number == 446)
            return 4963;
        if(event_number == 92 || event_number == 104 || (event_number > 196 && event_number < 199) || event_number == 317 || event_number == 781 || event_number == 783)
            return 4962;
        if(event_number == 96 || event_number == 105 || (event_number > 208 && event_number < 211) || event_number == 318)
            return 4964;
        if(event_number == 98 || event_number == 106 || (event_number > 212 && event_number < 215) || event_number == 319 || event_number == 455 || event_number == 788 || event_number == 790)
            return 4965;
        if((event_number > 269 && event_number < 272) || event_number == 277 || event_number == 283 || event_number == 284 || event_number == 503)
            return 4966;
        if(event_number == 384 || event_number == 388 || event_number == 351 || event_number == 352 || event_number == 385)
            return 4967;
        if((event_number > 273 && event_number < 276) || event_number == 280 || event_number == 286 || event_number == 287 || event_number == 506)
            return 4968;
        if(event_number == 386 || event_number == 387 || event_number == 389 || event_number == 353 || event_number == 354)
            return 4969;
        if((event_number > 419 && event_number < 422) || (event_number > 422 && event_number < 425) || event_number == 426)
            return 4970;
        if(event_number == 470)
            return 4971;
        if(event_number == 471)
            return 4972;
        // 540, 544, 553–582, 590 and 595 give 5046. The next test gives 5047 to 541–543, 545–552
        // and 583–589.
        if(event_number == 540 || event_number == 544 || (event_number > 552 && event_number < 583) || event_number == 590 || event_number == 595)
            return 5046;
        if((event_number > 540 && event_number < 544) || (event_number > 544 && event_number < 553) || (event_number > 582 && event_number < 590))
            return 5047;
        if(event_number == 611 || event_number == 612 || event_number == 625 || event_number == 632 || event_number == 639 || event_number == 653 || event_number == 677 || event_number == 684 || event_number == 691)
            return 5636;
        if(event_number == 613 || event_number == 614 || event_number == 626 || event_number == 633 || event_number == 641 || event_number == 654 || event_number == 678 || event_number == 685 || event_number == 692)
            return 5637;
        if(event_number == 615 || event_number == 616 || event_number == 627 || event_number == 634 || event_number == 643 || event_number == 655 || event_number == 679 || event_number == 686 || event_number == 693)
            return 5638;
        if(event_number == 617 || event_number == 618 || event_number == 628 || event_number == 635 || event_number == 645 || event_number == 656 || event_number == 680 || event_number == 687 || event_number == 694)
            return 5639;
        if(event_number == 619 || event_number == 620 || event_number == 629 || event_number == 636 || event_number == 647 || event_number == 657 || event_number == 681 || event_number == 688 || event_number == 695)
            return 5640;
        if(event_number == 621 || event_number == 622 || event_number == 630 || event_number == 637 || event_number == 649 || event_number == 658 || event_number == 682 || event_number == 689 || event_number == 696)
            return 5641;
        if(event_number == 623 || event_number == 624 || event_number == 631 || event_number == 638 || event_number == 651 || event_number == 659 || event_number == 683 || event_number == 690 || event_number == 697)
            return 5642;
        if(event_number == 185 || event_number == 187 || event_number == 189)
            return 6447;
        if(event_number == 186 || event_number == 188 || event_number == 190)
            return 6448;
        if(event_number == 701 || event_number == 704 || event_number == 707)
            return 6449;
        if(event_number == 702 || event_number == 705 || event_number == 708)
            return 6450;
        if(event_number == 703 || event_number == 706 || event_number == 709)
            return 6451;
        if(event_number == 710 || event_number == 711 || event_number == 716)
            return 6591;
        if(event_number == 798 || event_number == 799 || event_number == 800 || event_number == 801 || event_number == 802)
            return 7754;
        // Reads the global game state, not any argument; a family[1].name of 2 would return 302.
        if(event_number == 803)
            return GlobalScript.inst.gameState.family[1].name + 300;
        if(event_number == 804)
            return GlobalScript.inst.gameState.family[2].name + 341;
        // 794 and 795 add 94 to family[0].name. They are tested after 803 and 804 but overlap
        // neither.
        if(event_number == 794 || event_number == 795)
            return GlobalScript.inst.gameState.family[0].name + 94;
        // 0 when no group matches.
        return 0;
    }
}
