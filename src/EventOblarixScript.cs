/*
 * Runs a chain of scripted events over one shared GameState, driven by the calendar and by flags.
 * GetEvent tests ordered conditions on the date and on the somethings, modifies, events_done and
 * eventResults arrays, and returns at most one pending event number per call. GetEventText gives
 * that event's title index and body text, and for many events it also changes state at once.
 * GetEventAnswers fills the choice list and the per-choice descriptions, and
 * GetEventResultAndProcessIt applies the chosen position and returns the result text. Values
 * written at one step, such as a region stored as index + 1 or a countdown, are what later
 * GetEvent calls read to chain follow-up events.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

/// <summary>
/// Every member shown is static, so callers reach the event logic through the class name, and no
/// instance field takes part.
/// </summary>
public class EventOblarixScript : MonoBehaviour
{

    /// <summary>
    /// Puts an event number into one of three groups. Events in the first case list return 2 and
    /// those in the second return 1. Every other value returns 0, including the follow-up events
    /// that are not listed, numbers outside 720 to 810, and the -1 that GetEvent gives when nothing
    /// is pending.
    /// </summary>
    public static int GetEventType(int number)
    {
        switch (number)
        {
            // These case labels use constants declared further down; C# allows a const to be used
            // before its declaration in the same class.
            case EVENT_CHOICE:
            case EVENT_WAITING:
            case EVENT_RULING:
            case EVENT_LIBERARY:
            case EVENT_ANTI_NAZ:
            case EVENT_TIME_NEED_WORK:
            case EVENT_ANSCHLUSS:
            case EVENT_MITTE:
            case EVENT_INYA:
            case EVENT_AIRPLANE:
            case EVENT_PLUSHCH:
            case EVENT_MILITANCE:
            case EVENT_DICTATOR:
            case EVENT_BROTHERLY:
            case EVENT_GENDER:
            case EVENT_BROKEN:
            case EVENT_IMMIGRANTS:
            case EVENT_MONETARY:
            case EVENT_NO_AVIASAMIT:
            case EVENT_YES_AVIASAMIT:
            case EVENT_MORGAN_FLILS:
            case EVENT_SACHKOV:
            case EVENT_LETTER_INYA_FOUND_ONE:
            case EVENT_LETTER_INYA_FOUND_TWO:
            case EVENT_DIEBOLD:
            case EVENT_HAYK:
            case EVENT_TAXES:
            case EVENT_TAXES_SCALE:
            case EVENT_UPGRADE:
            case EVENT_GORSEL_GERMAN_GO:
            case EVENT_GORSEL_GERMAN:
                {
                    return 2;
                }
            // C# rejects a duplicate case label in one switch, so an event can appear in only one
            // of the two lists.
            case EVENT_FINAL_BETA_KROLIKOV:
            case EVENT_CZECH_CRISIS:
            case EVENT_POLAND_CZECH_APART:
            case EVENT_SLOVAKIA_AID:
            case EVENT_NATIONAL_RELIGION:
            case EVENT_HYSTERIA_OLYMPICS_ASK:
            case EVENT_GASEL_CENTER:
            case EVENT_EDUCATIONAL_CENTER:
            case EVENT_KAZINO:
                {
                    return 1;
                }
            // Unlisted numbers such as EVENT_GIVE_POWER, EVENT_RULE or -1 end up here and get
            // group 0.
            default:
                {
                    return 0;
                }
        }
    }

    /// <summary>
    /// Event numbers run without gaps from 720 to 810. Many guards in GetEvent read events_done at
    /// the index equal to an event's own value, for example events_done[806] for
    /// EVENT_FINAL_RESULTS. Renumbering a constant therefore also means changing those literal
    /// indices by hand.
    /// </summary>
    const int
        EVENT_CHOICE = 720,
        EVENT_GIVE_POWER = 721,
        EVENT_WAITING = 722,
        EVENT_RULE = 723,
        EVENT_RULING = 724,
        EVENT_RULING_USE = 725,
        EVENT_LOSE_POWER = 726,
        EVENT_REASIGN_POWER = 727,
        EVENT_GOD_POWER = 728,
        EVENT_LIBERARY = 729,
        EVENT_LIBERAL_UP = 730,
        EVENT_ANTI_SMI = 731,
        EVENT_ANTI_SMI_LIBERAL_UP = 732,
        EVENT_ANTI_NAZ = 733,
        EVENT_NEED_WORK = 734,
        EVENT_TIME_NEED_WORK = 735,
        EVENT_NAZ_UP = 736,
        EVENT_ANSCHLUSS = 737,
        EVENT_ANSCL_TIME = 738,
        EVENT_CZECH_YES = 739,
        EVENT_NATIONAL_RELIGION = 740,
        EVENT_WAR_IS_DONE = 741,
        EVENT_AL_CAPONE = 742,
        EVENT_AL_CAPONE_END = 743,
        EVENT_MITTE = 744,
        EVENT_PRESS = 745,
        EVENT_INYA = 746,
        EVENT_INYA_END = 747,
        EVENT_INYA_FINALLY = 748,
        EVENT_AIRPLANE = 749,
        EVENT_LEAVE_MOROZ = 750,
        EVENT_PLUSHCH = 751,
        EVENT_PLUSHCH_END = 752,
        EVENT_GEORGES_CARLIN = 753,
        EVENT_CASINO_BET = 754,
        EVENT_DICE_WIN = 755,
        EVENT_STEVEN_SEAGAL = 756,
        EVENT_STEVEN_SEAGAL_MEXICAN = 757,
        EVENT_HYSTERIA_OLYMPICS_ASK = 758,
        EVENT_HYSTERIA_OLYMPICS = 759,
        EVENT_GERMAN_FIGHT_VICTORY = 760,
        EVENT_SPY_CATCHER = 761,
        EVENT_CONSPIRACY_HONOUTED = 762,
        EVENT_WORLD_RELIGON_PROJECT_TWO = 763,
        EVENT_CONSPIRACY_HONOUTED_END = 764,
        EVENT_WORLD_RELIGON_PROJECT_TWO_END = 765,
        EVENT_WORLD_RELIGON_PROJECT_ONE = 766,
        EVENT_GASEL_CENTER = 767,
        EVENT_EDUCATIONAL_CENTER = 768,
        EVENT_KAZINO = 769,
        EVENT_KAZINO_END_BET = 770,
        EVENT_MILITANCE = 771,
        EVENT_LUST = 772,
        EVENT_DICTATOR = 773,
        EVENT_LOW_COSTS = 774,
        EVENT_BROTHERLY = 775,
        EVENT_SHIB_ACCUSATION = 776,
        EVENT_AMBASADOR_OLASHVILI = 777,
        EVENT_FATHER = 778,
        EVENT_MER = 779,
        EVENT_MONOGAMY = 780,
        EVENT_GENDER = 781,
        EVENT_GENDER_END = 782,
        EVENT_BROKEN = 783,
        EVENT_GOOD_DEED = 784,
        EVENT_IMMIGRANTS = 785,
        EVENT_MONETARY = 786,
        EVENT_NO_AVIASAMIT = 787,
        EVENT_YES_AVIASAMIT = 788,
        EVENT_RASPUTIN = 789,
        EVENT_MORGAN_FLILS = 790,
        EVENT_STEAL_BRIEFCASE = 791,
        EVENT_SACHKOV = 792,
        EVENT_SACHKOV_END = 793,
        EVENT_LETTER_INYA_FOUND_ONE = 794,
        EVENT_LETTER_INYA_FOUND_TWO = 795,
        EVENT_PROTEST_ONE = 796,
        EVENT_PROTEST_TWO = 797,
        EVENT_DIEBOLD = 798,
        EVENT_HAYK = 799,
        EVENT_TAXES = 800,
        EVENT_TAXES_SCALE = 801,
        EVENT_UPGRADE = 802,
        EVENT_GORSEL_GERMAN_GO = 803,
        EVENT_GORSEL_GERMAN = 804,
        EVENT_AMEN = 805,
        EVENT_FINAL_RESULTS = 806,
        EVENT_FINAL_BETA_KROLIKOV = 807,
        EVENT_CZECH_CRISIS = 808,
        EVENT_POLAND_CZECH_APART = 809,
        EVENT_SLOVAKIA_AID = 810;

    /// <summary>
    /// Returns the first event whose condition holds, testing in source order, or -1 if none does.
    /// Order sets priority: the fixed-date checks at the top come before every flag-driven event,
    /// and the flag-driven chain comes before the yearly blocks. A condition written as A
    /// &amp;&amp; B &amp;&amp; C || D groups as (A &amp;&amp; B &amp;&amp; C) || D. So a value of
    /// exactly 10 in the tested modifies slot fires its event whatever the cooldown or the
    /// events_done guard holds.
    /// </summary>
    public static int GetEvent(GameState a)
    {
        // The day is compared with >= inside one fixed month, so the event stays eligible for the
        // rest of that month while events_done[806] is false. It can no longer fire once that
        // month is over.
        if (a.date.Year == 2004 && a.date.Month == 10 && a.date.Day >= 17 && !a.events_done[806])
        {
            return EVENT_FINAL_RESULTS;
        }
        // This needs events_done[808] to be true, so it can only follow EVENT_CZECH_CRISIS, whose
        // own check is the next one and whose date falls earlier.
        if (a.date.Year == 2003 && a.date.Month == 9 && a.date.Day >= 5 && !a.events_done[807] && a.events_done[808])
        {
            return EVENT_FINAL_BETA_KROLIKOV;
        }
        // GameUtils.CanChooseInForeignEvents(a) has to be true as well. When it is false the event
        // is not offered at all, rather than offered with locked choices.
        if (a.date.Year == 2002 && a.date.Month == 2 && a.date.Day >= 5 && !a.events_done[808] && GameUtils.CanChooseInForeignEvents(a))
        {
            return EVENT_CZECH_CRISIS;
        }
        // This depends on eventResults[16] being 1. The month uses >= but the day is tested
        // separately, so within the matching year only days 25 and later pass in every month from
        // 9 on. For example, day 10 of month 11 does not qualify.
        if (a.eventResults[16] == 1 && a.date.Year == 1998 && a.date.Month >= 9 && a.date.Day >= 25 && !a.events_done[809] && GameUtils.CanChooseInForeignEvents(a))
        {
            return EVENT_POLAND_CZECH_APART;
        }
        // eventResults[809] is read at index 809, the value of EVENT_POLAND_CZECH_APART, and it
        // must be 0. The same month and day tests as the previous check apply, with a threshold of
        // 20.
        if (a.eventResults[809] == 0 && a.date.Year == 2002 && a.date.Month >= 9 && a.date.Day >= 20 && !a.events_done[810] && GameUtils.CanChooseInForeignEvents(a))
        {
            return EVENT_SLOVAKIA_AID;
        }
        // A positive somethings[719] means a region choice is pending. The CHOICE result sets it
        // to 0 whichever answer is taken, so the choice is shown once each time the value is
        // raised.
        if (a.somethings[719] > 0)
        {
            return EVENT_CHOICE;
        }
        // Fires while modifies[190] holds a chosen region (answer + 1, so 1 to 5), the
        // somethings[720] cooldown is at or below zero and events_done[721] is false. A value of
        // exactly 10 skips those tests, and GetEventText handles 10 as the case that closes the
        // chain.
        if (a.modifies[190] > 0 && a.somethings[720] <= 0 && !a.events_done[721] || a.modifies[190] == 10)
        {
            return EVENT_GIVE_POWER;
        }
        // somethings[721] is cleared by the WAITING result for any answer, so this shows once per
        // raise.
        if (a.somethings[721] > 0)
        {
            return EVENT_WAITING;
        }
        // Same pattern as EVENT_GIVE_POWER, using modifies[191], cooldown somethings[722] and
        // guard events_done[723]. The WAITING result stores 2, 4 or 5 in modifies[191].
        if (a.modifies[191] > 0 && a.somethings[722] <= 0 && !a.events_done[723] || a.modifies[191] == 10)
        {
            return EVENT_RULE;
        }
        // somethings[723] is cleared in the RULING result, whichever position is picked.
        if (a.somethings[723] > 0)
        {
            return EVENT_RULING;
        }
        // The pattern repeats with modifies[192], which holds the RULING answer + 1, and cooldown
        // somethings[724].
        if (a.modifies[192] > 0 && a.somethings[724] <= 0 && !a.events_done[725] || a.modifies[192] == 10)
        {
            return EVENT_RULING_USE;
        }
        // Both this check and the next need somethings[725] == 1. This one wants events_done[726]
        // false and the next wants it true, so the pair can only run in that order. The LOSE_POWER
        // text step writes 4 to somethings[725], which stops either from being picked until the
        // value is 1 again.
        if (a.somethings[725] == 1 && !a.events_done[726])
        {
            return EVENT_LOSE_POWER;
        }
        if (a.somethings[725] == 1 && a.events_done[726] && !a.events_done[727])
        {
            return EVENT_REASIGN_POWER;
        }
        // Only exactly 100 triggers this. The text step sets somethings[726] to 12, so the trigger
        // no longer holds after one showing.
        if (a.somethings[726] == 100)
        {
            return EVENT_GOD_POWER;
        }
        // somethings[727] is zeroed by the LIBERARY result on both paths.
        if (a.somethings[727] > 0)
        {
            return EVENT_LIBERARY;
        }
        // modifies[195] holds a region + 1 from the LIBERARY answer. Cooldown somethings[728] and
        // guard events_done[730] work as in the other region chains above.
        if (a.modifies[195] > 0 && a.somethings[728] <= 0 && !a.events_done[730] || a.modifies[195] == 10)
        {
            return EVENT_LIBERAL_UP;
        }
        if (a.somethings[729] > 0 && !a.events_done[731])
        {
            return EVENT_ANTI_SMI;
        }
        // There is no cooldown slot here: only modifies[196] and events_done[732], or the closing
        // value 10.
        if (a.modifies[196] > 0 && !a.events_done[732] || a.modifies[196] == 10)
        {
            return EVENT_ANTI_SMI_LIBERAL_UP;
        }
        // The ANTI_NAZ cancel path clears somethings[733]. The region path leaves it and writes
        // somethings[734] instead, which the next check picks up.
        if (a.somethings[733] > 0 && !a.events_done[733])
        {
            return EVENT_ANTI_NAZ;
        }
        // somethings[734] holds the ANTI_NAZ answer + 1. The NEED_WORK text zeroes it, so this
        // follow-up appears once per answer.
        if (a.somethings[734] > 0)
        {
            return EVENT_NEED_WORK;
        }
        // somethings[739] is read here. An out-of-range TIME_NEED_WORK answer zeroes it, while a
        // region answer writes somethings[740] for EVENT_NAZ_UP below.
        if (a.somethings[739] > 0 && !a.events_done[735])
        {
            return EVENT_TIME_NEED_WORK;
        }
        // somethings[740] holds the TIME_NEED_WORK region + 1 and is zeroed by the NAZ_UP text
        // step.
        if (a.somethings[740] > 0)
        {
            return EVENT_NAZ_UP;
        }
        // somethings[742] is cleared by the ANSCHLUSS result for any answer.
        if (a.somethings[742] > 0)
        {
            return EVENT_ANSCHLUSS;
        }
        // modifies[199] comes from the ANSCHLUSS answer (region + 1), with cooldown
        // somethings[741] written as 90 by the text step.
        if (a.modifies[199] > 0 && a.somethings[741] <= 0 && !a.events_done[738] || a.modifies[199] == 10)
        {
            return EVENT_ANSCL_TIME;
        }
        // There is no cooldown here: any positive modifies[200] shows this event while
        // events_done[739] is false.
        if (a.modifies[200] > 0 && !a.events_done[739])
        {
            return EVENT_CZECH_YES;
        }
        if (a.somethings[744] > 0)
        {
            return EVENT_NATIONAL_RELIGION;
        }
        // Only the value 10 fires this, and the text step resets modifies[201] to 0. The
        // NATIONAL_RELIGION answer stores 1 to 8 here, and none of those values matches.
        if (a.modifies[201] == 10)
        {
            return EVENT_WAR_IS_DONE;
        }
        // Exactly 100 fires this event. Its text step writes 12 to somethings[748], so it is not
        // picked twice from the same trigger.
        if (a.somethings[748] == 100)
        {
            return EVENT_AL_CAPONE;
        }
        // Fires while somethings[749] is positive and events_done[743] is false. 743 is this
        // event's own number.
        if (a.somethings[749] > 0 && !a.events_done[743])
        {
            return EVENT_AL_CAPONE_END;
        }
        // somethings[750] works as a small state machine. A value of 99 shows EVENT_MITTE. That
        // result stores 100 plus the picked slot (100 to 104, or 106), and any value above 99 then
        // shows EVENT_PRESS, which writes 90.
        if (a.somethings[750] == 99)
        {
            return EVENT_MITTE;
        }
        if (a.somethings[750] > 99)
        {
            return EVENT_PRESS;
        }
        // modifies[204] == 10 shows event 746. Its answer overwrites modifies[204] with region + 1
        // and somethings[751] with 180.
        if (a.modifies[204] == 10)
        {
            return EVENT_INYA;
        }
        // Fires while somethings[751] is above 100, the early part of the 180 written by the
        // answer, if events_done[747] is false.
        if (a.somethings[751] > 100 && !a.events_done[747])
        {
            return EVENT_INYA_END;
        }
        // Fires once modifies[204] holds a region (1 to 9) and somethings[751] has reached 90 or
        // below. The text step clears modifies[204]. The 747 text resets events_done[748], so this
        // check can follow it.
        if (a.modifies[204] > 0 && a.modifies[204] < 10 && a.somethings[751] <= 90 && !a.events_done[748])
        {
            return EVENT_INYA_FINALLY;
        }
        // A positive somethings[754] opens the aircraft choice. The cancel answer zeroes it, and
        // so does the closing text of event 750.
        if (a.somethings[754] > 0 && !a.events_done[749])
        {
            return EVENT_AIRPLANE;
        }
        // There are two ways in. The first is right after the aircraft answer, which resets
        // events_done[750]. The second comes once the somethings[753] timer, started at 180, is at
        // or below 90 while events_done[750] is set.
        if (a.modifies[205] > 0 && !a.events_done[750] || a.modifies[205] > 0 && a.somethings[753] <= 90 && a.events_done[750])
        {
            return EVENT_LEAVE_MOROZ;
        }
        // somethings[755] == 100 shows event 751. Its answer writes 150, which the next check
        // turns into the follow-up at 752.
        if (a.somethings[755] == 100)
        {
            return EVENT_PLUSHCH;
        }
        // The second way in needs somethings[755] at or below zero after the 150 to 90 step, with
        // events_done[752] true and a region still held in modifies[206].
        if (a.somethings[755] == 150 || a.events_done[752] && a.somethings[755] <= 0 && a.modifies[206] > 0)
        {
            return EVENT_PLUSHCH_END;
        }
        // This two-stage pattern is shared by the next two checks and by EVENT_GENDER_END. The
        // event fires first while modifies[210] > 0 and events_done[772] is false. It fires again
        // once timer somethings[762], set to 180 by the answer, is at or below 90 with
        // events_done[772] true; that second path does not test modifies[210].
        if (a.modifies[210] > 0 && !a.events_done[772] || a.somethings[762] <= 90 && a.events_done[772])
        {
            return EVENT_LUST;
        }
        // Same two-stage pattern with modifies[211], timer somethings[763] and guard
        // events_done[774], all written by the DICTATOR result.
        if (a.modifies[211] > 0 && !a.events_done[774] || a.somethings[763] <= 90 && a.events_done[774])
        {
            return EVENT_LOW_COSTS;
        }
        // Same two-stage pattern with modifies[212], timer somethings[765] and guard
        // events_done[776], written by the BROTHERLY result.
        if (a.modifies[212] > 0 && !a.events_done[776] || a.somethings[765] <= 90 && a.events_done[776])
        {
            return EVENT_SHIB_ACCUSATION;
        }
        // EVENT_FATHER writes 12 into somethings[767]. This fires once the value lies between 1
        // and 8 while events_done[779] is false.
        if (a.somethings[767] < 9 && a.somethings[767] > 0 && !a.events_done[779])
        {
            return EVENT_MER;
        }
        // Same two-stage pattern as EVENT_LUST, using modifies[213], timer somethings[771] and
        // guard events_done[782].
        if (a.modifies[213] > 0 && !a.events_done[782] || a.somethings[771] <= 90 && a.events_done[782])
        {
            return EVENT_GENDER_END;
        }
        // somethings[773] holds the BROKEN answer + 1, a region. The GOOD_DEED text zeroes it, and
        // the BROKEN result resets events_done[784] so this can pass.
        if (a.somethings[773] > 0 && !a.events_done[784])
        {
            return EVENT_GOOD_DEED;
        }
        // There is no events_done guard. This fires on every call while modifies[214] > 0 and
        // somethings[774] is at or below 90. The MONETARY result sets modifies[214] to 0, which
        // ends it.
        if (a.modifies[214] > 0 && a.somethings[774] <= 90)
        {
            return EVENT_MONETARY;
        }
        // somethings[777] holds a slot + 1 written by the result of event 788 or event 790. Which
        // of these two checks fires depends on whether events_done[788] or events_done[790] is
        // set.
        if (a.somethings[777] > 0 && a.events_done[788])
        {
            return EVENT_RASPUTIN;
        }
        if (a.somethings[777] > 0 && a.events_done[790])
        {
            return EVENT_STEAL_BRIEFCASE;
        }
        // Exactly 100 shows event 792. Its answer stores 1 to 3, or 0 for the last option. A value
        // from 1 to 3 with events_done[792] true then gives the closing event, which writes 12.
        if (a.somethings[779] == 100)
        {
            return EVENT_SACHKOV;
        }
        if (a.somethings[779] < 4 && a.somethings[779] > 0 && a.events_done[792])
        {
            return EVENT_SACHKOV_END;
        }

        // Each yearly block returns -1 when none of its dates match. So in these years the
        // somethings[760] and somethings[761] selectors at the bottom are never reached.
        if (a.date.Year == 1994)
        {
            if (a.date.Month == 1 && a.date.Day >= 14 && !a.events_done[753])
            {
                return EVENT_GEORGES_CARLIN;
            }
            // Each dated entry uses Day >= inside one exact month, so it stays eligible for the
            // rest of that month until its events_done flag is set.
            if (a.date.Month == 3 && a.date.Day >= 29 && !a.events_done[754])
            {
                return EVENT_CASINO_BET;
            }
            if (a.date.Month == 6 && a.date.Day >= 22 && !a.events_done[755])
            {
                return EVENT_DICE_WIN;
            }
            return -1;
        }

        else if (a.date.Year == 1997)
        {
            if (a.date.Month == 3 && a.date.Day >= 5 && !a.events_done[756])
            {
                return EVENT_STEVEN_SEAGAL;
            }
            if (a.date.Month == 5 && a.date.Day >= 26 && !a.events_done[757])
            {
                return EVENT_STEVEN_SEAGAL_MEXICAN;
            }
            return -1;
        }

        else if (a.date.Year == 1999)
        {
            // Both entries for this year are guarded by their own events_done index, 758 and 759,
            // which equal their constants.
            if (a.date.Month == 3 && a.date.Day >= 12 && !a.events_done[758])
            {
                return EVENT_HYSTERIA_OLYMPICS_ASK;
            }
            if (a.date.Month == 4 && a.date.Day >= 2 && !a.events_done[759])
            {
                return EVENT_HYSTERIA_OLYMPICS;
            }
            return -1;
        }


        else if (a.date.Year == 2001)
        {
            // The only check for this year. Any other date in the year returns -1 below.
            if (a.date.Month == 12 && a.date.Day >= 12 && !a.events_done[760])
            {
                return EVENT_GERMAN_FIGHT_VICTORY;
            }
            return -1;
        }

        else if (a.date.Year == 2002)
        {
            // The month 6 check comes first but cannot clash with the month 5 and month 1 groups
            // below, since they test other months.
            if (a.date.Month == 6 && a.date.Day >= 14 && !a.events_done[761])
            {
                return EVENT_SPY_CATCHER;
            }
            // Within month 5, the first pair depends on somethings[756] and somethings[757]. The
            // HYSTERIA_OLYMPICS_ASK result sets somethings[756] to 1 on its fall-through path. The
            // two follow-ups need day 27 or later and need the matching first event, 762 or 763,
            // recorded in events_done.
            if (a.date.Month == 5)
            {
                if (a.date.Day >= 24 && !a.events_done[762] && a.somethings[756] <= 0)
                {
                    return EVENT_CONSPIRACY_HONOUTED;
                }
                if (a.date.Day >= 24 && !a.events_done[763] && a.somethings[756] > 0 && a.somethings[757] > 0)
                {
                    return EVENT_WORLD_RELIGON_PROJECT_TWO;
                }
                if (a.date.Day >= 27 && !a.events_done[764] && a.events_done[762])
                {
                    return EVENT_CONSPIRACY_HONOUTED_END;
                }
                if (a.date.Day >= 27 && !a.events_done[765] && a.events_done[763])
                {
                    return EVENT_WORLD_RELIGON_PROJECT_TWO_END;
                }
                return -1;
            }
            if (a.date.Month == 1)
            {
                // Both checks share the day and events_done guards. The more specific one comes
                // first, so when somethings[756] and somethings[757] are both positive,
                // EVENT_EDUCATIONAL_CENTER is chosen over EVENT_GASEL_CENTER.
                if (a.date.Day > 28 && !a.events_done[767] && !a.events_done[768] && a.somethings[757] > 0 && a.somethings[756] > 0)
                {
                    return EVENT_EDUCATIONAL_CENTER;
                }
                if (a.date.Day > 28 && !a.events_done[767] && !a.events_done[768])
                {
                    return EVENT_GASEL_CENTER;
                }
                return -1;
            }
            return -1;
        }

        else if (a.date.Year == 2003)
        {
            // Day >= 1 is true on any day and the month uses >=. So this stays open from month 3
            // to the end of the year while somethings[756], modifies[44] and events_done[766]
            // allow it.
            if (a.somethings[756] > 0 && a.modifies[44] > 0 && a.date.Day >= 1 && a.date.Month >= 3 && !a.events_done[766])
            {
                return EVENT_WORLD_RELIGON_PROJECT_ONE;
            }
            return -1;
        }

        else if (a.date.Year == 2004)
        {
            if (a.date.Month == 3)
            {
                // EVENT_KAZINO_END_BET is tested first and needs events_done[768] set. Otherwise
                // EVENT_KAZINO fires when neither 768 nor 769 is done. Month 3 returns here, so
                // the check below never runs in that month.
                if (a.date.Day >= 1 && !a.events_done[770] && !a.events_done[769] && a.events_done[768])
                {
                    return EVENT_KAZINO_END_BET;
                }
                if (a.date.Day >= 1 && !a.events_done[769] && !a.events_done[768])
                {
                    return EVENT_KAZINO;
                }
                return -1;
            }

            // A long conjunction over fixed somethings and modifies slots. It needs
            // events_done[770], so it comes after the casino follow-up, and only from month 6 on.
            // The AMEN text step then sets somethings[795] to 1.
            if (a.date.Day >= 1 && a.date.Month >= 6 && a.somethings[756] == 1 && a.modifies[131] == 3 && a.modifies[6] == 2 && a.somethings[40] == 2 && a.somethings[42] == 2 &&
            a.somethings[35] == 2 && a.somethings[33] == 2 && a.somethings[38] == 2 && a.somethings[55] != 2 && a.somethings[49] != 2 && !a.events_done[805] && a.events_done[770])
            {
                return EVENT_AMEN;
            }
            return -1;
        }

        else if (a.somethings[760] > 0)
        {
            // somethings[760] selects one of seven events by its value, 1 to 7, and each text step
            // moves it off that value. Value 3 also needs events_done[779] false, and EVENT_FATHER
            // then writes -1 rather than 0.
            if (a.somethings[760] == 1)
            {
                return EVENT_MILITANCE;
            }
            else if (a.somethings[760] == 2)
            {
                return EVENT_BROTHERLY;
            }
            else if (a.somethings[760] == 3 && !a.events_done[779])
            {
                return EVENT_FATHER;
            }
            else if (a.somethings[760] == 4)
            {
                return EVENT_MONOGAMY;
            }
            else if (a.somethings[760] == 5)
            {
                return EVENT_GENDER;
            }
            else if (a.somethings[760] == 6)
            {
                return EVENT_IMMIGRANTS;
            }
            else if (a.somethings[760] == 7)
            {
                return EVENT_YES_AVIASAMIT;
            }
            return -1;
        }
        else if (a.somethings[761] > 0)
        {
            // This is reached only when somethings[760] is not positive. somethings[761] then
            // picks among its own seven events by value in the same way, and values 3 and 4 share
            // their events with the branch above.
            if (a.somethings[761] == 1)
            {
                return EVENT_DICTATOR;
            }
            else if (a.somethings[761] == 2)
            {
                return EVENT_AMBASADOR_OLASHVILI;
            }
            else if (a.somethings[761] == 3 && !a.events_done[779])
            {
                return EVENT_FATHER;
            }
            else if (a.somethings[761] == 4)
            {
                return EVENT_MONOGAMY;
            }
            else if (a.somethings[761] == 5)
            {
                return EVENT_BROKEN;
            }
            else if (a.somethings[761] == 6)
            {
                return EVENT_NO_AVIASAMIT;
            }
            else if (a.somethings[761] == 7)
            {
                return EVENT_MORGAN_FLILS;
            }
            return -1;
        }


        return -1;
    }


    /// <summary>
    /// Writes a title index into event_text to event_name and returns the body for event_number.
    /// Many branches also change the GameState: cooldowns, party stats, region data and random
    /// rolls. Each call applies those writes again, so calling it twice for one shown event doubles
    /// them. Unknown numbers give event_name 0 and event_text[1].
    /// </summary>
    public static string GetEventText(GameState a, int event_number, out int event_name)
    {
        if (event_number == EVENT_CHOICE)
        {
            event_name = 6698;
            return LanguageManager.inst.event_text[6699];
        }
        if (event_number == EVENT_FINAL_BETA_KROLIKOV)
        {
            event_name = 7960;
            return LanguageManager.inst.event_text[7961];
        }
        if (event_number == EVENT_CZECH_CRISIS)
        {
            event_name = 7970;
            return LanguageManager.inst.event_text[7971];
        }
        if (event_number == EVENT_SLOVAKIA_AID)
        {
            event_name = 7998;
            return LanguageManager.inst.event_text[7999];
        }
        if (event_number == EVENT_POLAND_CZECH_APART)
        {
            event_name = 7990;
            return LanguageManager.inst.event_text[7991];
        }
        if (event_number == EVENT_GIVE_POWER)
        {
            // modifies[190] holds region + 1, so a value of 3 gives event_name 6726 and region
            // text 2476. The 90 written to somethings[720] is the cooldown that GetEvent waits on
            // before showing this branch again.
            if (a.modifies[190] != 10)
            {
                event_name = 6724 + a.modifies[190] - 1;
                a.somethings[720] = 90;
                return string.Format(LanguageManager.inst.event_text[6730], '\n', LanguageManager.inst.event_text[2474 + a.modifies[190] - 1]);
            }
            else
            {
                // The value 10 closes the chain. The cooldown, the region slot and
                // events_done[721] are all cleared, so a new CHOICE can start it again. rodina is
                // read before the reset, which makes the region text index 2474 + 9.
                event_name = 6729;
                a.somethings[720] = 0;
                int rodina = a.modifies[190] - 1;
                a.modifies[190] = 0;
                a.events_done[721] = false;
                return string.Format(LanguageManager.inst.event_text[6731], '\n', LanguageManager.inst.event_text[2474 + rodina]);
            }
        }
        if (event_number == EVENT_WAITING)
        {
            event_name = 6732;
            return LanguageManager.inst.event_text[6733];
        }
        if (event_number == EVENT_RULE)
        {
            // Same shape as GIVE_POWER, with a 180 cooldown in somethings[722]. The closing branch
            // clears modifies[191] and events_done[723] but leaves the cooldown slot as it is.
            if (a.modifies[191] != 10)
            {
                event_name = 6744 + a.modifies[191] - 1;
                a.somethings[722] = 180;
                return string.Format(LanguageManager.inst.event_text[6749], '\n', LanguageManager.inst.event_text[2474 + a.modifies[191] - 1]);
            }
            else
            {
                event_name = 6750;
                a.modifies[191] = 0;
                a.events_done[723] = false;
                return string.Format(LanguageManager.inst.event_text[6751], '\n');
            }

        }
        if (event_number == EVENT_RULING)
        {
            event_name = 6752;
            return LanguageManager.inst.event_text[6753];
        }
        if (event_number == EVENT_RULING_USE)
        {
            if (a.modifies[192] != 10)
            {
                // Besides the 180 cooldown, this lowers class_population[0] of the chosen region
                // by a random amount. UnityEngine.Random.Range with int arguments excludes the
                // maximum, so the cut is 2000 to 4999.
                event_name = 6763 + a.modifies[192] - 1;
                a.somethings[724] = 180;
                a.regions[a.modifies[192] - 1].class_population[0] -= UnityEngine.Random.Range(2000, 5000);
                return string.Format(LanguageManager.inst.event_text[6768], '\n', LanguageManager.inst.event_text[2474 + a.modifies[192] - 1]);
            }
            else
            {
                // The closing branch reuses title 6750, the same title as EVENT_RULE's closing
                // branch, with its own body text 6769.
                event_name = 6750;
                a.modifies[192] = 0;
                a.events_done[725] = false;
                return string.Format(LanguageManager.inst.event_text[6769], '\n');
            }

        }

        if (event_number == EVENT_LOSE_POWER)
        {
            // otsutstvie holds a score for each party index 0 to 6, starting at 3 for the player's
            // party. Each test below adds 1 to some other party. In the list built later, a score
            // of 3 or more selects text 6779 for that party and a lower score selects 6780.
            event_name = 6770;

            int[] otsutstvie = new int[7];
            otsutstvie[(int)a.party] = 3;
            string s = "";
            // There are four branches by player party: party 0, conservative, liberal, and every
            // other value. Each scores a fixed set of other parties from support comparisons,
            // agression above 80, monopoly above 80 and a few modifies flags.
            if ((int)a.party == 0)
            {
                if (GameUtils.CalculateSummSupport(a, 0) > GameUtils.CalculateSummSupport(a, 1))
                {
                    otsutstvie[1] += 1;
                }
                if (a.modifies[10] == 1)
                {
                    otsutstvie[1] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 0, 2) > GameUtils.CalculateBotAvSupport(a, 1, 2))
                {
                    otsutstvie[1] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[1] += 1;
                }
                if (a.agression[1] > 80)
                {
                    otsutstvie[2] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[2] += 1;
                }
                if (a.monopoly > 80)
                {
                    otsutstvie[2] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 0, 2) > GameUtils.CalculateBotAvSupport(a, 2, 2))
                {
                    otsutstvie[2] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 0, 1) > GameUtils.CalculateBotAvSupport(a, 3, 1))
                {
                    otsutstvie[3] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[3] += 1;
                }
                if (a.modifies[9] == 1)
                {
                    otsutstvie[3] += 1;
                }
                // Adds a point only when somethings[207] is 3 and the player's data[1] is at least
                // 800.
                if (a.somethings[207] == 3 && a.parties[(int)a.party].data[1] >= 800)
                {
                    otsutstvie[3] += 1;
                }
            }
            else if (a.party == Party.conservative)
            {
                if (a.modifies[10] == 1)
                {
                    otsutstvie[0] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[0] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 1, 2) > GameUtils.CalculateBotAvSupport(a, 0, 2))
                {
                    otsutstvie[0] += 1;
                }
                if (a.parties[(int)a.party].money > a.parties[0].money)
                {
                    otsutstvie[0] += 1;
                }
                if (a.agression[1] > 80)
                {
                    otsutstvie[2] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[2] += 1;
                }
                if (a.monopoly > 80)
                {
                    otsutstvie[2] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 1, 2) > GameUtils.CalculateBotAvSupport(a, 2, 2))
                {
                    otsutstvie[2] += 1;
                }
                if (a.modifies[14] == 2)
                {
                    otsutstvie[5] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[5] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 1, 2) > GameUtils.CalculateBotAvSupport(a, 5, 2))
                {
                    otsutstvie[5] += 1;
                }
                if (a.parties[(int)a.party].admin > a.parties[5].admin)
                {
                    otsutstvie[5] += 1;
                }
            }
            else if (a.party == Party.liberal)
            {
                if (a.modifies[9] == 1)
                {
                    otsutstvie[0] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[0] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 0, 2) > GameUtils.CalculateBotAvSupport(a, 2, 2))
                {
                    otsutstvie[0] += 1;
                }
                if (a.parties[(int)a.party].money > a.parties[0].money)
                {
                    otsutstvie[0] += 1;
                }

                if (GameUtils.CalculateSummSupport(a, 0) > GameUtils.CalculateSummSupport(a, 1))
                {
                    otsutstvie[1] += 1;
                }
                if (a.modifies[10] == 1)
                {
                    otsutstvie[1] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 0, 2) > GameUtils.CalculateBotAvSupport(a, 1, 2))
                {
                    otsutstvie[1] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[1] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 0, 1) > GameUtils.CalculateBotAvSupport(a, 3, 1))
                {
                    otsutstvie[3] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[3] += 1;
                }
                if (a.modifies[9] == 1)
                {
                    otsutstvie[3] += 1;
                }
                if (a.somethings[207] == 3 && a.parties[(int)a.party].data[1] >= 800)
                {
                    otsutstvie[3] += 1;
                }
            }
            else
            {
                // This branch catches all remaining party values, so every party other than 0,
                // conservative and liberal shares these tests, including scores for slots 4 and 5.
                if (a.modifies[10] == 1)
                {
                    otsutstvie[0] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[0] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 0, 2) > GameUtils.CalculateBotAvSupport(a, 2, 2))
                {
                    otsutstvie[0] += 1;
                }
                if (a.parties[(int)a.party].money > a.parties[0].money)
                {
                    otsutstvie[0] += 1;
                }
                if (a.modifies[14] == 2)
                {
                    otsutstvie[5] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[5] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 6, 2) > GameUtils.CalculateBotAvSupport(a, 5, 2))
                {
                    otsutstvie[5] += 1;
                }
                if (a.parties[(int)a.party].admin > a.parties[5].admin)
                {
                    otsutstvie[5] += 1;
                }

                if (GameUtils.CalculateBotAvSupport(a, 0, 1) > GameUtils.CalculateBotAvSupport(a, 3, 1))
                {
                    otsutstvie[4] += 1;
                }
                if (a.agression[1] > 80)
                {
                    otsutstvie[4] += 1;
                }
                if (a.modifies[15] == 2)
                {
                    otsutstvie[4] += 1;
                }
                if (a.parties[(int)a.party].admin > a.parties[4].admin)
                {
                    otsutstvie[4] += 1;
                }
            }




            // The list is built only when modifies[95] is 1; otherwise s stays empty and a
            // different closing text is returned. In every branch somethings[725] becomes 4, which
            // keeps both LOSE_POWER and REASIGN_POWER from being picked until it is 1 again.
            if ((int)a.party == 0)
            {
                if (a.modifies[95] == 1)
                {


                    // Parties with modifies[120 + i] > 0 are left out of the list. Example:
                    // otsutstvie[2] = 4 adds party 2's line with 6779, and otsutstvie[3] = 1 adds
                    // party 3's line with 6780.
                    for (int i = 1; i < 7; i++)
                    {
                        if (a.modifies[120 + i] <= 0)
                        {
                            if (otsutstvie[i] >= 3)
                            {
                                s += string.Format("{1}{0}{2}", LanguageManager.inst.event_text[6772 + i], '\n', LanguageManager.inst.event_text[6779]);
                            }
                            else
                            {
                                Debug.Log("привет!");
                                s += string.Format("{1}{0}{2}", LanguageManager.inst.event_text[6772 + i], '\n', LanguageManager.inst.event_text[6780]);
                            }
                        }

                    }
                    Debug.Log("vrem");
                    a.somethings[725] = 4;
                    return string.Format(LanguageManager.inst.event_text[6771], '\n', s);
                }
                else
                {

                    a.somethings[725] = 4;
                    return string.Format(LanguageManager.inst.event_text[6782], '\n', s);
                }

            }
            else if (a.party == Party.conservative)
            {
                if (a.modifies[95] == 1)
                {

                    // This loop starts at 0 and skips index 1, while the party-0 branch above
                    // starts its loop at 1.
                    for (int i = 0; i < 7; i++)
                    {
                        if (a.modifies[120 + i] <= 0 && i != 1)
                        {
                            if (otsutstvie[i] >= 3)
                            {
                                s += string.Format("{1}{0}{2}", LanguageManager.inst.event_text[6772 + i], '\n', LanguageManager.inst.event_text[6779]);
                            }
                            else
                            {
                                Debug.Log("привет!");
                                s += string.Format("{1}{0}{2}", LanguageManager.inst.event_text[6772 + i], '\n', LanguageManager.inst.event_text[6780]);
                            }
                        }

                    }
                    Debug.Log(s);
                    a.somethings[725] = 4;
                    return string.Format(LanguageManager.inst.event_text[6814], '\n', s);
                }
                else
                {

                    a.somethings[725] = 4;
                    return string.Format(LanguageManager.inst.event_text[6815], '\n', s);
                }

            }
            else if (a.party == Party.liberal)
            {
                if (a.modifies[95] == 1)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        if (a.modifies[120 + i] <= 0 && i != 2)
                        {
                            if (otsutstvie[i] >= 3)
                            {
                                s += string.Format("{1}{0}{2}", LanguageManager.inst.event_text[6772 + i], '\n', LanguageManager.inst.event_text[6779]);
                            }
                            else
                            {
                                Debug.Log("привет!");
                                s += string.Format("{1}{0}{2}", LanguageManager.inst.event_text[6772 + i], '\n', LanguageManager.inst.event_text[6780]);
                            }
                        }

                    }
                    Debug.Log(s);
                    a.somethings[725] = 4;
                    return string.Format(LanguageManager.inst.event_text[6823], '\n', s);
                }
                else
                {

                    a.somethings[725] = 4;
                    return string.Format(LanguageManager.inst.event_text[6824], '\n', s);
                }

            }

            else
            {
                if (a.modifies[95] == 1)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        // This last branch skips index 6 for every player party it handles.
                        if (a.modifies[120 + i] <= 0 && i != 6)
                        {
                            if (otsutstvie[i] >= 3)
                            {
                                s += string.Format("{1}{0}{2}", LanguageManager.inst.event_text[6772 + i], '\n', LanguageManager.inst.event_text[6779]);
                            }
                            else
                            {
                                Debug.Log("привет!");
                                s += string.Format("{1}{0}{2}", LanguageManager.inst.event_text[6772 + i], '\n', LanguageManager.inst.event_text[6780]);
                            }
                        }

                    }
                    Debug.Log(s);
                    a.somethings[725] = 4;
                    return string.Format(LanguageManager.inst.event_text[7017], '\n', s);
                }
                else
                {

                    a.somethings[725] = 4;
                    return string.Format(LanguageManager.inst.event_text[7018], '\n', s);
                }

            }
        }
        if (event_number == EVENT_REASIGN_POWER)
        {
            event_name = 6781;

            // Recomputes the scores from an empty array, giving 4 points to one slot instead of 3
            // to the player. The slot is 0, 1, 2 or 6 depending on the branch, so that party
            // always passes the threshold of 3 and its voters count toward attention.
            int[] otsutstvie = new int[7];
            if ((int)a.party == 0)
            {
                otsutstvie[0] += 4;
                if (GameUtils.CalculateSummSupport(a, 0) > GameUtils.CalculateSummSupport(a, 1))
                {
                    otsutstvie[1] += 1;
                }
                if (a.modifies[10] == 1)
                {
                    otsutstvie[1] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 0, 2) > GameUtils.CalculateBotAvSupport(a, 1, 2))
                {
                    otsutstvie[1] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[1] += 1;
                }
                if (a.agression[1] > 80)
                {
                    otsutstvie[2] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[2] += 1;
                }
                if (a.monopoly > 80)
                {
                    otsutstvie[2] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 0, 2) > GameUtils.CalculateBotAvSupport(a, 2, 2))
                {
                    otsutstvie[2] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 0, 1) > GameUtils.CalculateBotAvSupport(a, 3, 1))
                {
                    otsutstvie[3] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[3] += 1;
                }
                if (a.modifies[9] == 1)
                {
                    otsutstvie[3] += 1;
                }
                if (a.somethings[207] == 3 && a.parties[(int)a.party].data[1] >= 800)
                {
                    otsutstvie[3] += 1;
                }
            }
            else if (a.party == Party.conservative)
            {
                otsutstvie[1] += 4;
                if (a.modifies[10] == 1)
                {
                    otsutstvie[0] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[0] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 0, 2) > GameUtils.CalculateBotAvSupport(a, 2, 2))
                {
                    otsutstvie[0] += 1;
                }
                if (a.parties[(int)a.party].money > a.parties[0].money)
                {
                    otsutstvie[0] += 1;
                }
                if (a.agression[1] > 80)
                {
                    otsutstvie[2] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[2] += 1;
                }
                if (a.monopoly > 80)
                {
                    otsutstvie[2] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 1, 2) > GameUtils.CalculateBotAvSupport(a, 2, 2))
                {
                    otsutstvie[2] += 1;
                }
                if (a.modifies[14] == 2)
                {
                    otsutstvie[5] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[5] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 1, 2) > GameUtils.CalculateBotAvSupport(a, 5, 2))
                {
                    otsutstvie[5] += 1;
                }
                if (a.parties[(int)a.party].admin > a.parties[5].admin)
                {
                    otsutstvie[5] += 1;
                }
            }
            else if (a.party == Party.liberal)
            {
                otsutstvie[2] += 4;
                if (a.modifies[10] == 1)
                {
                    otsutstvie[0] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[0] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 0, 2) > GameUtils.CalculateBotAvSupport(a, 2, 2))
                {
                    otsutstvie[0] += 1;
                }
                if (a.parties[(int)a.party].money > a.parties[0].money)
                {
                    otsutstvie[0] += 1;
                }

                if (GameUtils.CalculateSummSupport(a, 0) > GameUtils.CalculateSummSupport(a, 1))
                {
                    otsutstvie[1] += 1;
                }
                if (a.modifies[10] == 1)
                {
                    otsutstvie[1] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 0, 2) > GameUtils.CalculateBotAvSupport(a, 1, 2))
                {
                    otsutstvie[1] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[1] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 0, 1) > GameUtils.CalculateBotAvSupport(a, 3, 1))
                {
                    otsutstvie[3] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[3] += 1;
                }
                if (a.modifies[9] == 1)
                {
                    otsutstvie[3] += 1;
                }
                if (a.somethings[207] == 3 && a.parties[(int)a.party].data[1] >= 800)
                {
                    otsutstvie[3] += 1;
                }
            }
            else
            {
                otsutstvie[6] += 4;
                if (a.modifies[10] == 1)
                {
                    otsutstvie[0] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[0] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 0, 2) > GameUtils.CalculateBotAvSupport(a, 2, 2))
                {
                    otsutstvie[0] += 1;
                }
                if (a.parties[(int)a.party].money > a.parties[0].money)
                {
                    otsutstvie[0] += 1;
                }
                if (a.modifies[14] == 2)
                {
                    otsutstvie[5] += 1;
                }
                if (a.agression[2] > 80)
                {
                    otsutstvie[5] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 6, 2) > GameUtils.CalculateBotAvSupport(a, 5, 2))
                {
                    otsutstvie[5] += 1;
                }
                if (a.parties[(int)a.party].admin > a.parties[5].admin)
                {
                    otsutstvie[5] += 1;
                }
                if (GameUtils.CalculateBotAvSupport(a, 0, 1) > GameUtils.CalculateBotAvSupport(a, 3, 1))
                {
                    otsutstvie[4] += 1;
                }
                if (a.agression[1] > 80)
                {
                    otsutstvie[4] += 1;
                }
                if (a.modifies[15] == 2)
                {
                    otsutstvie[4] += 1;
                }
                if (a.parties[(int)a.party].admin > a.parties[4].admin)
                {
                    otsutstvie[4] += 1;
                }
            }
            int attention = 0;
            int everyone = 0;
            // percentattention is the total from GameUtils.GetNumberOfPopulation and is used as
            // the denominator for both percentages.
            float percentattention = (float)GameUtils.GetNumberOfPopulation(a);
            float persentprotiv = 0;
            float percentfor = 0;


            // Parties scoring 3 or more add their voters over classes 0 to 2 to attention, and the
            // others add theirs to everyone. GameUtils.GetNumberOfVoters is called with -1 as its
            // last argument in both sums.
            for (int i = 0; i < 7; i++)
            {
                if (otsutstvie[i] >= 3)
                {
                    attention += GameUtils.GetNumberOfVoters(a, i, 0, -1);
                    attention += GameUtils.GetNumberOfVoters(a, i, 1, -1);
                    attention += GameUtils.GetNumberOfVoters(a, i, 2, -1);
                }
                else
                {
                    everyone += GameUtils.GetNumberOfVoters(a, i, 0, -1);
                    everyone += GameUtils.GetNumberOfVoters(a, i, 1, -1);
                    everyone += GameUtils.GetNumberOfVoters(a, i, 2, -1);
                }

            }

            // Succeeds at two thirds of the population. Example: a population of 900,000 sets the
            // bar at 594,000, and attention of 600,000 passes with percentfor 66.67 and
            // persentprotiv 33.33.
            if (attention >= percentattention * 66f / 100f)
            {
                percentfor = (float)attention / percentattention * 100.0f;
                persentprotiv = 100.0f - percentfor;
                // On success, minister 13 gets the Spravedlivyi value and modifies[193] gets the
                // player party + 1, so 0 can mean unset.
                a.ministers[13].value[(int)Minister.ValueEnum.Spravedlivyi] = 1;
                a.modifies[193] = (int)a.party + 1;
                return string.Format(LanguageManager.inst.event_text[6783], '\n', attention, everyone, percentfor, persentprotiv);
            }
            else
            {
                percentfor = (float)attention / percentattention * 100.0f;
                Debug.Log(percentfor);
                persentprotiv = 100.0f - percentfor;
                // On failure, the player loses 100 support in every region and every class slot up
                // to Regions.SupportSize.
                for (int i = 0; i < (int)Regions.ID.LENGTH; i++)
                {
                    for (int w = 0; w < Regions.SupportSize; w++)
                    {
                        a.regions[i].class_support[w].Remove((int)a.party, 100);
                    }

                }
                return string.Format(LanguageManager.inst.event_text[6784], '\n', attention, everyone, percentfor, persentprotiv);
            }
        }
        if (event_number == EVENT_GOD_POWER)
        {
            event_name = 6785;
            // Picks one region text from 2474 to 2478. Writing 12 to somethings[726] moves it off
            // the value 100 that GetEvent waits for.
            int s = UnityEngine.Random.Range(0, 5);
            a.somethings[726] = 12;
            return string.Format(LanguageManager.inst.event_text[6786], '\n', LanguageManager.inst.event_text[2474 + s]);
        }
        if (event_number == EVENT_LIBERARY)
        {
            event_name = 6787;
            // somethings[25] offsets the text index here, as in many branches below that choose
            // between text variants.
            return string.Format(LanguageManager.inst.event_text[6788], '\n', LanguageManager.inst.event_text[2201 + a.somethings[25]]);
        }
        if (event_number == EVENT_LIBERAL_UP)
        {
            if (a.modifies[195] != 10)
            {
                event_name = 6806 + a.modifies[195] - 1;
                a.somethings[728] = 90;
                // The third argument reads the chosen region's current ruling party through the
                // 2479 + party-index table.
                return string.Format(LanguageManager.inst.event_text[6812], '\n', LanguageManager.inst.event_text[2474 + a.modifies[195] - 1], LanguageManager.inst.event_text[2479 + a.regions[a.modifies[195] - 1].data[(int)Regions.Data.Party]]);
            }
            else
            {
                event_name = 6811;
                a.modifies[195] = 0;
                a.events_done[730] = false;
                return string.Format(LanguageManager.inst.event_text[6813], '\n');
            }

        }
        if (event_number == EVENT_ANTI_SMI)
        {
            event_name = 6816;
            // Raises money and admin by 350 and lowers data[0] by 500. It then removes 80 class 0
            // support in every region and adds 50 corruption wherever the player rules.
            a.parties[(int)a.party].money += 350;
            a.parties[(int)a.party].admin += 350;
            a.parties[(int)a.party].data[0] -= 500;
            for (int i = 0; i < (int)Regions.ID.LENGTH; i++)
            {
                a.regions[i].class_support[0].Remove((int)a.party, 80);
                if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                {
                    a.regions[i].class_data[(int)Regions.ClassData.Corruption] += 50;
                }
            }
            if (a.somethings[25] == 1)
            {
                // somethings[25] chooses the template, and the inserted line is event_text[6818 +
                // somethings[207]].
                return string.Format(LanguageManager.inst.event_text[6817], '\n', LanguageManager.inst.event_text[6818 + a.somethings[207]]);
            }
            else
            {
                return string.Format(LanguageManager.inst.event_text[6818], '\n', LanguageManager.inst.event_text[6818 + a.somethings[207]]);
            }

        }
        if (event_number == EVENT_ANTI_SMI_LIBERAL_UP)
        {
            event_name = 6825;
            // rodina is read before the check, so with the closing value 10 it is 9, but only the
            // first branch uses it. The second template also prints the region's ruling party when
            // it is not the player's.
            int rodina = a.modifies[196] - 1;
            if (a.modifies[196] != 10)
            {
                if (a.regions[rodina].data[(int)Regions.Data.Party] == (int)a.party)
                {
                    return string.Format(LanguageManager.inst.event_text[6826], '\n', LanguageManager.inst.event_text[2479 + (int)a.party], LanguageManager.inst.event_text[2474 + rodina]);
                }
                else
                {
                    return string.Format(LanguageManager.inst.event_text[6827], '\n', LanguageManager.inst.event_text[2479 + (int)a.party], LanguageManager.inst.event_text[2474 + rodina], LanguageManager.inst.event_text[2479 + a.regions[rodina].data[(int)Regions.Data.Party]]);
                }

            }
            else
            {
                a.modifies[196] = 0;
                return string.Format(LanguageManager.inst.event_text[6828], '\n', LanguageManager.inst.event_text[2479 + (int)a.party]);
            }

        }
        if (event_number == EVENT_ANTI_NAZ)
        {
            event_name = 6829;
            return string.Format(LanguageManager.inst.event_text[6830], '\n');
        }
        if (event_number == EVENT_NEED_WORK)
        {
            event_name = 6848;
            // The region comes from the ANTI_NAZ answer, stored as answer + 1. somethings[734] is
            // cleared so the event does not repeat. gosims picks one of six inserts, 1 to 6, from
            // text 6851 to 6856.
            int rodina = a.somethings[734] - 1;

            int gosims = UnityEngine.Random.Range(1, 7);
            a.somethings[734] = 0;
            // Regions 0 to 2, and region 4 without naz_men, take the first outcome: Nazi down 100,
            // Work down 70, Unrest up 50. Region 3, and region 4 with naz_men, take the second
            // outcome with the signs reversed, plus 150 corruption and Unrest down 250.
            if (rodina < 3 || (rodina == 4 && !a.regions[4].naz_men))
            {
                if (a.regions[rodina].naz_men)
                {
                    a.regions[rodina].data[(int)Regions.Data.AntiNazMen] -= 80;
                }
                a.regions[rodina].data[(int)Regions.Data.Nazi] -= 100;
                a.regions[rodina].class_data[(int)Regions.ClassData.Work] -= 70;
                a.regions[rodina].data[(int)Regions.Data.Unrest] += 50;
                return string.Format(LanguageManager.inst.event_text[6849], '\n', LanguageManager.inst.event_text[2474 + rodina],
                    LanguageManager.inst.event_text[6850 + gosims]);
            }
            else
            {
                a.regions[rodina].data[(int)Regions.Data.AntiNazMen] += 80;
                a.regions[rodina].data[(int)Regions.Data.Nazi] += 100;
                a.regions[rodina].class_data[(int)Regions.ClassData.Corruption] += 150;
                a.regions[rodina].data[(int)Regions.Data.Unrest] -= 250;
                return string.Format(LanguageManager.inst.event_text[6850], '\n', LanguageManager.inst.event_text[2474 + rodina],
                    LanguageManager.inst.event_text[6850 + gosims]);
            }
        }
        if (event_number == EVENT_TIME_NEED_WORK)
        {
            event_name = 6857;
            return string.Format(LanguageManager.inst.event_text[6858], '\n');
        }
        if (event_number == EVENT_NAZ_UP)
        {
            // Compares the player's weight with that of the party ruling the chosen region.
            // Deputies give 3 at 66 or more, 2 above 50 and 1 above 33. Ministers 0 to 4 give 3, 5
            // to 9 give 2 and 10 to 12 give 1, and each ruled region gives 1.
            int rodina = a.somethings[740] - 1;
            int npartmod = (int)a.party;
            int rodmod = a.regions[rodina].data[(int)Regions.Data.Party];
            a.somethings[740] = 0;
            int rodpart = 0;
            int mypart = 0;
            if (a.deputies[npartmod] >= 66)
            {
                mypart += 3;
            }
            else if (a.deputies[npartmod] > 50)
            {
                mypart += 2;
            }
            else if (a.deputies[npartmod] > 33)
            {
                mypart += 1;
            }
            if (a.deputies[rodmod] >= 66)
            {
                rodpart += 3;
            }

            else if (a.deputies[rodmod] > 50)
            {
                rodpart += 2;
            }

            else if (a.deputies[rodmod] > 33)
            {
                rodpart += 1;
            }


            // If the player also rules the region, rodmod equals npartmod and the first test takes
            // every match. rodpart then gets nothing from ministers or regions, only from
            // deputies.
            for (int i = 0; i < 13; i++)
            {
                if (a.ministers[i].owner == npartmod)
                {
                    if (i < 5)
                    {
                        mypart += 3;
                    }
                    else if (i < 10)
                    {
                        mypart += 2;
                    }
                    else
                    {
                        mypart += 1;
                    }
                }
                else if (a.ministers[i].owner == rodmod)
                {
                    if (i < 5)
                    {
                        rodpart += 3;
                    }
                    else if (i < 10)
                    {
                        rodpart += 2;
                    }
                    else
                    {
                        rodpart += 1;
                    }
                }
            }
            for (int i = 0; i < (int)Regions.ID.LENGTH; i++)
            {
                if (a.regions[i].data[(int)Regions.Data.Party] == npartmod)
                {
                    mypart += 1;
                }
                else if (a.regions[i].data[(int)Regions.Data.Party] == rodmod)
                {
                    rodpart += 1;
                }
            }

            // Ties go to the second branch. Example: mypart 9 against rodpart 9 costs 500 from
            // data[0], while 10 against 9 gives the region to GameUtils.GetMostPopularParty and
            // adds 200.
            if (mypart > rodpart)
            {
                event_name = 6866 + rodina;
                int parti = GameUtils.GetMostPopularParty(a, rodina);
                a.regions[rodina].data[(int)Regions.Data.Party] = parti;
                a.parties[(int)a.party].data[0] += 200;

                return string.Format(LanguageManager.inst.event_text[6871], '\n', LanguageManager.inst.event_text[2479 + npartmod], LanguageManager.inst.event_text[2479 + rodmod], LanguageManager.inst.event_text[2479 + parti], LanguageManager.inst.event_text[2007 + rodina]);
            }
            else
            {
                event_name = 6866 + rodina;
                a.parties[(int)a.party].data[0] -= 500;
                return string.Format(LanguageManager.inst.event_text[6872], '\n', LanguageManager.inst.event_text[2479 + npartmod], LanguageManager.inst.event_text[2479 + rodmod], LanguageManager.inst.event_text[2007 + rodina]);
            }
        }
        if (event_number == EVENT_ANSCHLUSS)
        {
            event_name = 6873;
            return LanguageManager.inst.event_text[6874];
        }
        if (event_number == EVENT_ANSCL_TIME)
        {
            if (a.modifies[199] != 10)
            {
                event_name = 6884;
                // Same region-chain shape as GIVE_POWER, with cooldown somethings[741] = 90. The
                // closing branch clears the cooldown and modifies[199] but leaves events_done
                // alone.
                a.somethings[741] = 90;
                return string.Format(LanguageManager.inst.event_text[6886], '\n', LanguageManager.inst.event_text[2474 + a.modifies[199] - 1]);
            }
            else
            {
                event_name = 6885;
                a.somethings[741] = 0;
                int rodina = a.modifies[199] - 1;
                a.modifies[199] = 0;
                return string.Format(LanguageManager.inst.event_text[6887], '\n', LanguageManager.inst.event_text[2474 + rodina]);
            }

        }
        if (event_number == EVENT_CZECH_YES)
        {
            event_name = 6888;
            return string.Format(LanguageManager.inst.event_text[6889], '\n');
        }
        if (event_number == EVENT_NATIONAL_RELIGION)
        {
            event_name = 6890;
            return string.Format(LanguageManager.inst.event_text[6891], '\n');
        }
        if (event_number == EVENT_WAR_IS_DONE)
        {
            event_name = 6952;
            // Clears modifies[201] so the value 10 that chose this event does not choose it again.
            a.modifies[201] = 0;
            return string.Format(LanguageManager.inst.event_text[6953], '\n');
        }
        if (event_number == EVENT_AL_CAPONE)
        {
            event_name = 6954;
            // Costs minister 2 500 work and 100 money, and writes 12 so the trigger value 100 no
            // longer holds. modifies[13] == 1 decides which country gains army and which loses
            // international standing, and which party data slot rises.
            a.ministers[2].rabota -= 500;
            a.ministers[2].have_money -= 100;
            a.somethings[748] = 12;
            if (a.modifies[13] == 1)
            {
                a.countries[1].data[(int)Countries.Data.International] -= 150;
                a.countries[0].data[(int)Countries.Data.Army] += 100;
                a.parties[(int)a.party].data[2] += 150;
                // The same five-way test on somethings[587] against modifies flags appears in
                // several results. On a match, this branch raises somethings[588] by 300 and the
                // other branch lowers it by 300.
                if (a.somethings[587] == 1 && a.modifies[10] == 2 ||
                    a.somethings[587] == 3 && a.modifies[12] == 1 ||
                    a.somethings[587] == 4 && a.modifies[13] == 1 ||
                    a.somethings[587] == 5 && a.modifies[14] == 1 ||
                    a.somethings[587] == 6)
                {
                    a.somethings[588] += 300;
                }
                return string.Format(LanguageManager.inst.event_text[6955], '\n');
            }
            else
            {
                if (a.somethings[587] == 1 && a.modifies[10] == 2 ||
                    a.somethings[587] == 3 && a.modifies[12] == 1 ||
                    a.somethings[587] == 4 && a.modifies[13] == 1 ||
                    a.somethings[587] == 5 && a.modifies[14] == 1 ||
                    a.somethings[587] == 6)
                {
                    a.somethings[588] -= 300;
                }
                a.countries[1].data[(int)Countries.Data.Army] += 100;
                a.countries[0].data[(int)Countries.Data.International] -= 150;
                a.parties[(int)a.party].data[1] += 150;
                return string.Format(LanguageManager.inst.event_text[6956], '\n');
            }
        }
        if (event_number == EVENT_AL_CAPONE_END)
        {
            event_name = 6970;
            // The index is 8961 minus the current year, so each later year picks the entry one
            // lower.
            return string.Format(LanguageManager.inst.event_text[6971], '\n', LanguageManager.inst.event_text[8961 - a.date.Year]);
        }
        if (event_number == EVENT_MITTE)
        {
            event_name = 6972;
            return string.Format(LanguageManager.inst.event_text[6973], LanguageManager.inst.event_text[2456]);
        }
        if (event_number == EVENT_PRESS)
        {
            // opp is the party slot stored by the MITTE result (somethings[750] - 100). vot gains
            // 1 for each post the player holds and loses 1 for each post opp holds. The posts are
            // ministers 0, 1, 3 and 4 to 9, and the president, plus comparisons on admin and
            // smi_popularity.
            int opp = a.somethings[750] - 100;
            int vot = 0;
            if (a.ministers[1].owner == (int)a.party)
            {
                vot += 1;
            }
            else if (a.ministers[1].owner == opp)
            {
                vot -= 1;
            }
            if (a.ministers[3].owner == (int)a.party)
            {
                vot += 1;
            }
            else if (a.ministers[3].owner == opp)
            {
                vot -= 1;
            }
            if (a.ministers[0].owner == (int)a.party)
            {
                vot += 1;
            }
            else if (a.ministers[0].owner == opp)
            {
                vot -= 1;
            }

            if (a.prez_num == (int)a.party)
            {
                vot += 1;
            }
            else if (a.prez_num == opp)
            {
                vot -= 1;
            }




            for (int i = 4; i < 10; i++)
            {
                if (a.ministers[i].owner == opp)
                {
                    vot -= 1;
                }
                else if (a.ministers[i].owner == (int)a.party)
                {
                    vot += 1;
                }
            }

            if (a.parties[(int)a.party].admin >= a.parties[opp].admin)
            {
                vot += 1;
            }
            else
            {
                vot -= 1;
            }

            if (a.parties[(int)a.party].smi_popularity)
            {
                vot += 1;
            }
            else if (a.parties[opp].smi_popularity)
            {
                vot -= 1;
            }
            // Writing 90 takes the value out of the range above 99, so GetEvent does not return
            // this event again.
            a.somethings[750] = 90;
            int choice = 0;
            // If opp is the party held in somethings[587], somethings[606] rises by 1 and
            // somethings[588] drops by 250 before the outcome is decided.
            if (a.somethings[587] == opp)
            {
                a.somethings[606] += 1;
                a.somethings[588] -= 250;
            }
            // vot must be 2 or more to win. A win takes 10% of opp's money with integer division,
            // so 1234 moves 123. A failed vote costs the player 1000 from data[0].
            if (vot > 1)
            {
                event_name = 6988;
                if (a.parties[opp].money >= 500)
                {
                    choice = a.parties[opp].money * 10 / 100;
                    a.parties[(int)a.party].money += (a.parties[opp].money * 10 / 100);
                    a.parties[opp].money -= (a.parties[opp].money * 10 / 100);
                    a.somethings[287] -= 250;
                    a.parties[(int)a.party].data[0] -= 350;
                    a.parties[(int)a.party].anti_actions += 1;
                    a.parties[opp].data[0] -= 350;

                    return string.Format(LanguageManager.inst.event_text[6990], '\n', LanguageManager.inst.event_text[2479 + opp], LanguageManager.inst.event_text[2479 + (int)a.party], choice);
                }
                else if (a.parties[opp].money < 500 && a.parties[opp].money > 0)
                {
                    // Below 500, 10% by integer division is small: 240 moves 24, and 9 or less
                    // moves 0. Here opp's data[0] drops by 500 rather than 350.
                    choice = a.parties[opp].money * 10 / 100;
                    a.parties[(int)a.party].money += (a.parties[opp].money * 10 / 100);
                    a.parties[opp].money -= (a.parties[opp].money * 10 / 100);
                    a.somethings[287] -= 250;
                    a.parties[(int)a.party].data[0] -= 350;
                    a.parties[opp].data[0] -= 500;
                    return string.Format(LanguageManager.inst.event_text[6990], '\n', LanguageManager.inst.event_text[2479 + opp], LanguageManager.inst.event_text[2479 + (int)a.party], choice);
                }
                else
                {
                    // With zero or negative money nothing moves. opp loses 1000 from data[0] and
                    // somethings[287] rises by 250.
                    a.parties[opp].data[0] -= 1000;
                    a.somethings[287] += 250;
                    return string.Format(LanguageManager.inst.event_text[6992], '\n', LanguageManager.inst.event_text[2479 + opp], LanguageManager.inst.event_text[2479 + (int)a.party]);
                }
            }
            else
            {
                event_name = 6989;
                a.somethings[287] -= 250;
                a.parties[(int)a.party].data[0] -= 1000;
                return string.Format(LanguageManager.inst.event_text[6991], '\n', LanguageManager.inst.event_text[2479 + opp], LanguageManager.inst.event_text[2479 + (int)a.party]);
            }
        }
        if (event_number == EVENT_INYA)
        {
            event_name = 6993;
            return string.Format(LanguageManager.inst.event_text[6994], LanguageManager.inst.event_text[2456]);
        }
        if (event_number == EVENT_INYA_END)
        {
            // rodina is the region from the answer to event 746. events_done[748] is reset so the
            // later check for 748 can pass.
            int rodina = a.modifies[204] - 1;
            event_name = 7008 + rodina;
            Debug.Log(rodina);
            a.events_done[748] = false;
            int vot = 0;

            // vot starts negative from the region's Work and class_data[8], one point for each
            // full 250, so 600 Work gives -2. Each listed post the player holds then adds 1.
            vot -= a.regions[rodina].class_data[(int)Regions.ClassData.Work] / 250;
            vot -= a.regions[rodina].class_data[8] / 250;
            if (a.ministers[1].owner == (int)a.party)
            {
                vot += 1;
            }
            if (a.ministers[3].owner == (int)a.party)
            {
                vot += 1;
            }
            if (a.ministers[0].owner == (int)a.party)
            {
                vot += 1;
            }
            if (a.ministers[12].owner == (int)a.party)
            {
                vot += 1;
            }
            if (a.ministers[11].owner == (int)a.party)
            {
                vot += 1;
            }
            if (a.prez_num == (int)a.party)
            {
                vot += 1;
            }
            if (a.parties[(int)a.party].admin > a.parties[a.regions[rodina].data[(int)Regions.Data.Party]].admin)
            {
                vot += 1;
            }
            else
            {
                vot += 1;
            }

            // If the region's ruling party is the one in somethings[587], the same bookkeeping as
            // in EVENT_PRESS applies: somethings[606] rises by 1 and somethings[588] falls by 250.
            if (a.somethings[587] == a.regions[rodina].data[(int)Regions.Data.Party])
            {
                a.somethings[606] += 1;
                a.somethings[588] -= 250;
            }
            // A win needs 2 or more. A loss also clears modifies[204], so the later check for 748,
            // which needs a value above 0, cannot fire.
            if (vot > 1)
            {

                a.parties[(int)a.party].data[0] -= 350;
                a.somethings[287] -= 250;
                return string.Format(LanguageManager.inst.event_text[7013], '\n', LanguageManager.inst.event_text[2479 + (int)a.party], LanguageManager.inst.event_text[2479 + a.regions[rodina].data[(int)Regions.Data.Party]], LanguageManager.inst.event_text[2474 + rodina]);

            }
            else
            {
                a.parties[(int)a.party].anti_actions += 1;
                a.parties[(int)a.party].data[0] -= 1000;
                a.somethings[287] -= 250;
                a.modifies[204] = 0;
                return string.Format(LanguageManager.inst.event_text[7014], '\n', LanguageManager.inst.event_text[2479 + (int)a.party], LanguageManager.inst.event_text[2479 + a.regions[rodina].data[(int)Regions.Data.Party]], LanguageManager.inst.event_text[2007 + rodina]);
            }


        }
        if (event_number == EVENT_INYA_FINALLY)
        {
            event_name = 7015;
            a.modifies[204] = 0;
            return string.Format(LanguageManager.inst.event_text[7016], LanguageManager.inst.event_text[2456]);
        }
        if (event_number == EVENT_AIRPLANE)
        {
            event_name = 7019;
            return string.Format(LanguageManager.inst.event_text[7020], LanguageManager.inst.event_text[2456]);
        }
        if (event_number == EVENT_LEAVE_MOROZ)
        {
            // While the somethings[753] timer (180 from the answer) is above 90, the opening text
            // shows. At 90 or below the chain closes: somethings[754], modifies[205] and
            // events_done[749] are cleared.
            if (a.somethings[753] > 90)
            {
                event_name = 7033;
                return string.Format(LanguageManager.inst.event_text[7035], '\n', LanguageManager.inst.event_text[2474 + a.modifies[205] - 1]);
            }
            else
            {
                event_name = 7034;
                a.somethings[754] = 0;
                int rodina = a.modifies[205] - 1;
                a.modifies[205] = 0;
                a.events_done[749] = false;
                return string.Format(LanguageManager.inst.event_text[7036], '\n', LanguageManager.inst.event_text[2474 + rodina]);
            }

        }
        if (event_number == EVENT_PLUSHCH)
        {
            event_name = 7037;
            return string.Format(LanguageManager.inst.event_text[7038], LanguageManager.inst.event_text[2456]);
        }
        if (event_number == EVENT_PLUSHCH_END)
        {
            // 150 is the value written by the answer, and this first pass lowers it to 90. A later
            // pass, reached once the value is at or below zero, clears the chain and resets
            // events_done[752].
            if (a.somethings[755] == 150)
            {
                event_name = 7049;
                a.somethings[755] = 90;
                return string.Format(LanguageManager.inst.event_text[7050], '\n', LanguageManager.inst.event_text[2474 + a.modifies[206] - 1]);

            }
            else
            {
                event_name = 7051;
                a.somethings[755] = 0;
                int rodina = a.modifies[206] - 1;
                a.modifies[206] = 0;
                a.events_done[752] = false;
                return string.Format(LanguageManager.inst.event_text[7052], '\n', LanguageManager.inst.event_text[2474 + rodina]);
            }
        }
        // From here down to the casino events, the branches only pick a title and a fixed body and
        // leave the GameState untouched. GetEvent's events_done guards decide whether they appear
        // again.
        if (event_number == EVENT_GEORGES_CARLIN)
        {
            event_name = 7053;
            return string.Format(LanguageManager.inst.event_text[7054], '\n');
        }
        if (event_number == EVENT_CASINO_BET)
        {
            event_name = 7055;
            return string.Format(LanguageManager.inst.event_text[7056], '\n');
        }
        if (event_number == EVENT_DICE_WIN)
        {
            event_name = 7057;
            return string.Format(LanguageManager.inst.event_text[7058], '\n');
        }
        if (event_number == EVENT_STEVEN_SEAGAL)
        {
            event_name = 7059;
            return string.Format(LanguageManager.inst.event_text[7060], '\n');
        }
        if (event_number == EVENT_STEVEN_SEAGAL_MEXICAN)
        {
            event_name = 7061;
            return string.Format(LanguageManager.inst.event_text[7062], '\n');
        }
        if (event_number == EVENT_HYSTERIA_OLYMPICS_ASK)
        {
            event_name = 7063;
            return string.Format(LanguageManager.inst.event_text[7064], '\n');
        }
        if (event_number == EVENT_HYSTERIA_OLYMPICS)
        {
            event_name = 7084;
            // somethings[756] is set to 1 by the fall-through path of the HYSTERIA_OLYMPICS_ASK
            // result and chooses between two bodies here.
            if (a.somethings[756] > 0)
            {
                return string.Format(LanguageManager.inst.event_text[7085], '\n');
            }
            else
            {
                return string.Format(LanguageManager.inst.event_text[7086], '\n');
            }
        }
        if (event_number == EVENT_GERMAN_FIGHT_VICTORY)
        {
            event_name = 7087;
            return string.Format(LanguageManager.inst.event_text[7088], '\n');
        }
        if (event_number == EVENT_SPY_CATCHER)
        {
            event_name = 7089;
            return string.Format(LanguageManager.inst.event_text[7090], '\n');
        }
        if (event_number == EVENT_CONSPIRACY_HONOUTED)
        {
            event_name = 7091;
            return string.Format(LanguageManager.inst.event_text[7092], '\n');
        }
        if (event_number == EVENT_WORLD_RELIGON_PROJECT_TWO)
        {
            event_name = 7093;
            return string.Format(LanguageManager.inst.event_text[7094], '\n');
        }
        if (event_number == EVENT_CONSPIRACY_HONOUTED_END)
        {
            event_name = 7095;
            return string.Format(LanguageManager.inst.event_text[7096], '\n');
        }
        if (event_number == EVENT_WORLD_RELIGON_PROJECT_TWO_END)
        {
            event_name = 7097;
            return string.Format(LanguageManager.inst.event_text[7098], '\n');
        }
        if (event_number == EVENT_WORLD_RELIGON_PROJECT_ONE)
        {
            event_name = 7099;
            return string.Format(LanguageManager.inst.event_text[7100], '\n');
        }
        if (event_number == EVENT_GASEL_CENTER)
        {
            event_name = 7101;
            return string.Format(LanguageManager.inst.event_text[7102], '\n');
        }
        if (event_number == EVENT_EDUCATIONAL_CENTER)
        {
            event_name = 7115;
            return string.Format(LanguageManager.inst.event_text[7116], '\n');
        }
        if (event_number == EVENT_KAZINO)
        {
            event_name = 7137;
            return string.Format(LanguageManager.inst.event_text[7138], '\n');
        }
        // Two events share one block. The AMEN path also writes 1 to somethings[795].
        if (event_number == EVENT_KAZINO_END_BET || event_number == EVENT_AMEN)
        {
            if (event_number == EVENT_AMEN)
            {
                event_name = 7924;
                a.somethings[795] = 1;
                return string.Format(LanguageManager.inst.event_text[7151], '\n');
            }
            else
            {
                event_name = 7150;
                return string.Format(LanguageManager.inst.event_text[7152], '\n');
            }

        }
        if (event_number == EVENT_FINAL_RESULTS)
        {
            event_name = 7952;
            // eventResults[24] picks the ending: below 3, exactly 3, or above 3.
            if (a.eventResults[24] < 3)
            {
                return LanguageManager.inst.event_text[7953];
            }
            else if (a.eventResults[24] == 3)
            {
                return LanguageManager.inst.event_text[7954];
            }
            else
            {
                return LanguageManager.inst.event_text[7955];
            }

        }
        if (event_number == EVENT_MILITANCE)
        {
            // Zeroing somethings[760] ends the selector, so the event shows once for each value
            // written there.
            a.somethings[760] = 0;
            event_name = 7153;
            return string.Format(LanguageManager.inst.event_text[7156], '\n', LanguageManager.inst.event_text[7153 + a.somethings[25]]);
        }
        if (event_number == EVENT_LUST)
        {
            // The result stored party + 1, so rodina is a party index and 2479 + rodina goes
            // through the party text table. Above 100 on the timer the opening text shows. The
            // closing pass clears modifies[210] and events_done[772].
            int rodina = a.modifies[210] - 1;
            if (a.modifies[210] > 0 && a.somethings[762] > 100)
            {
                event_name = 7188 + a.modifies[210] - 1;
                return string.Format(LanguageManager.inst.event_text[7195], '\n', LanguageManager.inst.event_text[2479 + rodina]);
            }
            else
            {
                a.modifies[210] = 0;
                event_name = 7196 + rodina;
                a.events_done[772] = false;
                return string.Format(LanguageManager.inst.event_text[7203], '\n', LanguageManager.inst.event_text[2479 + rodina]);
            }
        }
        if (event_number == EVENT_DICTATOR)
        {
            // Zeroes the somethings[761] selector. The party choice itself is made in the answers
            // that follow.
            a.somethings[761] = 0;
            event_name = 7204;
            return string.Format(LanguageManager.inst.event_text[7205], '\n', LanguageManager.inst.event_text[7153 + a.somethings[25]]);
        }
        if (event_number == EVENT_LOW_COSTS)
        {
            // Same two-stage shape as EVENT_LUST, using modifies[211] and timer somethings[763],
            // with text bases 7222 and 7230.
            int rodina = a.modifies[211] - 1;
            if (a.modifies[211] > 0 && a.somethings[763] > 100)
            {
                event_name = 7222 + a.modifies[211] - 1;
                return string.Format(LanguageManager.inst.event_text[7229], '\n', LanguageManager.inst.event_text[2479 + rodina]);
            }
            else
            {
                a.modifies[211] = 0;
                event_name = 7230 + rodina;
                a.events_done[774] = false;
                return string.Format(LanguageManager.inst.event_text[7237], '\n', LanguageManager.inst.event_text[2479 + rodina]);
            }

        }
        if (event_number == EVENT_BROTHERLY)
        {
            a.somethings[760] = 0;
            event_name = 7245;
            return string.Format(LanguageManager.inst.event_text[7246], '\n', LanguageManager.inst.event_text[7153 + a.somethings[25]]);
        }
        if (event_number == EVENT_SHIB_ACCUSATION)
        {

            // Like the two party-based chains above, but rodina is a region here (the BROTHERLY
            // answer), so its text comes from the 2474 region table.
            int rodina = a.modifies[212] - 1;
            if (a.modifies[212] > 0 && a.somethings[765] > 100)
            {
                event_name = 7262 + a.modifies[212] - 1;
                return string.Format(LanguageManager.inst.event_text[7267], '\n', LanguageManager.inst.event_text[2474 + rodina]);
            }
            else
            {
                a.modifies[212] = 0;
                event_name = 7268 + rodina;
                a.events_done[776] = false;
                return string.Format(LanguageManager.inst.event_text[7273], '\n', LanguageManager.inst.event_text[2474 + rodina]);
            }
        }
        if (event_number == EVENT_AMBASADOR_OLASHVILI)
        {
            a.somethings[761] = 0;
            // Writes 1 to somethings[766] and cuts faction 1's data[1] by 800. The player is then
            // scored: more than 66 deputies give 3, more than 50 give 2 and more than 33 give 1,
            // with 1 more for each ruled region and 4 if modifies[133] > 0.
            a.somethings[766] = 1;
            a.factions[1].data[1] -= 800;
            int vot = 0;
            if (a.deputies[(int)a.party] > 66)
            {
                vot += 3;
            }
            else if (a.deputies[(int)a.party] > 50)
            {
                vot += 2;
            }
            else if (a.deputies[(int)a.party] > 33)
            {
                vot += 1;
            }

            for (int i = 0; i < (int)Regions.ID.LENGTH; i++)
            {
                if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                {
                    vot += 1;
                }
            }

            for (int i = 0; i < a.ministers.Length; i++)
            {
                vot += 1;

            }
            if (a.modifies[133] > 0)
            {
                vot += 4;
            }
            // Above 12 the player takes minister 3. Otherwise the penalty in the player's regions
            // depends on the tier. With 66 or more deputies and minister 13 held, it is +200 per
            // class stat and -150 support. With the deputies alone it is +150 and -100. Otherwise
            // it is +100 and -50. data[0] drops by 400, 300 or 200 respectively.
            if (vot > 12)
            {
                event_name = 7274 + (int)a.party;
                a.ministers[3].owner = (int)a.party;
                return string.Format(LanguageManager.inst.event_text[7281], '\n', LanguageManager.inst.event_text[2479 + (int)a.party], LanguageManager.inst.event_text[2479 + a.ministers[3].owner]);
            }
            else
            {
                event_name = 7282 + (int)a.party;
                if (a.deputies[(int)a.party] >= 66 && a.ministers[13].owner == (int)a.party)
                {
                    for (int i = 0; i < (int)Regions.ID.LENGTH; i++)
                    {
                        if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                        {
                            a.regions[i].class_data[(int)Regions.ClassData.Corruption] += 200;
                            a.regions[i].class_data[(int)Regions.ClassData.Military] += 200;
                            a.regions[i].class_data[(int)Regions.ClassData.Work] += 200;
                            a.regions[i].class_support[0].Remove((int)a.party, 150);
                            a.regions[i].class_support[1].Remove((int)a.party, 150);
                            a.regions[i].class_support[2].Remove((int)a.party, 150);

                        }

                    }
                    a.parties[(int)a.party].data[0] -= 400;
                    return string.Format(LanguageManager.inst.event_text[7289], '\n', LanguageManager.inst.event_text[2479 + (int)a.party], LanguageManager.inst.event_text[2479 + a.ministers[3].owner]);
                }
                else if (a.deputies[(int)a.party] >= 66)
                {
                    for (int i = 0; i < (int)Regions.ID.LENGTH; i++)
                    {
                        if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                        {
                            a.regions[i].class_data[(int)Regions.ClassData.Corruption] += 150;
                            a.regions[i].class_data[(int)Regions.ClassData.Military] += 150;
                            a.regions[i].class_data[(int)Regions.ClassData.Work] += 150;
                            a.regions[i].class_support[0].Remove((int)a.party, 100);
                            a.regions[i].class_support[1].Remove((int)a.party, 100);
                            a.regions[i].class_support[2].Remove((int)a.party, 100);

                        }

                    }
                    a.parties[(int)a.party].data[0] -= 300;
                    return string.Format(LanguageManager.inst.event_text[7290], '\n', LanguageManager.inst.event_text[2479 + (int)a.party], LanguageManager.inst.event_text[2479 + a.ministers[3].owner]);
                }
                else
                {
                    for (int i = 0; i < (int)Regions.ID.LENGTH; i++)
                    {
                        if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                        {
                            a.regions[i].class_data[(int)Regions.ClassData.Corruption] += 100;
                            a.regions[i].class_data[(int)Regions.ClassData.Military] += 100;
                            a.regions[i].class_data[(int)Regions.ClassData.Work] += 100;
                            a.regions[i].class_support[0].Remove((int)a.party, 50);
                            a.regions[i].class_support[1].Remove((int)a.party, 50);
                            a.regions[i].class_support[2].Remove((int)a.party, 50);

                        }

                    }
                    a.parties[(int)a.party].data[0] -= 200;
                    return string.Format(LanguageManager.inst.event_text[7291], '\n', LanguageManager.inst.event_text[2479 + (int)a.party], LanguageManager.inst.event_text[2479 + a.ministers[3].owner]);
                }

            }

        }
        if (event_number == EVENT_FATHER)
        {
            // Writing 12 to somethings[767] starts the count that EVENT_MER waits for (1 to 8),
            // and events_done[779] is reset so that check can pass.
            a.somethings[767] = 12;
            a.factions[2].data[1] -= 800;
            a.events_done[779] = false;
            // The selector that led here decides whether the president or minister 0 is replaced;
            // the previous holder is saved in somethings[768] for the reversal, and a replaced
            // president leaves somethings[760] at -1 (free to all other readers) so EVENT_MER knows.
            if (a.somethings[760] > 0)
            {
                int predid = a.prez_num;
                a.somethings[768] = a.prez_num;
                a.somethings[760] = -1;
                event_name = 7292;
                // The new holder is the party with the most deputies. IndexOf returns the first
                // maximum, so on a tie the lower party index wins.
                a.prez_num = a.deputies.ToList().IndexOf(a.deputies.Max());
                return string.Format(LanguageManager.inst.event_text[7294], '\n', LanguageManager.inst.event_text[2479 + predid], LanguageManager.inst.event_text[2479 + a.prez_num]);

            }
            else
            {
                int pred = a.ministers[0].owner;
                a.somethings[768] = a.ministers[0].owner;
                event_name = 7293;
                a.somethings[761] = 0;
                a.ministers[0].owner = a.deputies.ToList().IndexOf(a.deputies.Max());
                return string.Format(LanguageManager.inst.event_text[7295], '\n', LanguageManager.inst.event_text[2479 + pred], LanguageManager.inst.event_text[2479 + a.ministers[0].owner]);
            }


        }
        if (event_number == EVENT_MER)
        {
            // Restores the holder saved by EVENT_FATHER in somethings[768]: the president when
            // EVENT_FATHER left somethings[760] at -1, otherwise minister 0.
            a.events_done[778] = false;
            if (a.somethings[760] < 0)
            {
                a.somethings[760] = 0;
                int predid = a.prez_num;
                a.prez_num = a.somethings[768];
                event_name = 7296;
                a.factions[2].data[1] -= 800;
                return string.Format(LanguageManager.inst.event_text[7298], '\n', LanguageManager.inst.event_text[2479 + predid], LanguageManager.inst.event_text[2479 + a.prez_num]);

            }
            else
            {
                a.somethings[761] = 0;
                int pred = a.ministers[0].owner;
                event_name = 7297;
                a.ministers[0].owner = a.somethings[768];
                return string.Format(LanguageManager.inst.event_text[7299], '\n', LanguageManager.inst.event_text[2479 + pred], LanguageManager.inst.event_text[2479 + a.ministers[0].owner]);
            }


        }
        if (event_number == EVENT_MONOGAMY)
        {

            // Only the player's own count is placed in the array before
            // GameUtils.PresidentialElectionsByParliament receives it by ref. The returned slot,
            // pred, is the new holder, and the seven counts read back afterwards are printed in
            // the body.
            int[] deputies = new int[7];
            deputies[(int)a.party] += a.deputies[(int)a.party];
            int pred = GameUtils.PresidentialElectionsByParliament(a, ref deputies, -99);
            a.somethings[770] = 12;
            Debug.Log("gay s0 =" + deputies[0]);
            Debug.Log("gays1 =" + deputies[1]);
            Debug.Log("gays2 =" + deputies[2]);
            Debug.Log("gays3 =" + deputies[3]);
            Debug.Log("gays4 =" + deputies[4]);
            Debug.Log("gays5 =" + deputies[5]);
            Debug.Log("gays6 =" + deputies[6]);
            a.factions[3].data[1] -= 800;
            // Which post changes depends on the selector that led here: a positive somethings[760]
            // means the president, otherwise minister 0 and the somethings[761] path.
            if (a.somethings[760] > 0)
            {
                a.somethings[760] = 0;
                event_name = 7300;
                a.prez_num = pred;
                return string.Format(LanguageManager.inst.event_text[7302], '\n', LanguageManager.inst.event_text[7304 + UnityEngine.Random.Range(0, 4)], LanguageManager.inst.event_text[2479 + a.prez_num]
                    , deputies[0], deputies[1], deputies[2], deputies[3], deputies[4], deputies[5], deputies[6]);

            }
            else
            {
                a.somethings[761] = 0;
                event_name = 7301;
                a.ministers[0].owner = pred;
                return string.Format(LanguageManager.inst.event_text[7303], '\n', LanguageManager.inst.event_text[7304 + UnityEngine.Random.Range(0, 4)], LanguageManager.inst.event_text[2479 + a.ministers[0].owner]
                    , deputies[0], deputies[1], deputies[2], deputies[3], deputies[4], deputies[5], deputies[6]);
            }
        }
        if (event_number == EVENT_GENDER)
        {
            a.somethings[760] = 0;
            event_name = 7308;
            return string.Format(LanguageManager.inst.event_text[7309], '\n', LanguageManager.inst.event_text[7153 + a.somethings[25]]);
        }
        if (event_number == EVENT_GENDER_END)
        {
            // Party-based like EVENT_LUST: rodina is the party index stored by the GENDER answer,
            // with timer somethings[771] and texts from the 2479 table.
            int rodina = a.modifies[213] - 1;
            if (a.modifies[213] > 0 && a.somethings[771] > 100)
            {
                event_name = 7347 + a.modifies[213] - 1;
                return string.Format(LanguageManager.inst.event_text[7361], '\n', LanguageManager.inst.event_text[2479 + rodina]);
            }
            else
            {
                a.modifies[213] = 0;
                event_name = 7354 + rodina;
                a.events_done[782] = false;
                return string.Format(LanguageManager.inst.event_text[7362], '\n', LanguageManager.inst.event_text[2479 + rodina]);
            }
        }



        if (event_number == EVENT_BROKEN)
        {
            a.somethings[761] = 0;
            event_name = 7363;
            return string.Format(LanguageManager.inst.event_text[7364], '\n', LanguageManager.inst.event_text[7153 + a.somethings[25]]);
        }
        if (event_number == EVENT_GOOD_DEED)
        {
            int rodina = a.somethings[773] - 1;
            // The support gain is (laws[15] + 1) × 30, plus 50 in a region the player rules.
            // laws[15] = 2 gives 90, or 140 in an owned region. The BROKEN answer list shows the
            // same figure divided by 10.
            int evention = (a.laws[15] + 1) * 30;
            int vot = 0;
            if (a.regions[rodina].data[(int)Regions.Data.Party] == (int)a.party)
            {
                vot += 50;
            }
            vot += evention;
            a.regions[rodina].class_support[0].Add((int)a.party, vot);
            a.somethings[773] = 0;
            event_name = 7372 + rodina;
            Debug.Log(rodina);
            return string.Format(LanguageManager.inst.event_text[7377], '\n', LanguageManager.inst.event_text[2474 + rodina], LanguageManager.inst.event_text[2479 + a.regions[rodina].data[(int)Regions.Data.Party]]);
        }
        if (event_number == EVENT_IMMIGRANTS)
        {
            int text = 0;
            // Picks one of three text pairs. The first covers party 0, conservative, and
            // nationalist with modifies[14] == 2. The second covers socialist, communist, and
            // nationalist with modifies[14] == 1. The third covers every other party, including
            // nationalist with any other flag value, and somethings[25] picks within the pair.
            if ((int)a.party == 0 || a.party == Party.conservative ||
                a.party == Party.nationalist && a.modifies[14] == 2)
            {
                text = 7380 + a.somethings[25];
            }
            else if (a.party == Party.socialist || a.party == Party.communist ||
                a.party == Party.nationalist && a.modifies[14] == 1)
            {
                text = 7382 + a.somethings[25];
            }
            else
            {
                text = 7384 + a.somethings[25];
            }
            a.somethings[760] = 0;
            event_name = 7379;
            return string.Format(LanguageManager.inst.event_text[7380], '\n', LanguageManager.inst.event_text[text]);

        }
        if (event_number == EVENT_MONETARY)
        {
            event_name = 7393;
            return string.Format(LanguageManager.inst.event_text[7394], '\n');
        }
        if (event_number == EVENT_NO_AVIASAMIT)
        {
            // Same three-way party split as the immigrants text, with its own text bases 7410,
            // 7412 and 7414.
            int text = 0;
            if ((int)a.party == 0 || a.party == Party.conservative ||
                a.party == Party.nationalist && a.modifies[14] == 2)
            {
                text = 7410 + a.somethings[25];
            }
            else if (a.party == Party.socialist || a.party == Party.communist ||
                a.party == Party.nationalist && a.modifies[14] == 1)
            {
                text = 7412 + a.somethings[25];
            }
            else
            {
                text = 7414 + a.somethings[25];
            }
            a.somethings[761] = 0;
            event_name = 7397;
            return string.Format(LanguageManager.inst.event_text[7398], '\n', LanguageManager.inst.event_text[text]);

        }
        if (event_number == EVENT_YES_AVIASAMIT)
        {
            event_name = 7417;
            a.somethings[760] = 0;
            return string.Format(LanguageManager.inst.event_text[7418], '\n');
        }
        if (event_number == EVENT_RASPUTIN)
        {
            // partmod is the party slot stored by the answer to event 788 (answer + 1), and
            // clearing somethings[777] and events_done[788] ends the trigger.
            int partmod = a.somethings[777] - 1;
            a.somethings[777] = 0;
            a.events_done[788] = false;


            int[] deputies = new int[8];

            // For each party the stake is deputies / 10, plus ministers 0 to 6 held, plus regions
            // ruled, all times 30. For example, 125 deputies, 2 ministers and 1 region give (12 +
            // 3) × 30 = 450.
            for (int i = 0; i < 7; i++)
            {
                if (a.prez_num == i)
                {
                    deputies[i] += 3;
                }
                deputies[i] = a.deputies[i] / 10;
                for (int j = 0; j < 7; j++)
                {
                    if (a.ministers[j].owner == i)
                    {
                        deputies[i] += 1;
                    }
                }
                for (int j = 0; j < (int)Regions.ID.LENGTH; j++)
                {
                    if (a.regions[j].data[(int)Regions.Data.Party] == i)
                    {
                        deputies[i] += 1;
                    }
                }

                deputies[i] = deputies[i] * 10 * 3;
            }
            // money is the target party's stake. It moves from that party to the player on a win.
            int money = deputies[partmod];
            int mypaty = 0;
            int corrupt = 0;
            // corrupt gathers the player's advantages: money, admin, ruled regions, ministers, and
            // 3 for the presidency. mypaty gathers the target's, with 1 for its presidency. Equal
            // totals count as a win for the player.
            if (a.parties[(int)a.party].money >= a.parties[partmod].money)
            {
                corrupt += 1;
            }
            else
            {
                mypaty += 1;
            }
            if (a.parties[(int)a.party].admin >= a.parties[partmod].admin)
            {
                corrupt += 1;
            }
            else
            {
                mypaty += 1;
            }
            for (int i = 0; i < (int)Regions.ID.LENGTH; i++)
            {
                if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                {
                    corrupt += 1;
                }
                else if (a.regions[i].data[(int)Regions.Data.Party] == partmod)
                {
                    mypaty += 1;
                }
            }
            for (int i = 0; i < (int)Minister.Type.LENGTH; i++)
            {
                if (a.ministers[i].owner == (int)a.party)
                {
                    corrupt += 1;
                }
                else if (a.ministers[i].owner == partmod)
                {
                    mypaty += 1;
                }
            }
            if (a.prez_num == (int)a.party)
            {
                corrupt += 3;
            }
            if (a.prez_num == partmod)
            {
                mypaty += 1;
            }
            event_name = 7431 + partmod;
            if (corrupt >= mypaty)
            {
                a.parties[(int)a.party].money += money;
                a.parties[partmod].money -= money;
                a.factions[6].data[4] += 50;
                return string.Format(LanguageManager.inst.event_text[7438], '\n', LanguageManager.inst.event_text[2479 + partmod], (money));
            }
            else
            {
                a.parties[(int)a.party].data[0] -= 400;
                a.factions[6].data[4] -= 50;
                return string.Format(LanguageManager.inst.event_text[7439], '\n', LanguageManager.inst.event_text[2479 + partmod], (money));
            }

        }
        if (event_number == EVENT_MORGAN_FLILS)
        {
            a.somethings[761] = 0;
            event_name = 7440;
            return string.Format(LanguageManager.inst.event_text[7441], '\n');
        }
        if (event_number == EVENT_STEAL_BRIEFCASE)
        {

            // The picked minister slot comes from somethings[777] - 1, and partmod is that
            // minister's current owner.
            int partmod = a.ministers[a.somethings[777] - 1].owner;
            int mininew = a.somethings[777] - 1;
            a.somethings[777] = 0;
            a.events_done[790] = false;


            int[] deputies = new int[(int)Minister.Type.LENGTH + 1];

            // The amount that can be taken from each minister is have_money / 5 below 600 and a
            // flat 200 otherwise, so 450 gives 90 and 599 gives 119.
            for (int i = 0; i < (int)Minister.Type.LENGTH; i++)
            {
                if (a.ministers[i].have_money < 600)
                {
                    deputies[i] = a.ministers[i].have_money / 5;
                }
                else
                {
                    deputies[i] = 200;
                }
            }
            int money = deputies[mininew];
            int mypaty = 0;
            int corrupt = 0;
            if (a.parties[(int)a.party].money >= a.parties[partmod].money)
            {
                corrupt += 1;
            }
            else
            {
                mypaty += 1;
            }
            if (a.parties[(int)a.party].admin >= a.parties[partmod].admin)
            {
                corrupt += 1;
            }
            else
            {
                mypaty += 1;
            }
            for (int i = 0; i < (int)Regions.ID.LENGTH; i++)
            {
                if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                {
                    corrupt += 1;
                }
                else if (a.regions[i].data[(int)Regions.Data.Party] == partmod)
                {
                    mypaty += 1;
                }
            }
            for (int i = 0; i < (int)Minister.Type.LENGTH; i++)
            {
                if (a.ministers[i].owner == (int)a.party)
                {
                    corrupt += 1;
                }
                else if (a.ministers[i].owner == partmod)
                {
                    mypaty += 1;
                }
            }
            if (a.prez_num == (int)a.party)
            {
                corrupt += 3;
            }
            if (a.prez_num == partmod)
            {
                mypaty += 1;
            }
            event_name = 7487;
            if (corrupt >= mypaty)
            {
                a.parties[(int)a.party].money += money;
                // On a win the player gains the amount and the minister loses the same amount. On
                // a loss, data[0] drops by 400 and faction 6's data[4] by 50.
                a.ministers[mininew].have_money -= deputies[mininew];
                a.factions[6].data[4] += 50;
                return string.Format(LanguageManager.inst.event_text[7488], '\n', LanguageManager.inst.event_text[7490 + mininew], (money));
            }
            else
            {
                a.parties[(int)a.party].data[0] -= 400;
                a.factions[6].data[4] -= 50;
                return string.Format(LanguageManager.inst.event_text[7489], '\n', LanguageManager.inst.event_text[7490 + mininew], (money));
            }

        }
        if (event_number == EVENT_SACHKOV)
        {
            event_name = 7531;
            return string.Format(LanguageManager.inst.event_text[7532], '\n');
        }
        if (event_number == EVENT_SACHKOV_END)
        {
            // select is the stored answer (0 to 2). Writing 12 takes the value out of the 1 to 3
            // range that GetEvent tests, which ends the follow-up.
            int select = a.somethings[779] - 1;
            a.somethings[779] = 12;
            a.events_done[792] = false;
            event_name = 7548;
            return string.Format(LanguageManager.inst.event_text[7549 + select], '\n', LanguageManager.inst.event_text[a.somethings[299]], LanguageManager.inst.event_text[7552 + UnityEngine.Random.Range(0, 5)]);
        }
        if (event_number == EVENT_LETTER_INYA_FOUND_ONE || event_number == EVENT_LETTER_INYA_FOUND_TWO)
        {
            event_name = 7600;
            // Writing 101 lets the next GetEventAnswers call raise the price in somethings[780]
            // once, since that call steps 101 down to 100.
            a.somethings[769] = 101;
            if (a.somethings[25] == 1)
            {
                // family[0].pred offsets the body text. The last letter answer and the protest
                // events raise it.
                return string.Format(LanguageManager.inst.event_text[7601 + a.family[0].pred], '\n');
            }
            else
            {
                return string.Format(LanguageManager.inst.event_text[7607 + a.family[0].pred], '\n');
            }
        }
        if (event_number == EVENT_PROTEST_ONE)
        {
            int rodina = 0;
            // somethings[781] counts picks of letter answer 1. Below 6, the protest hits the first
            // region the player rules, or region 0 if there is none. At 6 or more, the player
            // loses support in every ruled region, pred rises and the counter is set to 10.
            if (a.somethings[25] == 1)
            {
                event_name = 7696;
                if (a.somethings[781] < 6)
                {
                    for (int i = 0; i < (int)Regions.ID.LENGTH; i++)
                    {
                        if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                        {
                            rodina = i;
                            break;
                        }
                    }
                    a.regions[rodina].class_data[(int)Regions.ClassData.Corruption] += 50;
                    a.regions[rodina].class_data[(int)Regions.ClassData.Military] += 30;
                    return string.Format(LanguageManager.inst.event_text[7697], '\n', LanguageManager.inst.event_text[7698 + UnityEngine.Random.Range(0, 5)],
                        LanguageManager.inst.event_text[a.family[0].name + 145], LanguageManager.inst.event_text[7474 + rodina], LanguageManager.inst.event_text[2479 + (int)a.party]);
                }
                else
                {
                    a.family[0].pred += 1;
                    for (int i = 0; i < (int)Regions.ID.LENGTH; i++)
                    {
                        if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                        {
                            a.regions[i].class_support[0].Remove((int)a.party, 50);
                            a.regions[i].class_support[1].Remove((int)a.party, 30);
                        }
                        a.somethings[781] = 10;
                    }
                    return string.Format(LanguageManager.inst.event_text[7724]);
                }
            }
            else
            {
                event_name = 7727;
                if (a.somethings[781] < 6)
                {
                    for (int i = 0; i < (int)Regions.ID.LENGTH; i++)
                    {
                        if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                        {
                            rodina = i;
                            break;
                        }
                    }
                    a.regions[rodina].data[4] += 50;
                    a.regions[rodina].data[(int)Regions.Data.Unrest] += 50;
                    return string.Format(LanguageManager.inst.event_text[7725], '\n', LanguageManager.inst.event_text[7698 + UnityEngine.Random.Range(0, 5)],
                        LanguageManager.inst.event_text[a.family[0].name + 145], LanguageManager.inst.event_text[7474 + rodina], LanguageManager.inst.event_text[2479 + (int)a.party]);
                }
                else
                {
                    a.family[0].pred += 1;
                    for (int i = 0; i < (int)Regions.ID.LENGTH; i++)
                    {
                        if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                        {
                            a.regions[i].class_support[0].Remove((int)a.party, 50);
                            a.regions[i].class_support[1].Remove((int)a.party, 30);
                        }
                        a.somethings[781] = 10;
                    }
                    return string.Format(LanguageManager.inst.event_text[7726], LanguageManager.inst.event_text[2479 + (int)a.party], LanguageManager.inst.event_text[7698 + UnityEngine.Random.Range(0, 5)]);
                }
            }
        }
        if (event_number == EVENT_PROTEST_TWO)
        {
            if (a.somethings[25] == 1)
            {
                event_name = 7728;
                // somethings[782] counts picks of letter answer 2. At 5 or more, support drops in
                // every region, a faction's relation to the player drops by 400, pred rises and
                // the counter becomes 10.
                if (a.somethings[782] < 5)
                {
                    return string.Format(LanguageManager.inst.event_text[7729], '\n', LanguageManager.inst.event_text[a.family[0].name + 145],
                        LanguageManager.inst.event_text[2479 + (int)a.party]);
                }
                else
                {
                    a.family[0].pred += 1;
                    for (int i = 0; i < (int)Regions.ID.LENGTH; i++)
                    {
                        a.regions[i].class_support[0].Remove((int)a.party, 50);
                        a.regions[i].class_support[1].Remove((int)a.party, 30);
                    }
                    a.somethings[782] = 10;
                    a.factions[4].rel[(int)a.party] -= 400;
                    return string.Format(LanguageManager.inst.event_text[7730], '\n', LanguageManager.inst.event_text[a.family[0].name + 145],
                        LanguageManager.inst.event_text[2479 + (int)a.party]);
                }
            }
            else
            {
                event_name = 7731;
                if (a.somethings[782] < 5)
                {
                    return string.Format(LanguageManager.inst.event_text[7732], '\n', LanguageManager.inst.event_text[a.family[0].name + 154],
                        LanguageManager.inst.event_text[2479 + (int)a.party]);
                }
                else
                {
                    a.family[0].pred += 1;
                    for (int i = 0; i < (int)Regions.ID.LENGTH; i++)
                    {
                        a.regions[i].class_support[0].Remove((int)a.party, 50);
                        a.somethings[782] = 10;
                    }
                    a.factions[1].rel[(int)a.party] -= 400;
                    return string.Format(LanguageManager.inst.event_text[7733], '\n', LanguageManager.inst.event_text[a.family[0].name + 154],
                        LanguageManager.inst.event_text[2479 + (int)a.party]);
                }
            }
        }
        if (event_number == EVENT_DIEBOLD)
        {
            event_name = 7755;
            int id_rodi = -1;
            // id_rodi is 0 when the month equals family[0].dn_m, the day is at least dn_d - 7 and
            // dr is false. Otherwise member 1 is used and the body also prints member 2's name.
            if ((a.date.Day >= a.family[0].dn_d - 7) && (a.date.Month == a.family[0].dn_m) && !a.family[0].dr)
            {
                id_rodi = 0;
            }
            else
            {
                id_rodi = 1;
            }
            if (id_rodi == 0)
            {
                return string.Format(LanguageManager.inst.event_text[7797], '\n', LanguageManager.inst.event_text[a.family[id_rodi].name + 197],
                    LanguageManager.inst.event_text[7798 + a.somethings[25]], LanguageManager.inst.gui_text[a.family[id_rodi].dn_m + 2017],
                    a.family[id_rodi].dn_d, a.family[id_rodi].years + 1);
            }
            else
            {
                return string.Format(LanguageManager.inst.event_text[7798], '\n', LanguageManager.inst.event_text[a.family[id_rodi].name + 197],
                    LanguageManager.inst.event_text[a.family[id_rodi + 1].name + 197],
                    LanguageManager.inst.event_text[7798 + a.somethings[25]], LanguageManager.inst.gui_text[a.family[id_rodi].dn_m + 2017],
                    a.family[id_rodi].dn_d, a.family[id_rodi].years + 1);
            }
        }
        if (event_number == EVENT_HAYK)
        {
            event_name = 7801;
            // This text step and the next two read nothing but somethings[25] to pick the inserted
            // line from 7798 onward.
            return string.Format(LanguageManager.inst.event_text[7802], '\n', LanguageManager.inst.event_text[7798 + a.somethings[25]]);
        }
        if (event_number == EVENT_TAXES)
        {
            event_name = 7828;
            return string.Format(LanguageManager.inst.event_text[7829], '\n', LanguageManager.inst.event_text[7798 + a.somethings[25]]);
        }
        if (event_number == EVENT_TAXES_SCALE)
        {
            event_name = 7839;
            // The body index moves with somethings[788]: 0 gives 7839 and 1 gives 7840.
            return string.Format(LanguageManager.inst.event_text[7839 + a.somethings[788]], '\n', LanguageManager.inst.event_text[7798 + a.somethings[25]]);
        }
        if (event_number == EVENT_UPGRADE)
        {
            event_name = 7870;
            int select = 0;
            int koordinata = 0;
            int kza = 0;
            // select and koordinata use the same test. They take the first slot, somethings[786],
            // while somethings[789] is not positive and [786] is set, and the second slot, [787],
            // otherwise. The cost is 15 for value 9, 10 below 4, and 25 otherwise.
            if (a.somethings[789] <= 0 && a.somethings[786] > 0)
            {
                select = 0;
            }
            else
            {
                select = 1;
            }
            if (a.somethings[789] <= 0 && a.somethings[786] > 0)
            {
                koordinata = a.somethings[786];
            }
            else
            {
                koordinata = a.somethings[787];
            }

            if (koordinata == 9)
            {
                kza = 15;
            }
            else if (koordinata < 4)
            {
                kza = 10;
            }
            else
            {
                kza = 25;
            }
            return string.Format(LanguageManager.inst.event_text[7871], '\n', LanguageManager.inst.event_text[7798 + a.somethings[25]], LanguageManager.inst.gui_text[2129 + a.somethings[786 + select]], LanguageManager.inst.event_text[7872 + select], kza);
        }
        // Any number without a branch above gets title 0 and the generic body event_text[1].
        event_name = 0;
        return LanguageManager.inst.event_text[1];
    }



    /// <summary>
    /// Fills answers and opis for event_number, both starting as six empty slots. A positive entry
    /// is an event_text index for a selectable choice, and a negative entry is a negated index used
    /// where the choice's condition fails. Some events replace both arrays with 8, 9, 11 or 15
    /// slots. answers is ref, so the caller receives the new array and must not assume six entries.
    /// The array position is what GetEventResultAndProcessIt receives as answer.
    /// </summary>
    public static void GetEventAnswers(GameState a, int event_number, ref int[] answers, out string[] opis)
    {
        opis = new string[6];
        // The caller's array must have at least six elements, because these writes happen before
        // any event replaces it.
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

        if (event_number == EVENT_CHOICE)
        {
            // The same cost description is built for all five region slots; only the choice codes
            // differ.
            for (int i = 0; i < 5; i++)
            {
                opis[i] = string.Format("{1}: - 15{0}{2}: - 50{0}{3}{0}{4}{0}{5}{0}{6}", '\n',
                    LanguageManager.inst.event_text[6214], LanguageManager.inst.event_text[2834], LanguageManager.inst.event_text[6712], LanguageManager.inst.event_text[6713],
                    LanguageManager.inst.event_text[6714], LanguageManager.inst.event_text[6715]);
            }
            // Two passes. Regions whose party is not 0 get the negated text 6705 + that party, and
            // regions with party 0 get 6700 + i. The last slot, 6716, is treated by the result as
            // out of range (answer 5) and only clears the trigger.
            for (int i = 0; i < 5; i++)
            {
                if (a.regions[i].data[(int)Regions.Data.Party] != 0)
                {
                    answers[i] = -1 * (6705 + a.regions[i].data[(int)Regions.Data.Party]);
                }
            }
            for (int i = 0; i < 5; i++)
            {
                if (a.regions[i].data[(int)Regions.Data.Party] == 0)
                {
                    answers[i] = 6700 + i;
                }
            }
            answers[5] = 6716;
        }
        else if (event_number == EVENT_FINAL_BETA_KROLIKOV)
        {
            answers[0] = 7962;
            // The three foreign-policy choices share one test. When it fails, each of them gets
            // -7931, and choice 0 stays open.
            if (GameUtils.CanChooseInForeignEvents(a))
            {
                answers[1] = 7963;
            }
            else
            {
                answers[1] = -7931;
            }
            if (GameUtils.CanChooseInForeignEvents(a))
            {
                answers[2] = 7964;
            }
            else
            {
                answers[2] = -7931;
            }
            if (GameUtils.CanChooseInForeignEvents(a))
            {
                answers[3] = 7965;
            }
            else
            {
                answers[3] = -7931;
            }
        }
        else if (event_number == EVENT_CZECH_CRISIS)
        {
            answers[0] = 7972;
            answers[1] = 7973;
            answers[2] = 7974;
        }
        else if (event_number == EVENT_POLAND_CZECH_APART)
        {
            answers[0] = 7992;
            answers[1] = 7993;
            answers[2] = 7994;
        }
        else if (event_number == EVENT_SLOVAKIA_AID)
        {
            answers[0] = 8000;
            answers[1] = 8001;
            answers[2] = 8002;
            // The fourth choice is written as a negative value unconditionally.
            answers[3] = -8003;
        }
        else if (event_number == EVENT_WAITING)
        {
            for (int i = 0; i < 3; i++)
            {
                opis[i] = string.Format("{1}: - 15{0}{2}: - 25{0}{3}{0}{4}{0}{5}{0}{6}", '\n',
                    LanguageManager.inst.event_text[6214], LanguageManager.inst.event_text[2834], LanguageManager.inst.event_text[6712], LanguageManager.inst.event_text[6739],
                    LanguageManager.inst.event_text[6740], LanguageManager.inst.event_text[6741]);
            }
            // The three slots stand for regions BYV, SEVER and YUG in that order, and the result
            // maps answers 0, 1 and 2 to 2, 4 and 5. A slot opens only when the player rules that
            // region and it has naz_men. YUG without naz_men gets -6743 instead of the party text.
            if (a.regions[(int)Regions.ID.BYV].data[(int)Regions.Data.Party] == (int)a.party && a.regions[(int)Regions.ID.BYV].naz_men)
            {
                answers[0] = 6735;
            }
            else
            {
                answers[0] = -1 * (6705 + a.regions[(int)Regions.ID.BYV].data[(int)Regions.Data.Party]);
            }

            if (a.regions[(int)Regions.ID.SEVER].data[(int)Regions.Data.Party] == (int)a.party && a.regions[(int)Regions.ID.SEVER].naz_men)
            {
                answers[1] = 6735;
            }
            else
            {
                answers[1] = -1 * (6705 + a.regions[(int)Regions.ID.SEVER].data[(int)Regions.Data.Party]);
            }

            if (a.regions[(int)Regions.ID.YUG].data[(int)Regions.Data.Party] == (int)a.party && a.regions[(int)Regions.ID.YUG].naz_men)
            {
                answers[2] = 6735;
            }
            else if (!a.regions[(int)Regions.ID.YUG].naz_men)
            {
                answers[2] = -6743;
            }
            else
            {
                answers[2] = -1 * (6705 + a.regions[(int)Regions.ID.YUG].data[(int)Regions.Data.Party]);
            }
            answers[3] = 6716;


        }
        else if (event_number == EVENT_RULING)
        {
            for (int i = 0; i < 5; i++)
            {
                opis[i] = string.Format("{1}: - 25{0}{2}: - 45{0}{3}{0}{4}{0}{5}{0}{6}", '\n',
                    LanguageManager.inst.event_text[6214], LanguageManager.inst.event_text[2834], LanguageManager.inst.event_text[6712], LanguageManager.inst.event_text[6760],
                    LanguageManager.inst.event_text[6761], LanguageManager.inst.event_text[6762]);
            }
            // Same layout as EVENT_CHOICE, with the open codes starting at 6754.
            for (int i = 0; i < 5; i++)
            {
                if (a.regions[i].data[(int)Regions.Data.Party] != 0)
                {
                    answers[i] = -1 * (6705 + a.regions[i].data[(int)Regions.Data.Party]);
                }
            }
            for (int i = 0; i < 5; i++)
            {
                if (a.regions[i].data[(int)Regions.Data.Party] == 0)
                {
                    answers[i] = 6754 + i;
                }
            }
            answers[5] = 6716;
        }

        else if (event_number == EVENT_LIBERARY)
        {
            for (int i = 0; i < 5; i++)
            {
                // Format argument {9} is the ruling party of region i from the 2479 table. The
                // rest are fixed labels and costs.
                opis[i] = string.Format("{1}: - 25{0}{2}: - 30{0}{7}: - 25{0}{3}{0}{4}{0}{5}{0}{6}{0}{8}: {9}", '\n',
                    LanguageManager.inst.event_text[6214], LanguageManager.inst.event_text[2809], LanguageManager.inst.event_text[6712], LanguageManager.inst.event_text[6789],
                    LanguageManager.inst.event_text[6790], LanguageManager.inst.event_text[6791], LanguageManager.inst.event_text[3362], LanguageManager.inst.event_text[6792],
                    LanguageManager.inst.event_text[2479 + a.regions[i].data[(int)Regions.Data.Party]]);
            }

            // A slot is open (6798 + i) when the region belongs to another party outside 1 to 3.
            // The player's own region gets -(6793 + i), and a region held by parties 1 to 3 gets
            // -6804.
            for (int i = 0; i < 5; i++)
            {
                if (a.regions[i].data[(int)Regions.Data.Party] != (int)a.party && (a.regions[i].data[(int)Regions.Data.Party] < 1 || a.regions[i].data[(int)Regions.Data.Party] > 3))
                {
                    answers[i] = 6798 + i;
                }
                else if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                {
                    answers[i] = -1 * (6793 + i);
                }
                else
                {
                    answers[i] = -6804;
                }
            }
            answers[5] = 6716;
        }
        else if (event_number == EVENT_ANTI_NAZ)
        {
            // Only slot 1's format contains {4}; the formats for slots 0, 2, 3 and 4 leave that
            // argument out.
            opis[0] = string.Format("{1}: - 25{0}{2}: - 50{0}{3}{0}{5}{0}{6}{0}{7}", '\n',
                LanguageManager.inst.event_text[6836], LanguageManager.inst.event_text[6837], LanguageManager.inst.event_text[6838], LanguageManager.inst.event_text[6839],
                LanguageManager.inst.event_text[6840], LanguageManager.inst.event_text[6841], LanguageManager.inst.event_text[6842]);
            opis[1] = string.Format("{1}: - 25{0}{2}: - 50{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}", '\n',
                LanguageManager.inst.event_text[6836], LanguageManager.inst.event_text[6837], LanguageManager.inst.event_text[6838], LanguageManager.inst.event_text[6839],
                LanguageManager.inst.event_text[6840], LanguageManager.inst.event_text[6841], LanguageManager.inst.event_text[6842]);
            opis[2] = string.Format("{1}: - 25{0}{2}: - 50{0}{3}{0}{5}{0}{6}{0}{7}", '\n',
                LanguageManager.inst.event_text[6836], LanguageManager.inst.event_text[6837], LanguageManager.inst.event_text[6838], LanguageManager.inst.event_text[6839],
                LanguageManager.inst.event_text[6840], LanguageManager.inst.event_text[6841], LanguageManager.inst.event_text[6842]);
            opis[3] = string.Format("{1}: - 25{0}{2}: - 50{0}{3}{0}{5}{0}{6}{0}{7}", '\n',
                LanguageManager.inst.event_text[6836], LanguageManager.inst.event_text[6837], LanguageManager.inst.event_text[6838], LanguageManager.inst.event_text[6843],
                LanguageManager.inst.event_text[6844], LanguageManager.inst.event_text[6845], LanguageManager.inst.event_text[6846]);
            // Slot 4 uses the second set of lines, 6843 to 6846, when region YUG has naz_men, and
            // otherwise the same lines as slots 0 and 2.
            if (a.regions[(int)Regions.ID.YUG].naz_men)
            {
                opis[4] = string.Format("{1}: - 25{0}{2}: - 50{0}{3}{0}{5}{0}{6}{0}{7}", '\n',
                LanguageManager.inst.event_text[6836], LanguageManager.inst.event_text[6837], LanguageManager.inst.event_text[6838], LanguageManager.inst.event_text[6843],
                LanguageManager.inst.event_text[6844], LanguageManager.inst.event_text[6845], LanguageManager.inst.event_text[6846]);
            }
            else
            {
                opis[4] = string.Format("{1}: - 25{0}{2}: - 50{0}{3}{0}{5}{0}{6}{0}{7}", '\n',
                LanguageManager.inst.event_text[6836], LanguageManager.inst.event_text[6837], LanguageManager.inst.event_text[6838], LanguageManager.inst.event_text[6839],
                LanguageManager.inst.event_text[6840], LanguageManager.inst.event_text[6841], LanguageManager.inst.event_text[6842]);
            }
            // All five region slots are open. The result stores the answer + 1 in somethings[734]
            // for EVENT_NEED_WORK.
            for (int i = 0; i < 5; i++)
            {
                answers[i] = 6831 + i;
            }
            answers[5] = 6716;


        }
        else if (event_number == EVENT_TIME_NEED_WORK)
        {
            for (int i = 0; i < 5; i++)
            {
                opis[i] = string.Format("{1}: - 150{0}{2}: - 75{0}{3}: {4}", '\n',
                    LanguageManager.inst.event_text[4859], LanguageManager.inst.event_text[6864], LanguageManager.inst.event_text[6792],
                    LanguageManager.inst.event_text[2479 + a.regions[i].data[(int)Regions.Data.Party]]);
            }
            // Regions the player rules are blocked with -(6793 + i), and the rest open as 6859 +
            // i. The two loops never touch the same slot.
            for (int i = 0; i < 5; i++)
            {
                if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                {
                    answers[i] = -1 * (6793 + i);
                }
            }
            for (int i = 0; i < 5; i++)
            {
                if (a.regions[i].data[(int)Regions.Data.Party] != (int)a.party)
                {
                    answers[i] = 6859 + i;
                }
            }
            answers[5] = 6716;
        }
        else if (event_number == EVENT_ANSCHLUSS)
        {
            for (int i = 0; i < 5; i++)
            {
                opis[i] = string.Format("{1}: - 15{0}{2}: - 50{0}{3}{0}{4}{0}{5}{6}{0}{7}: {8}", '\n',
                    LanguageManager.inst.event_text[6214], LanguageManager.inst.event_text[2834], LanguageManager.inst.event_text[6712], LanguageManager.inst.event_text[6880],
                    LanguageManager.inst.event_text[6881], LanguageManager.inst.event_text[6882], LanguageManager.inst.event_text[6792], LanguageManager.inst.event_text[2479 + a.regions[i].data[(int)Regions.Data.Party]]);
            }
            // Regions ruled by party 4 are blocked, and the others open as 6875 + i.
            for (int i = 0; i < 5; i++)
            {
                if (a.regions[i].data[(int)Regions.Data.Party] == 4)
                {
                    answers[i] = -1 * (6793 + i);
                }
            }
            for (int i = 0; i < 5; i++)
            {
                if (a.regions[i].data[(int)Regions.Data.Party] != 4)
                {
                    answers[i] = 6875 + i;
                }
            }
            answers[5] = 6716;
        }
        else if (event_number == EVENT_NATIONAL_RELIGION)
        {
            // Both arrays are replaced with nine slots: eight factions plus the closing entry at
            // index 8. debet and opis are built for factions 0 to 7, and opis[8] stays null.
            opis = new string[9];
            answers = new int[9];
            string[] debet = new string[9];
            // fuflo counts how many of the first five regions the player rules. The description
            // shows fuflo × 5, so 3 regions show 15.
            int fuflo = 0;
            for (int i = 0; i < 5; i++)
            {
                if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                {
                    fuflo++;
                }
            }
            for (int i = 0; i < 8; i++)
            {
                debet[i] = string.Format("{1}: - 5%{0}{2}: - 5%{0}{3}: - 5.0{0}{4}: {5}", '\n',
                    LanguageManager.inst.event_text[6919], LanguageManager.inst.event_text[6920], LanguageManager.inst.event_text[6921], LanguageManager.inst.event_text[6922],
                    LanguageManager.inst.event_text[2479 + a.factions[i].ally]);
            }

            for (int i = 0; i < 8; i++)
            {
                opis[i] = string.Format("{1}: - 15{0}{2}: - 50{0}{3}: {0}{4}: - {5}{0}{6}{0}{7}", '\n',
                    LanguageManager.inst.event_text[6214], LanguageManager.inst.event_text[2834], LanguageManager.inst.event_text[6908],
                    LanguageManager.inst.event_text[6909 + i], fuflo * 5, LanguageManager.inst.event_text[6917], debet[i]);
            }
            // Order matters here. A faction allied to the player is blocked with -(6900 + i), and
            // then any faction with data[4] at or below 150 is blocked with -(6923 + i),
            // overriding both earlier values. Slot 3 is blocked again with -6222 when
            // somethings[554] is not positive.
            for (int i = 0; i < 8; i++)
            {
                if (a.factions[i].ally != (int)a.party)
                {
                    answers[i] = 6892 + i;
                }
                else
                {
                    answers[i] = -1 * (6900 + i);
                }
                if (a.factions[i].data[4] <= 150)
                {
                    answers[i] = -1 * (6923 + i);
                }
            }

            if (a.somethings[554] <= 0)
            {
                answers[3] = -6222;
            }
            answers[8] = 6716;

        }
        else if (event_number == EVENT_MITTE)
        {
            // Format argument {6}, text 7503, is printed first, and {5} is party i's money. Slot 5
            // describes party 6, matching the result, which stores 106 for that answer so
            // EVENT_PRESS reads opp = 6.
            for (int i = 0; i < 5; i++)
            {
                opis[i] = string.Format("{6}{0}{1}: - 35.0{0}{2}: - 25.0{0}{3}{0}{4}: {5}", '\n',
                    LanguageManager.inst.event_text[6214], LanguageManager.inst.event_text[6504], LanguageManager.inst.event_text[6980],
                     LanguageManager.inst.event_text[6981 + i], a.parties[i].money, LanguageManager.inst.event_text[7503]);
            }
            opis[5] = string.Format("{6}{0}{1}: - 35.0{0}{2}: - 25.0{0}{3}{0}{4}{0}: {5}", '\n',
                    LanguageManager.inst.event_text[6214], LanguageManager.inst.event_text[6504], LanguageManager.inst.event_text[6980],
                     LanguageManager.inst.event_text[6986], a.parties[6].money, LanguageManager.inst.event_text[7503]);
            for (int i = 0; i < 6; i++)
            {
                answers[i] = 6974 + i;
            }
            // Slots 0 to 4 are blocked with -(4648 + i) when modifies[120 + i] is positive. Slot 5
            // instead becomes 4654 when modifies[126] is 1.
            for (int i = 0; i < 5; i++)
            {
                if (a.modifies[120 + i] > 0)
                {
                    answers[i] = -1 * (4648 + i);
                }
            }
            if (a.modifies[126] == 1)
            {
                answers[5] = 4654;
            }
        }
        else if (event_number == EVENT_INYA)
        {
            for (int i = 0; i < 5; i++)
            {
                if (a.modifies[14] == 1)
                {
                    opis[i] = string.Format("{7}{0}{1}: - 35.0{0}{2}: - 25.0{0}{3}{0}{4}{0}{5}: {6}", '\n',
                    LanguageManager.inst.event_text[6214], LanguageManager.inst.event_text[6504], LanguageManager.inst.event_text[6712], LanguageManager.inst.event_text[7005],
                     LanguageManager.inst.event_text[6792], LanguageManager.inst.event_text[2479 + a.regions[i].data[(int)Regions.Data.Party]],
                     LanguageManager.inst.event_text[6712]);
                }
                else
                {
                    opis[i] = string.Format("{7}{0}{1}: - 35.0{0}{2}: - 25.0{0}{3}{0}{4}{0}{5}: {6}", '\n',
                    LanguageManager.inst.event_text[6214], LanguageManager.inst.event_text[6504], LanguageManager.inst.event_text[6712], LanguageManager.inst.event_text[7006],
                     LanguageManager.inst.event_text[6792], LanguageManager.inst.event_text[2479 + a.regions[i].data[(int)Regions.Data.Party]],
                     LanguageManager.inst.event_text[6712]);
                }

            }
            // Regions the player rules are blocked with -(7000 + i), and the others open as 6995 +
            // i.
            for (int i = 0; i < 5; i++)
            {
                if (a.regions[i].data[(int)Regions.Data.Party] != (int)a.party)
                {
                    answers[i] = 6995 + i;
                }
                else
                {
                    answers[i] = -1 * (7000 + i);
                }
            }
            answers[5] = 6716;
        }
        else if (event_number == EVENT_AIRPLANE)
        {
            // otnoshenie holds the player's class 0 share in each region from
            // GameUtils.GetPercentOfPartyRegion, printed with a % sign. Costs are shown in tenths:
            // 25.0 and 25.0 match the 250 and 250 taken in the result for an owned region, and
            // 35.0 and 50.0 match 350 and 500 otherwise.
            float[] otnoshenie = new float[5];
            for (int i = 0; i < 5; i++)
            {
                otnoshenie[i] = GameUtils.GetPercentOfPartyRegion(a.regions[i], (int)a.party, 0);
                if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                {
                    opis[i] = string.Format("{1}: - 25.0{0}{2}: - 25.0{0}{3}{0}{4}{0}{5}: {6}{0}{7}: {8}%", '\n',
                    LanguageManager.inst.event_text[6214],
                    LanguageManager.inst.event_text[6919], LanguageManager.inst.event_text[6712], LanguageManager.inst.event_text[7026],
                     LanguageManager.inst.event_text[6792], LanguageManager.inst.event_text[2479 + a.regions[i].data[(int)Regions.Data.Party]],
                     LanguageManager.inst.event_text[7027 + i], otnoshenie[i]);
                }
                else
                {
                    opis[i] = string.Format("{1}: - 35.0{0}{2}: - 50.0{0}{3}{0}{4}{0}{5}: {6}{0}{7}: {8}%", '\n',
                    LanguageManager.inst.event_text[6214],
                    LanguageManager.inst.event_text[6919], LanguageManager.inst.event_text[6712],
                     LanguageManager.inst.event_text[7026],
                     LanguageManager.inst.event_text[6792], LanguageManager.inst.event_text[2479 + a.regions[i].data[(int)Regions.Data.Party]],
                     LanguageManager.inst.event_text[7027 + i], otnoshenie[i]);
                }

                answers[i] = 7021 + i;
            }
            answers[5] = 6716;
        }
        else if (event_number == EVENT_PLUSHCH)
        {
            for (int i = 0; i < 5; i++)
            {
                opis[i] = string.Format("{1}: - 35.0{0}{2}: - 45.0{0}{3}{0}{4}{0}{7}{0}{8}{0}{9}{0}{5}: {6}", '\n',
                    LanguageManager.inst.event_text[6214], LanguageManager.inst.event_text[6504], LanguageManager.inst.event_text[6712],
                    LanguageManager.inst.event_text[7045],
                     LanguageManager.inst.event_text[6792], LanguageManager.inst.event_text[2479 + a.regions[i].data[(int)Regions.Data.Party]],
                     LanguageManager.inst.event_text[7046], LanguageManager.inst.event_text[7047], LanguageManager.inst.event_text[7048]);
                if (a.regions[i].data[(int)Regions.Data.Party] != (int)a.party)
                {
                    answers[i] = 7039 + i;
                }
                else
                {
                    answers[i] = -1 * (7000 + i);
                }
            }
            answers[5] = 6716;
        }
        else if (event_number == EVENT_HYSTERIA_OLYMPICS_ASK)
        {
            // Only slot 5 has a description, listing two costs of 250. They match the 250 taken
            // from ministers 2 and 3 in the result's final branch.
            opis[5] = string.Format("{1}: - 250{0}{2}: - 250", '\n', LanguageManager.inst.event_text[2799], LanguageManager.inst.event_text[2800]);
            answers[0] = 7065;

            // Choices 1 and 2 open when the player holds minister 2 or may choose in foreign
            // events, and somethings[46] or somethings[36] respectively is 2. If the player does
            // not hold minister 2 the code is -2828; otherwise it is -7067 or -7069.
            if ((a.ministers[2].owner == (int)a.party || GameUtils.CanChooseInForeignEvents(a)) && a.somethings[46] == 2)
            {
                answers[1] = 7066;
            }
            else if (a.ministers[2].owner != (int)a.party)
            {
                answers[1] = -2828;
            }
            else
            {
                answers[1] = -7067;
            }

            if ((a.ministers[2].owner == (int)a.party || GameUtils.CanChooseInForeignEvents(a)) && a.somethings[36] == 2)
            {
                answers[2] = 7068;
            }
            else if (a.ministers[2].owner != (int)a.party)
            {
                answers[2] = -2828;
            }
            else
            {
                answers[2] = -7069;
            }


            answers[3] = 7070;
            answers[4] = 7071;


            // Slot 5 is tested in order. First comes foreign-event permission with somethings[55]
            // not 2 and somethings[33], [35] and [38] all 2. Next comes a test on the presidency,
            // minister 0 and the Tourism law. Then somethings[55] == 2, then the three flags all
            // unset. Any other case gets -7076.
            if (GameUtils.CanChooseInForeignEvents(a) && a.somethings[55] != 2 && a.somethings[33] == 2 && a.somethings[35] == 2 && a.somethings[38] == 2)
            {
                answers[5] = 7072;
            }
            else if (((a.prez_num != (int)a.party && a.laws[(int)Laws.ID.Tourism] <= (int)Laws.Tourism.Strong) ||
                (a.ministers[0].owner != (int)a.party && a.laws[(int)Laws.ID.Tourism] >= (int)Laws.Tourism.Strong)) &&
                (a.ministers[2].owner != (int)a.party && a.ministers[3].owner != (int)a.party))
            {
                answers[5] = -7073;
            }

            else if (a.somethings[55] == 2)
            {
                answers[5] = -7074;
            }
            else if (a.somethings[33] != 2 && a.somethings[35] != 2 && a.somethings[38] != 2)
            {
                answers[5] = -7075;
            }
            else
            {
                answers[5] = -7076;
            }


        }
        else if (event_number == EVENT_GASEL_CENTER)
        {
            // Choice 0 is always open. Choices 1 and 2 need minister 2 or foreign-event
            // permission, and choices 3 and 4 open only when the player does not hold minister 2.
            answers[0] = 7103;
            if (a.ministers[2].owner == (int)a.party ||
                GameUtils.CanChooseInForeignEvents(a))
            {
                answers[1] = 7104;
            }
            else
            {
                answers[1] = -2828;
            }


            if (a.ministers[2].owner == (int)a.party ||
                GameUtils.CanChooseInForeignEvents(a))
            {
                answers[2] = 7105;
            }
            else
            {
                answers[2] = -2828;
            }

            if (a.ministers[2].owner != (int)a.party)
            {
                answers[3] = 7106;
                answers[4] = 7107;

            }
            else
            {
                answers[3] = -7131;
                answers[4] = -7131;
            }


        }
        else if (event_number == EVENT_EDUCATIONAL_CENTER)
        {
            // The first pair opens only when the player does not hold minister 2, and choice 2 is
            // always open.
            if (a.ministers[2].owner != (int)a.party)
            {
                answers[0] = 7117;
                answers[1] = 7118;

            }
            else
            {
                answers[0] = -7131;
                answers[1] = -7131;
            }
            answers[2] = 7119;
            // Choice 3 needs somethings[262] and [527] both at 2 plus permission. If either flag
            // is off it gets -7121. If both are on but permission is missing it gets -156.
            if (a.somethings[262] == 2 && a.somethings[527] == 2 && GameUtils.CanChooseInForeignEvents(a))
            {
                answers[3] = 7120;
            }
            else if (a.somethings[262] != 2 || a.somethings[527] != 2)
            {
                answers[3] = -7121;
            }
            else
            {
                answers[3] = -156;
            }


            // Choice 4 needs permission and modifies[98] other than 3. Otherwise the block text
            // depends on whether the player holds all of ministers 4, 7 and 9.
            if (GameUtils.CanChooseInForeignEvents(a) && a.modifies[98] != 3)
            {
                answers[4] = 7122;
            }
            else if ((a.ministers[7].owner != (int)a.party || a.ministers[9].owner != (int)a.party || a.ministers[4].owner != (int)a.party))
            {
                answers[4] = -7123;
            }
            else
            {
                answers[4] = -7124;
            }


            if (a.ministers[2].owner == (int)a.party || GameUtils.CanChooseInForeignEvents(a))
            {
                answers[5] = 7125;
            }
            else
            {
                answers[5] = -2828;
            }
        }
        else if (event_number == EVENT_KAZINO)
        {
            // Slots 1 and 2 use the same tests as HYSTERIA_OLYMPICS_ASK, and slots 3 and 4 the
            // same tests as GASEL_CENTER.
            answers[0] = 7139;
            if ((a.ministers[2].owner == (int)a.party || GameUtils.CanChooseInForeignEvents(a)) && a.somethings[46] == 2)
            {
                answers[1] = 7140;
            }
            else if (a.ministers[2].owner != (int)a.party)
            {
                answers[1] = -2828;
            }
            else
            {
                answers[1] = -7067;
            }


            if ((a.ministers[2].owner == (int)a.party || GameUtils.CanChooseInForeignEvents(a)) && a.somethings[36] == 2)
            {
                answers[2] = 7141;
            }
            else if (a.ministers[2].owner != (int)a.party)
            {
                answers[2] = -2828;
            }
            else
            {
                answers[2] = -7069;
            }

            if (a.ministers[2].owner != (int)a.party)
            {
                answers[3] = 7142;
                answers[4] = 7143;

            }
            else
            {
                answers[3] = -7131;
                answers[4] = -7131;
            }
        }
        else if (event_number == EVENT_MILITANCE)
        {
            // Eight slots: parties 0 to 6 plus the closing entry 7164 at index 7. Figures are
            // shown in tenths, so data[0] of 455 prints as 45.5.
            opis = new string[8];
            answers = new int[8];
            for (int i = 0; i < 7; i++)
            {
                opis[i] = string.Format("{1}{0}{2}{0}{4}{0}{5}{0}{6}: {7}{0}{8}: {9}", '\n',
                    LanguageManager.inst.event_text[7173],
                    LanguageManager.inst.event_text[7174 + i],
                    LanguageManager.inst.event_text[7181],
                    LanguageManager.inst.event_text[7182],
                    LanguageManager.inst.event_text[7183],
                    LanguageManager.inst.event_text[7184],
                    a.parties[i].data[0] / 10f,
                    LanguageManager.inst.event_text[7185],
                    a.parties[i].admin / 10f);
                answers[i] = 7157 + i;
            }
            // Three override passes run in order, and the last one wins. A party equal to
            // modifies[133] - 1 opens as 4634 + i, the player's own slot becomes -7172, and a
            // party with modifies[120 + i] > 0 becomes -(4634 + i). Example: modifies[133] = 3
            // with modifies[122] = 1 leaves slot 2 at -4636.
            for (int i = 0; i < 7; i++)
            {
                if (a.modifies[133] == i + 1)
                {
                    answers[i] = 4634 + i;
                }
            }
            for (int i = 0; i < 7; i++)
            {
                if (i == (int)a.party)
                {
                    answers[i] = -7172;
                }
            }
            for (int i = 0; i < 7; i++)
            {
                if (a.modifies[120 + i] > 0)
                {
                    answers[i] = -1 * (4634 + i);
                }
            }
            answers[7] = 7164;
        }
        else if (event_number == EVENT_DICTATOR)
        {
            // Same layout and overrides as EVENT_MILITANCE, but the description shows money in
            // tenths instead of admin.
            opis = new string[8];
            answers = new int[8];
            for (int i = 0; i < 7; i++)
            {
                opis[i] = string.Format("{1}{0}{2}{0}{4}{0}{5}{0}{6}: {7}{0}{8}: {9}", '\n',
                    LanguageManager.inst.event_text[7173],
                    LanguageManager.inst.event_text[7215 + i],
                    LanguageManager.inst.event_text[7181],
                    LanguageManager.inst.event_text[7182],
                    LanguageManager.inst.event_text[7213],
                    LanguageManager.inst.event_text[7184],
                    a.parties[i].data[0] / 10f,
                    LanguageManager.inst.event_text[7214],
                    a.parties[i].money / 10f);
                answers[i] = 7206 + i;
            }
            for (int i = 0; i < 7; i++)
            {
                if (a.modifies[133] == i + 1)
                {
                    answers[i] = 4634 + i;
                }
            }
            for (int i = 0; i < 7; i++)
            {
                if (i == (int)a.party)
                {
                    answers[i] = -7172;
                }
            }
            for (int i = 0; i < 7; i++)
            {
                if (a.modifies[120 + i] > 0)
                {
                    answers[i] = -1 * (4634 + i);
                }
            }
            answers[7] = 7164;
        }
        else if (event_number == EVENT_BROTHERLY)
        {
            // Five region slots with the same description each. The closing entry sits at slot 5,
            // which the result's answer < 5 test rejects.
            for (int i = 0; i < 5; i++)
            {
                opis[i] = string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}", '\n',
                    LanguageManager.inst.event_text[7252],
                    LanguageManager.inst.event_text[7253],
                    LanguageManager.inst.event_text[7254 + i],
                    LanguageManager.inst.event_text[7181],
                    LanguageManager.inst.event_text[7259],
                    LanguageManager.inst.event_text[7260],
                    LanguageManager.inst.event_text[7261]);
                answers[i] = 7247 + i;
            }
            answers[5] = 7164;
        }
        else if (event_number == EVENT_GENDER)
        {
            // Like MILITANCE, plus a fourth pass: a party ruling none of regions 0 to 4 is blocked
            // with -(7317 + i), overriding everything before it. regionalcheat lists the regions
            // each party rules. It starts as null, and concatenating onto null in C# gives just
            // the appended text, so a party with no region prints nothing there.
            opis = new string[8];
            answers = new int[8];
            int[] deputies = new int[8];
            string[] regionalcheat = new string[8];
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    if (a.regions[j].data[(int)Regions.Data.Party] == i)
                    {
                        regionalcheat[i] += LanguageManager.inst.event_text[7340 + j];
                        regionalcheat[i] += "\n";
                    }
                }
                opis[i] = string.Format("{1}{0}{2}{0}{4}:{0}{5}{0}{6}{0}{7}:{0}{8}",
                    '\n',
                    LanguageManager.inst.event_text[7324],
                    LanguageManager.inst.event_text[7325 + i],
                    LanguageManager.inst.event_text[7181],
                    LanguageManager.inst.event_text[7332 + i],
                    LanguageManager.inst.event_text[7345],
                    LanguageManager.inst.event_text[7346],
                    LanguageManager.inst.event_text[7339],
                    regionalcheat[i]
                    );

                answers[i] = 7310 + i;
            }
            for (int i = 0; i < 7; i++)
            {
                if (a.modifies[133] == i + 1)
                {
                    answers[i] = 4634 + i;
                }

            }
            for (int i = 0; i < 7; i++)
            {
                if (i == (int)a.party)
                {
                    answers[i] = -7172;
                }
            }
            for (int i = 0; i < 7; i++)
            {
                if (a.modifies[120 + i] > 0)
                {
                    answers[i] = -1 * (4634 + i);
                }
            }
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    if (a.regions[j].data[(int)Regions.Data.Party] == i)
                    {
                        deputies[i] += 1;
                    }
                }
                if (deputies[i] <= 0)
                {
                    answers[i] = -1 * (7317 + i);
                }
            }
            answers[7] = 7164;
        }

        else if (event_number == EVENT_BROKEN)
        {
            // Shows the support gain that the GOOD_DEED text later applies, in tenths, so 140
            // prints as 14.
            int evention = (a.laws[15] + 1) * 30;
            int[] vot = new int[5];
            for (int i = 0; i < 5; i++)
            {
                if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                {
                    vot[i] += 50;
                }
                vot[i] += evention;
                opis[i] = string.Format("{1}{0}{2}: + {4}.{0}{3}", '\n',
                     LanguageManager.inst.event_text[7324],
                     LanguageManager.inst.event_text[7365],
                     LanguageManager.inst.event_text[7366],
                     vot[i] / 10f
                     );
                answers[i] = 7367 + i;
            }
            answers[5] = 7164;
        }
        else if (event_number == EVENT_IMMIGRANTS)
        {
            // A single choice. Argument {4}, text 7391, is printed first and then 7388 to 7390.
            opis[0] = string.Format("{4}{0}{1}{0}{2}{0}{3}", '\n', LanguageManager.inst.event_text[7388],
               LanguageManager.inst.event_text[7389], LanguageManager.inst.event_text[7390], LanguageManager.inst.event_text[7391]);
            answers[0] = 7387;
        }
        else if (event_number == EVENT_MONETARY)
        {
            answers[0] = 7395;
        }
        else if (event_number == EVENT_NO_AVIASAMIT)
        {
            string regionalaudience = null;
            // priznatelnost is our_popularity[0] × 10 and is shown divided by 10, so it prints
            // our_popularity[0]. The result adds the same × 10 to money.
            int priznatelnost = a.our_popularity[0] * 10;
            for (int i = 0; i < 5; i++)
            {
                if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                {
                    regionalaudience += LanguageManager.inst.event_text[7400 + i];
                    regionalaudience += "\n";
                }
            }
            opis[0] = string.Format("{7}{0}{1}:{0}{2}{0}{3}: + {4}. {5}{0}{6}",
                '\n',
                LanguageManager.inst.event_text[7405],
                regionalaudience,
                LanguageManager.inst.event_text[7406],
                (priznatelnost / 10f),
                LanguageManager.inst.event_text[7407],
                LanguageManager.inst.event_text[7408],
                LanguageManager.inst.event_text[7410]
                );
            answers[0] = 7399;
        }
        else if (event_number == EVENT_YES_AVIASAMIT)
        {
            opis = new string[8];
            answers = new int[8];
            // Same per-party stake as the text step of event 789: (deputies / 10 + ministers 0 to
            // 6 held + regions ruled) × 30, printed as the amount at stake. The result recomputes
            // it the same way.
            int[] deputies = new int[8];
            for (int i = 0; i < 7; i++)
            {
                if (a.prez_num == i)
                {
                    deputies[i] += 3;
                }
                deputies[i] = a.deputies[i] / 10;
                for (int j = 0; j < 7; j++)
                {
                    if (a.ministers[j].owner == i)
                    {
                        deputies[i] += 1;
                    }
                }
                for (int j = 0; j < (int)Regions.ID.LENGTH; j++)
                {
                    if (a.regions[j].data[(int)Regions.Data.Party] == i)
                    {
                        deputies[i] += 1;
                    }
                }

                deputies[i] = deputies[i] * 10 * 3; 
                opis[i] = string.Format("{1}{0}{2}: {3}{0}{4}{0}{5}",
                '\n',
                LanguageManager.inst.event_text[7426],
                LanguageManager.inst.event_text[7427],
                deputies[i],
                LanguageManager.inst.event_text[7428],
                LanguageManager.inst.event_text[4907]);

                answers[i] = 7419 + i;
            }
            // The override passes match MILITANCE, except that the first pass opens the slot equal
            // to somethings[587] rather than modifies[133] - 1.
            for (int i = 0; i < 7; i++)
            {
                if (a.somethings[587] == i)
                {
                    answers[i] = 4634 + i;
                }

            }
            for (int i = 0; i < 7; i++)
            {
                if (i == (int)a.party)
                {
                    answers[i] = -7172;
                }
            }
            for (int i = 0; i < 7; i++)
            {
                if (a.modifies[120 + i] > 0)
                {
                    answers[i] = -1 * (4634 + i);
                }
            }
            answers[7] = 7164;
        }
        else if (event_number == EVENT_MORGAN_FLILS)
        {
            // Fifteen slots: up to 14 ministers and the closing entry 7164 at index 14. The amount
            // per minister is have_money / 5 below 600 and 200 otherwise, the same formula the
            // text and result steps use.
            opis = new string[15];
            answers = new int[15];
            int[] deputies = new int[15];
            for (int i = 0; i < (int)Minister.Type.LENGTH; i++)
            {
                if (a.ministers[i].have_money < 600)
                {
                    deputies[i] = a.ministers[i].have_money / 5;
                }
                else
                {
                    deputies[i] = 200;
                }
                opis[i] = string.Format("{1}{0}{2}: {3}{0}{4}{0}{6}: {7}{0}{5}",
 '\n',
 LanguageManager.inst.event_text[7426],
 LanguageManager.inst.event_text[7427],
 deputies[i],
 LanguageManager.inst.event_text[7485],
 LanguageManager.inst.event_text[4907],
 LanguageManager.inst.event_text[7486],
 LanguageManager.inst.event_text[a.ministers[i].owner + 2479]);
                answers[i] = 7442 + i;
            }
            // Overrides run in order: an owner equal to somethings[587] gives -(7470 + i),
            // have_money below nado gives -7484, and a minister the player holds gives -(7456 +
            // i), which wins over both.
            for (int i = 0; i < (int)Minister.Type.LENGTH; i++)
            {
                if (a.ministers[i].owner == a.somethings[587])
                {
                    answers[i] = -(7470 + i);
                }
            }
            for (int i = 0; i < 14; i++)
            {
                if (a.ministers[i].have_money < a.ministers[i].nado)
                {
                    answers[i] = -7484;
                }
            }
            for (int i = 0; i < (int)Minister.Type.LENGTH; i++)
            {
                if (a.ministers[i].owner == (int)a.party)
                {
                    answers[i] = -(7456 + i);
                }
            }
            answers[14] = 7164;
        }
        else if (event_number == EVENT_SACHKOV)
        {
            // The three descriptions differ only in which of three stats gets +5.0. Slot 3 has no
            // description and maps to the result's cancel branch.
            opis[0] = string.Format("{1}: - 25.0{0}{2}: + 5.0.{0}{3}: - 2.0.{0}{4}: - 2.0.{0}{5}: + 8.0.",
               '\n',
               LanguageManager.inst.event_text[6214],
               LanguageManager.inst.event_text[7537],
               LanguageManager.inst.event_text[7538],
               LanguageManager.inst.event_text[7539],
               LanguageManager.inst.event_text[7540]);
            opis[1] = string.Format("{1}: - 25.0{0}{2}: - 2.0.{0}{3}: + 5.0.{0}{4}: - 2.0.{0}{5}: + 8.0.",
                           '\n',
                           LanguageManager.inst.event_text[6214],
                           LanguageManager.inst.event_text[7537],
                           LanguageManager.inst.event_text[7538],
                           LanguageManager.inst.event_text[7539],
                           LanguageManager.inst.event_text[7541]);
            opis[2] = string.Format("{1}: - 25.0{0}{2}: - 2.0.{0}{3}: - 2.0.{0}{4}: + 5.0.{0}{5}: + 8.0.",
                       '\n',
                       LanguageManager.inst.event_text[6214],
                       LanguageManager.inst.event_text[7537],
                       LanguageManager.inst.event_text[7538],
                       LanguageManager.inst.event_text[7539],
                       LanguageManager.inst.event_text[7542]);
            for (int i = 0; i < 4; i++)
            {
                answers[i] = 7533 + i;
            }

        }
        else if (event_number == EVENT_LETTER_INYA_FOUND_ONE || event_number == EVENT_LETTER_INYA_FOUND_TWO)
        {
            // This runs once per text call: the text step writes 101 and this drops it to 100. The
            // price in somethings[780] starts at 10 and rises by 5 for each letter while it is at
            // or below 25, so it tops out at 30.
            if (a.somethings[769] > 100)
            {
                a.somethings[769]--;
                if (a.somethings[780] == 0)
                {
                    a.somethings[780] = 10;
                }
                else if (a.somethings[780] <= 25)
                {
                    a.somethings[780] += 5;
                }

            }
            opis[0] = string.Format(
              "<color=#006400>{6}: + 25.0</color>{0}<color=#8B0000>{1}: - {2} {5} £{0}</color>{3}: {4} {5} £",
              '\n',
              LanguageManager.inst.event_text[7613],
              a.somethings[780],
              LanguageManager.inst.event_text[7615],
              a.cipr,
              LanguageManager.inst.event_text[7616],
              LanguageManager.inst.event_text[7629 + a.somethings[25]]);
            opis[1] = string.Format(
                                     "<color=#006400>{2}: + 40.0</color>{0}<color=#8B0000>{1}: - 35.0</color>",
                                     '\n',
                                     LanguageManager.inst.event_text[6214],
                                     LanguageManager.inst.event_text[7629 + a.somethings[25]]);
            // Choice 0 needs cipr to be at least the price shown in opis[0].
            if (a.cipr >= a.somethings[780])
            {
                answers[0] = 7610 + a.somethings[25];
            }
            else
            {
                answers[0] = -7614;
            }

            // With somethings[25] == 1, choice 1 opens while somethings[781] is below 5 and the
            // player rules one of the five named regions. Otherwise it gets -7619 at 5 or more,
            // else -7618. The other variant splits the open text at somethings[781] = 0.
            if (a.somethings[25] == 1)
            {
                if (a.somethings[781] < 5 &&
                    (a.regions[(int)Regions.ID.BYV].data[(int)Regions.Data.Party] == (int)a.party ||
                     a.regions[(int)Regions.ID.EAST].data[(int)Regions.Data.Party] == (int)a.party ||
                     a.regions[(int)Regions.ID.NORD].data[(int)Regions.Data.Party] == (int)a.party ||
                     a.regions[(int)Regions.ID.SEVER].data[(int)Regions.Data.Party] == (int)a.party ||
                     a.regions[(int)Regions.ID.YUG].data[(int)Regions.Data.Party] == (int)a.party))
                {
                    answers[1] = 7617;
                }
                else if (a.somethings[781] >= 5)
                {
                    answers[1] = -7619;
                }
                else
                {
                    answers[1] = -7618;
                }
            }
            else
            {
                if (a.somethings[781] <= 0 &&
                    (a.regions[(int)Regions.ID.BYV].data[(int)Regions.Data.Party] == (int)a.party ||
                     a.regions[(int)Regions.ID.EAST].data[(int)Regions.Data.Party] == (int)a.party ||
                     a.regions[(int)Regions.ID.NORD].data[(int)Regions.Data.Party] == (int)a.party ||
                     a.regions[(int)Regions.ID.SEVER].data[(int)Regions.Data.Party] == (int)a.party ||
                     a.regions[(int)Regions.ID.YUG].data[(int)Regions.Data.Party] == (int)a.party))
                {
                    answers[1] = 7620;
                }
                else if (a.somethings[781] > 0 && a.somethings[781] < 5 &&
                    (a.regions[(int)Regions.ID.BYV].data[(int)Regions.Data.Party] == (int)a.party ||
                     a.regions[(int)Regions.ID.EAST].data[(int)Regions.Data.Party] == (int)a.party ||
                     a.regions[(int)Regions.ID.NORD].data[(int)Regions.Data.Party] == (int)a.party ||
                     a.regions[(int)Regions.ID.SEVER].data[(int)Regions.Data.Party] == (int)a.party ||
                     a.regions[(int)Regions.ID.YUG].data[(int)Regions.Data.Party] == (int)a.party))
                {
                    answers[1] = 7621;
                }
                else if (a.somethings[781] >= 5)
                {
                    answers[1] = -7619;
                }
                else
                {
                    answers[1] = -7618;
                }
            }

            if (a.somethings[25] == 1)
            {
                opis[2] = string.Format(
                                         "<color=#006400>{2}</color>: + 50.0{0}<color=#800080>{1}: - 75.0</color>",
                                         '\n',
                                         LanguageManager.inst.event_text[7622],
                                         LanguageManager.inst.event_text[7629 + a.somethings[25]]);
                // At 5 or more on somethings[782], choice 2 stays positive but switches to text
                // 7625 or 7627. Below that it needs the faction's data[1] to be 750 or more.
                if (a.factions[4].data[1] >= 750 && a.somethings[782] < 5)
                {
                    answers[2] = 7623;
                }
                else if (a.somethings[782] >= 5)
                {
                    answers[2] = 7625;
                }
                else
                {
                    answers[2] = -7626;
                }
            }
            else
            {
                opis[2] = string.Format(
                                         "<color=#006400>{2}</color>: + 50.0{0}<color=#800080>{1}: - 75.0</color>",
                                         '\n',
                                         LanguageManager.inst.event_text[7629],
                                         LanguageManager.inst.event_text[7629 + a.somethings[25]]);
                if (a.factions[1].data[1] >= 750 && a.somethings[782] < 5)
                {
                    answers[2] = 7624;
                }
                else if (a.somethings[782] >= 5)
                {
                    answers[2] = 7627;
                }
                else
                {
                    answers[2] = -7628;
                }
            }
            // modifies[217] offsets three description lines. The result's answer 3 raises it by 1,
            // so the next letter shows the next lines.
            opis[3] = string.Format(
                                     "<color=#006400>{1}: + 15.0</color>{0}{2}{0}<color=#8B0000>{3}{0}{4}{0}{5}</color>",
                                     '\n',
                                     LanguageManager.inst.event_text[7629 + a.somethings[25]],
                                     LanguageManager.inst.event_text[7632],
                                     LanguageManager.inst.event_text[7633 + a.modifies[217]],
                                     LanguageManager.inst.event_text[7636 + a.modifies[217]],
                                     LanguageManager.inst.event_text[7639 + a.modifies[217]]);
            answers[3] = 7644;
            if (a.party == Party.conservative)
            {
                opis[4] = string.Format(
                                     "<color=#8B0000>{1}</color>{0}{2}: - 50.0</color>",
                                     '\n',
                                     LanguageManager.inst.event_text[7642],
                                     LanguageManager.inst.event_text[6214]);
            }
            else
            {
                opis[4] = string.Format(
                                    "<color=#8B0000>{1}{0}</color>",
                                    '\n',
                                    LanguageManager.inst.event_text[7642],
                                    LanguageManager.inst.event_text[6214]);
            }
            answers[4] = 7643;

        }
        else if (event_number == EVENT_HAYK)
        {
            // Descriptions are filled for each family member 0 to 2 who is present (est) and not
            // DEP, and the rest stay null.
            for (int i = 0; i < 3; i++)
            {
                if (a.family[i].dep != (int)Minister.PeopleDependetE.DEP && a.family[i].est)
                {
                    opis[i] = string.Format("<color=#8B0000>{1}: - 50.0{0}</color>{0}{2}:{0}<color=#8B0000>{1}: - 1.0</color>{0}<color=#800080>{3}: + 0.5{0}{4}: + 1.0</color>",
                    '\n',
                    LanguageManager.inst.event_text[6214],
                    LanguageManager.inst.event_text[7821],
                    LanguageManager.inst.event_text[7822],
                    LanguageManager.inst.event_text[7823]);
                }
            }
            // Member 0 opens when present and neither DEP nor RELS. DEP with est opens a different
            // text. DEP without est, RELS, and absence are blocked. Members 1 and 2 also need
            // years above 20.
            if (a.family[0].dep != (int)Minister.PeopleDependetE.DEP &&
                a.family[0].dep != (int)Minister.PeopleDependetE.RELS &&
                a.family[0].est)
            {
                answers[0] = 7802 + a.somethings[25];
            }
            else if (a.family[0].dep == (int)Minister.PeopleDependetE.DEP && a.family[0].est)
            {
                answers[0] = 7804 + a.somethings[25];
            }
            else if (a.family[0].dep == (int)Minister.PeopleDependetE.DEP)
            {
                answers[0] = -7806 - a.somethings[25];
            }
            else if (a.family[0].dep == (int)Minister.PeopleDependetE.RELS)
            {
                answers[0] = -7827;
            }
            else
            {
                answers[0] = -7808 - a.somethings[25];
            }


            if (a.family[1].dep != (int)Minister.PeopleDependetE.DEP &&
                a.family[1].dep != (int)Minister.PeopleDependetE.RELS &&
                a.family[1].est && a.family[1].years > 20)
            {
                answers[1] = 7811;
            }
            else if (a.family[1].dep == (int)Minister.PeopleDependetE.DEP && a.family[1].est)
            {
                answers[1] = 7812;
            }
            else if (a.family[1].dep == (int)Minister.PeopleDependetE.DEP)
            {
                answers[1] = -7813;
            }
            else if (!a.family[1].est)
            {
                answers[1] = -7814;
            }
            else if (a.family[1].dep == (int)Minister.PeopleDependetE.RELS)
            {
                answers[1] = -7827;
            }
            else
            {
                answers[1] = -7815;
            }

            if (a.family[2].dep != (int)Minister.PeopleDependetE.DEP &&
                a.family[2].dep != (int)Minister.PeopleDependetE.RELS &&
                a.family[2].est && a.family[2].years > 20)
            {
                answers[2] = 7816;
            }
            else if (a.family[2].dep == (int)Minister.PeopleDependetE.DEP && a.family[2].est)
            {
                answers[2] = 7817;
            }

            else if (a.family[2].dep == (int)Minister.PeopleDependetE.DEP)
            {
                answers[2] = -7818;
            }
            else if (!a.family[2].est)
            {
                answers[2] = -7819;
            }
            else if (a.family[2].dep == (int)Minister.PeopleDependetE.RELS)
            {
                answers[2] = -7827;
            }
            else
            {
                answers[2] = -7815;
            }
            answers[3] = 7820;
        }
        else if (event_number == EVENT_TAXES)
        {
            answers[0] = 7830;
        }
        else if (event_number == EVENT_TAXES_SCALE)
        {
            opis = new string[11];
            answers = new int[11];
            string[] ponyatiya = new string[11];
            int[] stoimost = new int[11];
            // Cost per slot is 0 for slot 3, 15 for slot 8, 10 for slots 0 to 2, and 25 for slots
            // 4 to 7 and 9. Slot 3 is always open, and its description shows text 7864 instead of
            // a price.
            for (int i = 0; i < 10; i++)
            {
                if (i == 3)
                {
                    stoimost[i] = 0;
                }
                else if (i == 8)
                {
                    stoimost[i] = 15;
                }
                else if (i < 4)
                {
                    stoimost[i] = 10;
                }
                else
                {
                    stoimost[i] = 25;
                }
               // ponyatiya starts as null, and += on null gives the formatted string alone.
               ponyatiya[i] += string.Format(LanguageManager.inst.event_text[7854 + i], '\n');

                if (i != 3)
                {
                    opis[i] = string.Format("{5}:{0}<color=#8B0000>{4} {2} £ </color>{0}{3}: {1} {2} £{0}{6}:{0}{7}",
                    '\n',
                    a.cipr,
                    LanguageManager.inst.event_text[7616],
                    LanguageManager.inst.event_text[7613],
                    stoimost[i],
                    LanguageManager.inst.event_text[7852],
                    LanguageManager.inst.event_text[7853],
                    ponyatiya[i]);
                }
                else
                {
                    opis[i] = string.Format("{5}: {8}{0}{6}:{0}{7}",
                              '\n',
                              a.cipr,
                              LanguageManager.inst.event_text[7616],
                              LanguageManager.inst.event_text[7613],
                              stoimost[i],
                              LanguageManager.inst.event_text[7852],
                              LanguageManager.inst.event_text[7853],
                              ponyatiya[i],
                              LanguageManager.inst.event_text[7864]);
                }


                // A slot too expensive for cipr is blocked with a text for its price tier: -7865
                // for 15, -7866 for 10, -7867 for 25.
                if (a.cipr >= stoimost[i] || i == 3)
                {
                    answers[i] = 7842 + i;
                }
                else if (i == 8)
                {
                    answers[i] = -7865;
                }
                else if (i < 4)
                {
                    answers[i] = -7866;
                }
                else
                {
                    answers[i] = -7867;
                }
            }
            answers[10] = 7820;
        }
        else if (event_number == EVENT_UPGRADE)
        {
            // Same slot choice and cost tiers as the text step. name is the upgrade line with its
            // cost, and it is embedded in opis[0] with the current cipr.
            int cifra = 0;
            int stoimost = 0;
            string name = "";
            if (a.somethings[789] <= 0 && a.somethings[786] > 0)
            {
                cifra = a.somethings[786];
            }
            else
            {
                cifra = a.somethings[787];
            }
            if (cifra == 9)
            {
                stoimost = 15;
            }
            else if (cifra < 4)
            {
                stoimost = 10;
            }
            else
            {
                stoimost = 25;
            }
            name += string.Format("{2} <color=#0027FF>{0}</color>{1}{3}: {4}",
                                  LanguageManager.inst.gui_text[2130 + cifra],
                                  '\n',
                                  LanguageManager.inst.event_text[7876],
                                  LanguageManager.inst.event_text[7877],
                                  stoimost);

            opis[0] = string.Format("{4}{0}{3}: {1} {2} £.",
                                  '\n',
                                  a.cipr,
                                  LanguageManager.inst.event_text[7616],
                                  LanguageManager.inst.event_text[7613],
                                  name);
            // The upgrade needs cipr at or above the cost. answers[1], 7875, is the decline entry
            // and is always open.
            if (a.cipr >= stoimost)
            {
                answers[0] = 7874;

            }
            else if (cifra == 9)
            {
                answers[0] = -7865;
            }
            else if (cifra < 4)
            {
                answers[0] = -7866;
            }
            else
            {
                answers[0] = -7867;
            }
            answers[1] = 7875;
        }


    }

    /// <summary>
    /// Applies the chosen position in the answers array for event_number and returns the result
    /// text. Region or party picks are mostly stored as answer + 1, so 0 can mean none, together
    /// with a timer that GetEvent reads. Positions beyond the selectable range take a cancel branch
    /// that clears the event's trigger. Events without a branch return event_text[0].
    /// </summary>
    public static string GetEventResultAndProcessIt(GameState a, int event_number, int answer)
    {
        if (event_number == EVENT_CHOICE)
        {
            // Positions 0 to 4 are regions, and position 5, the 6716 entry, only clears the
            // trigger. Taking a region costs 150 data[0] and 500 admin and stores region + 1,
            // which GetEvent turns into EVENT_GIVE_POWER.
            if (answer >= 0 && answer < 5)
            {
                a.modifies[190] = answer + 1;
                a.parties[(int)a.party].data[0] -= 150;
                a.parties[(int)a.party].admin -= 500;
                a.somethings[719] = 0;
                return string.Format(LanguageManager.inst.event_text[6723], '\n', LanguageManager.inst.event_text[6718 + a.modifies[190] - 1]);
            }
            else
            {
                a.somethings[719] = 0;
                return LanguageManager.inst.event_text[6717];
            }
        }
        if (event_number == EVENT_FINAL_BETA_KROLIKOV)
        {
            // Answer 0 adds 5 Military everywhere. Answer 1 cuts Corruption and shifts three
            // faction relations. Answer 2 raises Military and country 1's army. Any other value
            // takes the last branch, which also takes 250 from each of ministers 1 to 3.
            if (answer == 0)
            {
                foreach (Region region in a.regions)
                {
                    region.class_data[(int)Regions.ClassData.Military] += 5;
                }
                return LanguageManager.inst.event_text[7966];
            }
            else if (answer == 1)
            {
                foreach (Region region in a.regions)
                {
                    region.class_data[(int)Regions.ClassData.Corruption] -= 5;
                }
                a.countries[1].data[(int)Countries.Data.Army] -= 15;
                a.factions[1].rel[(int)a.party] += 30;
                a.factions[4].rel[(int)a.party] += 30;
                a.factions[0].rel[(int)a.party] -= 15;
                return LanguageManager.inst.event_text[7967];
            }
            else if (answer == 2)
            {
                foreach (Region region in a.regions)
                {
                    region.class_data[(int)Regions.ClassData.Military] += 5;
                }
                a.countries[1].data[(int)Countries.Data.Army] += 50;
                a.factions[1].rel[(int)a.party] -= 30;
                a.factions[4].rel[(int)a.party] -= 30;
                a.factions[0].rel[(int)a.party] += 25;
                return LanguageManager.inst.event_text[7968];
            }
            else
            {
                foreach (Region region in a.regions)
                {
                    region.class_data[(int)Regions.ClassData.Corruption] -= 5;
                }
                a.countries[1].data[(int)Countries.Data.Army] -= 50;
                a.countries[0].data[(int)Countries.Data.Army] -= 15;
                a.factions[1].rel[(int)a.party] += 50;
                a.factions[4].rel[(int)a.party] += 30;
                a.factions[0].rel[(int)a.party] -= 25;
                a.ministers[1].have_money -= 250;
                a.ministers[2].have_money -= 250;
                a.ministers[3].have_money -= 250;
                return LanguageManager.inst.event_text[7969];
            }
        }
        if (event_number == EVENT_CZECH_CRISIS)
        {
            // frienship for neighbour 5 is set before the answer is read, so it holds for all
            // three outcomes.
            a.neighbors[5].frienship = true;
            if (answer == 0)
            {
                a.factions[1].rel[(int)a.party] += 30;
                a.neighbors[5].torg = true;
                return LanguageManager.inst.event_text[7975];
            }
            else if (answer == 1)
            {
                a.countries[1].data[(int)Countries.Data.Army] += 15;
                return LanguageManager.inst.event_text[7976];
            }
            else
            {
                return LanguageManager.inst.event_text[7977];
            }

        }
        if (event_number == EVENT_POLAND_CZECH_APART)
        {
            if (answer == 0)
            {
                // Answer 0 costs ministers 0 to 4 500 money and 50 work each, and opens deepTrade
                // with neighbour 3.
                for (int i = 0; i < 5; i++)
                {
                    a.ministers[i].have_money -= 500;
                    a.ministers[i].rabota -= 50;
                }
                a.countries[1].data[(int)Countries.Data.Army] -= 25;
                a.neighbors[3].deepTrade = true;
                return string.Format(LanguageManager.inst.event_text[7995]);
            }
            else if (answer == 1)
            {
                a.neighbors[3].torg = true;
                for (int i = 0; i < 5; i++)
                {
                    a.ministers[i].have_money -= 50;
                    a.ministers[i].rabota -= 5;
                }
                a.countries[1].data[(int)Countries.Data.Army] += 50;
                return string.Format(LanguageManager.inst.event_text[7996]);
            }
            else
            {
                // Answer 2, or any higher value, ends trade with neighbour 3 and removes 3 class 2
                // support in regions 0 to 4.
                a.neighbors[3].torg = false;
                a.regions[0].class_support[2].Remove((int)a.party, 3);
                a.regions[1].class_support[2].Remove((int)a.party, 3);
                a.regions[2].class_support[2].Remove((int)a.party, 3);
                a.regions[3].class_support[2].Remove((int)a.party, 3);
                a.regions[4].class_support[2].Remove((int)a.party, 3);

                return string.Format(LanguageManager.inst.event_text[7997]);
            }
        }
        if (event_number == EVENT_SLOVAKIA_AID)
        {
            // Answers 0, 2 and any higher value apply identical effects and differ only in the
            // returned text. Answer 1 costs each minister more money and country 1 less army.
            a.neighbors[3].frienship = true;
            if (answer == 0)
            {
                for (int i = 0; i < 5; i++)
                {
                    a.ministers[i].have_money -= 400;
                    a.ministers[i].rabota -= 45;
                }
                a.countries[1].data[(int)Countries.Data.Army] -= 150;
                a.neighbors[3].deepTrade = true;
                return string.Format(LanguageManager.inst.event_text[8004]);
            }
            else if (answer == 1)
            {
                for (int i = 0; i < 5; i++)
                {
                    a.ministers[i].have_money -= 500;
                    a.ministers[i].rabota -= 50;
                }
                a.countries[1].data[(int)Countries.Data.Army] -= 50;
                a.neighbors[3].deepTrade = true;
                return string.Format(LanguageManager.inst.event_text[8005]);
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    a.ministers[i].have_money -= 400;
                    a.ministers[i].rabota -= 45;
                }
                a.countries[1].data[(int)Countries.Data.Army] -= 150;
                a.neighbors[3].deepTrade = true;
                return string.Format(LanguageManager.inst.event_text[8006]);
            }
        }
        if (event_number == EVENT_WAITING)
        {
            if (answer >= 0 && answer < 3)
            {
                // Answers 0, 1 and 2 map to the stored values 2, 4 and 5, the region + 1 form that
                // EVENT_RULE reads. Each costs 150 data[0] and 250 admin.
                if (answer == 0)
                {
                    a.modifies[191] = 2;
                }
                else if (answer == 1)
                {
                    a.modifies[191] = 4;
                }
                else
                {
                    a.modifies[191] = 5;
                }

                a.parties[(int)a.party].data[0] -= 150;
                a.parties[(int)a.party].admin -= 250;

                a.somethings[721] = 0;
                return string.Format(LanguageManager.inst.event_text[6742], '\n', LanguageManager.inst.event_text[6718 + a.modifies[191] - 1]);
            }
            else
            {
                a.somethings[721] = 0;
                return LanguageManager.inst.event_text[6717];
            }

        }
        if (event_number == EVENT_RULING)
        {
            // Stores region + 1 in modifies[192] for EVENT_RULING_USE, at a cost of 250 data[0]
            // and 450 admin.
            if (answer >= 0 && answer < 5)
            {
                a.modifies[192] = answer + 1;
                a.parties[(int)a.party].data[0] -= 250;
                a.parties[(int)a.party].admin -= 450;

                a.somethings[723] = 0;
                return string.Format(LanguageManager.inst.event_text[6723], '\n', LanguageManager.inst.event_text[6718 + a.modifies[192] - 1]);
            }
            else
            {
                a.somethings[723] = 0;
                return LanguageManager.inst.event_text[6717];
            }

        }

        if (event_number == EVENT_LIBERARY)
        {
            if (answer >= 0 && answer < 5)
            {
                // Stores region + 1 for EVENT_LIBERAL_UP and charges 250 data[0], 300 money and
                // 250 from somethings[287].
                a.modifies[195] = answer + 1;
                a.parties[(int)a.party].data[0] -= 250;
                a.parties[(int)a.party].money -= 300;
                a.somethings[287] -= 250;

                a.somethings[727] = 0;
                return string.Format(LanguageManager.inst.event_text[6803], '\n', LanguageManager.inst.event_text[6718 + a.modifies[195] - 1]);
            }
            else
            {
                a.somethings[727] = 0;
                return LanguageManager.inst.event_text[6717];
            }
        }

        if (event_number == EVENT_ANTI_NAZ)
        {
            if (answer >= 0 && answer < 5)
            {
                // Any region answer costs minister 8 money and work and shifts country army and
                // standing. The region goes to somethings[734] for EVENT_NEED_WORK, and
                // somethings[796] counts how often this path was taken.
                a.ministers[8].have_money -= 50;
                a.ministers[8].rabota -= 250;
                if (a.somethings[587] == 1 && a.modifies[10] == 2 ||
                        a.somethings[587] == 3 && a.modifies[12] == 1 ||
                        a.somethings[587] == 4 && a.modifies[13] == 1 ||
                        a.somethings[587] == 5 && a.modifies[14] == 1 ||
                        a.somethings[587] == 6)
                {
                    a.somethings[588] -= 300;
                }

                a.countries[0].data[(int)Countries.Data.International] -= 150;
                a.countries[0].data[(int)Countries.Data.Army] -= 300;
                a.countries[1].data[(int)Countries.Data.Army] += 50;

                a.somethings[734] = answer + 1;
                a.somethings[796]++;
                return LanguageManager.inst.event_text[6847];
            }
            else
            {
                a.somethings[733] = 0;
                return LanguageManager.inst.event_text[6717];
            }
        }

        if (event_number == EVENT_TIME_NEED_WORK)
        {
            if (answer >= 0 && answer < 5)
            {
                // Charges minister 13. If the picked region's ruling party equals modifies[133] -
                // 1, somethings[588] drops by 300 and somethings[606] rises by 2. Region + 1 goes
                // to somethings[740] for EVENT_NAZ_UP.
                a.ministers[13].have_money -= 150;
                a.ministers[13].rabota -= 750;
                if (a.regions[answer].data[(int)Regions.Data.Party] == a.modifies[133] - 1)
                {
                    a.somethings[588] -= 300;
                    a.somethings[606] += 2;
                }
                a.somethings[740] = answer + 1;
                return LanguageManager.inst.event_text[6865];
            }
            else
            {
                a.somethings[739] = 0;
                return LanguageManager.inst.event_text[6717];
            }
        }


        if (event_number == EVENT_ANSCHLUSS)
        {
            if (answer >= 0 && answer < 5)
            {
                a.modifies[199] = answer + 1;
                a.parties[(int)a.party].data[0] -= 150;
                a.parties[(int)a.party].admin -= 500;

                a.somethings[742] = 0;
                return string.Format(LanguageManager.inst.event_text[6883], '\n', LanguageManager.inst.event_text[6718 + a.modifies[199] - 1]);
            }
            else
            {
                a.somethings[742] = 0;
                return LanguageManager.inst.event_text[6717];
            }

        }

        if (event_number == EVENT_NATIONAL_RELIGION)
        {
            // Eight faction slots. The pick + 1 goes to modifies[201] and somethings[745] gets
            // 180. Any other answer returns one of five texts at random, since Range(0, 5) gives 0
            // to 4.
            if (answer >= 0 && answer < 8)
            {
                a.modifies[201] = answer + 1;
                a.parties[(int)a.party].data[0] -= 150;
                a.parties[(int)a.party].admin -= 500;

                a.somethings[744] = 0;
                a.somethings[745] = 180;
                return string.Format(LanguageManager.inst.event_text[6931 + answer], '\n');
            }
            else
            {
                a.somethings[744] = 0;
                return string.Format(LanguageManager.inst.event_text[6939 + UnityEngine.Random.Range(0, 5)], '\n');
            }
        }
        if (event_number == EVENT_MITTE)
        {

            // somethings[750] is set to 100 first and then the answer is added. Positions 0 to 4
            // give 100 to 104, and anything else gives 106, so EVENT_PRESS later reads opp = 6 for
            // the sixth slot. The costs are the same on both paths.
            a.somethings[750] = 100;
            if (answer >= 0 && answer < 5)
            {
                a.somethings[287] -= 250;
                a.parties[(int)a.party].data[0] -= 350;
                a.somethings[750] += answer;
                return string.Format(LanguageManager.inst.event_text[6987], '\n');
            }
            else
            {
                a.somethings[287] -= 250;
                a.parties[(int)a.party].data[0] -= 350;
                a.somethings[750] += 6;
                return string.Format(LanguageManager.inst.event_text[6987], '\n');
            }
        }
        if (event_number == EVENT_INYA)
        {
            // Region + 1 in modifies[204] and 180 in somethings[751] start the follow-ups for 747
            // and 748. Cancel clears modifies[204].
            if (answer >= 0 && answer < 5)
            {
                a.modifies[204] = answer + 1;
                a.somethings[751] = 180;
                return string.Format(LanguageManager.inst.event_text[7007], '\n', LanguageManager.inst.event_text[2007 + a.modifies[204] - 1]);
            }
            else
            {
                a.modifies[204] = 0;
                return LanguageManager.inst.event_text[6717];
            }

        }
        if (event_number == EVENT_AIRPLANE)
        {
            if (answer >= 0 && answer < 5)
            {
                // Stores the region, starts the 180 timer in somethings[753] and resets
                // events_done[750] so event 750 can fire. The cost is lower in a region the player
                // rules.
                a.modifies[205] = answer + 1;
                a.somethings[753] = 180;
                a.events_done[750] = false;
                if (a.regions[answer].data[(int)Regions.Data.Party] == a.somethings[587])
                {
                    a.somethings[606] += 1;
                    a.somethings[588] -= 300;
                }
                if (a.regions[answer].data[(int)Regions.Data.Party] == (int)a.party)
                {
                    a.parties[(int)a.party].data[0] -= 250;
                    a.parties[(int)a.party].money -= 250;
                }
                else
                {
                    a.parties[(int)a.party].data[0] -= 350;
                    a.parties[(int)a.party].money -= 500;
                }
                return string.Format(LanguageManager.inst.event_text[7032], '\n', LanguageManager.inst.event_text[2007 + a.modifies[205] - 1]);
            }
            else
            {
                a.somethings[754] = 0;
                return LanguageManager.inst.event_text[6717];
            }
        }
        if (event_number == EVENT_PLUSHCH)
        {
            if (answer >= 0 && answer < 5)
            {
                // Writing 150 to somethings[755] makes GetEvent choose the follow-up at 752 on a
                // later call.
                a.modifies[206] = answer + 1;
                a.somethings[755] = 150;
                if (a.regions[answer].data[(int)Regions.Data.Party] == a.somethings[587])
                {
                    a.somethings[606] += 1;
                    a.somethings[588] -= 300;
                }
                return string.Format(LanguageManager.inst.event_text[7044], '\n', LanguageManager.inst.event_text[2007 + a.modifies[206] - 1]);
            }
            else
            {
                a.somethings[755] = 0;
                return LanguageManager.inst.event_text[6717];
            }
        }
        if (event_number == EVENT_HYSTERIA_OLYMPICS_ASK)
        {
            if (answer == 0)
            {
                // Answer 0 has three outcomes depending on minister 2's owner: the player, an
                // owner passing the long test on party and modifies flags, or anyone else. Each
                // outcome shifts countries 0 and 1 differently.
                if (a.ministers[2].owner == (int)a.party)
                {
                    a.countries[0].data[(int)Countries.Data.International] -= 10;
                    a.countries[1].data[(int)Countries.Data.International] -= 10;
                    a.countries[0].data[(int)Countries.Data.Army] -= 10;
                    a.countries[1].data[(int)Countries.Data.Army] -= 10;
                    return string.Format(LanguageManager.inst.event_text[7077], '\n');
                }
                else if (a.ministers[2].owner == 1 && a.modifies[10] == 1 || a.ministers[2].owner == 2 || a.ministers[2].owner == 3 && a.modifies[12] == 2 || a.ministers[2].owner == 4 && a.modifies[13] == 1 || a.ministers[2].owner == 6 && a.modifies[15] == 2)
                {
                    a.countries[0].data[(int)Countries.Data.Army] -= 50;
                    a.countries[1].data[(int)Countries.Data.Army] += 50;
                    a.countries[1].data[(int)Countries.Data.International] += 20;
                    return string.Format(LanguageManager.inst.event_text[7078], '\n');
                }
                else
                {
                    a.countries[0].data[(int)Countries.Data.Army] += 50;
                    a.countries[1].data[(int)Countries.Data.Army] -= 50;
                    a.countries[0].data[(int)Countries.Data.International] += 20;
                    return string.Format(LanguageManager.inst.event_text[7079], '\n');
                }
            }
            else if (answer == 1)
            {
                // The same owner test decides whether data[0] gains or loses 300. Support and
                // country changes follow regardless.
                if (a.ministers[2].owner == 1 && a.modifies[10] == 1 || a.ministers[2].owner == 2 || a.ministers[2].owner == 3 && a.modifies[12] == 2 || a.ministers[2].owner == 4 && a.modifies[13] == 1 || a.ministers[2].owner == 6 && a.modifies[15] == 2)
                {
                    a.parties[(int)a.party].data[0] += 300;
                }
                else
                {
                    a.parties[(int)a.party].data[0] -= 300;
                }
                a.countries[0].data[(int)Countries.Data.Army] -= 50;
                a.countries[1].data[(int)Countries.Data.Army] += 50;
                a.countries[1].data[(int)Countries.Data.International] += 20;
                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Remove((int)a.party, 50);
                }

                return string.Format(LanguageManager.inst.event_text[7078], '\n');
            }
            else if (answer == 2)
            {
                if (a.ministers[2].owner == 1 && a.modifies[10] == 1 || a.ministers[2].owner == 2 || a.ministers[2].owner == 3 && a.modifies[12] == 2 || a.ministers[2].owner == 4 && a.modifies[13] == 1 || a.ministers[2].owner == 6 && a.modifies[15] == 2)
                {
                    a.parties[(int)a.party].data[0] -= 300;
                }
                else
                {
                    a.parties[(int)a.party].data[0] += 300;
                }

                a.countries[0].data[(int)Countries.Data.Army] += 50;
                a.countries[1].data[(int)Countries.Data.Army] -= 50;
                a.countries[0].data[(int)Countries.Data.International] += 20;

                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[1].Remove((int)a.party, 40);
                    a.regions[i].class_support[2].Remove((int)a.party, 40);

                }


                return string.Format(LanguageManager.inst.event_text[7079], '\n');
            }
            else if (answer == 3)
            {

                // val picks the inserted line, 7077 to 7079, by minister 2's owner: 1 for the
                // player, 2 for a match on the test, 3 for anyone else. Only 2 and 3 change
                // country values.
                int val = 0;
                if (a.ministers[2].owner == (int)a.party)
                {
                    val = 1;
                }
                else if (a.ministers[2].owner == 1 && a.modifies[10] == 1 ||
                    a.ministers[2].owner == 2 ||
                    a.ministers[2].owner == 3 && a.modifies[12] == 2 ||
                    a.ministers[2].owner == 4 && a.modifies[13] == 1 ||
                    a.ministers[2].owner == 6 && a.modifies[15] == 2)
                {
                    val = 2;
                    a.countries[0].data[(int)Countries.Data.Army] -= 50;
                    a.countries[1].data[(int)Countries.Data.Army] += 50;
                    a.countries[1].data[(int)Countries.Data.International] += 20;
                }
                else
                {
                    a.countries[0].data[(int)Countries.Data.Army] += 50;
                    a.countries[1].data[(int)Countries.Data.Army] -= 50;
                    a.countries[0].data[(int)Countries.Data.International] += 20;
                    val = 3;
                }

                if (a.ministers[2].owner == 1 && a.modifies[10] == 1 ||
                    a.ministers[2].owner == 2 ||
                    a.ministers[2].owner == 3 && a.modifies[12] == 2 ||
                    a.ministers[2].owner == 4 && a.modifies[13] == 1 ||
                    a.ministers[2].owner == 6 && a.modifies[15] == 2)
                {
                    a.parties[(int)a.party].data[0] += 300;
                }
                else
                {
                    a.parties[(int)a.party].data[0] -= 300;
                }

                a.parties[(int)a.party].data[1] += 200;
                a.parties[(int)a.party].data[2] -= 150;
                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Remove((int)a.party, 30);
                }

                return string.Format(LanguageManager.inst.event_text[7080], '\n', LanguageManager.inst.event_text[2479 + (int)a.party], LanguageManager.inst.event_text[7076 + val]);
            }
            else if (answer == 4)
            {
                int val = 0;
                if (a.ministers[2].owner == (int)a.party)
                {
                    val = 1;
                }
                else if (a.ministers[2].owner == 1 && a.modifies[10] == 1 ||
                    a.ministers[2].owner == 2 ||
                    a.ministers[2].owner == 3 && a.modifies[12] == 2 ||
                    a.ministers[2].owner == 4 && a.modifies[13] == 1 ||
                    a.ministers[2].owner == 6 && a.modifies[15] == 2)
                {
                    val = 2;
                    a.countries[0].data[(int)Countries.Data.Army] -= 50;
                    a.countries[1].data[(int)Countries.Data.Army] += 50;
                    a.countries[1].data[(int)Countries.Data.International] += 20;
                }
                else
                {
                    a.countries[0].data[(int)Countries.Data.Army] += 50;
                    a.countries[1].data[(int)Countries.Data.Army] -= 50;
                    a.countries[0].data[(int)Countries.Data.International] += 20;
                    val = 3;
                }


                if (a.ministers[2].owner == 1 && a.modifies[10] == 1 ||
                    a.ministers[2].owner == 2 ||
                    a.ministers[2].owner == 3 && a.modifies[12] == 2 ||
                    a.ministers[2].owner == 4 && a.modifies[13] == 1 ||
                    a.ministers[2].owner == 6 && a.modifies[15] == 2)
                {
                    a.parties[(int)a.party].data[0] -= 300;
                }
                else
                {
                    a.parties[(int)a.party].data[0] += 300;
                }

                a.parties[(int)a.party].data[1] -= 150;
                a.parties[(int)a.party].data[2] += 200;
                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[1].Remove((int)a.party, 30);
                    a.regions[i].class_support[2].Remove((int)a.party, 30);
                }

                return string.Format(LanguageManager.inst.event_text[7081], '\n', LanguageManager.inst.event_text[2479 + (int)a.party], LanguageManager.inst.event_text[7076 + val]);
            }
            // This is reached only when answer is not 0 to 4, which leaves position 5. Setting
            // somethings[756] to 1 here is what the later checks in GetEvent and the olympics text
            // read.
            a.somethings[756] = 1;

            if (a.ministers[2].owner == 1 && a.modifies[10] == 1 ||
                    a.ministers[2].owner == 2 ||
                    a.ministers[2].owner == 3 && a.modifies[12] == 2 ||
                    a.ministers[2].owner == 4 && a.modifies[13] == 1 ||
                    a.ministers[2].owner == 6 && a.modifies[15] == 2)
            {
                a.parties[(int)a.party].data[0] -= 500;
            }
            else
            {
                a.parties[(int)a.party].data[0] += 500;
            }
            for (int i = 0; i < 5; i++)
            {
                a.regions[i].class_support[0].Add((int)a.party, 50);
                a.regions[i].class_support[1].Remove((int)a.party, 30);
                a.regions[i].class_support[2].Remove((int)a.party, 30);
            }

            a.ministers[2].have_money -= 250;
            a.ministers[3].have_money -= 250;
            return string.Format(LanguageManager.inst.event_text[7082], '\n');
        }
        if (event_number == EVENT_GASEL_CENTER)
        {
            // text is 7107 + somethings[758]. Before the answer is read, somethings[758] values 2
            // and 3 apply support shifts to minister 2's owner, mi, and change country 1's army.
            int text = 7107 + a.somethings[758];
            int mi = a.ministers[2].owner;
            if (a.somethings[758] == 2)
            {
                a.countries[1].data[(int)Countries.Data.Army] += 100;
                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Add(mi, 50);
                    a.regions[i].class_support[1].Remove(mi, 30);
                    a.regions[i].class_support[2].Remove(mi, 30);
                }
            }
            else if (a.somethings[758] == 3)
            {
                a.countries[1].data[(int)Countries.Data.Army] -= 150;

                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Remove(mi, 60);
                    a.regions[i].class_support[1].Add(mi, 20);
                    a.regions[i].class_support[2].Add(mi, 60);
                }
            }
            // Each answer then changes the player's data[0] according to somethings[759], where 1
            // and 2 give opposite signs and other values change nothing. It also shifts the
            // player's class support, with class 0 moving opposite to classes 1 and 2.
            if (answer == 0)
            {
                if (a.somethings[759] == 2)
                {
                    a.parties[(int)a.party].data[0] -= 200;
                }
                return string.Format(LanguageManager.inst.event_text[7112], '\n', LanguageManager.inst.event_text[text]);
            }
            else if (answer == 1)
            {
                if (a.somethings[759] == 2)
                {
                    a.parties[(int)a.party].data[0] -= 350;
                }
                else if (a.somethings[759] == 1)
                {
                    a.parties[(int)a.party].data[0] += 350;
                }
                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Add((int)a.party, 50);
                    a.regions[i].class_support[1].Remove((int)a.party, 30);
                    a.regions[i].class_support[2].Remove((int)a.party, 30);
                }
                a.parties[(int)a.party].data[1] -= 200;
                a.parties[(int)a.party].data[2] += 200;

                return string.Format(LanguageManager.inst.event_text[7112], '\n', LanguageManager.inst.event_text[7109]);
            }
            else if (answer == 2)
            {
                if (a.somethings[759] == 2)
                {
                    a.parties[(int)a.party].data[0] += 350;
                }
                else if (a.somethings[759] == 1)
                {
                    a.parties[(int)a.party].data[0] -= 350;
                }

                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Remove((int)a.party, 60);
                    a.regions[i].class_support[1].Add((int)a.party, 20);
                    a.regions[i].class_support[2].Add((int)a.party, 60);
                }
                a.parties[(int)a.party].data[1] += 200;
                a.parties[(int)a.party].data[2] -= 200;

                return string.Format(LanguageManager.inst.event_text[7112], '\n', LanguageManager.inst.event_text[7110]);
            }
            else if (answer == 3)
            {

                if (a.somethings[759] == 2)
                {
                    a.parties[(int)a.party].data[0] -= 150;
                }
                else if (a.somethings[759] == 1)
                {
                    a.parties[(int)a.party].data[0] += 150;
                }

                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Add((int)a.party, 20);
                    a.regions[i].class_support[1].Remove((int)a.party, 20);
                    a.regions[i].class_support[2].Remove((int)a.party, 20);
                }
                a.parties[(int)a.party].data[1] -= 100;
                a.parties[(int)a.party].data[2] += 100;

                return string.Format(LanguageManager.inst.event_text[7113], '\n', LanguageManager.inst.event_text[a.somethings[299]], LanguageManager.inst.event_text[text]);

            }
            else
            {
                if (a.somethings[759] == 2)
                {
                    a.parties[(int)a.party].data[0] += 150;
                }
                else if (a.somethings[759] == 1)
                {
                    a.parties[(int)a.party].data[0] -= 150;
                }

                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Remove((int)a.party, 30);
                    a.regions[i].class_support[1].Add((int)a.party, 10);
                    a.regions[i].class_support[2].Add((int)a.party, 30);
                }
                a.parties[(int)a.party].data[1] += 100;
                a.parties[(int)a.party].data[2] -= 100;

                return string.Format(LanguageManager.inst.event_text[7114], '\n', LanguageManager.inst.event_text[a.somethings[299]], LanguageManager.inst.event_text[text]);

            }

        }
        if (event_number == EVENT_EDUCATIONAL_CENTER)
        {
            int text = 7125 + a.somethings[758];
            int mi = a.ministers[2].owner;
            // modifies[70] becomes 2 for every answer, and answer 3 may raise it to 3.
            a.modifies[70] = 2;
            if (a.somethings[758] == 2)
            {
                a.modifies[39] = 1;
                a.countries[0].data[(int)Countries.Data.Army] += 100;
                a.countries[1].data[(int)Countries.Data.Army] -= 300;
                a.countries[1].data[(int)Countries.Data.Army] -= 70;

                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Add(mi, 50);
                    a.regions[i].class_support[1].Remove(mi, 30);
                    a.regions[i].class_support[2].Remove(mi, 30);
                }
            }
            else if (a.somethings[758] == 3)
            {
                a.countries[1].data[(int)Countries.Data.Army] -= 250;

                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Remove(mi, 60);
                    a.regions[i].class_support[1].Add(mi, 20);
                    a.regions[i].class_support[2].Add(mi, 60);
                }
            }
            if (answer == 0)
            {

                if (a.somethings[759] == 2)
                {
                    a.parties[(int)a.party].data[0] -= 350;
                }
                else if (a.somethings[759] == 1)
                {
                    a.parties[(int)a.party].data[0] += 350;
                }

                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Add((int)a.party, 50);
                    a.regions[i].class_support[1].Remove((int)a.party, 30);
                    a.regions[i].class_support[2].Remove((int)a.party, 30);
                }
                a.parties[(int)a.party].data[1] -= 200;
                a.parties[(int)a.party].data[2] += 200;

                return string.Format(LanguageManager.inst.event_text[7130], '\n', LanguageManager.inst.event_text[a.somethings[299]], LanguageManager.inst.event_text[text]);
            }
            else if (answer == 1)
            {
                if (a.somethings[759] == 2)
                {
                    a.parties[(int)a.party].data[0] += 150;
                }
                else if (a.somethings[759] == 1)
                {
                    a.parties[(int)a.party].data[0] -= 550;
                }
                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Remove((int)a.party, 150);
                    a.regions[i].class_support[1].Remove((int)a.party, 10);
                    a.regions[i].class_support[2].Add((int)a.party, 30);
                }
                a.parties[(int)a.party].data[1] += 100;
                a.parties[(int)a.party].data[2] -= 100;

                return string.Format(LanguageManager.inst.event_text[7132], '\n', LanguageManager.inst.event_text[a.somethings[299]], LanguageManager.inst.event_text[text]);
            }
            else if (answer == 2)
            {
                // Answer 2 has effects only when the player holds minister 2. Otherwise it returns
                // the text at the computed index and changes nothing after the pre-answer shifts.
                if (a.ministers[2].owner == (int)a.party)
                {
                    a.parties[(int)a.party].data[0] -= 550;
                    for (int i = 0; i < 5; i++)
                    {
                        a.regions[i].class_support[0].Remove((int)a.party, 100);
                        a.regions[i].class_support[1].Remove((int)a.party, 30);
                        a.regions[i].class_support[2].Add((int)a.party, 30);
                    }
                    a.parties[(int)a.party].data[1] -= 100;
                    a.parties[(int)a.party].data[2] -= 100;
                    a.countries[1].data[(int)Countries.Data.Army] -= 300;

                    return string.Format(LanguageManager.inst.event_text[7126], '\n');
                }
                else
                {
                    return string.Format(LanguageManager.inst.event_text[text], '\n', LanguageManager.inst.event_text[a.somethings[299]], LanguageManager.inst.event_text[text]);
                }

            }
            else if (answer == 3)
            {
                // pillow picks the branch by country 1's army: 800 or more gives 7134 and sets
                // modifies[70] to 3, and less gives 7135 with larger support losses and class_data
                // gains.
                int pillow = a.countries[1].data[(int)Countries.Data.Army] >= 800 ? 7134 : 7135;
                if (a.somethings[759] == 2)
                {
                    a.parties[(int)a.party].data[0] += 150;
                }
                else if (a.somethings[759] == 1)
                {
                    a.parties[(int)a.party].data[0] -= 550;
                }

                if (pillow == 7134)
                {
                    a.modifies[70] = 3;
                    a.countries[0].data[(int)Countries.Data.Army] -= 100;
                    a.countries[1].data[(int)Countries.Data.Army] -= 100;
                    a.countries[1].data[(int)Countries.Data.International] += 100;

                    for (int i = 0; i < 5; i++)
                    {
                        a.regions[i].class_support[0].Remove((int)a.party, 100);
                        a.regions[i].class_support[1].Remove((int)a.party, 30);
                        a.regions[i].class_support[2].Add((int)a.party, 30);
                        a.regions[i].class_data[(int)Regions.ClassData.Corruption] += 100;
                        a.regions[i].class_data[(int)Regions.ClassData.Military] += 50;
                        a.regions[i].class_data[(int)Regions.ClassData.Work] -= 100;
                    }

                }
                else
                {
                    a.countries[0].data[(int)Countries.Data.Army] -= 100;
                    a.countries[1].data[(int)Countries.Data.Army] -= 100;
                    a.countries[1].data[(int)Countries.Data.International] += 100;
                    for (int i = 0; i < 5; i++)
                    {
                        a.regions[i].class_support[0].Remove((int)a.party, 150);
                        a.regions[i].class_support[1].Remove((int)a.party, 30);
                        a.regions[i].class_support[2].Remove((int)a.party, 100);
                        a.regions[i].class_data[(int)Regions.ClassData.Corruption] += 100;
                        a.regions[i].class_data[(int)Regions.ClassData.Military] += 150;
                        a.regions[i].class_data[(int)Regions.ClassData.Work] += 200;
                    }
                }

                return string.Format(LanguageManager.inst.event_text[7133], '\n', LanguageManager.inst.event_text[pillow]);
            }
            else if (answer == 4)
            {

                a.modifies[39] = 1;
                a.countries[0].data[(int)Countries.Data.Army] += 100;
                a.countries[1].data[(int)Countries.Data.Army] -= 300;
                a.countries[1].data[(int)Countries.Data.Army] -= 70;

                if (a.somethings[759] == 2)
                {
                    a.parties[(int)a.party].data[0] -= 550;
                }
                else if (a.somethings[759] == 1)
                {
                    a.parties[(int)a.party].data[0] += 150;
                }


                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Add(mi, 50);
                    a.regions[i].class_support[1].Remove(mi, 30);
                    a.regions[i].class_support[2].Remove(mi, 30);
                }
                return string.Format(LanguageManager.inst.event_text[7136], '\n');

            }
            else
            {
                if (a.somethings[759] == 2)
                {
                    a.parties[(int)a.party].data[0] -= 350;
                }
                else if (a.somethings[759] == 1)
                {
                    a.parties[(int)a.party].data[0] += 150;
                }

                a.countries[1].data[(int)Countries.Data.Army] -= 250;

                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Remove(mi, 60);
                    a.regions[i].class_support[1].Add(mi, 20);
                    a.regions[i].class_support[2].Add(mi, 60);
                }
                return string.Format(LanguageManager.inst.event_text[7130], '\n');
            }

        }
        if (event_number == EVENT_KAZINO)
        {
            int text = 7143 + a.somethings[758];
            // Applies the same pre-answer effects of somethings[758] as the educational centre
            // block, without touching modifies.
            int mi = a.ministers[2].owner;
            if (a.somethings[758] == 2)
            {
                a.countries[0].data[(int)Countries.Data.Army] += 100;
                a.countries[1].data[(int)Countries.Data.Army] -= 300;
                a.countries[1].data[(int)Countries.Data.Army] -= 70;

                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Add(mi, 50);
                    a.regions[i].class_support[1].Remove(mi, 30);
                    a.regions[i].class_support[2].Remove(mi, 30);
                }
            }
            else if (a.somethings[758] == 3)
            {
                a.countries[1].data[(int)Countries.Data.Army] -= 250;

                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Remove(mi, 60);
                    a.regions[i].class_support[1].Add(mi, 20);
                    a.regions[i].class_support[2].Add(mi, 60);
                }
            }
            if (answer == 0)
            {

                // Answer 0 has a cost only when the player holds minister 2; otherwise only the
                // pre-answer shifts apply.
                if (a.ministers[2].owner == (int)a.party)
                {
                    a.countries[1].data[(int)Countries.Data.Army] -= 50;
                    a.countries[0].data[(int)Countries.Data.International] -= 70;
                    a.parties[(int)a.party].data[0] -= 100;
                }
                return string.Format(LanguageManager.inst.event_text[text], '\n');
            }
            else if (answer == 1)
            {
                if (a.somethings[759] == 2)
                {
                    a.parties[(int)a.party].data[0] += 150;
                }
                else if (a.somethings[759] == 1)
                {
                    a.parties[(int)a.party].data[0] -= 150;
                }

                a.countries[0].data[(int)Countries.Data.Army] += 100;
                a.countries[1].data[(int)Countries.Data.Army] -= 300;
                a.countries[1].data[(int)Countries.Data.Army] -= 70;

                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Add(mi, 50);
                    a.regions[i].class_support[1].Remove(mi, 30);
                    a.regions[i].class_support[2].Remove(mi, 30);
                }
                return string.Format(LanguageManager.inst.event_text[7146], '\n');
            }
            else if (answer == 2)
            {
                a.countries[1].data[(int)Countries.Data.Army] -= 250;

                if (a.somethings[759] == 2)
                {
                    a.parties[(int)a.party].data[0] -= 150;
                }
                else if (a.somethings[759] == 1)
                {
                    a.parties[(int)a.party].data[0] += 150;
                }

                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Remove(mi, 60);
                    a.regions[i].class_support[1].Add(mi, 20);
                    a.regions[i].class_support[2].Add(mi, 60);
                }
                return string.Format(LanguageManager.inst.event_text[7145], '\n');

            }

            else if (answer == 3)
            {
                if (a.somethings[759] == 2)
                {
                    a.parties[(int)a.party].data[0] += 150;
                }
                else if (a.somethings[759] == 1)
                {
                    a.parties[(int)a.party].data[0] -= 150;
                }

                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Remove((int)a.party, 50);
                    a.regions[i].class_support[1].Add((int)a.party, 30);
                    a.regions[i].class_support[2].Add((int)a.party, 30);
                }
                a.parties[(int)a.party].data[1] += 100;
                a.parties[(int)a.party].data[2] -= 100;

                return string.Format(LanguageManager.inst.event_text[7148], '\n', LanguageManager.inst.event_text[a.somethings[299]], LanguageManager.inst.event_text[text]);

            }
            else
            {
                if (a.somethings[759] == 2)
                {
                    a.parties[(int)a.party].data[0] -= 150;
                }
                else if (a.somethings[759] == 1)
                {
                    a.parties[(int)a.party].data[0] += 150;
                }

                for (int i = 0; i < 5; i++)
                {
                    a.regions[i].class_support[0].Add((int)a.party, 50);
                    a.regions[i].class_support[1].Remove((int)a.party, 30);
                    a.regions[i].class_support[2].Remove((int)a.party, 30);
                }
                a.parties[(int)a.party].data[1] -= 100;
                a.parties[(int)a.party].data[2] += 100;

                return string.Format(LanguageManager.inst.event_text[7149], '\n', LanguageManager.inst.event_text[a.somethings[299]], LanguageManager.inst.event_text[text]);

            }
        }
        if (event_number == EVENT_MILITANCE)
        {
            // Positions 0 to 6 are parties and 7 is the closing entry. The pick + 1 goes to
            // modifies[210] and 180 goes to somethings[762], starting the EVENT_LUST two-stage
            // chain.
            if (answer < 7)
            {
                a.modifies[210] = answer + 1;
                a.factions[0].data[(int)Faction.StatsEnum.Obstructionism] -= 800;
                if (a.somethings[587] == answer)
                {
                    a.somethings[606] += 1;
                    a.somethings[587] -= 200;
                    a.somethings[588] -= 200;
                }
                a.somethings[762] = 180;

                return LanguageManager.inst.event_text[7186];
            }
            else
            {
                return LanguageManager.inst.event_text[7187];
            }
        }
        if (event_number == EVENT_DICTATOR)
        {
            // Same as MILITANCE, but with modifies[211] and timer somethings[763]. The player's
            // money at this moment is saved in somethings[764].
            if (answer < 7)
            {
                a.modifies[211] = answer + 1;
                a.factions[0].data[(int)Faction.StatsEnum.Obstructionism] -= 800;
                if (a.somethings[587] == answer)
                {
                    a.somethings[606] += 1;
                    a.somethings[587] -= 200;
                    a.somethings[588] -= 200;
                }
                a.somethings[763] = 180;
                a.somethings[764] = a.parties[(int)a.party].money;
                return LanguageManager.inst.event_text[7186];
            }
            else
            {
                return LanguageManager.inst.event_text[7187];
            }
        }
        if (event_number == EVENT_BROTHERLY)
        {
            // Five region slots. modifies[212] and somethings[765] feed EVENT_SHIB_ACCUSATION.
            if (answer < 5)
            {
                a.modifies[212] = answer + 1;
                a.factions[1].data[(int)Faction.StatsEnum.Obstructionism] -= 800;
                if (a.somethings[587] == answer)
                {
                    a.somethings[587] -= 100;
                    a.somethings[588] -= 100;
                }
                a.somethings[765] = 180;

                return LanguageManager.inst.event_text[7186];
            }
            else
            {
                return LanguageManager.inst.event_text[7187];
            }
        }
        if (event_number == EVENT_GENDER)
        {
            // Feeds EVENT_GENDER_END through modifies[213] and timer somethings[771].
            if (answer < 7)
            {
                a.modifies[213] = answer + 1;
                a.factions[4].data[(int)Faction.StatsEnum.Obstructionism] -= 800;
                if (a.somethings[587] == answer)
                {
                    a.somethings[606] += 1;
                    a.somethings[587] -= 200;
                    a.somethings[588] -= 200;
                }
                a.somethings[771] = 180;

                return LanguageManager.inst.event_text[7186];
            }
            else
            {
                return LanguageManager.inst.event_text[7187];
            }
        }
        if (event_number == EVENT_BROKEN)
        {
            // Stores region + 1 in somethings[773] and resets events_done[784], so EVENT_GOOD_DEED
            // shows next. somethings[772] gets 180.
            if (answer < 5)
            {
                a.events_done[784] = false;
                a.somethings[773] = answer + 1;
                a.factions[4].data[(int)Faction.StatsEnum.Obstructionism] -= 800;
                if (a.somethings[587] == answer)
                {
                    a.somethings[587] -= 100;
                    a.somethings[588] -= 100;
                }
                a.somethings[772] = 180;

                return LanguageManager.inst.event_text[7186];
            }
            else
            {
                return LanguageManager.inst.event_text[7187];
            }
        }
        if (event_number == EVENT_IMMIGRANTS)
        {
            // Any answer sets modifies[214] to 1 and starts the 180 timer in somethings[774].
            // EVENT_MONETARY appears once the timer is at or below 90, and its result clears
            // modifies[214].
            a.modifies[214] = 1;
            a.factions[5].data[(int)Faction.StatsEnum.Obstructionism] -= 800;
            a.somethings[774] = 180;
            return LanguageManager.inst.event_text[7392];
        }
        if (event_number == EVENT_MONETARY)
        {
            a.modifies[214] = 0;
            return LanguageManager.inst.event_text[7397];
        }
        if (event_number == EVENT_NO_AVIASAMIT)
        {
            a.factions[5].data[(int)Faction.StatsEnum.Obstructionism] -= 800;
            int text = 0;
            if ((int)a.party == 0 || a.party == Party.conservative ||
                a.party == Party.nationalist && a.modifies[14] == 2)
            {
                text = 7410 + a.somethings[25];
            }
            else if (a.party == Party.socialist || a.party == Party.communist ||
                a.party == Party.nationalist && a.modifies[14] == 1)
            {
                text = 7412 + a.somethings[25];
            }
            else
            {
                text = 7414 + a.somethings[25];
            }
            // Adds our_popularity[0] × 10 to money, so 12 gives 120, and adds 100 corruption in
            // regions the player rules. The text choice mirrors the three-way split in the text
            // step.
            a.parties[(int)a.party].money += a.our_popularity[0] * 10;
            for (int i = 0; i < (int)Regions.ID.LENGTH; i++)
            {
                if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                {
                    a.regions[i].class_data[(int)Regions.ClassData.Corruption] += 100;
                }
            }
            return string.Format(LanguageManager.inst.event_text[7409], '\n', a.our_popularity[0], LanguageManager.inst.event_text[text]);
        }
        if (event_number == EVENT_YES_AVIASAMIT)
        {
            // Recomputes the same stakes as the answer list, so the returned amount matches what
            // was shown. Positions 0 to 6 store party + 1 in somethings[777], which GetEvent reads
            // together with events_done[788].
            int[] deputies = new int[8];
            a.somethings[760] = 0;
            for (int i = 0; i < 7; i++)
            {
                if (a.prez_num == i)
                {
                    deputies[i] += 3;
                }
                deputies[i] = a.deputies[i] / 10;
                for (int j = 0; j < 7; j++)
                {
                    if (a.ministers[j].owner == i)
                    {
                        deputies[i] += 1;
                    }
                }
                for (int j = 0; j < (int)Regions.ID.LENGTH; j++)
                {
                    if (a.regions[j].data[(int)Regions.Data.Party] == i)
                    {
                        deputies[i] += 1;
                    }
                }

                deputies[i] = deputies[i] * 10 * 3;
            }
            if (answer < 7)
            {
                a.somethings[776] = 12;
                a.factions[6].data[(int)Faction.StatsEnum.Obstructionism] -= 800;
                a.somethings[777] = answer + 1;
                return string.Format(LanguageManager.inst.event_text[7429], '\n', deputies[answer]);
            }
            else
            {
                return LanguageManager.inst.event_text[7430];
            }
        }
        if (event_number == EVENT_MORGAN_FLILS)
        {
            // Below 14 the answer is a minister. The amount follows the answer list's formula, and
            // slot + 1 goes to somethings[777] for the follow-up at 791.
            if (answer < 14)
            {
                int[] deputies = new int[15];
                a.somethings[778] = 12;
                for (int i = 0; i < 14; i++)
                {
                    if (a.ministers[i].have_money < 600)
                    {
                        deputies[i] = a.ministers[i].have_money / 5;
                    }
                    else
                    {
                        deputies[i] = 200;
                    }
                }
                a.factions[6].data[(int)Faction.StatsEnum.Obstructionism] -= 800;
                a.somethings[777] = answer + 1;
                return string.Format(LanguageManager.inst.event_text[7429], '\n', deputies[answer]);
            }
            else
            {
                return LanguageManager.inst.event_text[7430];
            }
        }
        if (event_number == EVENT_SACHKOV)
        {
            // events_done[793] is reset before the answer is read, so the closing event can show.
            // Answers 0 to 2 store 1 to 3 in somethings[779], and any other answer clears it.
            a.events_done[793] = false;
            if (answer < 3)
            {
                a.somethings[779] = answer + 1;
                a.parties[(int)a.party].data[0] -= 250;
                // Each answer adds 50 support in one class and removes 20 in the other two. In
                // ruled regions it raises two class_data fields: Military and Work for answer 0,
                // Corruption and Work for 1, Corruption and Military for 2.
                for (int i = 0; i < (int)Regions.ID.LENGTH; i++)
                {
                    if (answer == 0)
                    {
                        a.regions[i].class_support[0].Add((int)a.party, 50);
                        a.regions[i].class_support[1].Remove((int)a.party, 20);
                        a.regions[i].class_support[2].Remove((int)a.party, 20);
                        if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                        {
                            a.regions[i].class_data[(int)Regions.ClassData.Military] += 80;
                            a.regions[i].class_data[(int)Regions.ClassData.Work] += 80;
                        }
                    }
                    else if (answer == 1)
                    {
                        a.regions[i].class_support[0].Remove((int)a.party, 20);
                        a.regions[i].class_support[1].Add((int)a.party, 50);
                        a.regions[i].class_support[2].Remove((int)a.party, 20);
                        if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                        {
                            a.regions[i].class_data[(int)Regions.ClassData.Corruption] += 80;
                            a.regions[i].class_data[(int)Regions.ClassData.Work] += 80;
                        }
                    }
                    else
                    {
                        a.regions[i].class_support[0].Remove((int)a.party, 20);
                        a.regions[i].class_support[1].Remove((int)a.party, 20);
                        a.regions[i].class_support[2].Add((int)a.party, 50);
                        if (a.regions[i].data[(int)Regions.Data.Party] == (int)a.party)
                        {
                            a.regions[i].class_data[(int)Regions.ClassData.Corruption] += 80;
                            a.regions[i].class_data[(int)Regions.ClassData.Military] += 80;
                        }
                    }
                }
                return string.Format(LanguageManager.inst.event_text[7543], '\n', LanguageManager.inst.event_text[7545 + answer]);
            }
            else
            {
                a.somethings[779] = 0;
                return LanguageManager.inst.event_text[7544];
            }
        }
        if (event_number == EVENT_LETTER_INYA_FOUND_ONE || event_number == EVENT_LETTER_INYA_FOUND_TWO)
        {
            a.somethings[780] = 7;
            if (answer == 0)
            {
                a.cipr -= a.somethings[780];
                a.family[0].loyal += 250;
                return string.Format(LanguageManager.inst.event_text[7644 + a.somethings[25]], '\n');
            }
            else if (answer == 1)
            {
                // Answer 1 counts into somethings[781] and resets events_done[796], so the protest
                // at 796 can show. Answer 2 below does the same with [782] and 797.
                a.parties[(int)a.party].data[0] -= 350;
                a.family[0].loyal += 400;
                a.somethings[781]++;
                a.events_done[796] = false;
                return string.Format(LanguageManager.inst.event_text[7646 + a.somethings[25]], '\n');
            }
            else if (answer == 2)
            {
                if (a.somethings[25] == 1)
                {
                    a.factions[4].data[(int)Faction.StatsEnum.Obstructionism] -= 750;
                }
                else
                {
                    a.factions[1].data[(int)Faction.StatsEnum.Obstructionism] -= 750;
                }

                a.family[0].loyal += 500;
                a.somethings[782]++;
                a.events_done[797] = false;
                return string.Format(LanguageManager.inst.event_text[7648 + a.somethings[25]], '\n');
            }
            else if (answer == 3)
            {
                // Answer 3 raises modifies[217], which moves the description lines shown for this
                // choice the next time.
                a.somethings[783] = 150;
                a.family[0].loyal += 150;
                a.modifies[217]++;
                return string.Format(LanguageManager.inst.event_text[7650 + a.somethings[25]], '\n');
            }
            else
            {
                if (a.party == Party.conservative)
                {
                    a.parties[(int)a.party].data[0] -= 500;
                }
                // The last choice sets loyal to 0 and raises pred, which the letter text uses as
                // an offset.
                a.family[0].loyal = 0;
                a.family[0].pred++;
                return string.Format(LanguageManager.inst.event_text[7693 + a.somethings[25]], '\n');
            }
        }
        if (event_number == EVENT_HAYK)
        {
            a.somethings[785] = 0;
            if (answer < 3)
            {
                // A present member who is not DEP becomes RELS at a cost of 500 data[0], and any
                // other pick is marked REJECT. Position 3 changes nothing beyond somethings[785].
                if (a.family[answer].dep != (int)Minister.PeopleDependetE.DEP && a.family[answer].est)
                {
                    a.parties[(int)a.party].data[0] -= 500;
                    a.family[answer].dep = (int)Minister.PeopleDependetE.RELS;
                    return LanguageManager.inst.event_text[7824];
                }
                else
                {
                    a.family[answer].dep = (int)Minister.PeopleDependetE.REJECT;
                    return LanguageManager.inst.event_text[7825];
                }

            }
            else
            {
                return LanguageManager.inst.event_text[7826];
            }
        }
        if (event_number == EVENT_TAXES)
        {
            string regen = "";
            a.somethings[785] = 0;
            int sotrudnik = 0;
            // sotrudnik is 3 above 4 deputies, 2 at 4, 1 at 3, and 0 otherwise. Tier 3 moves the
            // first RELS or DEP member among 0, 1 and 2 to DEP. Tier 2 does the same for members 0
            // and 1. Tiers 1 and 0 skip to the check on member 0.
            if (a.deputies[(int)a.party] > 4)
            {
                sotrudnik = 3;
            }
            else if (a.deputies[(int)a.party] > 3)
            {
                sotrudnik = 2;
            }
            else if (a.deputies[(int)a.party] > 2)
            {
                sotrudnik = 1;
            }
            if (sotrudnik == 3)
            {
                if (a.family[0].dep == (int)Minister.PeopleDependetE.RELS || a.family[0].dep == (int)Minister.PeopleDependetE.DEP)
                {
                    regen += string.Format("{0}{1} {2} {3}", '\n',
                        LanguageManager.inst.event_text[7831 + a.somethings[25]],
                        LanguageManager.inst.event_text[a.family[0].name],
                        LanguageManager.inst.event_text[7833 + a.somethings[25]]);
                    a.family[0].dep = (int)Minister.PeopleDependetE.DEP;
                }
                else if (a.family[1].dep == (int)Minister.PeopleDependetE.RELS || a.family[1].dep == (int)Minister.PeopleDependetE.DEP)
                {
                    regen += string.Format("{0}{1} {2} {3}", '\n',
                                                            LanguageManager.inst.event_text[7836],
                                                            LanguageManager.inst.event_text[a.family[1].name],
                                                            LanguageManager.inst.event_text[7835]);
                    a.family[1].dep = (int)Minister.PeopleDependetE.DEP;
                }
                else if (a.family[2].dep == (int)Minister.PeopleDependetE.RELS || a.family[2].dep == (int)Minister.PeopleDependetE.DEP)
                {
                    regen += string.Format("{0}{1} {2} {3}", '\n',
                                                            LanguageManager.inst.event_text[7837],
                                                            LanguageManager.inst.event_text[a.family[2].name],
                                                            LanguageManager.inst.event_text[7834]);
                    a.family[2].dep = (int)Minister.PeopleDependetE.DEP;
                }
            }
            else if (sotrudnik == 2)
            {
                if (a.family[0].dep == (int)Minister.PeopleDependetE.RELS || a.family[0].dep == (int)Minister.PeopleDependetE.DEP)
                {
                    regen += string.Format("{0}{1} {2} {3}", '\n',
                        LanguageManager.inst.event_text[7831 + a.somethings[25]],
                        LanguageManager.inst.event_text[a.family[0].name],
                        LanguageManager.inst.event_text[7833 + a.somethings[25]]);
                    a.family[0].dep = (int)Minister.PeopleDependetE.DEP;
                }
                else if (a.family[1].dep == (int)Minister.PeopleDependetE.RELS || a.family[1].dep == (int)Minister.PeopleDependetE.DEP)
                {
                    regen += string.Format("{0}{1} {2} {3}", '\n',
                                                            LanguageManager.inst.event_text[7836],
                                                            LanguageManager.inst.event_text[a.family[1].name],
                                                            LanguageManager.inst.event_text[7835]);
                    a.family[1].dep = (int)Minister.PeopleDependetE.DEP;
                }
            }
            // Member 0 is checked again after the tiers. If still RELS or DEP it gets a line,
            // otherwise text 7838 is appended.
            if (a.family[0].dep == (int)Minister.PeopleDependetE.RELS || a.family[0].dep == (int)Minister.PeopleDependetE.DEP)
            {
                regen += string.Format("{0}{1} {2} {3}", '\n',
                    LanguageManager.inst.event_text[7831 + a.somethings[25]],
                    LanguageManager.inst.event_text[a.family[0].name],
                    LanguageManager.inst.event_text[7833 + a.somethings[25]]);
                a.family[0].dep = (int)Minister.PeopleDependetE.DEP;
            }
            else
            {
                regen += string.Format("{0}{1}", '\n', LanguageManager.inst.event_text[7838]);
            }
            // modifies[218] ends up as the number of family members 0 to 2 marked DEP, from 0 to
            // 3.
            a.modifies[218] = 0;
            if (a.family[0].dep == (int)Minister.PeopleDependetE.DEP)
            {
                a.modifies[218] += 1;
            }
            if (a.family[1].dep == (int)Minister.PeopleDependetE.DEP)
            {
                a.modifies[218] += 1;
            }
            if (a.family[2].dep == (int)Minister.PeopleDependetE.DEP)
            {
                a.modifies[218] += 1;
            }
            return string.Format(LanguageManager.inst.event_text[7831], '\n', regen,
                LanguageManager.inst.event_text[2479 + (int)a.party]);
        }
        if (event_number == EVENT_TAXES_SCALE)
        {
            if (answer < 10)
            {
                // Charges match the answer list: 15 for 8, 10 for 0 to 2, nothing for 3, and 25
                // for 4 to 7 and 9. The pick + 1 goes to somethings[785 + somethings[788]], read
                // before [788] is cleared, so [788] = 1 writes slot 786.
                if (answer == 8)
                {
                    a.cipr -= 15;
                }
                else if (answer < 3)
                {
                    a.cipr -= 10;
                }
                else if (answer > 3)
                {
                    a.cipr -= 25;
                }
                int numb = a.somethings[788];
                a.somethings[788] = 0;
                a.somethings[785 + numb] = answer + 1;
                return string.Format(LanguageManager.inst.event_text[7868], '\n');
            }
            else
            {
                a.somethings[788] = 0;
                return string.Format(LanguageManager.inst.event_text[7869], '\n');
            }
        }
        if (event_number == EVENT_UPGRADE)
        {
            if (answer == 0)
            {
                int cifra = 0;
                int stoimost = 0;
                // Same slot choice as the text and answer steps. A confirmed upgrade sets that
                // slot's timer to 12 and increments the count in somethings[791] or [792].
                if (a.somethings[789] <= 0 && a.somethings[786] > 0)
                {
                    cifra = a.somethings[786];
                }
                else
                {
                    cifra = a.somethings[787];
                }

                if (a.somethings[789] <= 0 && a.somethings[786] > 0)
                {
                    a.somethings[789] = 12;
                    a.somethings[791]++;
                }
                else
                {
                    a.somethings[790] = 12;
                    a.somethings[792]++;
                }
                // The cost taken from cipr here is 15 for value 9, 10 below 5, and 25 otherwise.
                if (cifra == 9)
                {
                    stoimost = 15;
                }
                else if (cifra < 5)
                {
                    stoimost = 10;
                }
                else
                {
                    stoimost = 25;
                }
                a.cipr -= stoimost;
                return string.Format(LanguageManager.inst.event_text[7878], '\n');
            }
            else
            {
                // Declining writes 1000 to the chosen slot's timer. For somethings[789], this
                // keeps the first-slot test false while the value stays positive.
                if (a.somethings[789] <= 0 && a.somethings[786] > 0)
                {
                    a.somethings[789] = 1000;
                }
                else
                {
                    a.somethings[790] = 1000;
                }
                return string.Format(LanguageManager.inst.event_text[7879], '\n');
            }
        }
        // Events without a result branch here, such as EVENT_GIVE_POWER, get event_text[0] and no
        // state change.
        return LanguageManager.inst.event_text[0];
    }
}
