/*
 * Runs the game clock. Update adds deltaTime × speed, and once the sum reaches 1 it moves the
 * shared game date forward one day and runs DayChanged (autosave, daily rules, ending and crisis
 * checks, event lookup, AI law proposals), then repaints the windows and the date counter. The
 * date is drawn as eight rolling digits: PrepareDate loads the old and new digits, and RepaintDate
 * slides them by how far the current day has progressed. ButtonDown sets speed and the Animator
 * parameter. Pauses from Space and from DayChanged's events store the previous speed in a static
 * field, so Space or ReturnSavedSpeed can restore it.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TimeManager : MonoBehaviour
{
    public TextMesh[] dates_up;
    public TextMesh[] dates_middle;
    public TextMesh[] dates_down;

    public Transform date_up;
    public Transform date_down;

    public Transform up_point;
    public Transform middle_point;
    public Transform down_point;

    /// <summary>
    /// Days-per-second factor; the keys set 2, 4 or 6, and RepaintButtons lights button speed / 2,
    /// so 0, 2, 4 and 6 map to buttons 0 to 3.
    /// </summary>
    public int speed;
    /// <summary>
    /// When positive while the clock runs, Update opens this event number and then sets the field
    /// to 0; Monthy and Yeary likewise overwrite the date's month or year once and are reset to 0.
    /// </summary>
    public int Eventhy = -1;

    public EventController eventController;
    public InfoController infoController;
    public MapControllerScript mapController;
    public RegionWindowController regionWindowController;

    Animator animator;

    public SpriteRenderer[] buttons;
    public Sprite on;
    public Sprite off;
    public TextMesh textevent;

    public GameObject[] info_crisis = new GameObject[7];
    public GameObject button_meeting;
    public Sprite[] partiySprites = new Sprite[7];
    public SpriteRenderer partySprite;

    public int Monthy;
    public int Yeary;

    public void SaveSpeed() {
        saved_speed = speed;
    }

    public void ReturnSavedSpeed() {
        // Resumes only if the global flag is set; otherwise the game stays paused.
        if (GlobalScript.inst.need_to_auto_start_after_pause) {
            ButtonDown(saved_speed);
        }
    }

    /// <summary>
    /// Static, so all instances share it and it keeps its value across scene loads in the same
    /// process.
    /// </summary>
    static int saved_speed = 0;

    public void ButtonDown(int num) {
        // Codes under 300 are speeds; of the higher codes, only 306 does anything on a click,
        // opening event 306 through EventCalled.
        if (num < 300) {
            speed = num;
            // The Animator parameter only tells paused from running, not which speed is set.
            if(speed == 0) {
                animator.SetFloat("speed", 0);
            }
            else {
                animator.SetFloat("speed", 0.5f);
            }
            RepaintButtons();
        }
        else {
            if(num == 306) {
                EventCalled(num);
            }
        }
    }


    private void Start()
    {
        RepaintButtons();
        // The animator has to be assigned before EventSearch, because a found event calls
        // ButtonDown(0), which sets an Animator parameter.
        animator = this.GetComponent<Animator>();
        RepaintWindows();
        EventSearch();
        // PrepareDate loads the digit texts before RepaintDate(0) puts both strips at rest.
        PrepareDate();
        RepaintDate(0);
        CheckMiniWindows(GlobalScript.inst.gameState);
    }

    private float time = 0;

    void Update()
    {
        // Keyboard shortcuts are ignored while the event or region window is open.
        if(eventController.gameObject.activeSelf == false && regionWindowController.gameObject.activeSelf == false) {
            if (Input.GetKeyDown(KeyCode.Space)) {
                // Space toggles: when running, it stores the speed and pauses; when paused, it
                // resumes the stored speed, which is 0 if nothing was stored.
                if(speed != 0) {
                    SaveSpeed();
                    ButtonDown(0);
                }
                else {
                    ButtonDown(saved_speed);
                }
            }
            else if (Input.GetKeyDown(KeyCode.Alpha1) || Input.GetKeyDown(KeyCode.Keypad1)) {
                ButtonDown(2);
            }
            else if (Input.GetKeyDown(KeyCode.Alpha2) || Input.GetKeyDown(KeyCode.Keypad2)) {
                ButtonDown(4);
            }
            else if (Input.GetKeyDown(KeyCode.Alpha3) || Input.GetKeyDown(KeyCode.Keypad3)) {
                ButtonDown(6);
            }
        }

        // At speed 2, time reaches 1 after about 0.5 s, so two days pass each second; resetting to
        // 0 instead of subtracting allows at most one day per frame and drops the overshoot.
        time += Time.deltaTime * speed;
        if(time >= 1) {
            time = 0;
            GlobalScript.inst.gameState.date = GlobalScript.inst.gameState.date.AddDays(1);
            DayChanged();
            RepaintWindows();
            PrepareDate();
        }
        RepaintDate(speed == 0 ? 0 : time);

        if(Yeary > 0) {
            // Setting a day the target month lacks, such as 31 with Monthy 2, makes the DateTime
            // constructor throw.
            GlobalScript.inst.gameState.date = new DateTime(Yeary, GlobalScript.inst.gameState.date.Month, GlobalScript.inst.gameState.date.Day);
            Yeary = 0;
        }
        if(Monthy > 0) {
            GlobalScript.inst.gameState.date = new DateTime(GlobalScript.inst.gameState.date.Year, Monthy, GlobalScript.inst.gameState.date.Day);
            Monthy = 0;
        }

        // A pending event waits until the clock runs, then pauses the game and opens the event.
        if(Eventhy > 0 && speed > 0) {
            if(Eventhy != -1) {
                ButtonDown(0);
                textevent.text = Eventhy.ToString();
                eventController.MakeNewEvent(Eventhy);
            }
            Eventhy = 0;
        }
    }

    private void Awake()
    {
        GameState gameState = GlobalScript.inst.gameState;

        // Keeps a running maximum of rel over indices 0 to 6; because the test is >=, a tie goes
        // to the later index, e.g. rel {3,5,5} picks 2. The player's party then wins any tie with
        // that maximum.
        for (int i = 0; i < gameState.factions.Length; i++) {
            for (int q = 0; q < 7; q++) {
                if (gameState.factions[i].rel[q] >= gameState.factions[i].rel[gameState.factions[i].ally]) {
                    gameState.factions[i].ally = q;
                }
            }
            if (gameState.factions[i].rel[(int)gameState.party] >= gameState.factions[i].rel[gameState.factions[i].ally]) {
                gameState.factions[i].ally = (int)gameState.party;
            }
        }
        partySprite.sprite = partiySprites[(int)gameState.party];

    }

    /// <summary>
    /// Lighter repaint: it recomputes averages and the info panel but skips the map and region
    /// window, and it can only hide the meeting button, never show it.
    /// </summary>
    public void MiniRepaintWindows() {
        GameUtils.CalculateAvSupport(GlobalScript.inst.gameState);
        GameUtils.CalculateAvAgr(GlobalScript.inst.gameState, GlobalScript.inst.gameState.agression);

        infoController.RepaintValues();

        if(GlobalScript.inst.gameState.somethings[237] <= 0) {
            button_meeting.SetActive(false);
        }
    }

    public void RepaintWindows() {
        // Averages are recalculated first so every view repainted below reads fresh values.
        GameUtils.CalculateAvSupport(GlobalScript.inst.gameState);
        GameUtils.CalculateAvAgr(GlobalScript.inst.gameState, GlobalScript.inst.gameState.agression);

        infoController.RepaintValues();
        mapController.RepaintMap();
        regionWindowController.Repaint();

        if (GlobalScript.inst.gameState.somethings[237] > 0) {
            button_meeting.SetActive(true);
        }
        else {
            button_meeting.SetActive(false);
        }
    }

    public void EventCalled(int number) {
        // Pauses without SaveSpeed, so the stored speed stays whatever was saved before.
        ButtonDown(0);
        textevent.text = number.ToString();
        eventController.MakeNewEvent(number);
    }

    public void EventSearch() {
        int ev = EventsScript.GetEvent(GlobalScript.inst.gameState);
        // Skips an event that AnsweredToday reports for the current state.
        if(ev != -1 && !EventsScript.AnsweredToday(GlobalScript.inst.gameState, ev)) {
            ButtonDown(0);
            textevent.text = ev.ToString();
            eventController.MakeNewEvent(ev);
        }
    }

    public void ButtonEnter(int num) {
        if(num < 304) {
            // Codes 300 to 303 map to gui_text entries 1548 to 1551; e.g. 302 gives 1550.
            PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[num - 300 + 1548]);
        }
        else if(num == 305) {
            PopUpWindowManager.inst.Show(LanguageManager.inst.system_text[435]);
        }
        else if (num == 400) {
            PopUpWindowManager.inst.Show(string.Format(
                LanguageManager.inst.gui_text[2144],
                5 - GlobalScript.inst.gameState.somethings[317]));
        }
        else {
            PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[1584]);    
        }
    }

    public void ButtonExit() {
        PopUpWindowManager.inst.Hide();
    }

    private void CheckMiniWindows(GameState s) {
        // The value stored at index 211 is used as an index into the same array.
        if(s.somethings[211] <= 0 || s.somethings[s.somethings[211]] >= 20) {
            info_crisis[0].SetActive(true);
        }
        else {
            info_crisis[0].SetActive(false);
        }

        if(s.parties[(int)s.party].data[0] <= 500) {
            info_crisis[1].SetActive(true);
        }
        else {
            info_crisis[1].SetActive(false);
        }

        if(s.parties[(int)s.party].money < -100) {
            info_crisis[2].SetActive(true);
        }
        else {
            info_crisis[2].SetActive(false);
        }

        if(s.parties[(int)s.party].admin < -100) {
            info_crisis[3].SetActive(true);
        }
        else {
            info_crisis[3].SetActive(false);
        }

        if(s.special_save_number < 0) {
            info_crisis[4].SetActive(false);
        }
        else {
            info_crisis[4].SetActive(true);
        }
        
        // Slots 5 and 6 change only when one of their two conditions holds; otherwise they keep
        // their last state.
        if(s.modifies[97] <= 0 && s.somethings[350] - s.somethings[351] < 0 && s.date.Day > 7) {
            info_crisis[5].SetActive(true);
        }
        else if(s.modifies[97] > 0 && s.somethings[350] - s.somethings[351] > 0) {
            info_crisis[5].SetActive(false);
        }

        if(s.events_done[410] && s.modifies[43] == 2) {
            info_crisis[6].SetActive(false);
        }
        else if (s.somethings[317] > 0) {
            info_crisis[6].SetActive(true);
        }
    }

    /// <summary>
    /// Checks run in order and each may call ToEnding, so more than one can fire on the same day.
    /// </summary>
    private void CheckEndings(GameState s) {
        LuaModManager.ModGetEndingNum();

        if (s.modTurnOffEndings == false) {
            // Day and Month are at least 1 for any DateTime, so this test reduces to the year
            // being 2005 or later.
            if (s.date.Day >= 1 && s.date.Month >= 1 && s.date.Year >= 2005) {
                //преодоление кризиса
                GameUtils.ToEnding(s, 2, 1);
            }

            if (s.parties[(int)s.party].money < -250) {
                //экономический кризис
                GameUtils.ToEnding(s, 0, 8);
            }
            if (s.parties[(int)s.party].admin < -250) {
                //административный кризис
                GameUtils.ToEnding(s, 0, 9);
            }

            if (s.budget < -1500) {
                //Долговой кризис
                GameUtils.ToEnding(s, 0, 10);
            }

            if (s.somethings[367] >= 3) {
                //провал на выборах
                GameUtils.ToEnding(s, 0, 11);
            }

            if (s.modifies[89] > 0 && s.modifies[90] > 0 && s.modifies[91] > 0 && s.modifies[92] > 0) {
                //сепаратистский кризис
                GameUtils.ToEnding(s, 0, 12);
            }

            if (s.our_popularity[0] <= 0 && s.our_popularity[1] <= 0 && s.our_popularity[2] <= 0) {
                //нет поддержки
                GameUtils.ToEnding(s, 0, 15);
            }

            // The average of the two countries' values uses integer division before the comparison
            // with 750.
            if (s.somethings[366] >= 8 && s.somethings[256] <= 0 && s.somethings[42] != 2 && s.somethings[257] <= 0 && s.somethings[54] != 2 && (s.countries[0].data[1] + s.countries[1].data[1]) / 2 < 750) {
                //конец в плохом качестве
                GameUtils.ToEnding(s, 0, 7);
            }
            
            if(s.somethings[286] == 10) {
                // Loads scene build index 16; the return only leaves this method.
                SceneManager.LoadScene(16);
                return;
            }
        }
    }

    private void DayChanged() {
        // Runs after the date has advanced but before the day's rule changes, so the save holds
        // the new date with the previous day's state.
        ProcessAutoSave();

        GameState gameState = GlobalScript.inst.gameState;
        GameUtils.DailyChanges(gameState);
        CheckEndings(gameState);
        CheckMiniWindows(gameState);

        int i = EventsScript.GetEvent(gameState);
        // A found event pauses with the speed stored, and the return skips that day's party-turn
        // step.
        if (i != -1) {
            eventController.quote_num = -1;
            SaveSpeed();
            ButtonDown(0);
            textevent.text = i.ToString();
            eventController.MakeNewEvent(i);
            return;
        }

        if (gameState.date.Day == 14 || gameState.date.Day == 28) {
            // On days 14 and 28 the turn moves to the next party, skips the player and wraps at 7:
            // with the player as 6, turn 5 goes to 6, is skipped to 7 and wraps to 0; with the
            // player as 0, turn 6 goes to 7 and wraps to 1.
            gameState.party_turn += 1;
            if (gameState.party_turn == (int)gameState.party) {
                gameState.party_turn += 1;
            }
            if (gameState.party_turn == 7 && ((int)gameState.party) != 0) {
                gameState.party_turn = 0;
            }else if(gameState.party_turn == 7 && ((int)gameState.party) == 0) {
                gameState.party_turn = 1;
            }
            // An AI party proposes only if it has at least 5 money or admin, modifier 127 is not
            // positive and it holds deputies; HeuristicAlgo fills both arrays, and a positive
            // score sends them to AIPropose.
            if (gameState.parties[gameState.party_turn].money >= 5 || gameState.parties[gameState.party_turn].admin >= 5) {
                if (gameState.modifies[127] <= 0 && gameState.deputies[gameState.party_turn] > 0) {
                    int[] PV_special = new int[34];
                    int[] temp_values = new int[7];
                    if (GameUtils.HeuristicAlgo(gameState.party_turn, gameState.laws, PV_special, gameState, GlobalScript.inst.gameRules, temp_values) > 0f) {
                        LawsVotingController.AIPropose(PV_special, gameState.party_turn, temp_values);
                    }
                }
            }
        }
    }

    void MakeAutoSave() {
        Debug.Log("Autosave was made!");
        // Any value other than -1 writes to one fixed name per number, overwriting it each time;
        // otherwise the name joins the game date and the real date.
        if (GlobalScript.inst.gameState.special_save_number != -1) {
            SaveLoadManager.inst.WriteSave($"ironman-{GlobalScript.inst.gameState.special_save_number}", GlobalScript.inst.gameState);
        }
        else {
            SaveLoadManager.inst.WriteSave($"{GameUtils.GetStringFromDate(GlobalScript.inst.gameState.date)}_auto_{GameUtils.GetStringFromDate(DateTime.Now)}", GlobalScript.inst.gameState);
        }
    }

    void ProcessAutoSave() {
        // Tested on the date that was just advanced; the week rule fires on every DayOfYear
        // divisible by 7, and in a leap year day 365 is 30 December.
        if(SaveLoadManager.inst.autoSave == AutoSaveType.Week && GlobalScript.inst.gameState.date.DayOfYear % 7 == 0) {
            MakeAutoSave();
        }
        else if (SaveLoadManager.inst.autoSave == AutoSaveType.Month && GlobalScript.inst.gameState.date.Day == 1) {
            MakeAutoSave();
        }else if(SaveLoadManager.inst.autoSave == AutoSaveType.Year &&  GlobalScript.inst.gameState.date.DayOfYear == 1) {
            MakeAutoSave();
        }
        else if(SaveLoadManager.inst.autoSave == AutoSaveType.HalfYear) {
            if(GlobalScript.inst.gameState.date.DayOfYear == 183 || GlobalScript.inst.gameState.date.DayOfYear == 365) {
                MakeAutoSave();
            }
        }
    }

    private void PrepareDate() {
        // Eight digits laid out as DD MM YYYY (four-digit year): previous holds today and next
        // holds tomorrow, e.g. 31 → 01 changes the day tens digit 3 → 0 while the units digit 1
        // stays the same.
        int[] previous = new int[8];
        int[] next = new int[8];

        DateTime nextDay = GlobalScript.inst.gameState.date.AddDays(1);
        DateTime prevDay = GlobalScript.inst.gameState.date;

        next[0] = nextDay.Day / 10;
        previous[0] = prevDay.Day / 10;
        next[1] = nextDay.Day % 10;
        previous[1] = prevDay.Day % 10;

        next[2] = nextDay.Month / 10;
        previous[2] = prevDay.Month / 10;
        next[3] = nextDay.Month % 10;
        previous[3] = prevDay.Month % 10;

        next[4] = nextDay.Year / 1000;
        previous[4] = prevDay.Year / 1000;
        next[5] = (nextDay.Year % 1000) / 100;
        previous[5] = (prevDay.Year % 1000) / 100;
        next[6] = (nextDay.Year % 100) / 10;
        previous[6] = (prevDay.Year % 100) / 10;
        next[7] = nextDay.Year % 10;
        previous[7] = prevDay.Year % 10;

        for(int i = 0; i < 8; i++) {
            // Unchanged digits sit still in the middle row; a changing digit puts the old value in
            // the down row and the new one in the up row.
            if(next[i] == previous[i]) {
                dates_middle[i].text = next[i].ToString();
                dates_up[i].text = null;
                dates_down[i].text = null;
            }
            else {
                dates_middle[i].text = null;
                dates_up[i].text = next[i].ToString();
                dates_down[i].text = previous[i].ToString();
            }
        }
    }

    private void RepaintDate(float k) {
        // k is the elapsed fraction of the day: at 0, the up strip is at up_point and the down
        // strip at the middle; at 1, the up strip reaches the middle and the down strip reaches
        // down_point.
        k = Mathf.Clamp01(k);
        date_up.position = new Vector3(date_up.position.x, Mathf.Lerp(middle_point.position.y, up_point.position.y, 1 - k), date_up.position.z);
        date_down.position = new Vector3(date_up.position.x, Mathf.Lerp(middle_point.position.y, down_point.position.y, k), date_up.position.z);
    }

    private void RepaintButtons() {
        for (int i = 0; i < 4; i++) {
            // Odd speeds round down, e.g. 5 → button 2, and a speed of 8 or more lights no button.
            int pos = speed / 2;
            if (pos == i) {
                buttons[i].sprite = on;
            }
            else {
                buttons[i].sprite = off;
            }
        }


    }
}
