/*
 * Chooses which game event comes next, and routes each event's type, text, answers and result to
 * the code that handles it. GetEvent evaluates a long ordered list of conditions over a GameState
 * and returns the first event number whose condition holds, or -1 when none does. GetEventType
 * maps an event number to a value from a table of 0, 1 and 2. Every entry point asks the Lua mod
 * layer first, then MysticalScript or EventOblarixScript depending on scenario and number, with
 * the built-in data in between or last. GetEventText marks the event done, which is what stops the
 * one-shot checks in GetEvent from repeating it. GetEventResultAndProcessIt records answers on its
 * fallback path, and AnsweredToday reads that record.
 */
using System.Linq;
/// <summary>
/// All members are static. The one field, answered, is shared by every GameState passed in, so it
/// holds at most one record at a time.
/// </summary>
public static class EventsScript {

    /// <summary>
    /// Walks a fixed list of tests on number and returns the value of the first test that matches,
    /// so a later range test never sees a number that an earlier exact test already took. A
    /// non-negative answer from the mod layer overrides the whole list. Numbers the list never
    /// names fall through to the scenario checks at the end, and otherwise to 0. It reads
    /// GlobalScript.inst.gameState rather than taking a state, so the result for 461 and the
    /// scenario routing follow whatever game is current.
    /// </summary>
    public static int GetEventType(int number) {
        int res = -1;
        // ModGetType signals "no answer" with a negative value. Any value of 0 or more is returned
        // as it is, even for a number the table below names.
        res = LuaModManager.ModGetType(number);
        if (res >= 0) return res;
        // Exact tests for 1 through 106 come first. 74 is the one number in that span with no
        // test, so it passes all of them and every range below. It ends at the scenario checks:
        // MysticalScript's type in scenario 5, and 0 otherwise.
        if (number==1)
        {
            return 1; //6
        }
        if (number==2)
        {
            return 1; //10
        }
        if (number==3)
        {
            return 1; //11
        }
        if (number==4)
        {
            return 1; //15
        }
        if (number==5)
        {
            return 1;
        }
        if (number==6)
        {
            return 1; //17
        }
        if (number==7)
        {
            return 1; //20
        }
        if (number==8)
        {
            return 1; //24
        }
        if (number==9)
        {
            return 1; //27
        }
        if (number==10)
        {
            return 1; //28
        }
        if (number==11)
        {
            return 1; //29
        }
        if (number==12)
        {
            return 1;
        }
        if (number==13)
        {
            return 1;
        }
        if (number==14)
        {
            return 1;
        }
        if (number==15)
        {
            return 0;
        }
        if (number==16)
        {
            return 1;
        }
        if (number==17)
        {
            return 0;
        }
        if (number==18)
        {
            return 0;
        }
        if (number==19)
        {
            return 0;
        }
        if (number==20)
        {
            return 0;
        }
        if (number==21)
        {
            return 0;
        }
        if (number==22)
        {
            return 0;
        }
        if (number==23)
        {
            return 0;
        }
        if (number==24)
        {
            return 1;
        }
        if (number==25)
        {
            return 0;
        }
        if (number==26)
        {
            return 0;
        }
        if (number==27)
        {
            return 0;
        }
        if (number==28)
        {
            return 0;
        }
        if (number==29)
        {
            return 0;
        }
        if (number==30)
        {
            return 0;
        }
        if (number==31)
        {
            return 0;
        }
        if (number==32)
        {
            return 0;
        }
        if (number==33)
        {
            return 0;
        }
        if (number==34)
        {
            return 2; //41
        }
        if (number==35)
        {
            return 1;
        }
        if (number==36)
        {
            return 1;
        }
        if (number==37)
        {
            return 1;
        }
        if (number==38)
        {
            return 2;
        }
        if (number==39)
        {
            return 2;
        }
        if (number==40)
        {
            return 2;
        }
        if (number==41)
        {
            return 0;
        }
        if (number==42)
        {
            return 0;
        }
        if (number==43)
        {
            return 2; //47
        }
        if (number==44)
        {
            return 2;
        }
        if (number==45)
        {
            return 2;
        }
        if (number==46)
        {
            return 0;
        }
        if (number==47)
        {
            return 0;
        }
        if (number==48)
        {
            return 2; //51
        }
        if (number==49)
        {
            return 2;
        }
        if (number==50)
        {
            return 2;
        }
        if (number==51)
        {
            return 0;
        }
        if (number==52)
        {
            return 0;
        }
        if (number==53)
        {
            return 2; //55
        }
        if (number==54)
        {
            return 2;
        }
        if (number==55)
        {
            return 2;
        }
        if (number==56)
        {
            return 0;
        }
        if (number==57)
        {
            return 0;
        }
        if (number==58)
        {
            return 2; //59
        }
        if (number==59)
        {
            return 2;
        }
        if (number==60)
        {
            return 2;
        }
        if (number==61)
        {
            return 0;
        }
        if (number==62)
        {
            return 0;
        }
        if (number==63)
        {
            return 2; //63
        }
        if (number==64)
        {
            return 2;
        }
        if (number==65)
        {
            return 2;
        }
        if (number==66)
        {
            return 0;
        }
        if (number==67)
        {
            return 0;
        }
        if (number==68)
        {
            return 2; //67
        }
        if (number==69)
        {
            return 2;
        }
        if (number==70)
        {
            return 2;
        }
        if (number==71)
        {
            return 0;
        }
        if (number==72)
        {
            return 0;
        }
        if (number==73)
        {
            return 1; //71
        }
        if (number==75)
        {
            return 1;
        }
        if (number==76)
        {
            return 1;
        }
        if (number==77)
        {
            return 2; //75
        }
        if (number==78)
        {
            return 2; //76
        }
        if (number==79)
        {
            return 2; //77
        }
        if (number==80)
        {
            return 1; //80
        }
        if (number==81)
        {
            return 2; //81
        }
        if (number==82)
        {
            return 1;
        }
        if (number==83)
        {
            return 2; //86
        }
        if (number==84)
        {
            return 2;
        }
        if (number==85)
        {
            return 2;
        }
        if (number==86)
        {
            return 2; //87
        }
        if (number==87)
        {
            return 0;
        }
        if (number==88)
        {
            return 2; //88
        }
        if (number==89)
        {
            return 0;
        }
        if (number==90)
        {
            return 2; //89
        }
        if (number==91)
        {
            return 0;
        }
        if (number==92)
        {
            return 2; //90
        }
        if (number==93)
        {
            return 0;
        }
        if (number==94)
        {
            return 2; //91
        }
        if (number==95)
        {
            return 0;
        }
        if (number==96)
        {
            return 2; //92
        }
        if (number==97)
        {
            return 0;
        }
        if (number==98)
        {
            return 2; //93
        }
        if (number==99)
        {
            return 0;
        }
        if (number==100)
        {
            return 2; //94
        }
        if (number==101)
        {
            return 2; //95
        }
        if (number==102)
        {
            return 2; //96
        }
        if (number==103)
        {
            return 2; //97
        }
        if (number==104)
        {
            return 2; //99
        }
        if (number==105)
        {
            return 2; //100
        }
        if (number==106)
        {
            return 2; //101
        }
        // Bounds are exclusive here and in every range test below. This one covers 107 to 156, all
        // mapped to 0.
        if (number>106 && number<157)
        {
            return 0;
        }
        if (number==157)
        {
            return 1;
        }
        if (number>157 && number<160)
        {
            return 0;
        }
        if (number==160)
        {
            return 1; //171
        }
        // 164 is taken before the 161–166 range, and that range also excludes 164 itself. Moving
        // either test therefore keeps 164 at 1.
        if (number==164)
        {
            return 1; //172
        }
        // Covers 161, 162, 163, 165 and 166, all mapped to 0.
        if (number>160 && number<167 && number != 164)
        {
            return 0;
        }
        if (number==167)
        {
            return 1; //173
        }
        if (number>167 && number<171)
        {
            return 0;
        }
        if (number==171)
        {
            return 1; //174
        }
        if (number>171 && number<174)
        {
            return 0;
        }
        if (number==174 || number==178)
        {
            return 1; //175, 179
        }
        if (number>174 && number<178)
        {
            return 0;
        }
        if (number>178 && number<181)
        {
            return 0;
        }
        // Covers 181 through 190, all mapped to 2.
        if (number>180 && number<191)
        {
            return 2; //187... "188", 189, 190
        }
        if (number>190 && number<197)
        {
            return 0;
        }
        if (number>196 && number<199)
        {
            return 2; //193, 195
        }
        if (number>198 && number<201)
        {
            return 0;
        }
        // The single & evaluates both comparisons, which for plain ints gives the same result as
        // &&. 201 and 202 map to 2.
        if (number>200 & number<203)
        {
            return 2; //198, 199, 200
        }
        if (number>202 && number<205)
        {
            return 0;
        }
        if (number>204 && number<207)
        {
            return 2; //203, 205
        }
        if (number>206 && number<209)
        {
            return 0;
        }
        if (number>208 && number<211)
        {
            return 2; //208, 209, 210
        }
        if (number>210 && number<213)
        {
            return 0;
        }
        if (number>212 && number<215)
        {
            return 2; //213, 215
        }
        if (number>214 && number<217)
        {
            return 0;
        }
        if (number>216 && number<219)
        {
            return 2; //218, 219, 220
        }
        // Covers 219, 220 and 221. 217 and 218 were already taken by the test above.
        if (number>218 && number<222)
        {
            return 0;
        }
        if (number>221 && number<224)
        {
            return 2; //223, 225
        }
        if (number>223 && number<226)
        {
            return 0;
        }
        if (number==226)
        {
            return 1; //228
        }
        if (number==227)
        {
            return 1; //229
        }
        if (number==228)
        {
            return 1; //230
        }
        if (number>228 && number<231)
        {
            return 0;
        }
        if (number>230 && number<233)
        {
            return 1; //233, 234
        }
        if (number>232 && number<239)
        {
            return 0;
        }
        // 239 to 242 map to 2, and the next test gives 0 to 243 through 248.
        if (number>238 && number<243)
        {
            return 2; //245 - 247
        }
        if (number>242 && number<249)
        {
            return 0;
        }
        if (number>248 && number<251)
        {
            return 1; //251 - 253
        }
        // 251 through 259 map to 0. 260 to 269 are then taken one by one.
        if (number>250 && number<260)
        {
            return 0;
        }
        if (number==260)
        {
            return 1; //269
        }
        if (number==261)
        {
            return 0;
        }
        if (number==262)
        {
            return 1; //270
        }
        if (number==263)
        {
            return 0;
        }
        if (number==264)
        {
            return 1; //271
        }
        if (number==265)
        {
            return 0;
        }
        if (number==266)
        {
            return 0;
        }
        if (number==267)
        {
            return 1; //275
        }
        if (number==268)
        {
            return 0;
        }
        if (number==269)
        {
            return 0;
        }
        if (number>269 && number<272)
        {
            return 2; //287, 288, 289
        }
        if (number>271 && number<274)
        {
            return 0;
        }
        if (number>273 && number<276)
        {
            return 2; //292, 293, 294
        }
        if (number==276)
        {
            return 0;
        }
        if (number==277)
        {
            return 2; //296
        }
        if (number>277 && number<280)
        {
            return 0;
        }
        if (number==280)
        {
            return 2; //301
        }
        if (number>280 && number<283)
        {
            return 0;
        }
        if (number>282 && number<285)
        {
            return 2; //303, 304, 305
        }
        if (number==285)
        {
            return 0;
        }
        if (number>285 && number<288)
        {
            return 2; //308, 309, 310
        }
        if (number>287 && number<291)
        {
            return 0;
        }
        if (number==291)
        {
            return 2; //315
        }
        if (number>291 && number<296)
        {
            return 0;
        }
        if (number==296)
        {
            return 2; //320
        }
        if (number>296 && number<301)
        {
            return 0;
        }
        if (number==301)
        {
            return 2; //325
        }
        if (number==302)
        {
            return 0;
        }
        if (number==303)
        {
            return 2; //326
        }
        if (number>303 && number<306)
        {
            return 0;
        }
        if (number==306)
        {
            return 1; //332
        }
        if (number>306 && number<309)
        {
            return 0;
        }
        // The exclusive bounds leave only 310, which maps to 1.
        if (number>309 && number<311)
        {
            return 1; //335, 336
        }
        if (number>310 && number<313)
        {
            return 0;
        }
        // 313 to 319 map to 2. The next test starts above 320 and covers 321 to 327 with 0.
        if (number>312 && number<320)
        {
            return 2; //345 - 352
        }
        if (number>320 && number<328)
        {
            return 0;
        }
        if (number==328)
        {
            return 1; //361
        }
        if (number>328 && number<332)
        {
            return 0;
        }
        if (number==332)
        {
            return 1; //365
        }
        if (number>332 && number<335)
        {
            return 0;
        }
        if (number==335)
        {
            return 2; //369
        }
        if (number==336)
        {
            return 0;
        }
        if (number==337)
        {
            return 1; //372
        }
        if (number==338)
        {
            return 0;
        }
        if (number==339)
        {
            return 1; //373
        }
        if (number==340)
        {
            return 0;
        }
        if (number==341)
        {
            return 2; //377
        }
        if (number==342)
        {
            return 0;
        }
        if (number==343)
        {
            return 1; //378
        }
        if (number>343 && number<346)
        {
            return 0;
        }
        if (number==346)
        {
            return 1; //384
        }
        if (number>346 && number<349)
        {
            return 0;
        }
        if (number==349)
        {
            return 2; //388
        }
        if (number==350)
        {
            return 0;
        }
        if (number==351)
        {
            return 2; //393
        }
        if (number==352)
        {
            return 2; //395
        }
        if (number==353)
        {
            return 2; //397
        }
        if (number==354)
        {
            return 2; //399
        }
        if (number==355)
        {
            return 1; //403
        }
        if (number>355 && number<359)
        {
            return 0;
        }
        if (number==359)
        {
            return 2; //427
        }
        if (number==360)
        {
            return 0;
        }
        if (number==362)
        {
            return 0;
        }
        if (number==363 || number==364)
        {
            return 0;
        }
        // By the time this range is tested, 360, 362, 363 and 364 have already returned 0 above.
        // So this range maps only 361 to 1.
        if (number>360 && number<365)
        {
            return 1; //472, 475, 476
        }
        if (number==365)
        {
            return 2; //482
        }
        // With exclusive bounds this covers only 366.
        if (number>365 && number<367)
        {
            return 0;
        }
        if (number==367)
        {
            return 1; //442
        }
        if (number==368)
        {
            return 1; //443
        }
        if (number==369)
        {
            return 1; //444, 445
        }
        if (number>369 && number<372)
        {
            return 0;
        }
        // 372 to 375 map to 1. The numbers 376 to 383 have no test of their own, so they reach the
        // checks at the end and get 0 outside scenario 5.
        if (number>371 && number<376)
        {
            return 1; //448 - 452
        }
        // 384 to 389 map to 2.
        if (number>383 && number<390)
        {
            return 2; // 496 - 502
        }
        if (number==406)
        {
            return 1; // 643
        }
        if (number==410 || number==413)
        {
            return 1; // 618, 615
        }
        if (number==414)
        {
            return 2; // 588
        }
        if (number==416 || number==417 || number==418 || number==420 || number==421 || number==423 || number==424 || number==426)
        {
            return 2; // 256, 255, 171, 594, 592, 596, 597, 599
        }
        if (number==439 || number==440)
        {
            return 1; // 457, 458
        }
        if (number==442 || number==444 || number==446)
        {
            return 2; // 459-460, 464
        }
        if (number==449)
        {
            return 1; // 448
        }
        if (number==450 || number==453 || number==454 || number==455 || number==457)
        {
            return 2; // 459, 460, 463, 464, 466
        }
        if (number==459)
        {
            return 1; // 579
        }
        // 461 is the only entry whose value depends on game state. It reads ministers[0].value[22]
        // of the current game through GlobalScript.inst, giving 0 when that value is 1 and 1 for
        // anything else. The same number can therefore change type between calls.
        if (number==461)
        {
            if (GlobalScript.inst.gameState.ministers[0].value[22]==1)
            {
                return 0;
            }
            else
            {
                return 1; // 581
            }
        }
        if (number==462 || number==464)
        {
            return 2; // 583, 585
        }
        if (number==468)
        {
            return 1; // 609
        }
        if (number==470 || number==471 || number==479)
        {
            return 2; // 575 - 576
        }
        if (number==478)
        {
            return 1; // 576
        }
        if (number==482)
        {
            return 2; // 580
        }
        if (number==484 || number==485)
        {
            return 2; // 582, 577
        }
        if (number==487 || number==490)
        {
            return 1; // 579
        }
        if (number==488 || number==494)
        {
            return 2; // 580 - 581
        }
        if (number==491 || number==492)
        {
            return 1; // 596
        }
        if (number==495)
        {
            return 1; // 593
        }
        if (number==496 || number==510)
        {
            return 1; // 628
        }
        if (number==501 || number==503)
        {
            return 2; // 597, 603
        }
        if (number==506 || number==507)
        {
            return 2; // 589, 590
        }
        if (number==518 || number==520 || number==522)
        {
            return 1; // 662 - 664
        }
        if (number==524 || number==526)
        {
            return 1; // 672, 673
        }
        // The ranges expand to 591–594, 596–598, 600–604 and 607–609. Together with 529, 532 and
        // 535, all of these map to 1. 595, 599, 605 and 606 are not in the set.
        if (number==529 || number==532 || number==535 || (number>590 && number<595) || (number>595 && number<599) || (number>599 && number<605) || (number>606 && number<610))
        {
            return 1; // 705-709 ... 600
        }
        // Covers 610 through 639, the odd numbers 641 to 651, and 653 through 659, all mapped to
        // 2.
        if ((number>609 && number<640) || number==641 || number==643 || number==645 || number==647 || number==649 || number==651 || (number>652 && number<660))
        {
            return 2; // 641 - 657
        }
        // 665 to 668, 670 and 671 map to 1. 669 is not among them.
        if (number==665 || number==666 || number==667 || number==668 || number==670 || number==671)
        {
            return 1; // 684 - 688
        }
        // 677 to 697 map to 2.
        if (number>676 && number<698)
        {
            return 2; // 701 - 717
        }
        if (number==699)
        {
            return 1; // 711
        }
        // 701 to 711 and 716 map to 2. No test in the list names a number of 720 or more.
        if ((number>700 && number<712) || number==716)
        {
            return 2; // 697
        }
        // Only numbers that no test above matched get here. In scenario 5, MysticalScript decides
        // for all of them, including 720 and up, so EventOblarixScript's types apply only in other
        // scenarios. The scenario is read from the global game, not from a parameter.
        if (GlobalScript.inst.gameState.scenario == 5)
        {
            return MysticalScript.GetEventType(number);
        }
        // Outside scenario 5, numbers of 720 and above belong to EventOblarixScript.
        if (number>=720)
        {
            return EventOblarixScript.GetEventType(number);
        }
        // Everything else is type 0 outside scenario 5, for example 74 or 400.
        return 0;
    }

    /// <summary>
    /// Returns the number of the event to show next, or -1 when none applies. It is one long
    /// priority chain: the first test that holds returns, so moving a block changes which event
    /// wins when several are due. Most tests carry !a.events_done[n] for the number they return,
    /// and since GetEventText sets that flag, those events fire once. Tests without such a guard
    /// return the same number on every call until the state they read changes. Apart from the mod,
    /// script and GameUtils calls, the code here only reads a.
    /// </summary>
    public static int GetEvent(GameState a) {
        int res = -1;
        // The mod's request is fetched on every call, before the check on modTurnOffEvents, so it
        // is available on both paths.
        res = LuaModManager.ModGetReq();
        // When modTurnOffEvents is set, all built-in checks and both scripts are skipped. Only a
        // non-negative mod request can then be returned; otherwise the method ends with -1.
        if (!a.modTurnOffEvents)
        {
        // A mod request outranks every check below.
        if (res >= 0) return res;
        // EventOblarixScript is asked before any built-in event. It is called a second time to
        // supply the returned value, so both calls must give the same number for a given state.
        if (EventOblarixScript.GetEvent(a) >= 0) return EventOblarixScript.GetEvent(a);

        // Określenie chęci wzięcia udziału w puczu
        if (a.prez_num==7 || (a.laws[19]==0 || a.laws[19]==4) && !a.events_done[699])
        {
            // Because && binds tighter than ||, prez_num 7 returns 699 on its own, even after 699
            // is done. The other arm needs laws[19] at 0 or 4 and 699 not yet done.
            return 699; // 34
        }
        // There is no events_done guard, so 227 comes back on every call while any of these three
        // values stays set.
        if (a.somethings[105]==1 || a.ministers[0].value[20]>0 || a.somethings[700]==1)
        {
            return 227; // 84
        }

        // okoliczności do weta dla Wagi i Konstytucji - sprawdzania
        if (a.date.Day>=2 && a.date.Month==1 && a.date.Year==1992 && !a.events_done[273])
        {
            // A one-shot window covering any day from 2 January 1992 to the end of that January.
            // If no call happens in that span, 273 is never returned.
            return 273; // 343/346
        }

        // next_elections is matched with DateTime equality, so that arm holds only on that exact
        // date; the somethings arms hold on any date. There is no guard, and many later checks
        // require events_done[74], so none of them can fire before 74 has been shown once.
        if (a.date==a.next_elections || a.somethings[242]>0 || a.somethings[385]>=4)
        {
            return 74; // 2/54, 326
        }

        // losowanie umowy CHrzescijanie z SdRP
        if (a.events_done[227] && !a.events_done[289])
        {
            // Once 227 has been shown, the next call that reaches here returns 289, and only once.
            return 289; // 339
        }

        // losowanie umowy Chrzescijanie z PSL
        if (a.events_done[74] && !a.events_done[290] && a.somethings[410]<=0)
        {
            // 290 needs 74 done, and the player's party holding prez_num or ministers[0].owner.
            // The inner test adds modifies[82] or modifies[83] positive, so all three must hold.
            if (a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party)
            {
                if (a.modifies[82]>0 || a.modifies[83]>0)
                {
                    return 290; // 338
                }
            }
        }

        // losowanie co ma bank danemu regionowi
        if (a.somethings[196]==10)
        {
            // Each of somethings[196], [203] and [206] at exactly 10 returns its own event. They
            // are checked in this order and have no done guard.
            return 296; // 263 (44)
        }
        if (a.somethings[203]==10)
        {
            return 301; // 263 (66)
        }
        if (a.somethings[206]==10)
        {
            return 303; // 263 (70)
        }

        // sprzedaż patent na nową reformę rolną do Farmerów Krajowych
        if (a.somethings[238]>=100 && !a.events_done[310])
        {
            // 310 is tested before 311, 308, 307 and 306, so 310 wins when several of these are
            // due.
            return 310;
        }
        // 311 and 308 follow somethings[245] and [244] and repeat while those stay positive.
        if (a.somethings[245]>0)
        {
            return 311; // 334
        }
        if (a.somethings[244]>0)
        {
            return 308; // 330
        }
        // 307 has two arms. The first is 306 done but 310 not, with somethings[237] at or below 0.
        // The second is 310 done with somethings[238] at or below 0. Example: [237] at 0 after 306
        // and before 310 returns 307 on each call.
        if ((a.somethings[237]<=0 && a.events_done[306] && !a.events_done[310]) || (a.somethings[238]<=0 && a.events_done[310]))
        {
            return 307; // 324
        }
        // 306 fires once when somethings[237] reaches 100. If [237] later drops to 0 before 310,
        // the first arm of 307 above applies.
        if (a.somethings[237]>=100 && !a.events_done[306])
        {
            return 306; // 320
        }

        // 291 fires once, and only while somethings[430] is 0 or more, so a negative value holds
        // it back.
        if (!a.events_done[291] && a.somethings[430]>=0)
        {
            return 291;
        }

        // 321 fires once when somethings[424] is positive. Having 321 done also opens the
        // alternate arms of the faction groups further down.
        if (a.somethings[424]>0 && !a.events_done[321])
        {
            return 321; // 454
        }

        // 309 needs somethings[239] at least 31 and somethings[316] positive. It has no guard.
        if (a.somethings[239]>=31 && a.somethings[316]>0)
        {
            return 309; // 331
        }

        // From here to event 37 the checks are mostly one-shot, each guarded by events_done of its
        // own number. They mix date windows with thresholds on faction, region and law values; 1
        // needs regions[3].class_data[6] under 300 in 1993 or later.
        if (a.regions[3].class_data[6]<300 && !a.events_done[1] && a.date.Year>1992)
        {
            return 1; // 6
        }
        // 2 needs laws[19] at most 2 and laws[12] at most 1, from 1994 on.
        if (a.laws[19]<=2 && a.laws[12]<=1 && !a.events_done[2] && a.date.Year>=1994)
        {
            return 2; // 10, 94
        }
        if (!a.events_done[3] && a.date.Year>=1995 && a.factions[0].data[4]>500 && a.regions[1].data[1]>500)
        {
            return 3; // 11
        }
        // The average uses integer division over five regions. Example: data[6] of 400, 450, 500,
        // 550 and 600 sums to 2500 and averages 500, which is not under 500, so 4 is not returned.
        if (!a.events_done[4] && a.agression[0]>60 && a.date.Year>=1994 && ((a.regions[0].data[6]+a.regions[1].data[6]+a.regions[2].data[6]+a.regions[3].data[6]+a.regions[4].data[6])/5)<500)
        {
            return 4; // 15, 15... 17
        }
        if (!a.events_done[6] && a.laws[8]==4 && a.agression[0]>75 && a.date.Year>1996)
        {
            return 6; // 41
        }
        // Fires from 7 November 1992 to the end of that November. A call in December 1992 no
        // longer matches.
        if (!a.events_done[7] && a.date.Year==1992 && a.date.Month==11 && a.date.Day>=7)
        {
            return 7; // 21
        }
        if (!a.events_done[8] && a.date.Year>=1995 && a.factions[0].data[4]>600)
        {
            return 8; // 22
        }
        // 9 can fire from August to December of 1998 or of 1999, when laws[17] is at most 2.
        if (!a.events_done[9] && ((a.date.Year==1998 || a.date.Year==1999) && a.laws[17]<=2 && a.date.Month>=8))
        {
            return 9; // 31
        }
        if (!a.events_done[10] && a.date.Year>=1995 && a.factions[2].data[4]>450 && a.regions[1].data[1]>400)
        {
            return 10; // 27
        }
        // Month>=5 with no day test, so any call from 1 May 1992 to the end of 1992 matches.
        if (!a.events_done[11] && a.date.Year==1992 && a.date.Month>=5)
        {
            return 11; // 39
        }
        if (!a.events_done[12] && a.date.Year==1996 && a.date.Month==7 && a.date.Day>=3)
        {
            return 12; // 45
        }
        if (!a.events_done[13] && a.date.Year==1999 && a.date.Month==2 && a.date.Day>=2)
        {
            return 13; // 57
        }
        // 14 needs all of the following: modifies[35] at 1, neither prez_num nor
        // ministers[0].owner equal to 6, fewer than 50 deputies for Party.communist, and a year
        // after 1995.
        if (!a.events_done[14] && a.modifies[35]==1 && a.prez_num!=6 && a.ministers[0].owner!=6 && a.date.Year>1995 && a.deputies[(int)Party.communist]<50)
        {
            return 14; // 34
        }
        if (!a.events_done[15] && a.date.Year==1992 && a.date.Month==4 && a.date.Day>=14)
        {
            return 15; // 7
        }
        if (!a.events_done[16] && a.date.Year==1993 && a.date.Month==1 && a.date.Day>=1)
        {
            return 16; // 8
        }
        if (!a.events_done[17] && a.date.Year==1993 && a.date.Month==5 && a.date.Day>=1)
        {
            return 17; // 9
        }
        if (!a.events_done[18] && a.date.Year==1992 && a.date.Month==5 && a.date.Day>=1)
        {
            return 18; // 16
        }
        if (!a.events_done[19] && a.date.Year==1993 && a.date.Month==9 && a.date.Day>=25)
        {
            return 19; // 21
        }
        if (!a.events_done[20] && a.date.Year==1993 && a.date.Month==10 && a.date.Day>=4)
        {
            return 20; // 25
        }
        if (!a.events_done[21] && a.date.Year==1993 && a.date.Month==12 && a.date.Day>=13)
        {
            return 21; // 26
        }
        if (!a.events_done[22] && a.date.Year==1994 && a.date.Month==7 && a.date.Day>=8)
        {
            return 22; // 32
        }
        if (!a.events_done[23] && a.date.Year==1993 && a.date.Month==6 && a.date.Day>=19)
        {
            return 23; // 37
        }
        if (!a.events_done[24] && a.date.Year==1994 && a.date.Month==7 && a.date.Day>=10)
        {
            return 24; // 42
        }
        if (!a.events_done[25] && a.date.Year==1995 && a.date.Month==5 && a.date.Day>=17)
        {
            return 25; // 44
        }
        if (!a.events_done[26] && a.date.Year==1996 && a.date.Month==9 && a.date.Day>=28)
        {
            return 26; // 51
        }
        if (!a.events_done[27] && a.date.Year==1992 && a.date.Month==8 && a.date.Day>=4)
        {
            return 27; // 60
        }
        if (!a.events_done[28] && a.date.Year==1992 && a.date.Month==4 && a.date.Day>=2)
        {
            return 28; // 64
        }
        if (!a.events_done[29] && a.date.Year==1993 && a.date.Month==1 && a.date.Day>=3)
        {
            return 29; // 101
        }
        if (!a.events_done[30] && a.date.Year==1996 && a.date.Month==4 && a.date.Day>=21)
        {
            return 30; // 108
        }
        if (!a.events_done[31] && a.date.Year==1994 && a.date.Month==7 && a.date.Day>=11)
        {
            return 31; // 105
        }
        // Year>=2000 with a fixed month and day. 32 fires on 30 or 31 March of the first year from
        // 2000 on in which a call lands in that window.
        if (!a.events_done[32] && a.date.Year>=2000 && a.date.Month==3 && a.date.Day>=30)
        {
            return 32; // 117
        }
        if (!a.events_done[33] && a.date.Year>=2000 && a.date.Month==1 && a.date.Day>=1)
        {
            return 33; // 121
        }
        // 34 is limited to 1996 and earlier, and to a party with at least 15 deputies that holds
        // neither prez_num nor ministers[0].owner. Only three parties qualify, each with its own
        // modifies flag: communist [15], nationalist [14] and socialist [13].
        if (!a.events_done[34] && a.date.Year<=1996 && a.prez_num!=(int)a.party && a.ministers[0].owner!=(int)a.party && a.deputies[(int)a.party]>=15 && (((a.party==Party.communist && a.modifies[15]==1) || (a.party==Party.nationalist && a.modifies[14]==1) || (a.party==Party.socialist && a.modifies[13]==1))))
        {
            return 34; // 143
        }
        // 35 needs the five-region average of class_data[0] under 400, or the average of data[1]
        // above 500. Year, law and faction conditions must also hold.
        if (!a.events_done[35] && a.date.Year>1994 && a.laws[17]<=2 && a.factions[0].data[4]>400 && (((a.regions[0].class_data[0]+a.regions[1].class_data[0]+a.regions[2].class_data[0]+a.regions[3].class_data[0]+a.regions[4].class_data[0])/5)<400 || ((a.regions[0].data[1]+a.regions[1].data[1]+a.regions[2].data[1]+a.regions[3].data[1]+a.regions[4].data[1])/5)>500))
        {
            return 35; // 141
        }
        if (!a.events_done[36] && a.date.Year==1992 && a.date.Month==5 && a.date.Day>=15)
        {
            return 36; // 162
        }
        if (!a.events_done[37] && a.date.Year==1996 && a.date.Month==11 && a.date.Day>=28)
        {
            return 37; // 163
        }
        // 38, 39 and 40 form a chain for party value 0. 38 needs somethings[233] or [234] at 500
        // or more, [236] at 0 and 74 done. 39 needs 38 done and [236] at 1; 40 needs 39 done and
        // [236] at 2.
        if (!a.events_done[38] && ((a.somethings[233]>=500 || a.somethings[234]>=500) && a.somethings[236]==0 && a.events_done[74] && (int)a.party==0))
        {
            return 38; // 169 (wczesniej 164)
        }
        if (a.events_done[38] && !a.events_done[39] && a.somethings[236]==1 && (int)a.party==0)
        {
            return 39; // 164 (wczesniej 169)
        }
        if (a.events_done[39] && !a.events_done[40] && a.somethings[236]==2 && (int)a.party==0)
        {
            return 40; // 164
        }
        // 41 has two arms. The first is the player's own party 0 after 40, with modifies[9] at 1.
        // The second is another party when modifies[9] is at most 0, parties[0] money plus admin
        // exceed 500, and somethings[590] reaches 100. Day and month are compared separately: with
        // somethings[4]=20 and [5]=3, 25 April passes but 5 May fails, because 5 is under 20.
        if (!a.events_done[41] && a.modifies[120]<=0 && (
            (a.events_done[40] && (int)a.party==0 && a.modifies[9]==1) ||
            (a.modifies[9]<=0 && a.parties[0].money+a.parties[0].admin>500 && (int)a.party!=0 && a.date.Day>=a.somethings[4] && a.date.Month>=a.somethings[5] && a.somethings[590]>=100))
            )
        {
            return 41; // 171
        }
        // 42 mirrors 41, using modifies[9] at 2 and somethings[591]. modifies[120] above 0 blocks
        // both.
        if (!a.events_done[42] && a.modifies[120]<=0 && (
            (a.events_done[40] && (int)a.party==0 && a.modifies[9]==2) ||
            (a.modifies[9]<=0 && a.parties[0].money+a.parties[0].admin>500 && (int)a.party!=0 && a.date.Day>=a.somethings[4] && a.date.Month>=a.somethings[5] && a.somethings[591]>=100))
            )
        {
            return 42; // 171
        }
        // The five checks above repeat once per party, in the order conservative, liberal,
        // social_democratic, socialist, nationalist, communist. Each uses parties[1] to parties[6]
        // and modifies[10] to [15] for the choice. Each also uses modifies[121] to [126] as the
        // block and somethings[593] to [604] in pairs.
        if (!a.events_done[43] && ((a.somethings[233]>=500 || a.somethings[234]>=500) && a.somethings[236]==0 && a.events_done[74] && a.party==Party.conservative))
        {
            return 43; // 169 (wczesniej 164)
        }
        if (a.events_done[43] && !a.events_done[44] && a.somethings[236]==1 && a.party==Party.conservative)
        {
            return 44; // 169 (wczesniej 164)
        }
        if (a.events_done[44] && !a.events_done[45] && a.somethings[236]==2 && a.party==Party.conservative)
        {
            return 45; // 164
        }
        if (!a.events_done[46] && a.modifies[121]<=0 && (
            (a.events_done[45] && a.party==Party.conservative && a.modifies[10]==1) ||
            (a.modifies[10]<=0 && a.parties[1].money+a.parties[1].admin>500 && a.party!=Party.conservative && a.date.Day>=a.somethings[4] && a.date.Month>=a.somethings[5] && a.somethings[593]>=100))
            )
        {
            return 46; // 171
        }
        if (!a.events_done[47] && a.modifies[121]<=0 && (
            (a.events_done[45] && a.party==Party.conservative && a.modifies[10]==2) ||
            (a.modifies[10]<=0 && a.parties[1].money+a.parties[1].admin>500 && a.party!=Party.conservative && a.date.Day>=a.somethings[4] && a.date.Month>=a.somethings[5] && a.somethings[594]>=100))
            )
        {
            return 47; // 171
        }
        if (!a.events_done[48] && ((a.somethings[233]>=500 || a.somethings[234]>=500) && a.somethings[236]==0 && a.events_done[74] && a.party==Party.liberal))
        {
            return 48; // 169 (wczesniej 164)
        }
        if (!a.events_done[49] && a.events_done[48] && a.somethings[236]==1 && a.party==Party.liberal)
        {
            return 49; // 169 (wczesniej 164)
        }
        if (!a.events_done[50] && a.events_done[49] && a.somethings[236]==2 && a.party==Party.liberal)
        {
            return 50; // 164
        }
        if (!a.events_done[51] && a.modifies[122]<=0 && (
            (a.events_done[50] && a.party==Party.liberal && a.modifies[11]==1) ||
            (a.modifies[11]<=0 && a.parties[2].money+a.parties[2].admin>500 && a.party!=Party.liberal && a.date.Day>=a.somethings[4] && a.date.Month>=a.somethings[5] && a.somethings[595]>=100))
            )
        {
            return 51; // 171
        }
        if (!a.events_done[52] && a.modifies[122]<=0 && (
            (a.events_done[50] && a.party==Party.liberal && a.modifies[11]==2) ||
            (a.modifies[11]<=0 && a.parties[2].money+a.parties[2].admin>500 && a.party!=Party.liberal && a.date.Day>=a.somethings[4] && a.date.Month>=a.somethings[5] && a.somethings[596]>=100))
            )
        {
            return 52; // 171
        }
        if (!a.events_done[53] && ((a.somethings[233]>=500 || a.somethings[234]>=500) && a.somethings[236]==0 && a.events_done[74] && a.party==Party.social_democratic))
        {
            return 53; // 169 (wczesniej 164)
        }
        if (!a.events_done[54] && a.events_done[53] && a.somethings[236]==1 && a.party==Party.social_democratic)
        {
            return 54; // 169 (wczesniej 164)
        }
        if (!a.events_done[55] && a.events_done[54] && a.somethings[236]==2 && a.party==Party.social_democratic)
        {
            return 55; // 164
        }
        if (!a.events_done[56] && a.modifies[123]<=0 && (
            (a.events_done[55] && a.party==Party.social_democratic && a.modifies[12]==1) ||
            (a.modifies[12]<=0 && a.parties[3].money+a.parties[3].admin>500 && a.party!=Party.social_democratic && a.date.Day>=a.somethings[4] && a.date.Month>=a.somethings[5] && a.somethings[597]>=100))
            )
        {
            return 56; // 171
        }
        if (!a.events_done[57] && a.modifies[123]<=0 && (
            (a.events_done[55] && a.party==Party.social_democratic && a.modifies[12]==2) ||
            (a.modifies[12]<=0 && a.parties[3].money+a.parties[3].admin>500 && a.party!=Party.social_democratic && a.date.Day>=a.somethings[4] && a.date.Month>=a.somethings[5] && a.somethings[598]>=100))
            )
        {
            return 57; // 171
        }
        if (!a.events_done[58] && ((a.somethings[233]>=500 || a.somethings[234]>=500) && a.somethings[236]==0 && a.events_done[74] && a.party==Party.socialist))
        {
            return 58; // 169 (wczesniej 164)
        }
        if (!a.events_done[59] && a.events_done[58] && a.somethings[236]==1 && a.party==Party.socialist)
        {
            return 59; // 169 (wczesniej 164)
        }
        if (!a.events_done[60] && a.events_done[59] && a.somethings[236]==2 && a.party==Party.socialist)
        {
            return 60; // 164
        }
        if (!a.events_done[61] && a.modifies[124]<=0 && (
            (a.events_done[60] && a.party==Party.socialist && a.modifies[13]==1) ||
            (a.modifies[13]<=0 && a.parties[4].money+a.parties[4].admin>500 && a.party!=Party.socialist && a.date.Day>=a.somethings[4] && a.date.Month>=a.somethings[5] && a.somethings[599]>=100))
            )
        {
            return 61; // 171
        }
        if (!a.events_done[62] && a.modifies[124]<=0 && (
            (a.events_done[60] && a.party==Party.socialist && a.modifies[13]==2) ||
            (a.modifies[13]<=0 && a.parties[4].money+a.parties[4].admin>500 && a.party!=Party.socialist && a.date.Day>=a.somethings[4] && a.date.Month>=a.somethings[5] && a.somethings[600]>=100))
            )
        {
            return 62; // 171
        }
        if (!a.events_done[63] && ((a.somethings[233]>=500 || a.somethings[234]>=500) && a.somethings[236]==0 && a.events_done[74] && a.party==Party.nationalist))
        {
            return 63; // 169 (wczesniej 164)
        }
        if (!a.events_done[64] && a.events_done[63] && a.somethings[236]==1 && a.party==Party.nationalist)
        {
            return 64; // 169 (wczesniej 164)
        }
        if (!a.events_done[65] && a.events_done[64] && a.somethings[236]==2 && a.party==Party.nationalist)
        {
            return 65; // 164
        }
        if (!a.events_done[66] && a.modifies[125]<=0 && (
            (a.events_done[65] && a.party==Party.nationalist && a.modifies[14]==1) ||
            (a.modifies[14]<=0 && a.parties[5].money+a.parties[5].admin>500 && a.party!=Party.nationalist && a.date.Day>=a.somethings[4] && a.date.Month>=a.somethings[5] && a.somethings[601]>=100))
            )
        {
            return 66; // 171
        }
        if (!a.events_done[67] && a.modifies[125]<=0 && (
            (a.events_done[65] && a.party==Party.nationalist && a.modifies[14]==2) ||
            (a.modifies[14]<=0 && a.parties[5].money+a.parties[5].admin>500 && a.party!=Party.nationalist && a.date.Day>=a.somethings[4] && a.date.Month>=a.somethings[5] && a.somethings[602]>=100))
            )
        {
            return 67; // 171
        }
        if (!a.events_done[68] && ((a.somethings[233]>=500 || a.somethings[234]>=500) && a.somethings[236]==0 && a.events_done[74] && a.party==Party.communist))
        {
            return 68; // 169 (wczesniej 164)
        }
        if (!a.events_done[69] && a.events_done[68] && a.somethings[236]==1 && a.party==Party.communist)
        {
            return 69; // 169 (wczesniej 164)
        }
        if (!a.events_done[70] && a.events_done[69] && a.somethings[236]==2 && a.party==Party.communist)
        {
            return 70; // 164
        }
        // In this last block the first event, 71, takes modifies[15] at 2 and the second, 72,
        // takes it at 1, the other way round from the blocks above.
        if (!a.events_done[71] && a.modifies[126]<=0 && (
            (a.events_done[70] && a.party==Party.communist && a.modifies[15]==2) ||
            (a.modifies[15]<=0 && a.parties[6].money+a.parties[6].admin>500 && a.party!=Party.communist && a.date.Day>=a.somethings[4] && a.date.Month>=a.somethings[5] && a.somethings[603]>=100))
            )
        {
            return 71; // 171
        }
        if (!a.events_done[72] && a.modifies[126]<=0 && (
            (a.events_done[70] && a.party==Party.communist && a.modifies[15]==1) ||
            (a.modifies[15]<=0 && a.parties[6].money+a.parties[6].admin>500 && a.party!=Party.communist && a.date.Day>=a.somethings[4] && a.date.Month>=a.somethings[5] && a.somethings[604]>=100))
            )
        {
            return 72; // 171
        }
        // 73 fires once when somethings[176] reaches 20.
        if (!a.events_done[73] && a.somethings[176]>=20)
        {
            return 73;
        }
        if (!a.events_done[75] && a.date.Year>2000 && a.factions[3].data[4]>450)
        {
            return 75; // 51 - 173
        }
        if (!a.events_done[76] && a.date.Year>2001 && a.factions[3].data[4]>650 && (a.laws[15]>=3 || a.factions[4].data[4]>600))
        {
            return 76; // 54 - 174
        }

        // somethings[7] selects 77, 78 or 79 for values 1, 2 and 3. There is no done guard, so the
        // chosen event repeats until the value changes.
        if (a.somethings[7]==1)
        {
            return 77; // 53 - 175
        }
        if (a.somethings[7]==2)
        {
            return 78; // 54 - 176
        }
        if (a.somethings[7]==3)
        {
            return 79; // 55 - 177
        }

        // guwernetywo i jan paweł II
        if (a.date.Day>=1 && a.date.Month==3 && a.date.Year==a.somethings[8] && a.dmz[6]!=2)
        {
            // Day>=1 always holds for a date, so this matches on any day of March in the year
            // stored in somethings[8], while dmz[6] is not 2. There is no done guard.
            return 80; // 48 - 178
        }
        // 81 runs from 1994 to 2001 for a party that holds neither office and has 15 or more
        // deputies. That party must be liberal with modifies[11] not 1, or conservative with
        // modifies[10] not 2.
        if (!a.events_done[81] && a.date.Year<=2001 && a.date.Year>1993 && a.prez_num!=(int)a.party && a.ministers[0].owner!=(int)a.party && a.deputies[(int)a.party]>=15 && ((a.party==Party.liberal && a.modifies[11]!=1) || (a.party==Party.conservative && a.modifies[10]!=2)))
        {
            return 81; // 59 - 179
        }

        // laws[19] decides whose office counts, a pattern used throughout: under 2 means prez_num,
        // over 2 means ministers[0].owner, and exactly 2 means both. With laws[13] under 2, 82
        // fires when that office holder is neither 0 nor 5. With laws[13] at 2 or more, it fires
        // when the holder is 0 or 5, countries[1].data[1] is under 700 and laws[15] is not 0.
        if (!a.events_done[82] && a.date.Year>1992 && (
            (a.laws[13]<2 && ((a.laws[19]<2 && a.prez_num!=0 && a.prez_num!=5) || (a.laws[19]>2 && a.ministers[0].owner!=0 && a.ministers[0].owner!=5) || (a.laws[19]==2 && a.ministers[0].owner!=0 && a.prez_num!=0 && a.ministers[0].owner!=5 && a.prez_num!=5)))
            || (a.laws[13]>=2 && ((a.laws[19]<2 && (a.prez_num==0 || a.prez_num==5)) || (a.laws[19]>2 && (a.ministers[0].owner==0 || a.ministers[0].owner==5)) || (a.laws[19]==2 && (a.ministers[0].owner==0 || a.prez_num==0 || a.ministers[0].owner==5 || a.prez_num==5))) && (a.countries[1].data[1]<700 && a.laws[15]!=0))
            )
            )
        {
            return 82; // 60
        }
        // Tajna wojskowa - Wasniecke
        if (a.ministers[3].value[17]>0 && !a.events_done[83] && a.modifies[70]<=0)
        {
            // 83 needs ministers[3].value[17] positive and modifies[70] at most 0. 84 and 85 below
            // read the same somethings[417] and modifies[36]; 85 applies only once modifies[36]
            // has reached 3.
            return 83; // 174
        }
        // Wojsko z PiS
        if (a.somethings[417]<=0 && a.modifies[36]<3 && !a.events_done[84] && a.modifies[70]<=0)
        {
            return 84; // 176
        }
        // Stargate - PiS z wojskiem
        if (a.modifies[36]==3 && a.ministers[3].owner==(int)a.party && a.ministers[4].owner==(int)a.party && a.somethings[417]<=0 && !a.events_done[85])
        {
            return 85; // 177
        }

        // Eksperyment Miłosz z guwernetywo
        if (a.somethings[11]==1)
        {
            // Seven topics run in three passes. somethings[11] to [17] at 1 return the even events
            // 86 to 98, with [15] before [14]. somethings[18] to [24] above 0 return the odd
            // events 87 to 99, once each. somethings[11] to [17] at 2 return 100 to 106; the cases
            // at 1 and 2 have no done guard.
            return 86; // 51
        }
        // Eksperyment Miłosz z Unią Wolności
        if (a.somethings[18]>0 && !a.events_done[87] && a.party!=Party.communist)
        {
            return 87; // 178
        }

        // Eksperyment Stalowe Serca z guwernetywo
        if (a.somethings[12]==1)
        {
            return 88; // 52
        }
        // Eksperyment Stalowe Serca z Unią Wolności
        if (!a.events_done[89] && (int)a.party>1 && (int)a.party>3 && a.somethings[19]>0)
        {
            // With both comparisons in place, only party values above 3 pass.
            return 89; // 179
        }

        // Eksperyment Wrózkowie z guwernetywo
        if (a.somethings[13]==1)
        {
            return 90; // 53
        }
        // Eksperyment Wrózkowie z Unią Wolności
        if (!a.events_done[91] && a.party!=Party.social_democratic && a.party!=Party.nationalist && a.somethings[20]>0)
        {
            return 91; // 180
        }

        // Filary Plutona z guwernetywo
        if (a.somethings[15]==1)
        {
            return 92; // 55
        }
        // Filary Plutona z Unią Wolności
        if (!a.events_done[93] && a.somethings[22]>0 && a.party!=Party.socialist)
        {
            return 93; // 181
        }

        // Wieczorny Czat z guwernetywo
        if (a.somethings[14]==1)
        {
            return 94; // 54
        }
        // Wieczorny Czat z Unią Wolności
        if (!a.events_done[95] && (int)a.party>1 && (int)a.party<6 && a.somethings[21]>0)
        {
            // 95 is limited to party values 2 through 5.
            return 95; // 182
        }

        // Odlot USAC z guwernetywo
        if (a.somethings[16]==1)
        {
            return 96; // 56
        }
        // Odlot USAC z Unią Wolności
        if (!a.events_done[97] && a.somethings[23]>0 && (int)a.party<6 && (int)a.party>0)
        {
            return 97; // 183
        }

        // Po co tyra cała ryba z guwernetywo
        if (a.somethings[17]==1)
        {
            return 98; // 57
        }
        // Po co tyra cała ryba z Unią Wolności
        if (!a.events_done[99] && a.somethings[24]>0 && a.party!=Party.conservative && a.party!=Party.liberal)
        {
            return 99; // 184
        }

        // In the second stage, somethings[11] to [17] at 2 return 100 to 106 in index order.
        if (a.somethings[11]==2)
        {
            return 100; // 58
        }
        if (a.somethings[12]==2)
        {
            return 101; // 61
        }
        if (a.somethings[13]==2)
        {
            return 102; // 73
        }
        if (a.somethings[14]==2)
        {
            return 103; // 77
        }
        if (a.somethings[15]==2)
        {
            return 104; // 79
        }
        if (a.somethings[16]==2)
        {
            return 105; // 87
        }
        if (a.somethings[17]==2)
        {
            return 106; // 93
        }

        // Events 107 to 124 are dated one-shots. Each fires on the first call on or after its day,
        // within its month and year, and is lost if that month passes without a call.
        if (!a.events_done[107] && a.date.Year==1992 && a.date.Month==3 && a.date.Day>=27)
        {
            return 107; // 94
        }
        if (!a.events_done[108] && a.date.Year==1993 && a.date.Month==1 && a.date.Day>=22)
        {
            return 108; // 104
        }
        if (!a.events_done[109] && a.date.Year==1993 && a.date.Month==9 && a.date.Day>=24)
        {
            return 109; // 114
        }
        if (!a.events_done[110] && a.date.Year==1994 && a.date.Month==4 && a.date.Day>=15)
        {
            return 110; // 146
        }
        if (!a.events_done[111] && a.date.Year==1995 && a.date.Month==1 && a.date.Day>=1)
        {
            return 111; // 168
        }
        if (!a.events_done[112] && a.date.Year==1995 && a.date.Month==2 && a.date.Day>=10)
        {
            return 112; // 170
        }
        if (!a.events_done[113] && a.date.Year==1999 && a.date.Month==4 && a.date.Day>=2)
        {
            return 113; // 182
        }
        if (!a.events_done[114] && a.date.Year==1999 && a.date.Month==12 && a.date.Day>=8)
        {
            return 114; // 183
        }
        // With Year>=2000, 115 fires on or after 21 June in the first year from 2000 whose late
        // June is reached.
        if (!a.events_done[115] && a.date.Year>=2000 && a.date.Month==6 && a.date.Day>=21)
        {
            return 115; // 194
        }
        if (!a.events_done[116] && a.date.Year==2001 && a.date.Month==5 && a.date.Day>=30)
        {
            return 116; // 199
        }
        if (!a.events_done[117] && a.date.Year==2004 && a.date.Month==3 && a.date.Day>=26)
        {
            return 117; // 200
        }
        if (!a.events_done[118] && a.date.Year==1992 && a.date.Month==2 && a.date.Day>=1)
        {
            return 118; // 202
        }
        if (!a.events_done[119] && a.date.Year==1992 && a.date.Month==12 && a.date.Day>=21)
        {
            return 119; // 203
        }
        if (!a.events_done[120] && a.date.Year==1994 && a.date.Month==1 && a.date.Day>=7)
        {
            return 120; // 207
        }
        if (!a.events_done[121] && a.date.Year==1997 && a.date.Month==1 && a.date.Day>=1)
        {
            return 121; // 219
        }
        if (!a.events_done[122] && a.date.Year==1997 && a.date.Month==10 && a.date.Day>=10)
        {
            return 122; // 224
        }
        if (!a.events_done[123] && a.date.Year==1997 && a.date.Month==5 && a.date.Day>=29)
        {
            return 123; // 227
        }
        if (!a.events_done[124] && a.date.Year==1999 && a.date.Month==5 && a.date.Day>=14)
        {
            return 124; // 229
        }
        // 125 needs a year before 2001 and somethings[45], [46], [47], [49] and [50] all at 2.
        if (!a.events_done[125] && a.date.Year<2001 && a.somethings[45]==2 && a.somethings[46]==2 && a.somethings[47]==2 && a.somethings[49]==2 && a.somethings[50]==2)
        {
            return 125; // 243
        }
        if (!a.events_done[126] && a.date.Year>=2000 && a.date.Month==6 && a.date.Day>=9)
        {
            return 126; // 246
        }
        if (!a.events_done[127] && a.date.Year==2001 && a.date.Month==7 && a.date.Day>=7)
        {
            return 127; // 247
        }
        // 128 needs a year after 2002 and somethings[51] and [52] at 2.
        if (!a.events_done[128] && a.date.Year>2002 && a.somethings[51]==2 && a.somethings[52]==2)
        {
            return 128; //251
        }

        // Skandale w rządzie AWS
        if (a.somethings[44]==1)
        {
            // 129 to 133 are taken by somethings[44], [56], [57], [58] and [59] at 1. None has a
            // done guard.
            return 129;
        }
        // Skandale w rządzie Partii Centrum
        if (a.somethings[56]==1)
        {
            return 130; // 59
        }
        // Skandale w rządzie PiS
        if (a.somethings[57]==1)
        {
            return 131; // 60
        }
        // Skandale w rządzie Federacji Narodowej
        if (a.somethings[58]==1)
        {
            return 132; // 61
        }
        // Skandale w rządzie Radykałów
        if (a.somethings[59]==1)
        {
            return 133; // 62
        }

        // Values of 3 map to events 134 to 156. somethings[32] to [43] give 134 to 145, and [45]
        // and [46] give 146 and 147. [55] gives 148, and [47] to [54] give 149 to 156; [44] is not
        // part of this run.
        if (a.somethings[32]==3)
        {
            return 134; // 185
        }
        if (a.somethings[33]==3)
        {
            return 135; // 186
        }
        if (a.somethings[34]==3)
        {
            return 136; // 187
        }
        if (a.somethings[35]==3)
        {
            return 137; // 188
        }
        if (a.somethings[36]==3)
        {
            return 138; // 189
        }
        if (a.somethings[37]==3)
        {
            return 139; // 190
        }
        if (a.somethings[38]==3)
        {
            return 140; // 191
        }
        if (a.somethings[39]==3)
        {
            return 141; // 192
        }
        if (a.somethings[40]==3)
        {
            return 142; // 193
        }
        if (a.somethings[41]==3)
        {
            return 143; // 194
        }
        if (a.somethings[42]==3)
        {
            return 144; // 195
        }
        if (a.somethings[43]==3)
        {
            return 145; // 196
        }
        if (a.somethings[45]==3)
        {
            return 146; // 197
        }
        if (a.somethings[46]==3)
        {
            return 147; // 198
        }
        if (a.somethings[55]==3)
        {
            return 148; // 199
        }
        if (a.somethings[47]==3)
        {
            return 149; // 200
        }
        if (a.somethings[48]==3)
        {
            return 150; // 201
        }
        if (a.somethings[49]==3)
        {
            return 151; // 202
        }
        if (a.somethings[50]==3)
        {
            return 152; // 203
        }
        if (a.somethings[51]==3)
        {
            return 153; // 204
        }
        if (a.somethings[52]==3)
        {
            return 154; // 205
        }
        if (a.somethings[53]==3)
        {
            return 155; // 206
        }
        if (a.somethings[54]==3)
        {
            return 156; // 205
        }

        // 157 fires once when somethings[172] reaches 20.
        if (a.somethings[172]>=20 && !a.events_done[157])
        {
            return 157; // 312 - 313
        }
        if (!a.events_done[158] && a.date.Year==1994 && a.date.Month==5 && a.date.Day>=29)
        {
            return 158; // 317
        }
        // 162 needs the year equal to somethings[61] and the month at or after somethings[62].
        // Day>=1 always holds.
        if (!a.events_done[162] && a.date.Year==a.somethings[61] && a.date.Month>=a.somethings[62] && a.date.Day>=1)
        {
            return 162; // 323
        }
        // 163 fires after 162 once somethings[60] is positive. Its date arm fires from 14 December
        // 1995 when somethings[61] is not 1996.
        if (!a.events_done[163] && ((a.somethings[60]>0 && a.events_done[162]) || (a.date.Year==1995 && a.date.Month==12 && a.date.Day>=14 && a.somethings[61]!=1996)))
        {
            return 163; // 325
        }
        // 164 follows 163 on the next call that reaches here.
        if (!a.events_done[164] && a.events_done[163])
        {
            return 164; // 326
        }
        // 170 needs the year equal to somethings[64] and the month from somethings[65] on, on day
        // 7 or later in each such month.
        if (!a.events_done[170] && a.date.Year==a.somethings[64] && a.date.Month>=a.somethings[65] && a.date.Day>=7)
        {
            return 170; // 331
        }
        // 174 has the same shape with somethings[69] as year and [70] as month, day 4 or later,
        // and somethings[67] at 1.
        if (!a.events_done[174] && a.somethings[67]==1 && a.date.Day>=4 && a.date.Year==a.somethings[69] && a.date.Month>=a.somethings[70])
        {
            return 174; // 334
        }

        // 181 and 183 are picked by somethings[415] at 1 or 2 while modifies[45] is at most 0. 182
        // needs modifies[45] positive and fires once.
        if (a.somethings[415]==1 && a.modifies[45]<=0)
        {
            return 181; // 282
        }
        if (a.somethings[416]<=0 && !a.events_done[182] && a.modifies[45]>0)
        {
            return 182; // 283
        }
        if (a.somethings[415]==2 && a.modifies[45]<=0)
        {
            return 183; // 292
        }

        // 184 fires after 493 when parties[(int)a.party].data[0] drops under a threshold set by
        // party. The threshold is 250 for party 0, 600 for nationalist, and 400 for the rest;
        // there is no done guard.
        if (((int)a.party!=0 && a.party!=Party.nationalist && a.parties[(int)a.party].data[0]<400 && a.events_done[493]) || ((int)a.party==0 && a.parties[(int)a.party].data[0]<250 && a.events_done[493]) || (a.party==Party.nationalist && a.parties[(int)a.party].data[0]<600 && a.events_done[493]))
        {
            return 184; // 336 - 337
        }

        // Specjalne okoliczności dotyczace wyborow prezydenckich
        if (a.somethings[79]>0)
        {
            // The event is computed as an offset: somethings[207] of 0 gives 184, 1 gives 185 and
            // 2 gives 186. Any value is added as it is.
            return 184+a.somethings[207];
        }
        // For somethings[207] of 1 or 2 this returns 187 or 188. Other values fall through to the
        // next test.
        if (a.parties[(int)a.party].data[2]<50 && a.events_done[74] && a.somethings[193]<0)
        {
            if (a.somethings[207]==1 || a.somethings[207]==2)
            {
                return 186+a.somethings[207];
            }
        }
        // The same offset scheme returns 189 or 190.
        if (a.parties[(int)a.party].data[2]>950 && a.somethings[74]<=0)
        {
            if (a.somethings[207]==1 || a.somethings[207]==2)
            {
                return 188+a.somethings[207];
            }
        }

        // 191 and 192 follow somethings[80] and [81] without a guard.
        if (a.somethings[80]>0)
        {
            return 191; // 575
        }
        if (a.somethings[81]>0)
        {
            return 192; // 576
        }
        // The next blocks come in groups of four per faction: a relation under 50 gives the first
        // event, a somethings flag the second, somethings[84] equal to the faction's code the
        // third, and somethings[85] equal to it the fourth. Faction 4 uses code 4 and events
        // 197–200; faction 3, 201–204; faction 1, 205–208; faction 5, 209–212. Faction 6 uses
        // 213–216, faction 0 uses 217–220, and faction 2 uses 222–225.
        if (a.factions[4].rel[(int)a.party]<50 && a.modifies[64]<=0 && a.events_done[74] && a.somethings[186]<=0 && a.party!=Party.socialist)
        {
            return 197; // 644
        }
        if (a.somethings[83]>0)
        {
            return 198; // 647
        }
        if (a.somethings[84]==4)
        {
            return 199; // 650
        }
        // The fourth event of each group also fires after 321 when somethings[336] equals the code
        // and somethings[267] equals the code plus one, here 4 and 5.
        if (a.somethings[85]==4 || (a.events_done[321] && a.somethings[336]==4 && a.somethings[267]==5))
        {
            return 200; // 653
        }

        if (a.factions[3].rel[(int)a.party]<50 && a.modifies[63]<=0 && a.events_done[74] && a.somethings[186]<=0 && (int)a.party!=0 && a.party!=Party.conservative && a.party!=Party.communist)
        {
            // 201 also waits for a year after 2000 or for 480 to be done.
            if (a.date.Year>2000 || a.events_done[480])
            {
                return 201; // 652
            }
        }
        if (a.somethings[87]>0)
        {
            return 202; // 662
        }
        if (a.somethings[84]==3)
        {
            return 203; // 665
        }
        if (a.somethings[85]==3 || (a.events_done[321] && a.somethings[336]==3 && a.somethings[267]==4))
        {
            return 204; // 668
        }

        if (a.factions[1].rel[(int)a.party]<50 && a.modifies[61]<=0 && a.events_done[74] && a.somethings[186]<=0 && a.party!=Party.socialist && a.party!=Party.social_democratic)
        {
            return 205; // 659
        }
        if (a.somethings[91]>0)
        {
            return 206; // 674
        }
        if (a.somethings[84]==1)
        {
            return 207; // 677
        }
        if (a.somethings[85]==1 || (a.events_done[321] && a.somethings[336]==1 && a.somethings[267]==2))
        {
            return 208; // 680
        }

        if (a.factions[5].rel[(int)a.party]<50 && a.modifies[65]<=0 && a.events_done[74] && a.somethings[186]<=0 && ((int)a.party>0 && (int)a.party<6))
        {
            return 209; // 665
        }
        if (a.somethings[93]>0)
        {
            return 210; // 680
        }
        if (a.somethings[84]==5)
        {
            return 211; // 683
        }
        if (a.somethings[85]==5 || (a.events_done[321] && a.somethings[336]==5 && a.somethings[267]==6))
        {
            return 212; // 686
        }

        if (a.factions[6].rel[(int)a.party]<50 && a.modifies[66]<=0 && a.events_done[74] && a.somethings[186]<=0 && a.party!=Party.conservative && a.party!=Party.liberal)
        {
            return 213; // 671
        }
        if (a.somethings[95]>0)
        {
            return 214; // 686
        }
        if (a.somethings[84]==6)
        {
            return 215; // 689
        }
        if (a.somethings[85]==6 || (a.events_done[321] && a.somethings[336]==6 && a.somethings[267]==7))
        {
            return 216; // 692
        }

        if (a.factions[0].rel[(int)a.party]<50 && a.modifies[60]<=0 && a.events_done[74] && a.somethings[186]<=0 && a.party!=Party.communist)
        {
            return 217; // 656
        }
        if (a.somethings[97]>0)
        {
            return 218; // 671
        }
        // Code 0 belongs to faction 0, so somethings[84] at 0 returns 219 whenever control gets
        // this far.
        if (a.somethings[84]==0)
        {
            return 219; // 674
        }
        if (a.somethings[85]==0 || (a.events_done[321] && a.somethings[336]==0 && a.somethings[267]==1))
        {
            return 220; // 677
        }

        // 221 is a separate flag, somethings[89] at 1, placed between the faction 0 and faction 2
        // groups.
        if (a.somethings[89]==1)
        {
            return 221; // 54
        }
        if (a.factions[2].rel[(int)a.party]<50 && a.modifies[62]<=0 && a.events_done[74] && a.somethings[186]<=0 && a.party!=Party.social_democratic && a.party!=Party.nationalist)
        {
            return 222; // 662
        }
        if (a.somethings[99]>0)
        {
            return 223; // 677
        }
        if (a.somethings[84]==2)
        {
            return 224; // 680
        }
        if (a.somethings[85]==2 || (a.events_done[321] && a.somethings[336]==2 && a.somethings[267]==3))
        {
            return 225; // 683
        }

        // 226 fires once, after 1995, when faction 4 or faction 0 has data[4] above 300 and
        // laws[15] is not 0.
        if (a.factions[4].data[4]>300 || a.factions[0].data[4]>300)
        {
           if (a.laws[15]!=0 && !a.events_done[226] && a.date.Year>1995)
           {
               return 226; //701, 702
           }
        }
        // 228 needs countries[1].data[1] above 500 and above countries[0].data[1], along with the
        // other conditions.
        if (a.factions[4].data[4]>450 && a.countries[1].data[1]>500 && a.countries[1].data[1]>a.countries[0].data[1] && a.modifies[8]==1 && a.date.Year>1996 && !a.events_done[228])
        {
            return 228; // 621
        }

        // Precedence splits this into two arms. The first is modifies[70] positive with
        // somethings[427] at 1. The second is modifies[70] at most 0 with countries[1].data[1] low
        // (under 50 when laws[18] is not 0, under 300 when it is 0), somethings[268] at most 0,
        // and the player holding none of ministers[2], prez_num and ministers[0].
        if (a.modifies[70]>0 && a.somethings[427]==1 || (a.modifies[70]<=0 && ((a.laws[18]!=0 && a.countries[1].data[1]<50) || (a.countries[1].data[1]<300 && a.laws[18]==0)) && (a.somethings[268]<=0 && a.ministers[2].owner!=(int)a.party && a.prez_num!=(int)a.party && a.ministers[0].owner!=(int)a.party)))
        {
            return 272; // 428
        }

        // 276 is the same test on countries[0], using modifies[72] and somethings[428].
        if (a.modifies[72]>0 && a.somethings[428]==1 || (a.modifies[72]<=0 && ((a.laws[18]!=0 && a.countries[0].data[1]<50) || (a.countries[0].data[1]<300 && a.laws[18]==0)) && (a.somethings[268]<=0 && a.ministers[2].owner!=(int)a.party && a.prez_num!=(int)a.party && a.ministers[0].owner!=(int)a.party)))
        {
            return 276; // 430
        }

        // 278 and 279 are a pair on countries[1] around modifies[73]. 278 fires while modifies[73]
        // is at most 0 with data[1] above 900 and data[0] under 200, or when modifies[73] is
        // positive and somethings[425] is set. 279 fires when modifies[73] is positive and data[1]
        // has fallen under 300 or data[0] has risen over 300.
        if ((a.modifies[73]>0 && a.somethings[425]>0) || (a.somethings[51]==2 && a.modifies[73]<=0 && a.countries[1].data[1]>900 && a.countries[1].data[0]<200 && a.ministers[2].owner!=(int)a.party && a.ministers[4].owner!=(int)a.party && a.prez_num!=(int)a.party && a.ministers[0].owner!=(int)a.party))
        {
            return 278; // 570
        }
        if (a.modifies[73]>0 && (a.countries[1].data[1]<300 || a.countries[1].data[0]>300))
        {
            return 279; // 578
        }

        // 281 and 282 repeat the pair for countries[0], with modifies[74] and somethings[36] at 2.
        if ((a.modifies[74]>0 && a.somethings[425]>0) || (a.somethings[36]==2 && a.countries[0].data[1]>900 && a.countries[0].data[0]<200 && a.ministers[2].owner!=(int)a.party && a.ministers[4].owner!=(int)a.party && a.prez_num!=(int)a.party && a.ministers[0].owner!=(int)a.party))
        {
            return 281; // 579
        }
        if (a.modifies[74]>0 && (a.countries[0].data[1]<300 || a.countries[0].data[0]>300))
        {
            return 282; // 584
        }

        // 285 needs somethings[187] strictly negative. The holder-side events 283 and 286 further
        // down test the same value at or below 0.
        if (a.date.Year>1992 && a.ministers[2].owner!=(int)a.party && (((a.laws[19]<=2 && a.prez_num!=(int)a.party) || (a.laws[19]>2 && a.ministers[0].owner!=(int)a.party)) && (a.countries[1].data[0]>600 && a.somethings[187]<0)))
        {
            return 285; // 613 - 615
        }


        // 288 is the test of 285 applied to countries[0].
        if (a.date.Year>1992 && a.ministers[2].owner!=(int)a.party && (((a.laws[19]<=2 && a.prez_num!=(int)a.party) || (a.laws[19]>2 && a.ministers[0].owner!=(int)a.party)) && (a.countries[0].data[0]>600 && a.somethings[187]<0)))
        {
            return 288; // 617 - 619
        }

        // Wojna z Hutu
        if (a.somethings[212]>=0 && !a.events_done[292])
        {
            return 292; // 341
        }
        // int.GetHashCode returns the value itself, so this compares the month number with
        // somethings[269]. 293 fires whenever those differ and somethings[212] is 0 or more; 292
        // before it fires once on the same somethings[212] test.
        if (a.date.Day>=1 && a.date.Month.GetHashCode()!=a.somethings[269] && a.somethings[212]>=0)
        {
            return 293; // 363
        }
        // Wojna z Mambutu
        if (a.somethings[232]>0 && !a.events_done[294])
        {
            return 294; // 342
        }
        // 295 compares the month cast to int with somethings[270], gated on somethings[214].
        if (a.date.Day>=1 && (int)a.date.Month!=a.somethings[270] && a.somethings[214]>=0)
        {
            return 295; // 364
        }
        // Minister zdrowia sie zmienia
        if (a.somethings[215]>=0)
        {
            return 297;
        }
        // Minister obrony sie zmienia
        if (a.date.Month>=a.somethings[216]/100 && ((((a.somethings[216]-a.somethings[216]/100*100)>90) ? (a.date.Year==1900+(a.somethings[216]-a.somethings[216]/100*100)) : (a.date.Year>=2000+(a.somethings[216]-a.somethings[216]/100*100))) && a.events_done[298] && a.ministers[2].value[5]>0 && a.ministers[2].owner==(int)a.party))
        {
            // somethings[216] packs a month and a two-digit year as month*100 plus year: value/100
            // is the month, and the value minus that times 100 is the year part. Above 90 the year
            // must be exactly 19xx; otherwise it must be 20xx or later. Example: 1295 means month
            // 12 of 1995 only. 503 means month 5 or later in any year from 2003, so in 2004 it
            // holds again only from May.
            return 298;
        }
        // Minister skarbu sie zmienia
        if (a.somethings[200]==10)
        {
            return 299;
        }
        // 300 follows somethings[202] at exactly 10, as 299 follows somethings[200].
        if (a.somethings[202]==10)
        {
            return 300;
        }
        if (a.somethings[203]==10)
        {
            return 301;
        }

        // Amerykanski kontyngent opuszcza RP
        if (a.somethings[229]>0)
        {
            return 302;
        }
        // Zakonczenie 15. FIFA
        if (a.somethings[241]>0)
        {
            return 304;
        }

        // Kangiek, powstanie Libaryjczyków
        if (a.somethings[209]==10)
        {
            return 305;
        }
        // 312 needs somethings[247] at exactly 2.
        if (a.somethings[247]==2)
        {
            return 312;
        }

        // Rok 2000 comes!
        if (a.date.Year==2000 && a.date.Month==1 && a.date.Day>=1 && !a.events_done[329])
        {
            // 329 fires once in January 2000.
            return 329;
        }

        // 330 fires once after 35, when somethings[2] is negative.
        if (a.events_done[35] && a.somethings[2]<0 && !a.events_done[330])
        {
            return 330; // 486
        }

        // 331 repeats while somethings[271] is positive.
        if (a.somethings[271]>0)
        {
            return 331; // 388
        }

        // Precedence: somethings[275] positive returns 336 on its own. Otherwise at least one of
        // ministers[10] to [13] must have an owner other than somethings[210], and all of these
        // must hold: 336 not done, somethings[168] at 20 or more, somethings[210] not the player,
        // and the player not holding the office chosen by laws[19].
        if (a.somethings[275]>0 || (a.ministers[10].owner!=a.somethings[210] || a.ministers[11].owner!=a.somethings[210] || a.ministers[12].owner!=a.somethings[210] || a.ministers[13].owner!=a.somethings[210]) && (!a.events_done[336] && a.somethings[168]>=20 && a.somethings[210]!=(int)a.party && ((a.laws[19]<2 && a.prez_num!=(int)a.party) || (a.laws[19]>2 && a.ministers[0].owner!=(int)a.party) || (a.laws[19]==2 && a.ministers[0].owner!=(int)a.party && a.prez_num!=(int)a.party))))
        {
            return 336; // 407
        }

        // 342 has two arms. The first is somethings[288] positive before 342 is done. The second
        // is somethings[271] at 20 or more with the player outside ministers[2] and the chosen
        // office, somethings[210] not the player, and somethings[32] or [55] under 3.
        if (a.somethings[288]>0 && !a.events_done[342] || (a.somethings[271]>=20 && a.ministers[2].owner!=(int)a.party && !a.events_done[342] && a.somethings[210]!=(int)a.party && (a.somethings[32]<3 || a.somethings[55]<3) && ((a.laws[19]<2 && a.prez_num!=(int)a.party) || (a.laws[19]>2 && a.ministers[0].owner!=(int)a.party) || (a.laws[19]==2 && a.ministers[0].owner!=(int)a.party && a.prez_num!=(int)a.party))))
        {
            return 342; // 408 i 729
        }

        if (a.somethings[290]>0)
        {
            return 344; // 422
        }

        if (a.somethings[291]>0)
        {
            return 347; // 427
        }

        // 350 fires once for somethings[292] from 1 to 3.
        if (a.somethings[292]>0 && a.somethings[292]<4 && !a.events_done[350])
        {
            return 350; // 445
        }

        // 356 needs somethings[298] at exactly 5.
        if (a.somethings[298]==5)
        {
            return 356; // 457
        }

        // 358 needs the year equal to somethings[297], the month from somethings[296] on, and
        // faction 6 data[4] above 600.
        if (a.date.Day>=1 && a.date.Month>=a.somethings[296] && a.date.Year==a.somethings[297] && !a.events_done[358] && a.factions[6].data[4]>600)
        {
            return 358; // 459 (kar)
        }

        // 360 fires when somethings[300] is positive. It also fires when the player holds neither
        // prez_num, ministers[0] nor somethings[210], and somethings[178] has reached 20 with
        // neither 359 nor 360 done.
        if (((a.prez_num!=(int)a.party && a.ministers[0].owner!=(int)a.party && a.somethings[210]!=(int)a.party && a.somethings[178]>=20 && !a.events_done[359] && !a.events_done[360]) || (a.somethings[300]>0)))
        {
            return 360; // 460
        }

        // somethings[397] picks which of 363 and 460 answers modifies[88] between 1 and 3. At most
        // 0 gives 363, and 1 or more gives 460.
        if (a.somethings[301]<=0 && a.modifies[88]>0 && a.modifies[88]<4 && !a.events_done[363] && a.somethings[397]<=0)
        {
            return 363; // 329
        }
        if (a.somethings[301]<=0 && a.modifies[88]>0 && a.modifies[88]<4 && !a.events_done[460] && a.somethings[397]>=1)
        {
            return 460;
        }
        // 364 fires when modifies[88] reaches 4 and countries[1].data[1] is above 750. It has no
        // guard.
        if (a.somethings[301]<=0 && a.modifies[88]==4 && a.countries[1].data[1]>750)
        {
            return 364; // 330
        }

        // 372 to 375 cover regions 0, 2, 3 and 4; region 1 has no entry. The player must hold one
        // of ministers[1], ministers[4], prez_num, ministers[0] or that region's data[0]. The
        // region's data[8] must exceed 700, with its flag somethings[305] to [308] at most 0.
        if ((a.ministers[1].owner==(int)a.party || a.ministers[4].owner==(int)a.party || a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party || a.regions[0].data[0]==(int)a.party) && a.regions[0].data[8]>700 && a.somethings[305]<=0)
        {
            return 372; // 625
        }
        if ((a.ministers[1].owner==(int)a.party || a.ministers[4].owner==(int)a.party || a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party || a.regions[2].data[0]==(int)a.party) && a.regions[2].data[8]>700 && a.somethings[306]<=0)
        {
            return 373; // 626
        }
        if ((a.ministers[1].owner==(int)a.party || a.ministers[4].owner==(int)a.party || a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party || a.regions[3].data[0]==(int)a.party) && a.regions[3].data[8]>700 && a.somethings[307]<=0)
        {
            return 374; // 627
        }
        if ((a.ministers[1].owner==(int)a.party || a.ministers[4].owner==(int)a.party || a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party || a.regions[4].data[0]==(int)a.party) && a.regions[4].data[8]>700 && a.somethings[308]<=0)
        {
            return 375; // 628
        }

        // 390 needs modifies[35] positive and 6 absent from prez_num and from ministers[0] to [5].
        if (a.date.Year>1992 && a.modifies[35]>0 && a.prez_num!=6 && a.ministers[0].owner!=6 && a.ministers[1].owner!=6 && a.ministers[2].owner!=6 && a.ministers[3].owner!=6 && a.ministers[4].owner!=6 && a.ministers[5].owner!=6)
        {
            return 390;
        }

        // 391 is the same check for 0, using modifies[30].
        if (a.date.Year>1992 && a.modifies[30]>0 && a.prez_num!=0 && a.ministers[0].owner!=0 && a.ministers[1].owner!=0 && a.ministers[2].owner!=0 && a.ministers[3].owner!=0 && a.ministers[4].owner!=0 && a.ministers[5].owner!=0)
        {
            return 391;
        }

        // 392 to 395 work as a band. With data[0] above 850 and the modifies flag at 0 or less,
        // 392 or 393 fires; with data[0] under 350 and the flag positive, 394 or 395 fires.
        // Between 350 and 850 none of them is returned. 392 and 394 watch countries[1] with
        // modifies[75]; 393 and 395 watch countries[0] with modifies[81].
        if (a.date.Year>1992 && a.modifies[75]<=0 && a.countries[1].data[0]>850)
        {
            return 392; // 665
        }

        if (a.date.Year>1992 && a.modifies[81]<=0 && a.countries[0].data[0]>850)
        {
            return 393; // 666
        }

        if (a.date.Year>1992 && a.modifies[75]>0 && a.countries[1].data[0]<350)
        {
            return 394; // 679
        }

        if (a.date.Year>1992 && a.modifies[81]>0 && a.countries[0].data[0]<350)
        {
            return 395; // 680
        }

        // 396 fires whenever somethings[311] and [312] are both 0 or more. It has no guard.
        if (a.somethings[311]>=0 && a.somethings[312]>=0)
        {
            return 396; // 714
        }

        // Month>=11 && Day>=20 holds from 20 to 30 November and from 20 to 31 December 1996, but
        // not on 1 to 19 December.
        if (a.date.Year==1996 && a.date.Month>=11 && a.date.Day>=20 && !a.events_done[398])
        {
            return 398; // 680
        }

        if (a.date.Year==2000 && a.date.Month>=11 && a.date.Day>=20 && !a.events_done[399])
        {
            return 399; // 680
        }

        if (a.date.Year==2004 && a.date.Month>=11 && a.date.Day>=20 && !a.events_done[400])
        {
            return 400; // 708
        }

        // 401 holds on the 14th or later of any month from March on in 2004.
        if (a.date.Year==2004 && a.date.Month>=3 && a.date.Day>=14 && !a.events_done[401])
        {
            return 401; // 711
        }

        // 403 fires whenever regions[3].class_data[6] is over 499 and modifies[0] is positive.
        if ((a.regions[3].class_data[6]>499 && a.modifies[0]>0))
        {
            return 403;
        }

        // 411 fires once. It is triggered from 11 July 1992 with modifies[43] at 3, or as soon as
        // somethings[352] is 1 or 5 or somethings[353] is 2, 3 or 5.
        if ((a.date.Month==7 && a.date.Day>=11 && a.modifies[43]==3 && a.date.Year==1992) || (a.somethings[352]==1 || a.somethings[352]==5 || a.somethings[353]==2 || a.somethings[353]==5 || a.somethings[353]==3))
        {
            if (!a.events_done[411])
            {
                return 411; // 213
            }
        }

        // 418 fires on or after 6 January 1994, in January only, for somethings[353] from 2 to 4.
        if ((a.somethings[353]>1 && a.somethings[353]<5 && a.date.Year==1994 && a.date.Day>=6 && a.date.Month==1 && !a.events_done[418]))
        {
            return 418; // 238
        }

        // 421 is taken when somethings[362] is 1.
        if (a.somethings[362]==1)
        {
            return 421; // 259 - jakies angolskie
        }

        if (a.somethings[364]==1)
        {
            return 422; // 285 - jakies zairskie
        }

        // For somethings[364], 1 returns 422 above and anything over 1 returns 423. Neither is
        // guarded.
        if (a.somethings[364]>1)
        {
            return 423; // 285 - jakies zairskie
        }

        // 420 first fires from 5 July 1994 with somethings[28] positive. Once it is done, it fires
        // again whenever somethings[357] is at most 0 and somethings[28] is still positive.
        if ((a.somethings[28]>0 && a.date.Year==1994 && a.date.Month==7 && a.date.Day>=5 && !a.events_done[420]) || (a.somethings[357]<=0 && a.somethings[28]>0 && a.events_done[420]))
        {
            return 420; // 261 - obiato wymiana
        }

        if (a.date.Year>2000 && a.somethings[28]>=5 && !a.events_done[424])
        {
            return 424; // 290
        }

        if (a.somethings[365]>0 && !a.events_done[425])
        {
            return 425; // 278 - utrata stanowiska
        }

        // 426 fires after 2000, once 420 is done, when both somethings[28] and [357] are at most
        // 0.
        if (a.date.Year>2000 && !a.events_done[426] && a.events_done[420] && a.somethings[28]<=0 && a.somethings[357]<=0)
        {
            return 426; // 281 - wolnosc dokonych
        }

        // 427 fires once after 426, when somethings[408] is positive and somethings[357] at most
        // 0.
        if (a.events_done[426] && a.somethings[357]<=0 && !a.events_done[427] && a.somethings[408]>0)
        {
            return 427; // 282 - wymiana
        }
        if (a.somethings[356]==1)
        {
            return 428; // 254
        }

        // Wygrana opozycji parlamentarnej
        if (a.modifies[95]<=0 && a.deputies[(int)a.party]>=66 && a.prez_num==(int)a.party && a.ministers[0].owner==(int)a.party && a.ministers[1].owner==(int)a.party && a.ministers[2].owner==(int)a.party && a.ministers[3].owner==(int)a.party && a.ministers[4].owner==(int)a.party && a.regions[0].data[0]==(int)a.party && a.regions[1].data[0]==(int)a.party && a.regions[2].data[0]==(int)a.party && a.regions[3].data[0]==(int)a.party && a.regions[4].data[0]==(int)a.party)
        {
            // 429 needs modifies[95] at most 0 and the player holding all of the following: 66 or
            // more deputies, prez_num, ministers[0] to [4], and data[0] of all five regions.
            return 429;
        }
        // Przegrana/zniesienie opozycji parlamentarnej
        if (a.modifies[95]>0)
        {
            // 430 applies only when modifies[95] is positive and each of the six other parties has
            // its modifies[120+k] flag at or below 0.
            if ((int)a.party==0 && a.modifies[121]<=0 && a.modifies[122]<=0 && a.modifies[123]<=0 && a.modifies[124]<=0 && a.modifies[125]<=0 && a.modifies[126]<=0 || (a.party==Party.conservative && a.modifies[120]<=0 && a.modifies[122]<=0 && a.modifies[123]<=0 && a.modifies[124]<=0 && a.modifies[125]<=0 && a.modifies[126]<=0 || (a.party==Party.liberal && a.modifies[120]<=0 && a.modifies[121]<=0 && a.modifies[123]<=0 && a.modifies[124]<=0 && a.modifies[125]<=0 && a.modifies[126]<=0 || (a.party==Party.social_democratic && a.modifies[120]<=0 && a.modifies[121]<=0 && a.modifies[122]<=0 && a.modifies[124]<=0 && a.modifies[125]<=0 && a.modifies[126]<=0 || (a.party==Party.socialist && a.modifies[120]<=0 && a.modifies[121]<=0 && a.modifies[122]<=0 && a.modifies[123]<=0 && a.modifies[125]<=0 && a.modifies[126]<=0 || (a.party==Party.nationalist && a.modifies[120]<=0 && a.modifies[121]<=0 && a.modifies[122]<=0 && a.modifies[123]<=0 && a.modifies[124]<=0 && a.modifies[126]<=0 || (a.party==Party.communist && a.modifies[120]<=0 && a.modifies[121]<=0 && a.modifies[122]<=0 && a.modifies[123]<=0 && a.modifies[124]<=0 && a.modifies[125]<=0)))))))
            {
                // It also needs the player to lack something 429 required. That means fewer than
                // 66 deputies, or prez_num, ministers[0], ministers[1], ministers[4] or a region
                // not the player's, or both ministers[2] and [3] not the player's.
                if (a.deputies[(int)a.party]<66 || (a.prez_num!=(int)a.party || a.ministers[0].owner!=(int)a.party || a.ministers[1].owner!=(int)a.party || (a.ministers[2].owner!=(int)a.party && a.ministers[3].owner!=(int)a.party || (a.ministers[4].owner!=(int)a.party || a.regions[1].data[0]!=(int)a.party || a.regions[2].data[0]!=(int)a.party || a.regions[3].data[0]!=(int)a.party || a.regions[4].data[0]!=(int)a.party || a.regions[0].data[0]!=(int)a.party))))
                {
                    return 430; // 655
                }
            }
        }

        // 433 to 435 fire when somethings[373] to [375] exceed 11 and the matching [376] to [378]
        // are at most 0. 436 to 438 do the same with [379] to [381] above 23 and [382] to [384].
        if (a.somethings[373]>11 && a.somethings[376]<=0)
        {
            return 433; // 21
        }
        if (a.somethings[374]>11 && a.somethings[377]<=0)
        {
            return 434; // 37 - wybory na zachodzie
        }
        if (a.somethings[375]>11 && a.somethings[378]<=0)
        {
            return 435; // 54 - wybory na polnoc
        }

        if (a.somethings[379]>23 && a.somethings[382]<=0)
        {
            return 436; // 22 - ewakuacja
        }


        if (a.somethings[380]>23 && a.somethings[383]<=0)
        {
            return 437; // 38 - ewakuacja
        }

        if (a.somethings[381]>23 && a.somethings[384]<=0)
        {
            return 438; // 55 - ewakuacja
        }

        // 439 fires once after 2000, with agression[1] above 50, countries[0].data[1] above 200
        // and laws[20] under 2.
        if (a.date.Year>2000 && a.agression[1]>50 && a.countries[0].data[1]>200 && a.laws[20]<2 && !a.events_done[439])
        {
            return 439; // 682 - inwazja na Libaryy
        }

        // 440 fires once after 2001 for a player holding neither office. It needs the five-region
        // average of data[6] above 600, or ministers[0].data[1] above 800.
        if (a.date.Year>2001 && a.prez_num!=(int)a.party && a.ministers[0].owner!=(int)a.party && !a.events_done[440] && (((a.regions[0].data[6]+a.regions[1].data[6]+a.regions[2].data[6]+a.regions[3].data[6]+a.regions[4].data[6])/5)>600 || a.ministers[0].data[1]>800))
        {
            return 440; // 688 - impeachment
        }

        // Events 441 to 454 mostly follow single flags, either somethings values or
        // ministers[n].value entries. Each returns whenever its flag is set.
        if (a.somethings[340]>=0)
        {
            return 441; // 517
        }

        if (a.ministers[1].value[15]>0)
        {
            return 442; // 517
        }

        if (a.somethings[386]>0)
        {
            return 443; // 517
        }

        if (a.ministers[13].value[16]>0)
        {
            return 444; // 517
        }

        if (a.somethings[387]>0)
        {
            return 445; // 519
        }

        // 446 fires once on ministers[6].value[22]. After that, 447 takes the same flag while
        // somethings[388] is at most 0.
        if (a.ministers[6].value[22]>0 && !a.events_done[446])
        {
            return 446; // 669
        }

        if (a.ministers[6].value[22]>0 && a.somethings[388]<=0)
        {
            return 447; // 672
        }

        if (a.modifies[98]>0 && !a.events_done[448])
        {
            return 448; // 523
        }

        // 449 needs the player to have deputies, 74 done and somethings[389] at most 0. At least
        // one of ministers[0] to [13] must have have_money under 0 together with rabota at 400 or
        // less; each pair is joined by &&.
        if (a.deputies[(int)a.party]>0 && (a.deputies[0]>0 || a.deputies[1]>0 || a.deputies[2]>0 || a.deputies[3]>0 || a.deputies[4]>0 || a.deputies[5]>0 || a.deputies[6]>0) && a.events_done[74] && a.somethings[389]<=0 && (a.ministers[0].have_money<0 && a.ministers[0].rabota<=400 || a.ministers[1].have_money<0 && a.ministers[1].rabota<=400 || a.ministers[2].have_money<0 && a.ministers[2].rabota<=400 || a.ministers[3].have_money<0 && a.ministers[3].rabota<=400 || a.ministers[4].have_money<0 && a.ministers[4].rabota<=400 || a.ministers[5].have_money<0 && a.ministers[5].rabota<=400 || a.ministers[6].have_money<0 && a.ministers[6].rabota<=400 || a.ministers[7].have_money<0 && a.ministers[7].rabota<=400 || a.ministers[8].have_money<0 && a.ministers[8].rabota<=400 || a.ministers[9].have_money<0 && a.ministers[9].rabota<=400 || a.ministers[10].have_money<0 && a.ministers[10].rabota<=400 || a.ministers[11].have_money<0 && a.ministers[11].rabota<=400 || a.ministers[12].have_money<0 && a.ministers[12].rabota<=400 || a.ministers[13].have_money<0 && a.ministers[13].rabota<=400))
        {
            return 449; // 524
        }

        if (a.ministers[6].value[18]>0 && !a.events_done[450])
        {
            return 450; // 528
        }

        // 451 fires once when modifies[99] is positive. 452 then follows once while
        // somethings[392] is at most 0.
        if (a.modifies[99]>0 && !a.events_done[451])
        {
            return 451; // 530
        }

        if (a.modifies[99]>0 && !a.events_done[452] && a.somethings[392]<=0)
        {
            return 452; // 530
        }

        if (a.ministers[6].value[20]>0)
        {
            return 453; // 530
        }

        if (a.ministers[6].value[21]>0)
        {
            return 454; // 530
        }

        // 455 is guarded by events_done[456], so it stops once 456 has been shown. It fires for
        // communist from June 2000 on with modifies[15] at 1, or for any party with modifies[100]
        // at 1. In both cases somethings[395] must be at most 0 and [449] not 1.
        if (!a.events_done[456] && ((a.date.Year>1999 && a.date.Month>5 && a.modifies[15]==1 && a.somethings[395]<=0 && a.party==Party.communist && a.somethings[449]!=1) || (a.modifies[100]==1 && a.somethings[395]<=0 && a.somethings[449]!=1)))
        {
            return 455; // 557
        }
        // 456 fires once when somethings[396] reaches 100.
        if (a.somethings[396]>=100 && !a.events_done[456])
        {
            return 456; // 557/580
        }
        // 457 fires for a player holding ministers[4] with modifies[100] at 2.
        if (a.ministers[4].owner==(int)a.party && a.somethings[395]<=0 && a.modifies[100]==2 && !a.events_done[457])
        {
            return 457; // 558
        }

        if (a.somethings[396]>0 && a.events_done[457] && !a.events_done[458])
        {
            return 458; // 656
        }

        if (!a.events_done[459] && a.factions[4].data[4]<100 && a.laws[15]>2 && a.date.Year>2000)
        {
            return 459; // 561
        }

        // 461 needs ministers[0].value[22] or somethings[398] positive, and the inner test adds
        // somethings[399] at most 0.
        if (a.ministers[0].value[22]>0 || a.somethings[398]>0)
        {
            if (a.somethings[399]<=0)
            {
                return 461; // 589
            }
        }

        if (a.ministers[0].value[23]>0 && a.somethings[400]<=0)
        {
            return 462; // 589
        }


        // 463 fires when somethings[402] is positive. It also fires for a player not holding
        // prez_num, with somethings[401] positive and [400] at 1.
        if (a.somethings[402]>0 || (a.prez_num!=(int)a.party && a.somethings[401]>0 && a.somethings[400]==1))
        {
            return 463; // 588
        }


        if (a.ministers[8].value[22]>0)
        {
            return 464; // 585
        }


        // 465 fires when somethings[403] is positive, or when somethings[404] is positive while
        // the player does not hold ministers[8].
        if ((a.ministers[8].owner!=(int)a.party && a.somethings[404]>0) || a.somethings[403]>0)
        {
            return 465; // 587
        }

        // 466, 467 and 468 are one-shots that fire from a given day within August 1998 or
        // September 2001.
        if (a.date.Day>=14 && a.date.Month==8 && a.date.Year==1998 && !a.events_done[466])
        {
            return 466;
        }

        if (a.date.Day>=17 && a.date.Month==8 && a.date.Year==1998 && !a.events_done[467])
        {
            return 467;
        }

        if (a.date.Day>=11 && a.date.Month==9 && a.date.Year==2001 && !a.events_done[468])
        {
            return 468; // 603 - zamach
        }

        if (a.ministers[0].value[10]>0 && !a.events_done[469])
        {
            return 469; // 588
        }

        // 470 and 471 follow 469, chosen by somethings[31] at 1 or 2. They apply to a player
        // holding ministers[0] with somethings[405] at most 0.
        if (a.events_done[469] && !a.events_done[470] && a.somethings[405]<=0 && a.somethings[31]==1 && a.ministers[0].owner==(int)a.party)
        {
            return 470; // 601
        }

        if (a.events_done[469] && !a.events_done[471] && a.somethings[405]<=0 && a.somethings[31]==2 && a.ministers[0].owner==(int)a.party)
        {
            return 471; // 595
        }

        // somethings[406] and [407] pick among 472 to 477. [406] at 1 or 5 gives 472; at 2, [407]
        // at 1 gives 473 and at 0 gives 474. At 3 or 4 with [407] at 0 the result is 475, at 3
        // with [407] at 1 it is 476, and at 4 with [407] at 1 it is 477. The last five also need
        // [405] at most 0.
        if (a.somethings[406]==1 || a.somethings[406]==5)
        {
            return 472; // 603
        }

        if (a.somethings[406]==2 && a.somethings[407]==1 && a.somethings[405]<=0)
        {
            return 473; // 612
        }
        if (a.somethings[406]==2 && a.somethings[407]==0 && a.somethings[405]<=0)
        {
            return 474; // 609
        }

        if ((a.somethings[406]==3 || a.somethings[406]==4) && a.somethings[407]==0 && a.somethings[405]<=0)
        {
            return 475; // 610
        }
        if (a.somethings[406]==3 && a.somethings[407]==1 && a.somethings[405]<=0)
        {
            return 476; // 611
        }
        if (a.somethings[406]==4 && a.somethings[407]==1 && a.somethings[405]<=0)
        {
            return 477; // 612
        }

        // 616
        if (a.ministers[0].value[21]>0 && a.modifies[102]<=1)
        {
            // 478 fires while modifies[102] is at most 1.
            return 478; // 583
        }
        // 620
        if (a.ministers[8].value[6]>0 && a.modifies[103]<=1)
        {
            return 479; // 595
        }
        // 479 and 481 split on modifies[103]. At most 1 with ministers[8].value[6] positive gives
        // 479 above; above 1 gives 481, once.
        if (a.modifies[103]>1 && !a.events_done[481])
        {
            return 481; // 586
        }
        // 621
        if (a.ministers[8].value[9]>0)
        {
            return 482; // 600
        }
        // 623
        if (a.somethings[411]>0)
        {
            return 483; // 603
        }
        // 626
        if (a.ministers[4].value[21]>0)
        {
            return 484; // 598
        }
        // 627
        if (a.ministers[3].value[20]>0)
        {
            return 485; // 605
        }
        // 629
        if (a.somethings[413]>0)
        {
            return 486;
        }
        // 487 to 490 fire once each. 491, 492 and 494 below repeat while their minister flags are
        // set.
        if (a.ministers[8].value[5]>0 && !a.events_done[487])
        {
            return 487; // 603
        }
        if (a.ministers[3].value[15]>0 && !a.events_done[488])
        {
            return 488; // 608
        }
        if (a.modifies[109]>1 && !a.events_done[489])
        {
            return 489; // 604
        }
        if (a.ministers[1].value[17]>0 && !a.events_done[490])
        {
            return 490; // 606
        }
        if (a.ministers[9].value[21]>0)
        {
            return 491; // 616
        }
        if (a.ministers[9].value[22]>0 && a.somethings[414]<=0)
        {
            return 492; // 616
        }
        if (a.ministers[4].value[20]>0)
        {
            return 494; // 623
        }
        if (a.date.Year>1998 && !a.events_done[495] && a.regions[4].data[3]<400 && a.regions[4].data[4]<400)
        {
            return 495; // 625
        }
        if (a.somethings[423]>=0)
        {
            return 496; // 631
        }

        // 497 starts after 7 May 1993, but Day>7 applies in every month. From June on, only days 8
        // to the end of the month match.
        if (!a.events_done[497] && a.date.Year==1993 && a.date.Month>=5 && a.date.Day>7)
        {
            return 497; // 633
        }
        // 498 follows the same pattern, on day 14 or later of February or any later month of 1993.
        if (!a.events_done[498] && a.date.Day>=14 && a.date.Year==1993 && a.date.Month>=2)
        {
            return 498; // 632
        }
        if (!a.events_done[499] && a.date.Day>=17 && a.date.Year==1992 && a.date.Month>=4)
        {
            return 499; // 634
        }
        if (!a.events_done[500] && a.date.Day>=5 && a.date.Year==1995 && a.date.Month>=1)
        {
            return 500; // 643
        }

        if (a.ministers[13].value[20]>0)
        {
            return 501; // 597
        }

        if (a.somethings[435]>0)
        {
            return 502; // 646
        }

        // 503 needs the player to hold prez_num with laws[19] at most 2, or ministers[0] with
        // laws[19] at least 2, so at 2 either office counts. At least two of modifies[122], [123]
        // and [125] must also be positive.
        if (a.somethings[436]<=0 && ((a.prez_num==(int)a.party && a.laws[19]<=2) || (a.ministers[0].owner==(int)a.party && a.laws[19]>=2)) && (a.modifies[122]>0 && a.modifies[123]>0 || a.modifies[122]>0 && a.modifies[125]>0 || a.modifies[123]>0 && a.modifies[125]>0))
        {
            return 503; // 648
        }

        if (a.somethings[437]>0 && a.somethings[438]>0)
        {
            return 504; // 650
        }

        if (a.somethings[438]>0)
        {
            return 505; // 653
        }

        // 506 is the same test with modifies[121], [124] and [125].
        if (a.somethings[439]<=0 && ((a.prez_num==(int)a.party && a.laws[19]<=2) || (a.ministers[0].owner==(int)a.party && a.laws[19]>=2)) && (a.modifies[121]>0 && a.modifies[124]>0 || a.modifies[121]>0 && a.modifies[125]>0 || a.modifies[124]>0 && a.modifies[125]>0))
        {
            return 506; // 651
        }

        if (a.somethings[441]>0)
        {
            return 507; // 656
        }

        if (a.somethings[442]>0)
        {
            return 508; // 657
        }

        // 509 fires when modifies[95] is not 2 and every party other than the player's has its
        // modifies[120+k] flag positive.
        if (a.modifies[95]!=2 && ((int)a.party==0 && a.modifies[121]>0 && a.modifies[122]>0 && a.modifies[123]>0 && a.modifies[124]>0 && a.modifies[125]>0 && a.modifies[126]>0 || a.party==Party.conservative && a.modifies[120]>0 && a.modifies[122]>0 && a.modifies[123]>0 && a.modifies[124]>0 && a.modifies[125]>0 && a.modifies[126]>0 || a.party==Party.liberal && a.modifies[120]>0 && a.modifies[121]>0 && a.modifies[123]>0 && a.modifies[124]>0 && a.modifies[125]>0 && a.modifies[126]>0 || a.party==Party.social_democratic && a.modifies[120]>0 && a.modifies[121]>0 && a.modifies[122]>0 && a.modifies[124]>0 && a.modifies[125]>0 && a.modifies[126]>0 || a.party==Party.socialist && a.modifies[120]>0 && a.modifies[121]>0 && a.modifies[122]>0 && a.modifies[123]>0 && a.modifies[125]>0 && a.modifies[126]>0 || a.party==Party.nationalist && a.modifies[120]>0 && a.modifies[121]>0 && a.modifies[122]>0 && a.modifies[123]>0 && a.modifies[124]>0 && a.modifies[126]>0 || a.party==Party.communist && a.modifies[120]>0 && a.modifies[121]>0 && a.modifies[122]>0 && a.modifies[123]>0 && a.modifies[124]>0 && a.modifies[125]>0))
        {
            return 509; // 577
        }

        if (!a.events_done[510] && a.date.Year==1997 && a.date.Month>=5 && a.date.Day>7)
        {
            return 510; // 633
        }
        // Referendum
        if (((a.agression[0]>70 || a.agression[1]>70 || a.agression[2]>70 || ((a.regions[0].class_data[6]+a.regions[1].class_data[6]+a.regions[2].class_data[6]+a.regions[3].class_data[6]+a.regions[4].class_data[6])/5)<150 || ((a.regions[0].class_data[7]+a.regions[1].class_data[7]+a.regions[2].class_data[7]+a.regions[3].class_data[7]+a.regions[4].class_data[7])/5)<150  || ((a.regions[0].class_data[8]+a.regions[1].class_data[8]+a.regions[2].class_data[8]+a.regions[3].class_data[8]+a.regions[4].class_data[8])/5)<150 )) && a.events_done[74] && a.somethings[455]<=0)
        {
            // 516 needs any agression value above 70, or any five-region average of class_data[6],
            // [7] or [8] under 150. 74 must be done and somethings[455] at most 0.
            return 516; // 575
        }
        // Protest
        if ((a.regions[0].data[1]>750 || a.regions[1].data[1]>750 || a.regions[2].data[1]>750 || a.regions[3].data[1]>750 || a.regions[4].data[1]>750) && a.events_done[74] && a.somethings[456]<=0)
        {
            // 517 fires when any region's data[1] exceeds 750.
            return 517; // 577
        }

        // Operacja specjalna
        if (a.somethings[457]<=0 && (a.somethings[263]*100/24-(a.agression[1]/2))<-65)
        {
            // The arithmetic is integer. Example: somethings[263]=5 gives 500/24=20 and
            // agression[1]=180 gives 90; 20-90=-70 is below -65, so 518 is returned.
            return 518;
        }
        if (a.somethings[463]==1)
        {
            return 519; // 622
        }

        // 520 and 522 use the same formula with divisor 34, on somethings[264] and [265] against
        // agression[2] and agression[0].
        if (a.somethings[458]<=0 && (a.somethings[264]*100/34-(a.agression[2]/2))<-65)
        {
            return 520;
        }
        if (a.somethings[463]==2)
        {
            return 521; // 623
        }
        if (a.somethings[459]<=0 && (a.somethings[265]*100/34-(a.agression[0]/2))<-65)
        {
            return 522;
        }
        if (a.somethings[463]==3)
        {
            return 523; // 624
        }

        // 527 fires once, for modifies[131] at 1 or 2, when the player does not hold ministers[2].
        if (a.modifies[131]==1 || a.modifies[131]==2)
        {
            if (a.ministers[2].owner!=(int)a.party && !a.events_done[527])
            {
                return 527; // 526
            }
        }

        // 480 fires from 8 March, in March only, of 2000, or of 1993 when somethings[531] is 1.
        if (a.date.Month==3 && a.date.Day>=8 && !a.events_done[480] && (a.date.Year==2000 || (a.date.Year==1993 && a.somethings[531]==1)))
        {
            return 480;
        }

        if (a.somethings[562]==1)
        {
            return 610;
        }

        // 665 fires once. It needs modifies[126] not 1, 6 absent from prez_num and ministers[0],
        // fewer than 50 communist deputies, somethings[622] at most 0 and modifies[8] positive.
        if (a.modifies[126]!=1 && a.prez_num!=6 && a.ministers[0].owner!=6 && a.deputies[(int)Party.communist]<50 && a.somethings[622]<=0 && a.modifies[8]>0 && !a.events_done[665])
        {
            return 665;
        }
        if (!a.events_done[666] && a.modifies[30]==1 && a.prez_num!=0 && a.ministers[0].owner!=0 && a.date.Year>1995 && a.deputies[0]<50)
        {
            return 666;
        }
        if (a.modifies[120]!=1 && a.prez_num!=0 && a.ministers[0].owner!=0 && a.deputies[0]<50 && a.somethings[624]<=0 && a.modifies[71]==1 && !a.events_done[667])
        {
            return 667;
        }
        // 668 fires when somethings[717] is positive, [638] is at most 0, and any of [627], [628]
        // and [629] is 0 or more.
        if ((a.somethings[627]>=0 && a.somethings[638]<=0 && a.somethings[717]>0) || (a.somethings[628]>=0 && a.somethings[638]<=0 && a.somethings[717]>0) || (a.somethings[629]>=0 && a.somethings[638]<=0 && a.somethings[717]>0))
        {
            return 668;
        }

        // 669 fires when any of coalitions 0 to 2 is active and either has relations at 0 or less,
        // or has a member with 66 or more deputies.
        if ((a.coalitions[0].active && a.coalitions[0].relations<=0) || (a.coalitions[0].active && (a.deputies[a.coalitions[0].member1]>=66 || a.deputies[a.coalitions[0].member2]>=66)) || (a.coalitions[1].active && a.coalitions[1].relations<=0) || (a.coalitions[1].active && (a.deputies[a.coalitions[1].member1]>=66 || a.deputies[a.coalitions[1].member2]>=66)) || (a.coalitions[2].active && a.coalitions[2].relations<=0) || (a.coalitions[2].active && (a.deputies[a.coalitions[2].member1]>=66 || a.deputies[a.coalitions[2].member2]>=66)))
        {
            return 669;
        }

        // The first arm counts two months before next_elections: elections in June return 670 in
        // April of the same year, while somethings[639] is at most 0. By precedence,
        // somethings[639] belongs to that arm only.
        if (a.somethings[639]<=0 && (a.next_elections.Month-2)>0 && a.date.Month==(a.next_elections.Month-2) && a.next_elections.Year==a.date.Year || ((a.next_elections.Month-2)==0 && a.date.Month==12 && a.next_elections.Year==(a.date.Year-1)) || ((a.next_elections.Month-2)==-1 && a.date.Month==11 && a.next_elections.Year==(a.date.Year-1)))
        {
            return 670;
        }

        // 671 fires once in the month before the elections month, for example May for June
        // elections. It is skipped when modifies[133]-1 equals the enemy GameUtils.FindDebateEnemy
        // returns, or when modifies[95] is 2.
        if ((a.modifies[133]-1)!=GameUtils.FindDebateEnemy(a) && a.modifies[95]!=2 && !a.events_done[671] && ((a.next_elections.Month-1)>0 && a.date.Month==(a.next_elections.Month-1) && a.next_elections.Year==a.date.Year || ((a.next_elections.Month-1)==0 && a.date.Month==12 && a.next_elections.Year==(a.date.Year-1)) || ((a.next_elections.Month-1)<0 && a.date.Month==(12-a.next_elections.Month-1) && a.next_elections.Year==(a.date.Year-1))))
        {
            return 671;
        }

        // 698 looks four months ahead, so June elections give February. It needs somethings[696]
        // at 0 or more and modifies[133] equal to that value plus 1.
        if (a.somethings[696]>=0 && a.modifies[133]==(a.somethings[696]+1) && ((a.next_elections.Month-4)>0 && a.date.Month==(a.next_elections.Month-4) && a.next_elections.Year==a.date.Year || ((a.next_elections.Month-4)==0 && a.date.Month==12 && a.next_elections.Year==(a.date.Year-4)) || ((a.next_elections.Month-4)<0 && a.date.Month==(12-a.next_elections.Month-4) && a.next_elections.Year==(a.date.Year-1))))
        {
            return 698;
        }

        // 700 fires when any of somethings[613] to [619] is 2.
        if (a.somethings[613]==2 || a.somethings[614]==2 || a.somethings[615]==2 || a.somethings[616]==2 || a.somethings[617]==2 || a.somethings[618]==2 || a.somethings[619]==2)
        {
            return 700;
        }

        // Faction 7 gets 710 for a relation under 50. 711 and 713 follow somethings[713] and
        // [714], and 712 and 714 follow somethings[85] or [84] at 7.
        if (a.factions[7].rel[(int)a.party]<50 && a.modifies[154]<=0 && a.events_done[74] && a.somethings[186]<=0)
        {
            return 710;
        }

        if (a.somethings[713]>0)
        {
            return 711;
        }
        if (a.somethings[85]==7)
        {
            return 712;
        }
        if (a.somethings[714]>0)
        {
            return 713;
        }
        if (a.somethings[84]==7)
        {
            return 714;
        }
        // The region events 511 to 515 require 74 done and at least one party other than the
        // player's with its modifies[120+k] flag at 0 or less.
        if (a.events_done[74] && (((int)a.party==0 && (a.modifies[121]<=0 || a.modifies[122]<=0 || a.modifies[123]<=0 || a.modifies[124]<=0 || a.modifies[125]<=0 || a.modifies[126]<=0) || (a.party==Party.conservative && (a.modifies[120]<=0 || a.modifies[122]<=0 || a.modifies[123]<=0 || a.modifies[124]<=0 || a.modifies[125]<=0 || a.modifies[126]<=0) || (a.party==Party.liberal && (a.modifies[120]<=0 || a.modifies[121]<=0 || a.modifies[123]<=0 || a.modifies[124]<=0 || a.modifies[125]<=0 || a.modifies[126]<=0) || (a.party==Party.social_democratic && (a.modifies[120]<=0 || a.modifies[121]<=0 || a.modifies[122]<=0 || a.modifies[124]<=0 || a.modifies[125]<=0 || a.modifies[126]<=0) || (a.party==Party.socialist && (a.modifies[120]<=0 || a.modifies[121]<=0 || a.modifies[122]<=0 || a.modifies[123]<=0 || a.modifies[125]<=0 || a.modifies[126]<=0) || (a.party==Party.nationalist && (a.modifies[120]<=0 || a.modifies[121]<=0 || a.modifies[122]<=0 || a.modifies[123]<=0 || a.modifies[124]<=0 || a.modifies[126]<=0) || (a.party==Party.communist && (a.modifies[120]<=0 || a.modifies[121]<=0 || a.modifies[122]<=0 || a.modifies[123]<=0 || a.modifies[124]<=0 || a.modifies[125]<=0))))))))))
        {
            // Each region needs one class value over 600 in class_data[3] to [5], or under 200 in
            // [6] to [8], plus a data value over 700. Its own flag, somethings[524], [525], [526],
            // [453] or [454], must be at most 0.
            if (a.somethings[524]<=0 && ((a.regions[0].class_data[3]>600 || a.regions[0].class_data[4]>600 || a.regions[0].class_data[5]>600 || a.regions[0].class_data[6]<200 || a.regions[0].class_data[7]<200 || a.regions[0].class_data[8]<200 ) && (a.regions[0].data[1]>700 || a.regions[0].data[8]>700 || a.regions[0].data[6]>700 )))
            {
                return 511;
            }
            // Region 1 reads data[2] where regions 0 and 2 read data[8].
            if (a.somethings[525]<=0 && ((a.regions[1].class_data[3]>600 || a.regions[1].class_data[4]>600 || a.regions[1].class_data[5]>600 || a.regions[1].class_data[6]<200 || a.regions[1].class_data[7]<200 || a.regions[1].class_data[8]<200 ) && (a.regions[1].data[1]>700 || a.regions[1].data[2]>700 || a.regions[1].data[6]>700 )))
            {
                return 512;
            }
            if (a.somethings[526]<=0 && ((a.regions[2].class_data[3]>600 || a.regions[2].class_data[4]>600 || a.regions[2].class_data[5]>600 || a.regions[2].class_data[6]<200 || a.regions[2].class_data[7]<200 || a.regions[2].class_data[8]<200 ) && (a.regions[2].data[1]>700 || a.regions[2].data[8]>700 || a.regions[2].data[6]>700 )))
            {
                return 513;
            }
            // Regions 3 and 4 check data[2] in addition to data[1], [8] and [6].
            if (a.somethings[453]<=0 && ((a.regions[3].class_data[3]>600 || a.regions[3].class_data[4]>600 || a.regions[3].class_data[5]>600 || a.regions[3].class_data[6]<200 || a.regions[3].class_data[7]<200 || a.regions[3].class_data[8]<200 ) && (a.regions[3].data[1]>700 || a.regions[3].data[8]>700 || a.regions[3].data[6]>700 || a.regions[3].data[2]>700)))
            {
                return 514;
            }
            if (a.somethings[454]<=0 && ((a.regions[4].class_data[3]>600 || a.regions[4].class_data[4]>600 || a.regions[4].class_data[5]>600 || a.regions[4].class_data[6]<200 || a.regions[4].class_data[7]<200 || a.regions[4].class_data[8]<200 ) && (a.regions[4].data[1]>700 || a.regions[4].data[8]>700 || a.regions[4].data[6]>700 || a.regions[4].data[2]>700)))
            {
                return 515;
            }
        }

        // On day 28 or later, from the month in somethings[70] of the year in somethings[69],
        // somethings[67] picks 175 at 1 or 176 at 0. Each fires once, and only while
        // somethings[293] is at most 0.
        if (a.date.Day>=28 && a.date.Month>=a.somethings[70] && a.date.Year==a.somethings[69])
        {
            if (a.somethings[67]==1 && !a.events_done[175] && a.somethings[293]<=0)
            {
                return 175;
            }
            if (a.somethings[67]==0 && !a.events_done[176] && a.somethings[293]<=0)
            {
                return 176;
            }
        }

        // These are the holder-side pairs, with the player in ministers[2] and the office chosen
        // by laws[19]. somethings[190] at 1 or 2 picks 283 or 351, or 284 or 352 when
        // somethings[189] is set. somethings[294] likewise picks 286 or 353, or 287 or 354 when
        // somethings[192] is set.
        if (a.date.Year>1992 && a.ministers[2].owner==(int)a.party && (((a.laws[19]<2 && a.prez_num==(int)a.party) || (a.laws[19]>2 && a.ministers[0].owner==(int)a.party) || (a.laws[19]==2 && (a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party))) && a.somethings[187]<=0 && a.countries[1].data[0]>600 && a.somethings[190]==1))
        {
            return 283; // 613
        }
        if (a.date.Year>1992 && a.ministers[2].owner==(int)a.party && (((a.laws[19]<2 && a.prez_num==(int)a.party) || (a.laws[19]>2 && a.ministers[0].owner==(int)a.party) || (a.laws[19]==2 && (a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party))) && a.somethings[187]<=0 && a.countries[1].data[0]>600 && a.somethings[190]==2))
        {
            return 351; // 228-229
        }


        if (a.date.Year>1992 && a.ministers[2].owner==(int)a.party && (((a.laws[19]<2 && a.prez_num==(int)a.party) || (a.laws[19]>2 && a.ministers[0].owner==(int)a.party) || (a.laws[19]==2 && (a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party))) && (a.somethings[189]>0 && a.somethings[190]==1)))
        {
            return 284; // 614
        }
        if (a.date.Year>1992 && a.ministers[2].owner==(int)a.party && (((a.laws[19]<2 && a.prez_num==(int)a.party) || (a.laws[19]>2 && a.ministers[0].owner==(int)a.party) || (a.laws[19]==2 && (a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party))) && (a.somethings[189]>0 && a.somethings[190]==2)))
        {
            return 352; // 230-231
        }

        if (a.date.Year>1992 && a.ministers[2].owner==(int)a.party && (((a.laws[19]<2 && a.prez_num==(int)a.party) || (a.laws[19]>2 && a.ministers[0].owner==(int)a.party) || (a.laws[19]==2 && (a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party))) && (a.somethings[187]<=0 && a.countries[0].data[0]>600 && a.somethings[294]==1)))
        {
            return 286; // 616
        }
        if (a.date.Year>1992 && a.ministers[2].owner==(int)a.party && (((a.laws[19]<2 && a.prez_num==(int)a.party) || (a.laws[19]>2 && a.ministers[0].owner==(int)a.party) || (a.laws[19]==2 && (a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party))) && (a.somethings[187]<=0 && a.countries[0].data[0]>600 && a.somethings[294]==2)))
        {
            return 353; // 231-232
        }


        if (a.date.Year>1992 && a.ministers[2].owner==(int)a.party && (((a.laws[19]<2 && a.prez_num==(int)a.party) || (a.laws[19]>2 && a.ministers[0].owner==(int)a.party) || (a.laws[19]==2 && (a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party))) && (a.somethings[192]>0 && a.somethings[294]==1)))
        {
            return 287; // 618
        }
        if (a.date.Year>1992 && a.ministers[2].owner==(int)a.party && (((a.laws[19]<2 && a.prez_num==(int)a.party) || (a.laws[19]>2 && a.ministers[0].owner==(int)a.party) || (a.laws[19]==2 && (a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party))) && (a.somethings[192]>0 && a.somethings[294]==2)))
        {
            return 354; // 233-234
        }

        // "Wycinka neobarokowa" - zasiedzenie jako minister
        if (a.laws[19]<2 && a.prez_num==(int)a.party || (a.laws[19]>2 && a.ministers[0].owner==(int)a.party) || (a.laws[19]==2 && (a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party)))
        {
            // 171 fires once from 2000, after 170, for a holder of ministers[2] with
            // somethings[63] at 2.
            if (a.date.Year>=2000 && a.events_done[170] && !a.events_done[171] && a.ministers[2].owner==(int)a.party && a.somethings[63]==2)
            {
                return 171; // 352 - zasiedzenie syria
            }
        }

        // 172 and 173 fire on day 24 or later, from the month in somethings[68], in 2000 or in the
        // year in somethings[64]. somethings[67] at 1 or 0 picks between them.
        if (a.events_done[170] && a.date.Day>=24 && ((a.date.Year==2000 && a.date.Month>=a.somethings[68]) || (a.date.Year==a.somethings[64] && a.date.Month>=a.somethings[68])))
        {
            if (!a.events_done[172] && a.somethings[67]==1)
            {
                return 172; // 352 - zasiedzenie hutu
            }
            if (!a.events_done[173] && a.somethings[67]==0)
            {
                return 173; // 352 - zasiedzenie mambutu
            }
        }

        // 277 and 388 need the player in ministers[2], ministers[4] and the chosen office, with
        // countries[1].data[1] above 900 and data[0] under 200. modifies[73] must be at most 0 and
        // somethings[51] at 2; somethings[184] at 1 or 2 picks between them.
        if (a.date.Year>1992 && a.ministers[2].owner==(int)a.party && a.ministers[4].owner==(int)a.party && (((a.laws[19]<2 && a.prez_num==(int)a.party) || (a.laws[19]>2 && a.ministers[0].owner==(int)a.party) || (a.laws[19]==2 && (a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party))) && a.countries[1].data[1]>900 && a.countries[1].data[0]<200 && a.modifies[73]<=0 && a.somethings[51]==2 && a.somethings[184]==1 && a.modifies[73]<=0))
        {
            return 277; // 483
        }

        // wzmocnienie wojsk libary po ich ewentualnych sukcesach
        if (a.date.Year>1992 && a.ministers[2].owner==(int)a.party && a.ministers[4].owner==(int)a.party && (((a.laws[19]<2 && a.prez_num==(int)a.party) || (a.laws[19]>2 && a.ministers[0].owner==(int)a.party) || (a.laws[19]==2 && (a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party))) && a.countries[1].data[1]>900 && a.countries[1].data[0]<200 && a.modifies[73]<=0 && a.somethings[51]==2 && a.somethings[184]==2 && a.modifies[73]<=0))
        {
            return 388; // 484
        }

        // 280 and 389 do the same for countries[0], with modifies[74], somethings[36] and
        // somethings[185].
        if (a.date.Year>1992 && a.ministers[2].owner==(int)a.party && a.ministers[4].owner==(int)a.party && (((a.laws[19]<2 && a.prez_num==(int)a.party) || (a.laws[19]>2 && a.ministers[0].owner==(int)a.party) || (a.laws[19]==2 && (a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party))) && a.countries[0].data[1]>900 && a.countries[0].data[0]<200 && a.modifies[74]<=0 && a.somethings[36]==2 && a.somethings[185]==1 && a.modifies[74]<=0))
        {
            return 280; // 470
        }

        if (a.date.Year>1992 && a.ministers[2].owner==(int)a.party && a.ministers[4].owner==(int)a.party && (((a.laws[19]<2 && a.prez_num==(int)a.party) || (a.laws[19]>2 && a.ministers[0].owner==(int)a.party) || (a.laws[19]==2 && (a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party))) && a.countries[0].data[1]>900 && a.countries[0].data[0]<200 && a.modifies[74]<=0 && a.somethings[36]==2 && a.somethings[185]==2 && a.modifies[74]<=0))
        {
            return 389; // 473
        }

        // Usunięcie potencjala i programu
        if (a.laws[19]<2 && a.prez_num==(int)a.party || (a.laws[19]>2 && a.ministers[0].owner==(int)a.party) || (a.laws[19]==2 && (a.ministers[0].owner==(int)a.party || a.prez_num==(int)a.party)))
        {
            // For the office holder, faction k needs somethings[249+k] at most 0, data[4] above
            // 750, GameUtils.LawFactionNo at 0 or more, and modifies[60+k] at most 0. Factions 0
            // to 6 give 313 to 319.
            if (a.somethings[249]<=0 && a.factions[0].data[4]>750 && GameUtils.LawFactionNo(a, GlobalScript.inst.gameRules, 0)>=0 && a.modifies[60]<=0)
            {
                return 313;
            }
            if (a.somethings[250]<=0 && a.factions[1].data[4]>750 && GameUtils.LawFactionNo(a, GlobalScript.inst.gameRules, 1)>=0 && a.modifies[61]<=0)
            {
                return 314;
            }
            if (a.somethings[251]<=0 && a.factions[2].data[4]>750 && GameUtils.LawFactionNo(a, GlobalScript.inst.gameRules, 2)>=0 && a.modifies[62]<=0)
            {
                return 315;
            }
            // Faction 3 also waits for a year after 2000 or for 480.
            if ((a.date.Year>2000 || a.events_done[480]) && a.somethings[252]<=0 && a.factions[3].data[4]>750 && GameUtils.LawFactionNo(a, GlobalScript.inst.gameRules, 3)>=0 && a.modifies[63]<=0)
            {
                return 316;
            }
            if (a.somethings[253]<=0 && a.factions[4].data[4]>750 && GameUtils.LawFactionNo(a, GlobalScript.inst.gameRules, 4)>=0 && a.modifies[64]<=0)
            {
                return 317;
            }
            if (a.somethings[254]<=0 && a.factions[5].data[4]>750 && GameUtils.LawFactionNo(a, GlobalScript.inst.gameRules, 5)>=0 && a.modifies[65]<=0)
            {
                return 318;
            }
            if (a.somethings[255]<=0 && a.factions[6].data[4]>750 && GameUtils.LawFactionNo(a, GlobalScript.inst.gameRules, 6)>=0 && a.modifies[66]<=0)
            {
                return 319;
            }
            // Faction 7 gives 716, with modifies[154] as its block.
            if (a.somethings[255]<=0 && a.factions[7].data[4]>750 && GameUtils.LawFactionNo(a, GlobalScript.inst.gameRules, 7)>=0 && a.modifies[154]<=0)
            {
                return 716;
            }
            // 328 fires in 2001, from 10 March and in March only, once somethings[166] reaches 20.
            if (a.somethings[166]>=20 && a.date.Year==2001 && a.date.Month==3 && a.date.Day>=10 && !a.events_done[328])
            {
                return 328; // 457
            }
            if (a.somethings[167]>=20 && !a.events_done[332] && a.factions[2].data[4]>500)
            {
                return 332; // 460
            }
            // 335 needs the player to be missing one of ministers[10] to [13]. It fires when
            // somethings[168] has reached 20 with somethings[210] the player's, or when the date
            // reaches the year, month and day in somethings[272] to [274], each compared
            // separately. 336 done blocks both arms; 335 done blocks only the first.
            if ((a.ministers[10].owner!=(int)a.party || a.ministers[11].owner!=(int)a.party || a.ministers[12].owner!=(int)a.party || a.ministers[13].owner!=(int)a.party) && ((a.somethings[168]>=20 && !a.events_done[335] && a.somethings[210]==(int)a.party && !a.events_done[336]) || (a.date.Year==a.somethings[272] && a.date.Month>=a.somethings[273] && a.date.Day>=a.somethings[274] && !a.events_done[336])))
            {
                return 335; // 459
            }
            if (a.somethings[169]>=20 && !a.events_done[337] && !a.events_done[338] && a.somethings[210]==(int)a.party)
            {
                return 337; // 461
            }
            if (a.somethings[170]>=20 && !a.events_done[339] && !a.events_done[340] && a.somethings[210]==(int)a.party)
            {
                return 339; // 464
            }
            if (a.somethings[171]>=20 && !a.events_done[341] && !a.events_done[342] && a.somethings[210]==(int)a.party)
            {
                return 341; // 466
            }
            if (a.somethings[174]>=20 && !a.events_done[343] && !a.events_done[345] && a.somethings[210]==(int)a.party && a.factions[3].data[4]>500 && a.modifies[98]==1)
            {
                return 343; // 500 - 463
            }
            if (a.somethings[175]>=20 && !a.events_done[346] && !a.events_done[347] && a.somethings[210]==(int)a.party)
            {
                return 346; // 470
            }
            if (a.somethings[173]>=20 && !a.events_done[350] && !a.events_done[349] && a.somethings[210]==(int)a.party && a.factions[0].data[4]>500)
            {
                return 349; // 469
            }
            if (a.somethings[177]>=20 && !a.events_done[355] && !a.events_done[357] && a.somethings[210]==(int)a.party)
            {
                return 355; // 455
            }
            if (a.somethings[178]>=20 && !a.events_done[359] && !a.events_done[360] && a.somethings[210]==(int)a.party)
            {
                return 359; // 4472
            }
            // Precedence gives 361 two arms. The threshold arm on somethings[180] also requires
            // ministers[4]. The repeat arm runs after 361 while modifies[88] and somethings[301]
            // are at most 0 and 363 is not done.
            if (a.somethings[180]>=20 && !a.events_done[361] && !a.events_done[362] && a.somethings[210]==(int)a.party && a.ministers[4].owner==(int)a.party || (a.modifies[88]<=0 && a.somethings[301]<=0 && a.events_done[361] && a.somethings[210]==(int)a.party && !a.events_done[363]))
            {
                return 361; // 448
            }
            // 365 also needs ministers[4].have_money at least half of nado, halved with integer
            // division.
            if (a.somethings[179]>=20 && !a.events_done[365] && !a.events_done[366] && a.somethings[210]==(int)a.party && a.ministers[4].owner==(int)a.party && a.ministers[4].have_money>=(a.ministers[4].nado/2))
            {
                return 365; // 467
            }
        }

        // For a player outside the office chosen by laws[19], the mirror set runs. Factions 0 to 7
        // give 320, 322 to 327 and 715, each also needing somethings[424] at most 0, followed by
        // 333 to 366.
        if (a.laws[19]<2 && a.prez_num!=(int)a.party || (a.laws[19]>2 && a.ministers[0].owner!=(int)a.party) || (a.laws[19]==2 && a.ministers[0].owner!=(int)a.party && a.prez_num!=(int)a.party))
        {
            if (a.somethings[249]<=0 && a.somethings[424]<=0 && a.factions[0].data[4]>750 && GameUtils.LawFactionNo(a, GlobalScript.inst.gameRules, 0)>=0)
            {
                return 320;
            }
            if (a.somethings[250]<=0 && a.somethings[424]<=0 && a.factions[1].data[4]>750 && GameUtils.LawFactionNo(a, GlobalScript.inst.gameRules, 1)>=0)
            {
                return 322;
            }
            if (a.somethings[251]<=0 && a.somethings[424]<=0 && a.factions[2].data[4]>750 && GameUtils.LawFactionNo(a, GlobalScript.inst.gameRules, 2)>=0)
            {
                return 323;
            }
            if ((a.date.Year>2000 || a.events_done[480]) && a.somethings[252]<=0 && a.somethings[424]<=0 && a.factions[3].data[4]>750 && GameUtils.LawFactionNo(a, GlobalScript.inst.gameRules, 3)>=0)
            {
                return 324;
            }
            if (a.somethings[253]<=0 && a.somethings[424]<=0 && a.factions[4].data[4]>750 && GameUtils.LawFactionNo(a, GlobalScript.inst.gameRules, 4)>=0)
            {
                return 325;
            }
            if (a.somethings[254]<=0 && a.somethings[424]<=0 && a.factions[5].data[4]>750 && GameUtils.LawFactionNo(a, GlobalScript.inst.gameRules, 5)>=0)
            {
                return 326;
            }
            if (a.somethings[255]<=0 && a.somethings[424]<=0 && a.factions[6].data[4]>750 && GameUtils.LawFactionNo(a, GlobalScript.inst.gameRules, 6)>=0)
            {
                return 327;
            }
            if (a.somethings[715]<=0 && a.somethings[424]<=0 && a.factions[7].data[4]>750 && GameUtils.LawFactionNo(a, GlobalScript.inst.gameRules, 7)>=0)
            {
                return 715;
            }
            if (a.somethings[166]>=20 && a.somethings[424]<=0 && a.date.Year==2001 && a.date.Month==3 && a.date.Day>=10 && !a.events_done[328] && !a.events_done[333])
            {
                return 333; // 458
            }
            if (a.somethings[167]>=20 && !a.events_done[334] && !a.events_done[332] && a.factions[2].data[4]>500)
            {
                return 334; // 461
            }
            if (a.somethings[170]>=20 && !a.events_done[340] && !a.events_done[339] && a.somethings[210]!=(int)a.party)
            {
                return 340; // 465
            }
            if (a.somethings[174]>=20 && !a.events_done[343] && !a.events_done[345] && a.somethings[210]!=(int)a.party && a.factions[3].data[4]>500 && a.modifies[98]==1)
            {
                return 345; // 498-499 - 464
            }
            if (a.somethings[175]>=20 && !a.events_done[346] && !a.events_done[348] && a.somethings[210]!=(int)a.party)
            {
                return 348; // 471
            }
            if (a.somethings[177]>=20 && !a.events_done[355] && !a.events_done[357] && a.somethings[210]!=(int)a.party)
            {
                return 357; // 456
            }
            if (a.somethings[180]>=20 && !a.events_done[361] && !a.events_done[362] && a.somethings[210]!=(int)a.party)
            {
                return 362; // 449
            }
            // 366 has three arms, each only before 365. The first is the threshold arm with
            // somethings[303] at most 0. The second is somethings[303] positive with [302] at most
            // 0, and the third is [303] at exactly 5.
            if (a.somethings[179]>=20 && !a.events_done[365] && a.somethings[303]<=0 && a.somethings[210]!=(int)a.party || (a.somethings[303]>0 && a.somethings[302]<=0 && !a.events_done[365]) || (!a.events_done[365] && a.somethings[303]==5))
            {
                return 366; // 468
            }
        }

        // When the player holds none of ministers[1], ministers[4], prez_num and ministers[0],
        // regions 0, 2, 3 and 4 not owned by the player are checked. data[8] above 700 with
        // modifies[89] to [92] at 0 or less gives 376 to 379.
        if (a.ministers[1].owner!=(int)a.party && a.ministers[4].owner!=(int)a.party && a.prez_num!=(int)a.party && a.ministers[0].owner!=(int)a.party)
        {
            if (a.regions[0].data[0]!=(int)a.party && a.regions[0].data[8]>700 && a.modifies[89]<=0)
            {
                return 376;
            }
            if (a.regions[2].data[0]!=(int)a.party && a.regions[2].data[8]>700 && a.modifies[90]<=0)
            {
                return 377;
            }
            if (a.regions[3].data[0]!=(int)a.party && a.regions[3].data[8]>700 && a.modifies[91]<=0)
            {
                return 378;
            }
            if (a.regions[4].data[0]!=(int)a.party && a.regions[4].data[8]>700 && a.modifies[92]<=0)
            {
                return 379;
            }
            // 380 to 383 release the same regions when data[8] drops under 500 with the flag
            // positive. Values from 500 to 700 trigger neither side.
            if (a.regions[0].data[0]!=(int)a.party && a.regions[0].data[8]<500 && a.modifies[89]>0)
            {
                return 380;
            }
            if (a.regions[2].data[0]!=(int)a.party && a.regions[2].data[8]<500 && a.modifies[90]>0)
            {
                return 381;
            }
            if (a.regions[3].data[0]!=(int)a.party && a.regions[3].data[8]<500 && a.modifies[91]>0)
            {
                return 382;
            }
            if (a.regions[4].data[0]!=(int)a.party && a.regions[4].data[8]<500 && a.modifies[92]>0)
            {
                return 383;
            }
        }
        // use 163
        if (a.somethings[101]>0)
        {
            // Under somethings[101], five events use packed dates from somethings[107], [108],
            // [110], [111] and [114], in the month*100 plus two-digit year form. Each has its own
            // lower year bound and done guard.
            if (a.date.Month>=a.somethings[107]/100 && ((((a.somethings[107]-a.somethings[107]/100*100)>90) ? (a.date.Year==1900+(a.somethings[107]-a.somethings[107]/100*100)) : (a.date.Year>=2000+(a.somethings[107]-a.somethings[107]/100*100))) && a.date.Year>2001 && !a.events_done[229]))
            {
                return 229;
            }
            if (a.date.Month>=a.somethings[108]/100 && ((((a.somethings[108]-a.somethings[108]/100*100)>90) ? (a.date.Year==1900+(a.somethings[108]-a.somethings[108]/100*100)) : (a.date.Year>=2000+(a.somethings[108]-a.somethings[108]/100*100))) && a.date.Year>2001 && !a.events_done[230]))
            {
                return 230;
            }
            // sondaz UKK 229
            if (a.date.Month>=a.somethings[110]/100 && ((((a.somethings[110]-a.somethings[110]/100*100)>90) ? (a.date.Year==1900+(a.somethings[110]-a.somethings[110]/100*100)) : (a.date.Year>=2000+(a.somethings[110]-a.somethings[110]/100*100))) && a.date.Year>2002 && !a.events_done[232]))
            {
                return 232;
            }
            if (a.date.Month>=a.somethings[111]/100 && ((((a.somethings[111]-a.somethings[111]/100*100)>90) ? (a.date.Year==1900+(a.somethings[111]-a.somethings[111]/100*100)) : (a.date.Year>=2000+(a.somethings[111]-a.somethings[111]/100*100))) && a.date.Year>1999 && !a.events_done[233]))
            {
                return 233;
            }
            if (a.date.Month>=a.somethings[114]/100 && ((((a.somethings[114]-a.somethings[114]/100*100)>90) ? (a.date.Year==1900+(a.somethings[114]-a.somethings[114]/100*100)) : (a.date.Year>=2000+(a.somethings[114]-a.somethings[114]/100*100))) && a.date.Year>1999 && !a.events_done[236]))
            {
                return 236;
            }
        }

        // use 218
        if (a.somethings[102]>0)
        {
            // Under somethings[102], events 231, 234, 235, 237 and 238 use packed dates from
            // somethings[109], [112], [113], [115] and [116].
            if (a.date.Month>=a.somethings[109]/100 && ((((a.somethings[109]-a.somethings[109]/100*100)>90) ? (a.date.Year==1900+(a.somethings[109]-a.somethings[109]/100*100)) : (a.date.Year>=2000+(a.somethings[109]-a.somethings[109]/100*100))) && a.date.Year>2001 && !a.events_done[231]))
            {
                return 231;
            }
            if (a.date.Month>=a.somethings[112]/100 && ((((a.somethings[112]-a.somethings[112]/100*100)>90) ? (a.date.Year==1900+(a.somethings[112]-a.somethings[112]/100*100)) : (a.date.Year>=2000+(a.somethings[112]-a.somethings[112]/100*100))) && a.date.Year>1999 && !a.events_done[234]))
            {
                return 234;
            }
            if (a.date.Month>=a.somethings[113]/100 && ((((a.somethings[113]-a.somethings[113]/100*100)>90) ? (a.date.Year==1900+(a.somethings[113]-a.somethings[113]/100*100)) : (a.date.Year>=2000+(a.somethings[113]-a.somethings[113]/100*100))) && a.date.Year>2002 && !a.events_done[235]))
            {
                return 235;
            }
            if (a.date.Month>=a.somethings[115]/100 && ((((a.somethings[115]-a.somethings[115]/100*100)>90) ? (a.date.Year==1900+(a.somethings[115]-a.somethings[115]/100*100)) : (a.date.Year>=2000+(a.somethings[115]-a.somethings[115]/100*100))) && a.date.Year>2000 && !a.events_done[237]))
            {
                return 237;
            }
            if (a.date.Month>=a.somethings[116]/100 && ((((a.somethings[116]-a.somethings[116]/100*100)>90) ? (a.date.Year==1900+(a.somethings[116]-a.somethings[116]/100*100)) : (a.date.Year>=2000+(a.somethings[116]-a.somethings[116]/100*100))) && a.date.Year>2001 && !a.events_done[238]))
            {
                return 238;
            }
        }

        if (a.date.Year>1992)
        {
            // 239 to 242 each pair a trigger, somethings[117] to [120] positive, with a block,
            // [121] to [124] at most 0, and then a threshold. 239 fires when money or admin is
            // under 5000, and 241 when either is over 8000; 240 and 242 test faction data[1] under
            // 100 or over 900.
            if (a.somethings[121]<=0 && a.somethings[117]>0)
            {
                if (a.parties[(int)a.party].money<5000 || a.parties[(int)a.party].admin<5000)
                {
                    return 239;
                }
            }
            if (a.somethings[122]<=0 && a.somethings[118]>0)
            {
                if (a.factions[0].data[1]<100 || a.factions[1].data[1]<100 || a.factions[2].data[1]<100 || a.factions[3].data[1]<100 || a.factions[4].data[1]<100 || a.factions[5].data[1]<100 || a.factions[6].data[1]<100)
                {
                    return 240;
                }
            }
            if (a.somethings[123]<=0 && a.somethings[119]>0)
            {
                if (a.parties[(int)a.party].money>8000 || a.parties[(int)a.party].admin>8000)
                {
                    return 241;
                }
            }
            if (a.somethings[124]<=0 && a.somethings[120]>0)
            {
                if (a.factions[0].data[1]>900 || a.factions[1].data[1]>900 || a.factions[2].data[1]>900 || a.factions[3].data[1]>900 || a.factions[4].data[1]>900 || a.factions[5].data[1]>900 || a.factions[6].data[1]>900)
                {
                    return 242;
                }
            }
        }

        // use 239
        if (a.somethings[104]>0)
        {
            // Year windows combine with the packed date. 243 needs 1996 or 1997, so a packed 19xx
            // year must fall in that span; 244 needs 1998 or 1999.
            if (a.date.Month>=a.somethings[125]/100 && ((((a.somethings[125]-a.somethings[125]/100*100)>90) ? (a.date.Year==1900+(a.somethings[125]-a.somethings[125]/100*100)) : (a.date.Year>=2000+(a.somethings[125]-a.somethings[125]/100*100))) && a.date.Year>1995 && a.date.Year<1998 && !a.events_done[243]))
            {
                return 243;
            }

            if (a.date.Month>=a.somethings[126]/100 && ((((a.somethings[126]-a.somethings[126]/100*100)>90) ? (a.date.Year==1900+(a.somethings[126]-a.somethings[126]/100*100)) : (a.date.Year>=2000+(a.somethings[126]-a.somethings[126]/100*100))) && a.date.Year>1997 && a.date.Year<2000 && !a.events_done[244]))
            {
                return 244;
            }

            if (a.date.Month>=a.somethings[129]/100 && ((((a.somethings[129]-a.somethings[129]/100*100)>90) ? (a.date.Year==1900+(a.somethings[129]-a.somethings[129]/100*100)) : (a.date.Year>=2000+(a.somethings[129]-a.somethings[129]/100*100))) && a.date.Year>1999 && !a.events_done[248]))
            {
                return 248;
            }
            if (a.date.Month>=a.somethings[130]/100 && ((((a.somethings[130]-a.somethings[130]/100*100)>90) ? (a.date.Year==1900+(a.somethings[130]-a.somethings[130]/100*100)) : (a.date.Year>=2000+(a.somethings[130]-a.somethings[130]/100*100))) && a.date.Year>1999 && a.events_done[248] && !a.events_done[249]))
            {
                return 249;
            }
            if (a.date.Month>=a.somethings[133]/100 && ((((a.somethings[133]-a.somethings[133]/100*100)>90) ? (a.date.Year==1900+(a.somethings[133]-a.somethings[133]/100*100)) : (a.date.Year>=2000+(a.somethings[133]-a.somethings[133]/100*100))) && a.date.Year>1993 && a.date.Year<1995 && !a.events_done[251]))
            {
                return 251;
            }
        }

        // use 230
        if (a.somethings[103]>0)
        {
            if (a.date.Month>=a.somethings[127]/100 && ((((a.somethings[127]-a.somethings[127]/100*100)>90) ? (a.date.Year==1900+(a.somethings[127]-a.somethings[127]/100*100)) : (a.date.Year>=2000+(a.somethings[127]-a.somethings[127]/100*100))) && a.date.Year>1997 && a.date.Year<2002 && !a.events_done[245]))
            {
                return 245;
            }

            // 246 is dated directly: from 21 February 2002 in February, after 245.
            if (a.date.Year==2002 && a.date.Day>=21 && a.date.Month==2 && a.events_done[245] && !a.events_done[246])
            {
                return 246;
            }

            if (a.date.Month>=a.somethings[128]/100 && ((((a.somethings[128]-a.somethings[128]/100*100)>90) ? (a.date.Year==1900+(a.somethings[128]-a.somethings[128]/100*100)) : (a.date.Year>=2000+(a.somethings[128]-a.somethings[128]/100*100))) && a.date.Year>2002 && !a.events_done[247]))
            {
                return 247;
            }

            if (a.date.Month>=a.somethings[132]/100 && ((((a.somethings[132]-a.somethings[132]/100*100)>90) ? (a.date.Year==1900+(a.somethings[132]-a.somethings[132]/100*100)) : (a.date.Year>=2000+(a.somethings[132]-a.somethings[132]/100*100))) && a.date.Year>2002 && !a.events_done[250]))
            {
                return 250;
            }

            if (a.date.Month>=a.somethings[134]/100 && ((((a.somethings[134]-a.somethings[134]/100*100)>90) ? (a.date.Year==1900+(a.somethings[134]-a.somethings[134]/100*100)) : (a.date.Year>=2000+(a.somethings[134]-a.somethings[134]/100*100))) && a.date.Year==1994 && !a.events_done[252]))
            {
                return 252;
            }
        }

        // Poparcie - wygranie 75% we wszystkich
        if (a.date.Year>1992)
        {
            // 253 to 259 cover factions 0 to 6. Each needs somethings[135+k] at most 0, data[4]
            // above 750, and at least one region whose data[0] is not the faction's ally.
            if (a.somethings[135]<=0 && a.factions[0].data[4]>750)
            {
                if (a.regions[0].data[0]!=a.factions[0].ally || a.regions[1].data[0]!=a.factions[0].ally || a.regions[2].data[0]!=a.factions[0].ally || a.regions[3].data[0]!=a.factions[0].ally || a.regions[4].data[0]!=a.factions[0].ally)
                {
                    return 253;
                }
            }
            if (a.somethings[136]<=0 && a.factions[1].data[4]>750)
            {
                if (a.regions[0].data[0]!=a.factions[1].ally || a.regions[1].data[0]!=a.factions[1].ally || a.regions[2].data[0]!=a.factions[1].ally || a.regions[3].data[0]!=a.factions[1].ally || a.regions[4].data[0]!=a.factions[1].ally)
                {
                    return 254;
                }
            }
            if (a.somethings[137]<=0 && a.factions[2].data[4]>750)
            {
                if (a.regions[0].data[0]!=a.factions[2].ally || a.regions[1].data[0]!=a.factions[2].ally || a.regions[2].data[0]!=a.factions[2].ally || a.regions[3].data[0]!=a.factions[2].ally || a.regions[4].data[0]!=a.factions[2].ally)
                {
                    return 255;
                }
            }
            if (a.somethings[138]<=0 && a.factions[3].data[4]>750)
            {
                if (a.regions[0].data[0]!=a.factions[3].ally || a.regions[1].data[0]!=a.factions[3].ally || a.regions[2].data[0]!=a.factions[3].ally || a.regions[3].data[0]!=a.factions[3].ally || a.regions[4].data[0]!=a.factions[3].ally)
                {
                    // Faction 3 also waits for 480 or a year after 2000.
                    if ((a.events_done[480] || a.date.Year>2000))
                    {
                        return 256;
                    }
                }
            }
            if (a.somethings[139]<=0 && a.factions[4].data[4]>750)
            {
                if (a.regions[0].data[0]!=a.factions[4].ally || a.regions[1].data[0]!=a.factions[4].ally || a.regions[2].data[0]!=a.factions[4].ally || a.regions[3].data[0]!=a.factions[4].ally || a.regions[4].data[0]!=a.factions[4].ally)
                {
                    return 257;
                }
            }
            if (a.somethings[140]<=0 && a.factions[5].data[4]>750)
            {
                if (a.regions[0].data[0]!=a.factions[5].ally || a.regions[1].data[0]!=a.factions[5].ally || a.regions[2].data[0]!=a.factions[5].ally || a.regions[3].data[0]!=a.factions[5].ally || a.regions[4].data[0]!=a.factions[5].ally)
                {
                    return 258;
                }
            }
            if (a.somethings[141]<=0 && a.factions[6].data[4]>750)
            {
                if (a.regions[0].data[0]!=a.factions[6].ally || a.regions[1].data[0]!=a.factions[6].ally || a.regions[2].data[0]!=a.factions[6].ally || a.regions[3].data[0]!=a.factions[6].ally || a.regions[4].data[0]!=a.factions[6].ally)
                {
                    return 259;
                }
            }

            // 260, 262, 264 and 266 step through thresholds of 200, 400, 600 and 800 on data[2] of
            // region 1, 3 or 4, each with its own flag. 261, 263, 265 and 268 follow flags of
            // their own.
            if (a.somethings[142]<=0 && (a.regions[1].data[2]>=200 || a.regions[3].data[2]>=200 || a.regions[4].data[2]>=200))
            {
                return 260;
            }

            if (a.somethings[144]>0)
            {
                return 261;
            }

            if (a.somethings[145]<=0 && (a.regions[1].data[2]>=400 || a.regions[3].data[2]>=400 || a.regions[4].data[2]>=400))
            {
                return 262;
            }

            if (a.somethings[147]>0)
            {
                return 263;
            }

            if (a.somethings[148]<=0 && (a.regions[1].data[2]>=600 || a.regions[3].data[2]>=600 || a.regions[4].data[2]>=600))
            {
                return 264;
            }

            if (a.somethings[150]>0)
            {
                return 265;
            }

            if (a.somethings[151]<=0 && (a.regions[1].data[2]>=800 || a.regions[3].data[2]>=800 || a.regions[4].data[2]>=800))
            {
                return 266;
            }

            // The average of three regions uses integer division. Example: 900, 860 and 800 sum to
            // 2560 and average 853, which is above 850.
            if (a.somethings[152]<=0 && (((a.regions[1].data[2]+a.regions[3].data[2]+a.regions[4].data[2])/3)>850) && a.events_done[266] && !a.events_done[267])
            {
                return 267;
            }

            if (a.somethings[154]>0)
            {
                return 268;
            }

            // 269 repeats after 267 while the same average stays above 850 and modifies[69] is at
            // most 0.
            if (a.events_done[267] && a.somethings[152]<=0 && a.modifies[69]<=0 && (((a.regions[1].data[2]+a.regions[3].data[2]+a.regions[4].data[2])/3)>850))
            {
                return 269;
            }
        }

        // Sprawdzian wagowy
        if (a.date.Year>1992)
        {
            // For the office holder, a low countries[1] (under 50 with laws[18] not 0, or under
            // 300 with laws[18] at 0) returns 270 or 384 as somethings[157] is 1 or 2.
            // somethings[159] positive returns 271 or 385 instead.
            if (a.laws[19]<2 && a.prez_num==(int)a.party || (a.laws[19]>2 && a.ministers[0].owner==(int)a.party) || (a.laws[19]==2 && (a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party)))
            {
                if ((a.laws[18]!=0 && a.countries[1].data[1]<50) || (a.countries[1].data[1]<300 && a.laws[18]==0))
                {
                    if (a.modifies[70]<=0 && a.somethings[268]<=0 && a.somethings[157]==1)
                    {
                        return 270; // 428
                    }
                }
                if (a.somethings[159]>0 && a.somethings[157]==1)
                {
                    return 271; // 429
                }
                if ((a.laws[18]!=0 && a.countries[1].data[1]<50) || (a.countries[1].data[1]<300 && a.laws[18]==0))
                {
                    if (a.modifies[70]<=0 && a.somethings[268]<=0 && a.somethings[157]==2)
                    {
                        return 384;
                    }
                }
                if (a.somethings[159]>0 && a.somethings[157]==2)
                {
                    return 385;
                }
            }

            // This block does the same for countries[0], using somethings[181] and [183] and
            // giving 274 or 386, and 275 or 387.
            if (a.laws[19]<2 && a.prez_num==(int)a.party || (a.laws[19]>2 && a.ministers[0].owner==(int)a.party) || (a.laws[19]==2 && (a.prez_num==(int)a.party || a.ministers[0].owner==(int)a.party)))
            {
                if ((a.laws[18]!=0 && a.countries[0].data[1]<50) || (a.countries[0].data[1]<300 && a.laws[18]==0))
                {
                    if (a.modifies[72]<=0 && a.somethings[268]<=0 && a.somethings[181]==1)
                    {
                        return 274;
                    }
                }
                if ((a.laws[18]!=0 && a.countries[0].data[1]<50) || (a.countries[0].data[1]<300 && a.laws[18]==0))
                {
                    if (a.modifies[72]<=0 && a.somethings[268]<=0 && a.somethings[181]==2)
                    {
                        return 386;
                    }
                }
                if (a.somethings[183]>0 && a.somethings[181]==1)
                {
                    return 275;
                }
                if (a.somethings[183]>0 && a.somethings[181]==2)
                {
                    return 387;
                }
            }
        }


        // The per-year blocks hold dated one-shots. Within a block only the first due event is
        // returned per call, so two events due on the same day come out on successive calls, in
        // the order written.
        if (a.date.Year==1992)
        {
            // sprawdzenie konstytucji (rozkmina na temat zasad)
            if (!a.events_done[159] && a.date.Month==11 && a.date.Day>=30)
            {
                return 159;
            }
            // sprawdzenie waluty
            if (!a.events_done[160] && a.date.Month==9 && a.date.Day>=10)
            {
                return 160;
            }
            // 367 to 369 are placed after 159 and 160, so when several are due they come out in
            // that order.
            if (a.date.Month==4 && a.date.Day>=12 && !a.events_done[367])
            {
                return 367; // 446
            }
            if (a.date.Month==7 && a.date.Day>=10 && !a.events_done[368])
            {
                return 368; // 443
            }
            if (a.date.Month==12 && a.date.Day>=25 && !a.events_done[369])
            {
                return 369; // 444/445
            }
            // 397 fires from 20 November, and in December also only from the 20th.
            if (a.date.Month>=11 && a.date.Day>=20 && !a.events_done[397])
            {
                return 397; // 590
            }
            if (a.date.Month==5 && a.date.Day>=20 && !a.events_done[410])
            {
                return 410; // 620
            }
            if (a.date.Month==2 && a.date.Day>=23 && !a.events_done[493])
            {
                return 493; // 644
            }
        }

        // przyjecie poprawek
        if (a.date.Year==1993)
        {
            // rozkmina nt. konstytucji po rozkmnie nt. zasad
            if (!a.events_done[161] && a.date.Month==8 && a.date.Day>=1)
            {
                return 161;
            }
            // 370 fires in January 1993, from the 15th.
            if (a.date.Month==1 && a.date.Day>=15 && !a.events_done[370])
            {
                return 370; // 427
            }
            // sprawdzenie waluty po sprawdzeniu waluyt
            if (a.date.Month==2 && a.date.Day>=1 && !a.events_done[371])
            {
                return 371;
            }
            // kangiek konferencja prasowa
            if (a.date.Month==2 && a.date.Day>=12 && !a.events_done[413] && a.modifies[43]==2)
            {
                return 413; // 614
            }
            if (a.date.Month==6 && a.date.Day>=12 && !a.events_done[416] && a.modifies[43]==2)
            {
                return 416; // 617
            }
            if (a.date.Month==11 && a.date.Day>=6 && !a.events_done[417] && a.modifies[43]==2)
            {
                return 417; // 620
            }
            // 591 fires from 19 January 1993. It is tested after 370, so 370 comes first when both
            // are due.
            if (a.date.Month==1 && a.date.Day>=19 && !a.events_done[591])
            {
                return 591; // 696
            }
        }

        // wreszcie ustalona waluta
        if (a.date.Year==1994)
        {
            if (a.date.Month==9 && a.date.Day>=1 && !a.events_done[406])
            {
                return 406; // 635
            }
            // gimpy wygrane
            if (a.somethings[354]>0 && a.date.Month==2 && a.date.Day>=1 && !a.events_done[419] && a.somethings[353]==2)
            {
                return 419; // 636
            }
            if (a.date.Month==5 && a.date.Day>=15 && !a.events_done[526])
            {
                return 526; // 660
            }
            // 592 also needs modifies[132] at 1 and a positive budget. 593, 594, 597, 598, 600,
            // 601, 602, 604 and 608 follow the same rule.
            if (a.date.Month==4 && a.date.Day>20 && !a.events_done[592] && a.modifies[132]==1 && a.budget>0)
            {
                return 592; // 304
            }
        }

        if (a.date.Year==1995)
        {
            if (!a.events_done[165] && a.date.Month==7 && a.date.Day>=22)
            {
                return 165; // 378 - powstanie FN
            }
            if (a.date.Year==1995 && !a.events_done[407] && a.date.Month==3 && a.date.Day>=5)
            {
                return 407; // 625
            }
            if (!a.events_done[538] && a.date.Month==6 && a.date.Day>=20)
            {
                return 538; // 730
            }
            if (a.date.Month==5 && a.date.Day>10 && !a.events_done[593] && a.modifies[132]==1 && a.budget>0)
            {
                return 593; // 313
            }
        }

        // Okoliczności techniczne
        if (a.date.Year==1996)
        {
            // 405 fires from 1 September 1996 and 412 from 6 March 1996, each once and within its
            // month.
            if (a.date.Month==9 && a.date.Day>=1 && !a.events_done[405])
            {
                return 405; // 628
            }
            if (a.date.Month==3 && a.date.Day>=6 && !a.events_done[412])
            {
                return 412; // 617
            }
            if (a.date.Month==5 && a.date.Day>15 && !a.events_done[594] && a.modifies[132]==1 && a.budget>0)
            {
                return 594; // 337
            }
        }

        // okolicznosci techniczne
        if (a.date.Year==1997)
        {
            // 528 fires from 24 November 1997.
            if (a.date.Month==11 && a.date.Day>=24 && !a.events_done[528])
            {
                return 528; // 661
            }
            // 596 and 597 are split by somethings[559]: 1 gives 596, and at most 0 gives 597.
            if (a.date.Month==5 && a.date.Day>=1 && !a.events_done[596] && a.somethings[559]==1 && a.modifies[132]==1)
            {
                return 596; // 498 - wybory niekoalicyjne
            }
            if (a.date.Month==5 && a.date.Day>=1 && !a.events_done[597] && a.somethings[559]<=0 && a.modifies[132]==1 && a.budget>0)
            {
                return 597; // 499 - wybory koalicyjne
            }
        }

        if (a.date.Year==1998)
        {
            if (!a.events_done[166] && a.date.Month==8 && a.date.Day>=30)
            {
                return 166; // 379
            }
            // 414 and 415 apply only to the nationalist party.
            if (a.date.Month==9 && a.date.Day>=25 && a.party==Party.nationalist && !a.events_done[414])
            {
                return 414; // 630
            }
            if (a.date.Month==10 && a.date.Day>=1 && a.party==Party.nationalist && !a.events_done[415])
            {
                return 415; // 631
            }
            if (a.date.Month==5 && a.date.Day>=1 && !a.events_done[598] && a.modifies[132]==1 && a.budget>0)
            {
                return 598; // 346 - tradycyjnie
            }
        }

        // innowacyjne wybory z puczem w tle - 1999
        if (a.date.Year==1999)
        {
            // rozpoczal sie pucz
            if (!a.events_done[167] && a.date.Month==3 && a.date.Day>=24)
            {
                return 167;
            }
            // 2 etap - potwierdzenie opozycyjnosci
            if (!a.events_done[168] && a.date.Month==6 && a.date.Day>=12)
            {
                return 168;
            }
            // 169 fires after 168, on day 13 or later from the month in somethings[64], in 1999.
            if (!a.events_done[169] && a.date.Month>=a.somethings[64] && a.date.Day>=13 && a.events_done[168])
            {
                return 169;
            }
            // 177 fires from 1 June 1999 and is tested after 167 to 169.
            if (!a.events_done[177] && a.date.Month==6 && a.date.Day>=1)
            {
                return 177; // 383 - wybory PiS
            }
            if (a.date.Month==7 && a.date.Day>7 && !a.events_done[404])
            {
                return 404; // 626
            }
            // wybory
            if (a.date.Month==5 && a.date.Day>=25 && !a.events_done[599] && a.somethings[560]==1 && a.modifies[132]==1)
            {
                return 599; // 500 - miedzy PiSem i NF
            }
            // 599 and 600 split on somethings[560], with 599 from 25 May and 600 from 20 May.
            if (a.date.Month==5 && a.date.Day>=20 && !a.events_done[600] && a.somethings[560]<=0 && a.modifies[132]==1 && a.budget>0)
            {
                return 600; // 501 - cięzkie wybory
            }
        }
        if (a.date.Year==2000)
        {
            if (a.date.Month==3 && a.date.Day>=23 && !a.events_done[409])
            {
                return 409;
            }
            if (a.date.Month==5 && a.date.Day>=10 && !a.events_done[601] && a.modifies[132]==1 && a.budget>0)
            {
                return 601; // 413
            }
        }
        // wybory prezydenckie
        if (a.date.Year==2001 && a.date.Month==5 && a.date.Day>=10 && !a.events_done[602] && a.modifies[132]==1 && a.budget>0)
        {
            return 602; // 414
        }
        if (a.date.Year==2002)
        {
            // balon probny
            if (a.date.Month==4 && a.date.Day>=12 && !a.events_done[524])
            {
                return 524;
            }
            // wiadomosc, ze w trybie natychmiastowym nastapia wybory
            if (a.events_done[524] && !a.events_done[525])
            {
                // 525 follows 524 on the next call, with no date test of its own.
                return 525;
            }
            if (a.date.Month==10 && a.date.Day>=26 && !a.events_done[537])
            {
                return 537; // 729 - ankieta w sprawie Minstra Obrony
            }
            if (a.date.Month==5 && a.date.Day>=5 && !a.events_done[603] && a.somethings[561]==1 && a.modifies[132]==1)
            {
                return 603; // ZStChCh i RSS6
            }
            // 603 and 604 split on somethings[561]. 1 gives 603, a negative value gives 604, and 0
            // gives neither.
            if (a.date.Month==5 && a.date.Day>=5 && !a.events_done[604] && a.budget>0 && a.modifies[132]==1 && a.somethings[561]<0)
            {
                return 604; // ZStChCh, FN, RSS6, sie nie udalo czyli musimy szarpac Laczonych
            }
        }
        if (a.date.Year==2003)
        {
            if (a.date.Month>=2 && a.date.Day>0 && a.somethings[67]==1 && !a.events_done[178] && !a.events_done[179] && a.somethings[71]==2 && a.somethings[40]==2)
            {
                return 178;
            }
            if (!a.events_done[178] && !a.events_done[179] && ((a.somethings[67]==1 && a.date.Day>=31 && a.date.Month==4) || (a.somethings[67]==0 && a.date.Day>=4 && a.date.Month==2)))
            {
                return 179;
            }

            // 180 fires after 178 when somethings[67] is 2. Once 178 or 179 is done, neither of
            // those two is returned again.
            if (a.somethings[67]==2 && !a.events_done[180] && a.events_done[178])
            {
                return 180;
            }

            if (a.date.Month==3 && a.date.Day>=20 && !a.events_done[529])
            {
                return 529;
            }

            // 530 fires in April 2003 from the day stored in somethings[530], after 529. 531
            // follows in May.
            if (a.events_done[529] && !a.events_done[530] && a.date.Month==4 && a.date.Day>=a.somethings[530])
            {
                return 530;
            }

            if (a.events_done[530] && !a.events_done[531] && a.date.Month==5 && a.date.Day>=1)
            {
                return 531;
            }
            if (!a.events_done[532] && a.date.Month==11 && a.date.Day>=24)
            {
                return 532;
            }
            if (a.date.Month==1 && a.date.Day>=23 && !a.events_done[605] && a.modifies[132]==1)
            {
                return 605; // 347
            }
            if (a.date.Month==5 && a.date.Day>=21 && !a.events_done[606] && a.modifies[132]==1)
            {
                return 606; // 348
            }
            // 607, and 609 in 2004, need modifies[132] above 0 rather than exactly 1.
            if (a.date.Month==11 && a.date.Day>=10 && !a.events_done[607] && a.modifies[132]>0 && a.budget>0)
            {
                return 607;
            }
        }

        if (a.date.Year==2004)
        {
            if (a.date.Month==5 && a.date.Day>=10 && !a.events_done[408])
            {
                return 408; // 642
            }
            if (a.date.Month==1 && a.date.Day>=7 && !a.events_done[533])
            {
                return 533; // 704
            }
            if (a.date.Month==5 && a.date.Day>=7 && !a.events_done[534])
            {
                return 534; // 704
            }
            if (a.date.Month==11 && a.date.Day>=23 && !a.events_done[535])
            {
                return 535; // 705
            }
            if (a.date.Month==12 && a.date.Day>=26 && !a.events_done[536])
            {
                return 536; // 706 - wybory prezydenckie
            }
            if (a.date.Month==9 && a.date.Day>=3 && !a.events_done[539])
            {
                return 539; // 731 - wybory prezydenckie
            }
            if (a.date.Month==5 && a.date.Day>=10 && !a.events_done[608] && a.modifies[132]==1 && a.budget>0)
            {
                return 608;
            }
            if (a.date.Month==11 && a.date.Day>=10 && !a.events_done[609] && a.modifies[132]>0 && a.budget>0)
            {
                return 609;
            }
        }

        // While somethings[588] is under 100 and [605] at most 0, modifies[133] from 1 to 7
        // returns 609 plus twice its value. 1 gives 611 and 7 gives 623; other values fall
        // through.
        if (a.somethings[588]<100 && a.somethings[605]<=0)
        {
            if (a.modifies[133]==1)
            {
                return 611; // 706 1 PmNU
            }
            if (a.modifies[133]==2)
            {
                return 613; // 706 2 ZStChCh
            }
            if (a.modifies[133]==3)
            {
                return 615; // 706 3 RS
            }
            if (a.modifies[133]==4)
            {
                return 617; // 706 4 KA
            }
            if (a.modifies[133]==5)
            {
                return 619; // 706 5 L
            }
            if (a.modifies[133]==6)
            {
                return 621; // 706 6 SD
            }
            if (a.modifies[133]==7)
            {
                return 623; // 706 7 US
            }
        }

        // somethings[611] from 1 to 7 returns 610 plus twice the value, which is 612 to 624.
        if (a.somethings[611]>0)
        {
            if (a.somethings[611]==1)
            {
                return 612; // 707 1 PmNU
            }
            if (a.somethings[611]==2)
            {
                return 614; // 708 2 ZStChCh
            }
            if (a.somethings[611]==3)
            {
                return 616; // 709 3 RS
            }
            if (a.somethings[611]==4)
            {
                return 618; // 710 4 KA
            }
            if (a.somethings[611]==5)
            {
                return 620; // 711 5 L
            }
            if (a.somethings[611]==6)
            {
                return 622; // 712 6 SD
            }
            if (a.somethings[611]==7)
            {
                return 624; // 713 7 US
            }
        }

        // somethings[587] indexes parties, so it is tested for 0 or more before the index is used.
        // The result is 624 plus modifies[133], giving 625 to 631.
        if (a.somethings[587]>=0 && a.somethings[612]<=0 && ((a.parties[a.somethings[587]].money<=0 && a.parties[(int)a.party].money>250) || (a.parties[a.somethings[587]].admin<=0 && a.parties[(int)a.party].admin>250) || (a.parties[a.somethings[587]].data[0]<=400 && a.somethings[287]>250)))
        {
            if (a.modifies[133]==1)
            {
                return 625;
            }
            if (a.modifies[133]==2)
            {
                return 626;
            }
            if (a.modifies[133]==3)
            {
                return 627;
            }
            if (a.modifies[133]==4)
            {
                return 628;
            }
            if (a.modifies[133]==5)
            {
                return 629;
            }
            if (a.modifies[133]==6)
            {
                return 630;
            }
            if (a.modifies[133]==7)
            {
                return 631;
            }
        }

        // 632 to 638 are 631 plus modifies[133]. They fire when somethings[606] exceeds 4, or
        // exceeds 2 for the communist party.
        if (a.somethings[606]>4 || (a.somethings[606]>2 && a.party==Party.communist))
        {
            if (a.modifies[133]==1)
            {
                return 632;
            }
            if (a.modifies[133]==2)
            {
                return 633;
            }
            if (a.modifies[133]==3)
            {
                return 634; // 714 3 RS
            }
            if (a.modifies[133]==4)
            {
                return 635;
            }
            if (a.modifies[133]==5)
            {
                return 636; // 715 5 L
            }
            if (a.modifies[133]==6)
            {
                return 637; // 715 6 SD
            }
            if (a.modifies[133]==7)
            {
                return 638; // 715 7 US
            }
        }

        // somethings[572] at 0 or more gives the odd events 639 to 651, which is 637 plus twice
        // modifies[133].
        if (a.somethings[572]>=0)
        {
            if (a.modifies[133]==1)
            {
                return 639; // 717 1 PmNU
            }
            if (a.modifies[133]==2)
            {
                return 641;
            }
            if (a.modifies[133]==3)
            {
                return 643; // 717 3 RS
            }
            if (a.modifies[133]==4)
            {
                return 645;
            }
            if (a.modifies[133]==5)
            {
                return 647;
            }
            if (a.modifies[133]==6)
            {
                return 649;
            }
            if (a.modifies[133]==7)
            {
                return 651;
            }
        }

        // somethings[573] at 0 or more gives the even events 640 to 652, which is 638 plus twice
        // modifies[133].
        if (a.somethings[573]>=0)
        {
            if (a.modifies[133]==1)
            {
                return 640;
            }
            if (a.modifies[133]==2)
            {
                return 642;
            }
            if (a.modifies[133]==3)
            {
                return 644;
            }
            if (a.modifies[133]==4)
            {
                return 646;
            }
            if (a.modifies[133]==5)
            {
                return 648;
            }
            if (a.modifies[133]==6)
            {
                return 650;
            }
            if (a.modifies[133]==7)
            {
                return 652;
            }
        }

        // somethings[587] from 0 to 6 gives 653 to 659 while somethings[582] is positive.
        if (a.somethings[582]>0)
        {
            if (a.somethings[587]==0)
            {
                return 653; // 2 Mambuti
            }
            if (a.somethings[587]==1)
            {
                return 654;
            }
            if (a.somethings[587]==2)
            {
                return 655;
            }
            if (a.somethings[587]==3)
            {
                return 656;
            }
            if (a.somethings[587]==4)
            {
                return 657;
            }
            if (a.somethings[587]==5)
            {
                return 658;
            }
            if (a.somethings[587]==6)
            {
                return 659;
            }
        }

        // With 66 or more deputies and somethings[620] at most 0, five conditions are tried in
        // order for 660 to 664.
        if (a.deputies[(int)a.party]>=66)
        {
            // 660 fires when the five-region average of data[1] is 400 or more.
            if ((((a.regions[0].data[1]+a.regions[1].data[1]+a.regions[2].data[1]+a.regions[3].data[1]+a.regions[4].data[1])/5)>=400) && a.somethings[620]<=0)
            {
                return 660;
            }
            if ((((a.regions[0].data[6]+a.regions[1].data[6]+a.regions[2].data[6]+a.regions[3].data[6]+a.regions[4].data[6])/5)>=400) && (a.regions[0].data[0]==(int)a.party || a.regions[1].data[0]==(int)a.party || a.regions[2].data[0]==(int)a.party || a.regions[3].data[0]==(int)a.party || a.regions[4].data[0]==(int)a.party) && a.somethings[620]<=0)
            {
                return 661;
            }
            // Precedence: besides agression[2] at 40 or more and fewer than 100 deputies, one
            // other party's modifies flag must be low. The limit is at most 0 for most parties, at
            // most 1 for modifies[121] and at most 3 for modifies[123]. The player's own flag is
            // skipped by the party comparison in each arm.
            if (a.agression[2]>=40 && a.deputies[(int)a.party]<100 && (a.modifies[120]<=0 && (int)a.party!=0 || (a.modifies[121]<=1 && a.party!=Party.conservative || (a.modifies[122]<=0 && a.party!=Party.liberal || (a.modifies[123]<=3 && a.party!=Party.social_democratic || (a.modifies[124]<=0 && a.party!=Party.socialist || (a.modifies[125]<=0 && a.party!=Party.nationalist || (a.modifies[126]<=0 && a.party!=Party.communist))))))) && a.somethings[620]<=0)
            {
                return 662;
            }
            if (a.agression[1]>=40 && a.somethings[620]<=0)
            {
                return 663;
            }
            if (a.countries[1].data[1]<=400 && a.somethings[620]<=0)
            {
                return 664;
            }
        }

        // puknela devocja do przedstawiciela guwernetywo
        if (a.somethings[207]>0 && a.somethings[637]>0)
        {
            // While somethings[637] is positive, somethings[207] picks the event: 1 gives 672, 2
            // gives 673, 3 gives 674 and 4 gives 676.
            if (a.somethings[207]==1)
            {
                return 672;
            }
            if (a.somethings[207]==2)
            {
                return 673;
            }
            if (a.somethings[207]==3)
            {
                return 674;
            }
            if (a.somethings[207]==3 && a.date.Year>1999)
            {
                return 675;
            }
            if (a.somethings[207]==4)
            {
                return 676;
            }
        }

        // This is an offset again: somethings[625] of 3 gives 679. It needs [626] at most 0 and
        // [587] negative.
        if (a.somethings[625]>0 && a.somethings[626]<=0 && a.somethings[587]<0)
        {
            return 676+a.somethings[625];
        }

        // use 646
        if (!a.events_done[683+a.modifies[133]] && a.modifies[133]>0 && a.somethings[640]<=0 && ((a.next_elections.Month-3)>0 && a.date.Month==(a.next_elections.Month-3) && a.next_elections.Year==a.date.Year || ((a.next_elections.Month-3)==0 && a.date.Month==12 && a.next_elections.Year==(a.date.Year-1)) || ((a.next_elections.Month-3)<0 && a.date.Month==(12-a.next_elections.Month-3) && a.next_elections.Year==(a.date.Year-1))))
        {
            // This returns 683 plus modifies[133], three months before the elections month, once,
            // while somethings[640] is at most 0. Example: modifies[133] at 2 with June elections
            // gives 685 in March of that year.
            return 683+a.modifies[133];
        }

        // This looks five months ahead, so October elections give May of the same year.
        if (((a.next_elections.Month-5)>0 && a.date.Month==(a.next_elections.Month-5) && a.next_elections.Year==a.date.Year) || ((a.next_elections.Month-5)==0 && a.date.Month==12 && a.next_elections.Year==(a.date.Year-1)) || ((a.next_elections.Month-5)<0 && a.date.Month==(12-a.next_elections.Month-5) && a.next_elections.Year==(a.date.Year-1)))
        {
            // 690 plus modifies[133] fires once per value, and only while laws[19] is 1, 2 or 3.
            if (!a.events_done[690+a.modifies[133]] && a.modifies[133]>0 && a.laws[19]>0 && a.laws[19]<4 )
            {
                return 690+a.modifies[133]; // wybory wierzchnie
            }
        }

        // 701 to 703 apply only when somethings[207] is 3 or 4.
        if (a.somethings[207]==3 || a.somethings[207]==4)
        {
            // Ateistyczna manifestacja przeciwko KK - korzysta u pisu
            if (a.parties[(int)a.party].data[1]<50 && a.events_done[74] && a.somethings[193]<0)
            {
                // For somethings[207] at 3 the year splits the result: before 1999 it is 701, and
                // from 1999 it is 702. Value 4 gives 703.
                if (a.somethings[207]==3 && a.date.Year<1999)
                {
                    return 701;
                }
                if (a.somethings[207]==3 && a.date.Year>=1999)
                {
                    return 702;
                }
                if (a.somethings[207]==4)
                {
                    return 703;
                }
            }
        }

        // use 696 to figure out that 78 does not happen
        if (a.somethings[77]>0)
        {
            // 704 to 706 follow the same split when somethings[77] is positive.
            if (a.somethings[207]==3 && a.date.Year<1999)
            {
                return 704;
            }
            if (a.somethings[207]==3 && a.date.Year>=1999)
            {
                return 705;
            }
            if (a.somethings[207]==4)
            {
                return 706;
            }
        }

        // Okolicznosci pozytywne dla AWS ma, że pojawia się katolik jeden...
        if (a.parties[(int)a.party].data[1]>950 && a.somethings[74]<=0)
        {
            // 707 to 709 follow the same split when the player's parties data[1] exceeds 950 and
            // somethings[74] is at most 0.
            if (a.somethings[207]==3 || a.somethings[207]==4)
            {
                if (a.somethings[207]==3 && a.date.Year<1999)
                {
                    return 707;
                }
                if (a.somethings[207]==3 && a.date.Year>=1999)
                {
                    return 708;
                }
                if (a.somethings[207]==4)
                {
                    return 709;
                }
            }
        }

        // i naga prawda o grze
        if (a.scenario==5)
        {
            // In scenario 5, MysticalScript's chain has the lowest priority and is reached only
            // when nothing above has returned.
            return MysticalScript.GetEvent(a);
        }
        } else if (res >= 0) return res;
        // -1 means no event. It is reached when nothing fires, or, with events turned off, when
        // the mod has no request.
        return -1;
    }

    /// <summary>
    /// Records the last state, event and date answered through the fallback in
    /// GetEventResultAndProcessIt. There is one record for all callers; each such answer replaces
    /// it, and nothing else writes it.
    /// </summary>
    static (GameState, int, System.DateTime) answered;

    /// <summary>
    /// Stand-in: whether the event is one with no code here that was answered today. The map, which
    /// looks for an event as it opens (scene 7 hands back to it), does not show such an event again.
    /// </summary>
    public static bool AnsweredToday(GameState a, int event_number) {
        // Tuple == compares element by element. The result is true only for the same state, the
        // same event and the same date as the stored record; on the next day, or after another
        // fallback answer, it is false.
        return answered == (a, event_number, a.date);
    }

    /// <summary>
    /// Scenario 5's MysticalScript takes its own chain (540..590, 595) and every number from 720 up.
    /// </summary>
    static bool Mystical(GameState a, int event_number) {
        // Decides by MysticalScript.GetEventType alone; the table in GetEventType here plays no
        // part. Outside scenario 5 it is always false.
        return a.scenario == 5 && (event_number >= 720 || MysticalScript.GetEventType(event_number) != 0);
    }

    /// <summary>
    /// The event's text, routed as GetEventType routes it: a running Lua mod first (its mod_text),
    /// then scenario 5's MysticalScript, then EventOblarixScript from 720 up. Marks the event done
    /// before routing, so a script can clear its own flag.
    /// Stand-in: the other events (below 720, outside scenario 5's chain) have no code here; they show
    /// no text (name 0), one answer (event text 6716, the scripts' shared decline answer) and their
    /// result changes nothing.
    /// </summary>
    public static string GetEventText(GameState a, int event_number, out int event_name, out bool from_mod) {
        // The flag is set before any routing and on every path, mod included. GetEvent's one-shot
        // guards therefore close as soon as the text is fetched.
        a.events_done[event_number] = true;
        from_mod = false;
        // ModGetText returns a text index, or a negative value when no mod handles the event. On
        // success event_name comes from the mod.
        int res = LuaModManager.ModGetText(event_number, out event_name);
        if (res >= 0) {
            from_mod = true;
            // The mod text is a format string, and each {0} in it becomes a line break.
            return string.Format(LanguageManager.inst.mod_text[res], '\n');
        }
        // Reset so that a non-mod event reports name 0 unless a script sets its own.
        event_name = 0;
        // Scenario 5 routing comes before the 720 cutoff, so in scenario 5 MysticalScript also
        // answers for numbers of 720 and up.
        if (Mystical(a, event_number)) return MysticalScript.GetEventText(a, event_number, out event_name);
        if (event_number >= 720) return EventOblarixScript.GetEventText(a, event_number, out event_name);
        // Any other number yields an empty string.
        return "";
    }

    /// <summary>
    /// The answers (text numbers, negative: shown but not selectable, -1: hidden) and their hover
    /// hints, routed as GetEventText (the stand-in's one answer included).
    /// </summary>
    public static void GetEventAnswers(GameState a, int event_number, out int[] answers, out string[] opis) {
        // answers is assigned null first, because the mod call that would set it is skipped when
        // no mod is on.
        int[] mod_opis = null;
        bool done = false;
        answers = null;
        // Unlike the other entry points, this one asks the mod only when modIsTurnedOn. Otherwise
        // done stays false.
        if (LuaModManager.modIsTurnedOn) LuaModManager.ModGetAnsw(event_number, out answers, out mod_opis, out done);
        if (done) {
            // Each hint index of 0 or more becomes formatted mod text, with {0} as a line break; a
            // negative index gives null, meaning no hint. The mod's answers are returned
            // unchanged.
            opis = mod_opis.Select(o => o >= 0 ? string.Format(LanguageManager.inst.mod_text[o], '\n') : null).ToArray();
            return;
        }
        // All six slots start at -1 (hidden) until a script or the fallback fills them, and opis
        // holds six nulls.
        answers = Enumerable.Repeat(-1, 6).ToArray();
        opis = new string[6];
        // MysticalScript fills the array it is given in place, while EventOblarixScript takes it
        // by ref and may replace it. The fallback fills only the first slot, leaving five hidden
        // answers and no hints.
        if (Mystical(a, event_number)) MysticalScript.GetEventAnswers(a, event_number, answers, out opis);
        else if (event_number >= 720) EventOblarixScript.GetEventAnswers(a, event_number, ref answers, out opis);
        else answers[0] = 6716;
    }

    /// <summary>
    /// Applies the chosen answer and returns the result text, routed as GetEventText.
    /// </summary>
    public static string GetEventResultAndProcessIt(GameState a, int event_number, int answer) {
        // A non-negative mod result ends the call with the mod's text, and no built-in processing
        // runs for it.
        int res = LuaModManager.ModGetRes(event_number, answer);
        if (res >= 0) return string.Format(LanguageManager.inst.mod_text[res], '\n');
        // Uses the same routing order as GetEventText: scenario 5 first, then numbers of 720 and
        // up.
        if (Mystical(a, event_number)) return MysticalScript.GetEventResultAndProcessIt(a, event_number, answer);
        if (event_number >= 720) return EventOblarixScript.GetEventResultAndProcessIt(a, event_number, answer);
        // Only the fallback records the answer, which makes AnsweredToday true for this event for
        // the rest of this game date.
        answered = (a, event_number, a.date);
        // The fallback returns null instead of a result text.
        return null;
    }
}
