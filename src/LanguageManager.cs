/*
 * Holds all localized game text as arrays of lines and turns indices and game-state values into
 * display strings. Init runs through IInit and picks English or Russian from the saved preference
 * or the system language. It then either loads a Steam Workshop mod's text files through HandleMod
 * or splits the built-in text resources for that language into lines. The getters index those
 * arrays at fixed offsets, and GetModificatorName and GetModificatorDesc also read
 * GlobalScript.inst.gameState to fill numbered placeholders through string.Format. Init must run
 * before any getter, because the arrays stay null until it does. Changing language only stores a
 * preference and raises a message; the arrays are not reloaded here.
 */
using Steamworks;
using System.IO;
using UnityEngine;


public class LanguageManager : MonoBehaviour, IInit
{
    /// <summary>
    /// Singleton handle assigned in Init. GetModificatorDesc reads texts both through it and
    /// through this instance's own fields.
    /// </summary>
    public static LanguageManager inst = null;

	/// <summary>
	/// Filled line by line from other_text, taken either from the mod folder or from the built-in
	/// resource.
	/// </summary>
	public string[] other_text;
    public string[] system_text; //главные тексты
	public string[] event_text; //тексты событий
	public string[] gui_text; //главные тексты игры
	public string[] mod_text; //тексты модификаторов
	public string credits_text; //благодарности и ссылки на ресурсы
	/// <summary>
	/// Must match the first line of the mod's compatibility.txt exactly, or HandleMod returns 937
	/// and Init falls back to the built-in texts.
	/// </summary>
	const string language_compatibility_version = "145";
    public const int quote_count = 125;

    /// <summary>
    /// Set equal to language at the end of the built-in load in Init.
    /// </summary>
    public SystemLanguage temp_language = SystemLanguage.English;
    /// <summary>
    /// The language whose texts are loaded. Only English and Russian are ever assigned here, and
    /// Switch compares against it to skip a change to the current language.
    /// </summary>
    public SystemLanguage language = SystemLanguage.English;

    /// <summary>
    /// Replaces the text arrays with files from the installed Workshop item whose id is stored as a
    /// decimal string under the "mod" preference. Returns 1 when all five files were read, 937 when
    /// the first line of compatibility.txt differs from language_compatibility_version, and 936
    /// when Steam reports the item as not installed or anything inside the try throws. On 936 some
    /// arrays may already hold mod lines, but Init then overwrites all five from the built-in
    /// resources. mod_text is not touched here.
    /// </summary>
    int HandleMod()
    {
        Debug.Log("handle: " + ulong.Parse(PlayerPrefs.GetString("mod")));
        try
        {
            PublishedFileId_t moddedFileID = new PublishedFileId_t(ulong.Parse(PlayerPrefs.GetString("mod")));
            ulong sizeOnDisk = 0;
            string filec;
            uint timeStamp;
            // GetItemInstallInfo writes the item's install folder into filec, at most 255
            // characters, and returns false if the item is not installed.
            if (SteamUGC.GetItemInstallInfo(moddedFileID, out sizeOnDisk, out filec, 255, out timeStamp))
            {
                // Checked before any text file is read, so a mismatched mod leaves every array as
                // it was. An empty compatibility.txt makes the [0] index throw, which the catch
                // turns into 936.
                if (System.IO.File.ReadAllLines(filec + Path.DirectorySeparatorChar + "compatibility.txt")[0] != language_compatibility_version)
                {
                    return 937;
                }

                // ReadAllLines strips both \r\n and \n endings, while the built-in load splits on
                // '\n' only. In both cases one array index is one line of the source file.
                event_text = System.IO.File.ReadAllLines(filec + Path.DirectorySeparatorChar + "event_text.txt");
                gui_text = System.IO.File.ReadAllLines(filec + Path.DirectorySeparatorChar + "gui_text.txt");
                system_text = System.IO.File.ReadAllLines(filec + Path.DirectorySeparatorChar + "system_text.txt");
                other_text = System.IO.File.ReadAllLines(filec + Path.DirectorySeparatorChar + "other_text.txt");
                // Credits are kept whole rather than split into lines.
                credits_text = System.IO.File.ReadAllText(filec + Path.DirectorySeparatorChar + "credits_text.txt");
                // Success code. Init returns at once on it and skips both the built-in resources
                // and the error message.
                return 1;
            }
            else
            {
                return 936;
            }
        }
        catch
        {
            // Any exception from the id parse, the Steam call or a file read lands here and is
            // reported as 936.
            Debug.Log("загрузка мода неуспешна");
            return 936;
        }
    }

    /// <summary>
    /// Loads mod_text from the given folder, choosing mod_text_en.txt or mod_text_ru.txt by the
    /// current language. For any other language value, mod_text keeps its previous contents.
    /// Nothing here catches a missing file, so that exception reaches the caller.
    /// </summary>
    public void ModGetText(string folder)
    {
        if (language == SystemLanguage.English)
        {
            mod_text = System.IO.File.ReadAllLines(folder + Path.DirectorySeparatorChar + "mod_text_en.txt");
        }
        else if (language == SystemLanguage.Russian)
        {
            mod_text = System.IO.File.ReadAllLines(folder + Path.DirectorySeparatorChar + "mod_text_ru.txt");
        }
    }

    /// <summary>
    /// Builds the title of modifier num. A mod can claim the title first through
    /// LuaModManager.ModModifiesText. Otherwise num is matched against ranges and single values in
    /// order, each mapping to a system_text or gui_text line. Most lines get a newline as {0} and
    /// the modifier's current gameState.modifies value as {1}. For several numbers the value also
    /// shifts the line index, so one modifier has a different title for each state.
    /// </summary>
    public string GetModificatorName(int num)
    {
        // A non-negative result is a line index into mod_text; a negative one means no mod
        // overrides this title.
        int compat = LuaModManager.ModModifiesText(num, true);
        if (compat >= 0)
        {
            return string.Format(mod_text[compat], '\n');
        }

        // Example: num 50 reads system_text[298]. The same num + 248 offset is the final fallback,
        // so 48 to 57 would reach the same line without this branch, only without the value
        // argument.
        if (num >= 48 && num <= 57)
        {
            return string.Format(system_text[num + 248], '\n',GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 71)
        {
            return string.Format(system_text[319], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num > 89 && num <= 120)
        {
            return string.Format(system_text[num - 90 + 428], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 133)
            return string.Format(gui_text[1697 + GlobalScript.inst.gameState.modifies[133]]);
        else if (num > 120 && num < 151)
        {
            // Checked after 133, which lies in this range, so that 133 keeps its own gui_text line
            // chosen by its state. Example: num 125 gives 125 - 121 + 1079, so system_text[1083].
            return string.Format(system_text[num - 121 + 1079], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num > 150 && num < 154)
        {
            // 151 to 153 map to system_text 1356 to 1358 in order.
            return string.Format(system_text[num - 151 + 1356], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num > 153 && num < 156)
        {
            // 154 and 155 map to system_text 1373 and 1374.
            return string.Format(system_text[num - 154 + 1373], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 156)
        {
            // From 156 on, single numbers are matched one by one. Where the index adds
            // modifies[num], each state value selects a neighbouring line, e.g. num 156 with value
            // 2 reads system_text[1376].
            return string.Format(system_text[1374 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 157)
        {
            return string.Format(system_text[1377 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 158)
        {
            return string.Format(system_text[1379], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 159)
        {
            return string.Format(system_text[1379 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 160)
        {
            return string.Format(system_text[1383], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 161)
        {
            return string.Format(system_text[1395 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 162)
        {
            return string.Format(system_text[1398], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 163)
        {
            return string.Format(system_text[1399], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 164)
        {
            return string.Format(system_text[1399 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 165)
        {
            return string.Format(system_text[1403], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 166)
        {
            return string.Format(system_text[1403 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 167)
        {
            return string.Format(system_text[1406 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 168)
        {
            return string.Format(system_text[1410], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 169)
        {
            return string.Format(system_text[1411], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 170)
        {
            return string.Format(system_text[1412], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 171)
        {
            return string.Format(system_text[1412 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 172)
        {
            // 172 uses its own base after the fixed lines of 173 and 174, so in this run the text
            // indices do not rise with num.
            return string.Format(system_text[1440 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 173)
        {
            return string.Format(system_text[1416], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 174)
        {
            return string.Format(system_text[1417], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 175)
        {
            return string.Format(system_text[1446], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 176)
        {
            return string.Format(system_text[1447], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 177)
        {
            return string.Format(system_text[1448], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 178)
        {
            return string.Format(system_text[1448 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 179)
        {
            return string.Format(system_text[1452], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 180)
        {
            return string.Format(system_text[1453], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 181)
        {
            return string.Format(system_text[1453 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 182)
        {
            return string.Format(system_text[1457], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 183)
        {
            return string.Format(system_text[1457 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 184)
        {
            return string.Format(system_text[1461], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 185)
        {
            return string.Format(system_text[1462], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 186)
        {
            return string.Format(system_text[1462 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 187)
        {
            return string.Format(system_text[1466], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 188)
        {
            return string.Format(system_text[1466 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 189)
        {
            return string.Format(system_text[1470], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num > 189 && num != 193 && num < 196)
        {
            // Covers 190, 191, 192, 194 and 195, leaving 193 to the next branch. Example: 194
            // gives 194 - 190 + 1507, so system_text[1511].
            return string.Format(system_text[num - 190 + 1507], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 193)
        {
            // The title of 193 depends on the player's party: three parties have their own lines
            // and every other party shares system_text[1522].
            if (GlobalScript.inst.gameState.party == Party.Alone)
            {
                return string.Format(system_text[1510], '\n', GlobalScript.inst.gameState.modifies[num]);
            }
            else if (GlobalScript.inst.gameState.party == Party.conservative)
            {
                return string.Format(system_text[1513], '\n', GlobalScript.inst.gameState.modifies[num]);
            }
            else if (GlobalScript.inst.gameState.party == Party.liberal)
            {
                return string.Format(system_text[1514], '\n', GlobalScript.inst.gameState.modifies[num]);
            }
            else
                return string.Format(system_text[1522], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 196)
        {
            return string.Format(system_text[1515], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 197)
        {
            return string.Format(system_text[1516], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 198)
        {
            return string.Format(system_text[1517], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 199)
        {
            return string.Format(system_text[1518], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 203)
        {
            // Must stay before the num > 199 range. Its line index is driven by modifies[15], not
            // by its own value, which is still passed as {1}.
            return string.Format(system_text[1565 + GlobalScript.inst.gameState.modifies[15]], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num > 199)
        {
            // Example: num 210 gives 210 - 200 + 1519, so system_text[1529].
            return string.Format(system_text[num - 200 + 1519], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        // Reached only for num below 48, from 58 to 70 and from 72 to 89, and gets only the
        // newline argument.
        return string.Format(system_text[num + 248], '\n');
    }

	/// <summary>
	/// Builds the description of modifier num, usually with the numeric effects it has right now.
	/// After the mod override check, branches are tried in source order, so the first match wins
	/// where ranges overlap. For example, 127, 131 to 134 and 136 are caught before the 121 to 148
	/// lobby range, which in practice serves only 135, 137 and 141 to 148. Many branches derive
	/// figures from gameState and show them in tenths through / 10f. Unmatched numbers above 89 use
	/// system_text[num - 90 + 459]; the rest use system_text[num + 338].
	/// </summary>
	public string GetModificatorDesc(int num)
	{
        Debug.Log(num);
        // Read once. The branches below take values from it and, in some places, straight from
        // GlobalScript.inst.gameState.
        GameState temp_state = GlobalScript.inst.gameState;

        // Same override check as in GetModificatorName, but asking for the description rather than
        // the title.
        int compat = LuaModManager.ModModifiesText(num, false);
        if (compat >= 0)
        {
            return string.Format(mod_text[compat], '\n');
        }

        // Three consecutive gui_text lines per modifier, picked by its value: num 12 with value 1
        // reads gui_text[536 + 6 + 1], so gui_text[543].
        if (num >= 10 && num <= 15)
        {
            return string.Format(gui_text[temp_state.modifies[num] + 536 + 3 * (num - 10)]);
        }
        else if (num == 8)
        {
            if (temp_state.modifies[8] == 1)
            {
                return string.Format(system_text[346], 10000 + (temp_state.date.Year - 1992) * 1000);
            }
            else
            {
                return string.Format(system_text[1325], 10000 + (temp_state.date.Year - 1992) * 1000);
            }
        }
        else if (num == 71)
        {
            // Value 0 reads the same line as the non-1 case of 8, since the index is 1325 + 0.
            return string.Format(system_text[1325 + temp_state.modifies[71]], 10000 + (temp_state.date.Year - 1992) * 1000);
        }
        else if (num == 113)
        {
            return string.Format(system_text[482], 10000 + (temp_state.date.Year - 1992) * 1000);
        }
        else if (num == 131)
        {
            return string.Format(gui_text[temp_state.modifies[num] + 1576]);
        }
        else if (num == 114)
        {
            return string.Format(gui_text[1551 + temp_state.modifies[num]]);
        }
        else if (num == 127)
        {
            return string.Format(system_text[1115], temp_state.modifies[127]);
        }
        else if (num > 114 && num < 120)
        {
            // Values are centred on 500. The distance from 500 sets six effect sizes, and the side
            // of 500 picks system_text[1630] or [1631]. Example: value 800 gives distance 300, so
            // 4.5, 3, 3, 2.0, 3 and 2.0; value 200 gives the same sizes with the other line. The
            // region name comes from event_text[6718 + num - 115].
            float[] buff_1 = new float[5];
            int[] buff_2 = new int[5];
            int[] buff_3 = new int[5];
            float[] buff_4 = new float[5];
            int[] buff_5 = new int[5];
            float[] buff_6 = new float[5];
            for (int i = 0; i < 5; i++)
            {
                int value = temp_state.modifies[num];
                if (value >= 500)
                {
                    buff_1[i] = (value - 500) / 100f * 1.5f;
                    buff_2[i] = (value - 500) / 100;
                    buff_3[i] = (value - 500) / 100;
                    buff_4[i] = (value - 500) / 150f;
                    buff_5[i] = (value - 500) / 100;
                    buff_6[i] = (value - 500) / 150f;
                }
                else
                {
                    buff_1[i] = (500 - value) / 100f * 1.5f;
                    buff_2[i] = (500 - value) / 100;
                    buff_3[i] = (500 - value) / 100;
                    buff_4[i] = (500 - value) / 150f;
                    buff_5[i] = (500 - value) / 100;
                    buff_6[i] = (500 - value) / 150f;
                }
                if (value >= 500)
                {
                    // At or above 500 the value is passed as the integer value / 10, e.g. 835
                    // becomes 83. Below 500 it is passed as a float, e.g. 415 becomes 41.5.
                    return string.Format(system_text[1630], temp_state.modifies[num] / 10, event_text[6718 + num - 115], buff_1[i], buff_2[i], buff_3[i], buff_4[i], buff_5[i], buff_6[i]);
                }
                return string.Format(system_text[1631], temp_state.modifies[num] / 10f, event_text[6718 + num - 115], buff_1[i], buff_2[i], buff_3[i], buff_4[i], buff_5[i], buff_6[i]);
            }
            return null;
        }
        else if (num == 136)
        {
            // Shown in thousandths, e.g. 2500 becomes 2.5.
            return string.Format(system_text[1124], temp_state.modifies[136] / 1000f);
        }
		else if (num == 6)
		{
            if (temp_state.modifies[6] == 1)
            {
                // A value of 1 picks system_text[344], any other value system_text[1573].
                return string.Format(system_text[344], temp_state.modifies[127]);
            }
            else
            {
                return string.Format(system_text[1573], temp_state.modifies[127]);
            }
        }
		else if (num > 137 && num < 141)
        {
            // 138 and 139 average a data field over the five regions, and 140 averages over the
            // two countries. The integer division happens first, so the / 10f shows one decimal of
            // a truncated mean, e.g. a region sum of 2503 gives 500 and shows 50.0. The line index
            // is 1329 + num - 137, i.e. system_text 1330 to 1332.
            int num1 = 0;
            if (num == 138)
            {
                num1 = (temp_state.regions[0].data[8] + temp_state.regions[1].data[8] + temp_state.regions[2].data[8] + temp_state.regions[3].data[8] + temp_state.regions[4].data[8]) / 5;
            }
            else if (num == 139)
            {
                num1 = (temp_state.regions[0].data[6] + temp_state.regions[1].data[6] + temp_state.regions[2].data[6] + temp_state.regions[3].data[6] + temp_state.regions[4].data[6]) / 5;
            }
            else
            {
                num1 = (temp_state.countries[0].data[0] + temp_state.countries[1].data[0]) / 2;
            }
            return string.Format(system_text[1329 + num - 137], num1 / 10f, temp_state.modifies[num]);
        }
        else if (num == 9)
        {
            return string.Format(gui_text[temp_state.modifies[num] + 532]);
        }
        else if (num == 82)
        {
            // Each of the ten ministries held by the player's party adds 5, so four posts give 20
            // and show as 2.0.
            int service = 0;
            for (int i = 0; i < 10; i++)
            {
                if (temp_state.ministers[i].owner == (int)temp_state.party)
                {
                    service += 5;
                }
            }
            return string.Format(gui_text[758 + temp_state.modifies[num]], service / 10f);
        }
        else if (num == 83)
        {
            return string.Format(gui_text[768 + temp_state.modifies[num]]);
        }
        else if (num == 31)
        {
            return string.Format(gui_text[temp_state.modifies[num] + 553]);
        }
        else if (num == 36)
        {
            return string.Format(gui_text[temp_state.modifies[num] + 557]);
        }
        else if (num == 102 && temp_state.modifies[num] != 4)
        {
            // Value 4 is sent to gui_text[1503] by the next branch; every other value reads
            // gui_text[1460 + value].
            return string.Format(gui_text[temp_state.modifies[num] + 1460]);
        }
        else if (num == 102 && temp_state.modifies[num] == 4)
        {
            return string.Format(gui_text[1503]);
        }
        else if (num == 106)
        {
            // The four side effects depend on which side of 50 somethings[412] is. At 50 or above
            // each is value / 15 with the second negated. Below 50 they are the negated value /
            // 10, value / 10, and the negated value / 15 twice. Example: 60 gives 4, -4, 4 and 4,
            // shown as 0.4, -0.4, 0.4 and 0.4.
            int services_mod_1 = 0;
            int services_mod_2 = 0;
            int services_mod_3 = 0;
            int services_mod_4 = 0;
            if (temp_state.somethings[412] >= 50)
            {
                services_mod_1 = temp_state.somethings[412] / 15;
                services_mod_2 = (temp_state.somethings[412] / 15) * -1;
                services_mod_3 = temp_state.somethings[412] / 15;
                services_mod_4 = temp_state.somethings[412] / 15;
            }
            else
            {
                services_mod_1 = (temp_state.somethings[412] / 10) * -1;
                services_mod_2 = temp_state.somethings[412] / 10;
                services_mod_3 = (temp_state.somethings[412] / 15) * -1;
                services_mod_4 = (temp_state.somethings[412] / 15) * -1;
            }
            int services_0 = 0;
            // Scaled by 100/34, so somethings[264] of 17 gives 50. It only selects the multiplier
            // band below.
            int POP_KF = temp_state.somethings[264] * 100 / 34;
            int rel_mi = (temp_state.regions[0].data[6] + temp_state.regions[1].data[6] + temp_state.regions[2].data[6] + temp_state.regions[3].data[6] + temp_state.regions[4].data[6]) / 5;
            int mod_police = 0;
            int mod_army = 0;
            // Laws 28 and 17 each become a multiplier of 3, 2 or 1 for states 0, 1 and anything
            // else.
            if (temp_state.laws[28] == 0)
            {
                mod_police = 3;
            }
            else if (temp_state.laws[28] == 1)
            {
                mod_police = 2;
            }
            else
            {
                mod_police = 1;
            }
            if (temp_state.laws[17] == 0)
            {
                mod_army = 3;
            }
            else if (temp_state.laws[17] == 1)
            {
                mod_army = 2;
            }
            else
            {
                mod_army = 1;
            }
            // The first two bands multiply by mod_army and the third uses no multiplier. The
            // fourth band and the fallback both multiply by mod_police, so a value from 20 to 29,
            // and anything not matched earlier, lands on mod_police. Example: somethings[412] 60,
            // POP_KF 0, regional mean 300 and laws[17] 1 give (60 - 30) × 2 = 60, which becomes 6
            // after the division by ten.
            if (POP_KF <= -30 && temp_state.somethings[412] >= 70)
            {
                services_0 = (temp_state.somethings[412] - (rel_mi / 10)) * mod_army;
            }
            else if (POP_KF <= 5 && temp_state.somethings[412] >= 50 && temp_state.somethings[412] < 70)
            {
                services_0 = (temp_state.somethings[412] - (rel_mi / 10)) * mod_army;
            }
            else if (POP_KF <= 40 && temp_state.somethings[412] >= 30 && temp_state.somethings[412] < 50)
            {
                services_0 = (temp_state.somethings[412] - (rel_mi / 10));
            }
            else if (POP_KF <= 75 && temp_state.somethings[412] < 20)
            {
                services_0 = (temp_state.somethings[412] - (rel_mi / 10)) * mod_police;
            }
            else
            {
                services_0 = (temp_state.somethings[412] - (rel_mi / 10)) * mod_police;
            }
            services_0 /= 10;
            // The budget figure is budget / 100 times services_0, both as integers, so a budget
            // under 100 shows 0.
            return string.Format(system_text[475], temp_state.somethings[412], 100 - temp_state.somethings[412], services_mod_1 / 10f, services_mod_2 / 10f, services_mod_3 / 10f, services_mod_4 / 10f, (temp_state.budget / 100) * (services_0), services_0);
        }
        else if (num == 103)
        {
            return string.Format(gui_text[temp_state.modifies[num] + 1463]);
        }
        else if (num == 105)
        {
            // 105 and 107 to 110 subtract 1 from their base, so value 1 reads the base line
            // itself, e.g. 105 with value 1 reads gui_text[1471].
            return string.Format(gui_text[temp_state.modifies[num] + 1471 - 1]);
        }
        else if (num == 107)
        {
            return string.Format(gui_text[temp_state.modifies[num] + 1474 - 1]);
        }
        else if (num == 108)
        {
            return string.Format(gui_text[temp_state.modifies[num] + 1477 - 1]);
        }
        else if (num == 109)
        {
            return string.Format(gui_text[temp_state.modifies[num] + 1481 - 1]);
        }
        else if (num == 110)
        {
            return string.Format(gui_text[temp_state.modifies[num] + 1485 - 1]);
        }
        else if (num == 111)
        {
            return string.Format(system_text[480]);
        }
        else if (num == 132)
        {
            return string.Format(gui_text[1692 + temp_state.modifies[132]]);
        }
        else if (num == 133)
        {
            // ideol = value - 1 picks one of seven ideologies, and modifies[9 + ideol] selects its
            // main line. ideol 0 maps modifies[9] values 0, 1, 2 and anything else to gui_text
            // 1705 to 1708. Each later ideology adds its modifier to its own base: 1709, 1712,
            // 1715, 1718, 1721, or 1724 for any ideol not matched, negatives included.
            int ideol = temp_state.modifies[133] - 1;
            int print_num_1 = 0;
            if (ideol == 0)
            {
                if(temp_state.modifies[9]==0)
                {
                    print_num_1 = 1705;
                }
                else if (temp_state.modifies[9] == 1)
                {
                    print_num_1 = 1706;
                }
                else if(temp_state.modifies[9] == 2)
                {
                    print_num_1 = 1707;
                }
                else
                {
                    print_num_1 = 1708;
                }
            }
            else if (ideol == 1)
            {
                print_num_1 = 1709 + temp_state.modifies[10];
            }
            else if (ideol == 2)
            {
                print_num_1 = 1712 + temp_state.modifies[11];
            }
            else if (ideol == 3)
            {
                print_num_1 = 1715 + temp_state.modifies[12];
            }
            else if (ideol == 4)
            {
                print_num_1 = 1718 + temp_state.modifies[13];
            }
            else if (ideol == 5)
            {
                print_num_1 = 1721 + temp_state.modifies[14];
            }
            else 
            {
                print_num_1 = 1724 + temp_state.modifies[15];
            }

            int[] aver_bots_supp = new int[3];

            // Player support for the ideology is scaled by 150/100, and bot support below by
            // 120/100. Both add somethings[588] / 20 and divide by 10. Example: somethings[588]
            // 200 and support 40 give (10 + 60) / 10 = 7, which is doubled to 14 for cringe_meter
            // and shown as 1.4.
            int aver_player_supp = (int)GameUtils.CalculateSummSupport(temp_state, ideol);
            int cringe_meter = 2 * ((temp_state.somethings[588] / 20 + (aver_player_supp * 150) / 100) / 10);

            int player_party = (int)temp_state.party;
            int try_to_compare = 0;

            // Picks which bot group the player is compared with: group 2 for party indices 0 to 2,
            // or for party 5 when modifies[14] is 2; group 1 for parties 3 and 4; group 0
            // otherwise.
            if (player_party < 3 || (player_party == 5 && temp_state.modifies[14] == 2))
            {
                try_to_compare = 2;
            }
            else if (player_party == 3 || player_party == 4)
            {
                try_to_compare = 1;
            }
            else
            {
                try_to_compare = 0;
            }

            // One mean per bot group 0 to 2, computed like the player's but with the 120/100
            // factor and no doubling. Example: the same inputs with support 40 give (10 + 48) / 10
            // = 5, shown as 0.5.
            aver_bots_supp[0] = (temp_state.somethings[588] / 20 + ((int)GameUtils.CalculateBotAvSupport(temp_state, ideol, 0) * 120) / 100) / 10;
            aver_bots_supp[1] = (temp_state.somethings[588] / 20 + ((int)GameUtils.CalculateBotAvSupport(temp_state, ideol, 1) * 120) / 100) / 10;
            aver_bots_supp[2] = (temp_state.somethings[588] / 20 + ((int)GameUtils.CalculateBotAvSupport(temp_state, ideol, 2) * 120) / 100) / 10;

            Debug.Log("all:" + aver_player_supp);
            Debug.Log("cringe:" + cringe_meter);
            Debug.Log("pop[0]:" + aver_bots_supp[0]);
            Debug.Log("pop[1]:" + aver_bots_supp[1]);
            Debug.Log("pop[2]:" + aver_bots_supp[2]);

            int print_num_2 = 0;
            int print_num_3 = 0;

            // print_num_2 and print_num_3 are a pair of gui_text lines chosen by the player's
            // party and that party's own modifier, from modifies[9] for Alone to modifies[15] for
            // any party not listed. A modifier value of 0 always picks the shared pair 1760 and
            // 1761.
            if (temp_state.party == Party.Alone)
            {
                if (temp_state.modifies[9] == 0)
                {
                    print_num_2 = 1760;
                    print_num_3 = 1761;
                }
                else if (temp_state.modifies[9] == 1)
                {
                    print_num_2 = 1730;
                    print_num_3 = 1731;
                }
                else if (temp_state.modifies[9] == 2)
                {
                    print_num_2 = 1732;
                    print_num_3 = 1733;
                }
                else
                {
                    print_num_2 = 1734;
                    print_num_3 = 1735;
                }
            }
            else if (temp_state.party == Party.conservative)
            {
                if (temp_state.modifies[10] == 0)
                {
                    print_num_2 = 1760;
                    print_num_3 = 1761;
                }
                else if (temp_state.modifies[10] == 1)
                {
                    print_num_2 = 1736;
                    print_num_3 = 1737;
                }
                else
                {
                    print_num_2 = 1738;
                    print_num_3 = 1739;
                }
            }
            else if (temp_state.party == Party.liberal)
            {
                if (temp_state.modifies[11] == 0)
                {
                    print_num_2 = 1760;
                    print_num_3 = 1761;
                }
                else if (temp_state.modifies[11] == 1)
                {
                    print_num_2 = 1740;
                    print_num_3 = 1741;
                }
                else
                {
                    print_num_2 = 1742;
                    print_num_3 = 1743;
                }
            }
            else if (temp_state.party == Party.social_democratic)
            {
                if (temp_state.modifies[12] == 0)
                {
                    print_num_2 = 1760;
                    print_num_3 = 1761;
                }
                else if (temp_state.modifies[12] == 1)
                {
                    print_num_2 = 1744;
                    print_num_3 = 1745;
                }
                else
                {
                    print_num_2 = 1746;
                    print_num_3 = 1747;
                }
            }
            else if (temp_state.party == Party.socialist)
            {
                if (temp_state.modifies[13] == 0)
                {
                    print_num_2 = 1760;
                    print_num_3 = 1761;
                }
                else if (temp_state.modifies[13] == 1)
                {
                    print_num_2 = 1748;
                    print_num_3 = 1749;
                }
                else
                {
                    print_num_2 = 1750;
                    print_num_3 = 1751;
                }
            }
            else if (temp_state.party == Party.nationalist)
            {
                if (temp_state.modifies[14] == 0)
                {
                    print_num_2 = 1760;
                    print_num_3 = 1761;
                }
                else if (temp_state.modifies[14] == 1)
                {
                    print_num_2 = 1752;
                    print_num_3 = 1753;
                }
                else
                {
                    print_num_2 = 1754;
                    print_num_3 = 1755;
                }
            }
            else
            {
                if (temp_state.modifies[15] == 0)
                {
                    print_num_2 = 1760;
                    print_num_3 = 1761;
                }
                else if (temp_state.modifies[15] == 1)
                {
                    print_num_2 = 1756;
                    print_num_3 = 1757;
                }
                else
                {
                    print_num_2 = 1758;
                    print_num_3 = 1759;
                }
            }

            // When the chosen ideology's modifier is 0, the fourth and fifth placeholders show
            // cringe_meter and the label gui_text[1727 + try_to_compare]. Otherwise they show the
            // party pair chosen above. The first three placeholders and the last one are the same
            // in both forms.
            if(temp_state.modifies[9 + ideol] == 0)
            {
                return string.Format(gui_text[print_num_1], aver_bots_supp[0] / 10f, aver_bots_supp[1] / 10f, aver_bots_supp[2] / 10f, cringe_meter / 10f, inst.gui_text[1727+try_to_compare], aver_bots_supp[try_to_compare] / 10f);
            }
            else
            {
                return string.Format(gui_text[print_num_1], aver_bots_supp[0] / 10f, aver_bots_supp[1] / 10f, aver_bots_supp[2] / 10f, inst.gui_text[print_num_2], inst.gui_text[print_num_3], aver_bots_supp[try_to_compare] / 10f);
            }

        }
        else if (num == 40)
        {
            return string.Format(gui_text[temp_state.modifies[num] + 561]);
        }
        else if (num == 43)
        {
            return string.Format(gui_text[temp_state.modifies[num] + 1122]);
        }
        else if (num == 41)
        {
            return string.Format(gui_text[temp_state.modifies[num] + 564]);
        }
        else if (num == 42)
        {
            // A party with more than 50 deputies shows a fixed 8.0. Otherwise the count is shown
            // in tenths, e.g. 30 deputies show 3.0.
            return string.Format(gui_text[temp_state.modifies[num] + 567], (temp_state.deputies[(int)temp_state.party]>50)?8f: temp_state.deputies[(int)temp_state.party] / 10f);
        }
        else if (num == 45)
        {
            return string.Format(gui_text[temp_state.modifies[num] + 569]);
        }
        else if (num == 48)
        {
            // 48 to 57 show the value and an effect of value × 5 / 10, or × 4 for 49 and 52,
            // multiplied as integers first. Value 3 shows 1.5 with factor 5 or 1.2 with factor 4.
            return string.Format(system_text[386], '\n', temp_state.modifies[48], temp_state.modifies[48] * 5 / 10f);
        }
        else if (num == 49)
        {
            return string.Format(system_text[387], '\n', temp_state.modifies[49], temp_state.modifies[49] * 4 / 10f);
        }
        else if (num == 50)
        {
            return string.Format(system_text[388], '\n', temp_state.modifies[50], temp_state.modifies[50] * 5 / 10f);
        }
        else if (num == 51)
        {
            return string.Format(system_text[389], '\n', temp_state.modifies[51], temp_state.modifies[51] * 5 / 10f);
        }
        else if (num == 52)
        {
            return string.Format(system_text[390], '\n', temp_state.modifies[52], temp_state.modifies[52] * 4 / 10f);
        }
        else if (num == 53)
        {
            return string.Format(system_text[391], '\n', temp_state.modifies[53], temp_state.modifies[53] * 5 / 10f);
        }
        else if (num == 54)
        {
            return string.Format(system_text[392], '\n', temp_state.modifies[54], temp_state.modifies[54] * 5 / 10f);
        }
        else if (num == 55)
        {
            return string.Format(system_text[393], '\n', temp_state.modifies[55], temp_state.modifies[55] * 5 / 10f);
        }
        else if (num == 56)
        {
            return string.Format(system_text[394], '\n', temp_state.modifies[56], temp_state.modifies[56] * 5 / 10f);
        }
        else if (num == 57)
        {
            return string.Format(system_text[395], '\n', temp_state.modifies[57], temp_state.modifies[57] * 5 / 10f);
        }
        else if (num == 19)
        {
            // 19, 22, 23, 27, 28 and 34 show a law's current state and a state stored in a
            // somethings slot, both named by GetLawValueName. Example: law 14 in state 2 reads
            // system_text[58 + 70 + 2], so system_text[130].
            return string.Format(system_text[num + 338], GetLawValueName(14, temp_state.laws[14]), GetLawValueName(14, temp_state.somethings[160]));
        }
        else if (num == 20)
        {
            // 20, 21, 24, 25, 32 and 33 show a five-region integer mean of one field next to the
            // modifier value.
            return string.Format(system_text[num + 338], (temp_state.regions[0].class_data[6] + temp_state.regions[1].class_data[6] + temp_state.regions[2].class_data[6] + temp_state.regions[3].class_data[6] + temp_state.regions[4].class_data[6]) / 5, temp_state.modifies[20]);
        }
        else if (num == 21)
        {
            return string.Format(system_text[num + 338], (temp_state.regions[0].class_data[8] + temp_state.regions[1].class_data[8] + temp_state.regions[2].class_data[8] + temp_state.regions[3].class_data[8] + temp_state.regions[4].class_data[8]) / 5, temp_state.modifies[21]);
        }
        else if (num == 22)
        {
            return string.Format(system_text[num + 338], GetLawValueName(23, temp_state.laws[23]), GetLawValueName(23, temp_state.somethings[161]));
        }
        else if (num == 23)
        {
            return string.Format(system_text[num + 338], GetLawValueName(4, temp_state.laws[4]), GetLawValueName(4, temp_state.somethings[162]));
        }
        else if (num == 24)
        {
            return string.Format(system_text[num + 338], (temp_state.regions[0].class_data[7] + temp_state.regions[1].class_data[7] + temp_state.regions[2].class_data[7] + temp_state.regions[3].class_data[7] + temp_state.regions[4].class_data[7]) / 5, temp_state.modifies[24]);
        }
        else if (num == 25)
        {
            return string.Format(system_text[num + 338], (temp_state.regions[0].data[1] + temp_state.regions[1].data[1] + temp_state.regions[2].data[1] + temp_state.regions[3].data[1] + temp_state.regions[4].data[1]) / 5, temp_state.modifies[25]);
        }
        else if (num == 26)
        {
            // Averages classes 0 to 2 over all five regions, 15 values in all, with integer
            // division.
            return string.Format(system_text[num + 338], ((temp_state.regions[0].class_population[0] + temp_state.regions[1].class_population[0] + temp_state.regions[2].class_population[0] + temp_state.regions[3].class_population[0] + temp_state.regions[4].class_population[0]
                + temp_state.regions[0].class_population[1] + temp_state.regions[1].class_population[1] + temp_state.regions[2].class_population[1] + temp_state.regions[3].class_population[1] + temp_state.regions[4].class_population[1]
                + temp_state.regions[0].class_population[2] + temp_state.regions[1].class_population[2] + temp_state.regions[2].class_population[2] + temp_state.regions[3].class_population[2] + temp_state.regions[4].class_population[2]) / 15), temp_state.modifies[26]);
        }
        else if (num == 27)
        {
            return string.Format(system_text[num + 338], GetLawValueName(3, temp_state.laws[3]), GetLawValueName(3, temp_state.somethings[163]));
        }
        else if (num == 28)
        {
            return string.Format(system_text[num + 338], GetLawValueName(32, temp_state.laws[32]), GetLawValueName(32, temp_state.somethings[164]));
        }
        else if (num == 32)
        {
            return string.Format(system_text[num + 338], (temp_state.regions[0].data[4] + temp_state.regions[1].data[4] + temp_state.regions[2].data[4] + temp_state.regions[3].data[4] + temp_state.regions[4].data[4]) / 5, temp_state.modifies[32]);
        }
        else if (num == 33)
        {
            return string.Format(system_text[num + 338], (temp_state.regions[0].data[3] + temp_state.regions[1].data[3] + temp_state.regions[2].data[3] + temp_state.regions[3].data[3] + temp_state.regions[4].data[3]) / 5, temp_state.modifies[33]);
        }
        else if (num == 34)
        {
            return string.Format(system_text[num + 338], GetLawValueName(27, temp_state.laws[27]), GetLawValueName(27, temp_state.somethings[165]));
        }
        else if (num == 39)
        {
            return string.Format(system_text[1641]);
        }
        else if (num == 70)
        {
            // Value 1 reads system_text[408], 2 reads [1639], and anything else reads [1640].
            if (temp_state.modifies[70] == 1)
            {
                return string.Format(system_text[408]);
            }
            else if(temp_state.modifies[70] == 2)
            {
                return string.Format(system_text[1639]);
            }
            else
            {
                return string.Format(system_text[1640]);
            }
        }
        else if (num == 73)
        {
            return string.Format(gui_text[temp_state.modifies[num] + 574]);
        }

        else if (num == 74)
        {
            return string.Format(gui_text[temp_state.modifies[num] + 576]);
        }
        else if (num == 16 || num == 17 || num == 18)
        {
            // 16, 17 and 18 share one line. Its first argument is somethings[237] when that is
            // positive, else somethings[238].
            return string.Format(gui_text[831], (temp_state.somethings[237] > 0) ? temp_state.somethings[237] : temp_state.somethings[238], temp_state.somethings[239]);
        }
        else if (num == 85)
        {
            return string.Format(gui_text[979], temp_state.modifies[85] / 10f);
        }
        else if (num == 86)
        {
            return string.Format(gui_text[980], temp_state.modifies[86] / 10f);
        }
        else if (num==88 && temp_state.modifies[88] > 0 && temp_state.modifies[88] < 4)
        {
            // Values 1 to 3 show gui_text[987] with somethings[301]. Every other value of 88 falls
            // to the next branch and gui_text[988].
            return string.Format(gui_text[987], temp_state.somethings[301]);
        }
        else if(num == 88)
        {
            return string.Format(gui_text[988]);
        }
        else if (num == 3)
        {
            return string.Format(gui_text[992 + temp_state.modifies[num]], '\n');
        }
        else if (num == 4)
        {
            return string.Format(gui_text[998 + temp_state.modifies[num]], '\n');
        }
        else if (num == 29)
        {
            return string.Format(gui_text[1014 + temp_state.modifies[num]], '\n');
        }
        else if (num == 98)
        {
            return string.Format(gui_text[1168 + temp_state.modifies[num]], temp_state.somethings[388]);
        }
        else if (num == 37)
        {
            // Every effect is based on somethings[394] / 10. At 50 or above only the budget term
            // is negated; below 50 the other three are. Example: 60 gives 6 for each percentage
            // (shown as 0.6), a wage figure of somethings[351] / 100 × 6, and budget / 100 × 6
            // negated.
            int buff_zp_proc = (temp_state.somethings[394] / 10);
            int buff_mot_proc = (temp_state.somethings[394] / 10);
            int buff_zabac_proc = 0;
            int buff_zarp_proc = 0;
            buff_zarp_proc = (temp_state.somethings[351] / 100) * (temp_state.somethings[394] / 10);
            buff_zabac_proc = (temp_state.budget / 100) * (temp_state.somethings[394] / 10);
            if (temp_state.somethings[394] >= 50)
            {
                buff_zabac_proc *= -1;
            }
            else
            {
                buff_zp_proc *= -1;
                buff_zarp_proc *= -1;
                buff_mot_proc *= -1;
            }
            return string.Format(gui_text[1457], temp_state.somethings[394], 100 - temp_state.somethings[394], buff_zp_proc / 10f, buff_mot_proc / 10f, buff_zarp_proc / 10f, buff_zabac_proc);
        }
        else if (num == 38)
        {
            // Same pattern on somethings[393] with divisors 10 and 15. The budget term is negated
            // on both sides of 50, and each side negates a different trio of the other effects.
            // Example: 60 gives 6 and 4, so buff_zp_pp shows -0.6 and buff_vrp_pp shows 0.4.
            int buff_vse_um = (temp_state.somethings[393] / 10);
            int buff_zp_pp = (temp_state.somethings[393] / 10);
            int buff_zp_rab = (temp_state.somethings[393] / 10);
            int buff_vrp_pp = (temp_state.somethings[393] / 15);
            int buff_zp_sl = (temp_state.somethings[393] / 10);
            int buff_vrp_sl = (temp_state.somethings[393] / 15);
            int buff_zabac_proc = (temp_state.budget / 100) * (temp_state.somethings[393] / 10);
            if (temp_state.somethings[393] >= 50)
            {
                buff_zabac_proc *= -1;
                buff_zp_pp *= -1;
                buff_vse_um *= -1;
                buff_vrp_sl *= -1;
            }
            else
            {
                buff_zabac_proc *= -1;
                buff_zp_rab *= -1;
                buff_zp_sl *= -1;
                buff_vrp_pp *= -1;
            }
            return string.Format(gui_text[1458], temp_state.somethings[393], 100 - temp_state.somethings[393], buff_vse_um / 10f, buff_zp_pp / 10f, buff_zp_rab / 10f, buff_vrp_pp / 10f, buff_zp_sl / 10f, buff_zabac_proc, buff_vrp_sl / 10f);
        }
        else if (num == 100)
        {
            return string.Format(gui_text[1458 + temp_state.modifies[num]], temp_state.somethings[396]);
        }
        else if (num == 99)
        {
            // The line is picked by the value, and the country figure is shown in tenths.
            return string.Format(system_text[1076 + temp_state.modifies[num]], temp_state.somethings[392], temp_state.countries[0].data[1] / 10f);
        }
        else if (num == 94)
        {
            return string.Format(system_text[463], temp_state.somethings[28]);
        }
        else if (num == 95)
        {
            // Example: value 2 shows 1.0 and 6.
            return string.Format(gui_text[1559 + temp_state.modifies[95]], 5 * temp_state.modifies[95] / 10f, (3 * temp_state.modifies[95]));
        }
        else if (num > 119 && num < 128)
        {
            // Covers 120 to 126 here, since 127 was matched earlier.
            return string.Format(system_text[num - 120 + 1318]);
        }
        else if (num >= 128 && num <= 130) {
            // Shows the chosen modifier's value, then all three of 128 to 130 divided by 5, 5 and
            // 8 and shown in tenths. Example: modifies[128] of 25 gives 25 / 5 = 5, shown as 0.5.
            return string.Format(system_text[1116 + (num - 128)], temp_state.modifies[num], temp_state.modifies[128] / 5 / 10f , temp_state.modifies[129] / 5 / 10f , temp_state.modifies[130] / 8 / 10f);
        }
        else if (num == 134)
        {
            return string.Format(system_text[1122]);
        }
        else if (num > 120 && num < 149)
        {
            // For each of the eight factions, an effect applies only when modifies[60 + i] is 0 or
            // less and the faction's relation to the player party is below 500. It is one
            // fifteenth of GameUtils.CalculateBotAvSupport for the player party index: group 2 for
            // factions 0 to 2, group 1 for faction 5 and for faction 3 when somethings[554] is
            // positive, and group 0 otherwise. Example: support 45 gives 3, shown as 0.3.
            int[] lobbies = new int[8];
            for (int i = 0; i < 8; i++)
            {
                if (temp_state.modifies[60 + i] <= 0 && temp_state.factions[i].rel[(int)temp_state.party] < 500)
                {
                    if (i < 3)
                    {
                        lobbies[i] = ((int)GameUtils.CalculateBotAvSupport(temp_state, (int)temp_state.party, 2) / 15) * ((temp_state.factions[i].rel[(int)temp_state.party] >= 500) ? 0 : 1);
                    }
                    else if ((i == 3 && temp_state.somethings[554] > 0) || i == 5)
                    {
                        lobbies[i] = ((int)GameUtils.CalculateBotAvSupport(temp_state, (int)temp_state.party, 1) / 15) * ((temp_state.factions[i].rel[(int)temp_state.party] >= 500) ? 0 : 1);
                    }
                    else
                        lobbies[i] = ((int)GameUtils.CalculateBotAvSupport(temp_state, (int)temp_state.party, 0) / 15) * ((temp_state.factions[i].rel[(int)temp_state.party] >= 500) ? 0 : 1);
                }
                else
                {
                    lobbies[i] = 0;
                }
            }
            // Index num - 121 + 1109, e.g. 141 reads system_text[1129].
            return string.Format(system_text[num - 121 + 1109], lobbies[0] / 10f, lobbies[1] / 10f, lobbies[2] / 10f, lobbies[3] / 10f, lobbies[4] / 10f, lobbies[5] / 10f, lobbies[6] / 10f, lobbies[7] / 10f);
        }
        else if (num == 149)
        {
            // In 1992 the first figure is 0 and all five owners show as system_text[1335]; later
            // years show the value and look up each ministry's owner. somethings[646] to [650] are
            // five shown figures, and [651] to [655] are five ministry indices. Each ministry is
            // named from system_text[1325 + index], and its owner's party from system_text[1336 +
            // owner].
            if (temp_state.date.Year != 1992)
            {
                return string.Format(system_text[1137], temp_state.modifies[149] / 10f, temp_state.somethings[646] / 10f, temp_state.somethings[647] / 10f, temp_state.somethings[648] / 10f, temp_state.somethings[649] / 10f, temp_state.somethings[650] / 10f, inst.system_text[1325 + temp_state.somethings[651]], inst.system_text[1325 + temp_state.somethings[652]], inst.system_text[1325 + temp_state.somethings[653]], inst.system_text[1325 + temp_state.somethings[654]], inst.system_text[1325 + temp_state.somethings[655]], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[651]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[652]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[653]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[654]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[655]].owner]);
            }
            else
            {
                return string.Format(system_text[1137], 0, temp_state.somethings[646] / 10f, temp_state.somethings[647] / 10f, temp_state.somethings[648] / 10f, temp_state.somethings[649] / 10f, temp_state.somethings[650] / 10f, inst.system_text[1325 + temp_state.somethings[651]], inst.system_text[1325 + temp_state.somethings[652]], inst.system_text[1325 + temp_state.somethings[653]], inst.system_text[1325 + temp_state.somethings[654]], inst.system_text[1325 + temp_state.somethings[655]], inst.system_text[1335], inst.system_text[1335], inst.system_text[1335], inst.system_text[1335], inst.system_text[1335]);
            }
        }
        else if (num == 150)
        {
            // Same layout as 149, with slots 656 to 665 and ministry names based at
            // system_text[1339].
            if (temp_state.date.Year != 1992)
            {
                return string.Format(system_text[1138], temp_state.modifies[150] / 10f, temp_state.somethings[656] / 10f, temp_state.somethings[657] / 10f, temp_state.somethings[658] / 10f, temp_state.somethings[659] / 10f, temp_state.somethings[660] / 10f, inst.system_text[1339 + temp_state.somethings[661]], inst.system_text[1339 + temp_state.somethings[662]], inst.system_text[1339 + temp_state.somethings[663]], inst.system_text[1339 + temp_state.somethings[664]], inst.system_text[1339 + temp_state.somethings[665]], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[661]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[662]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[663]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[664]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[665]].owner]);
            }
            else
            {
                return string.Format(system_text[1138], 0, temp_state.somethings[656] / 10f, temp_state.somethings[657] / 10f, temp_state.somethings[658] / 10f, temp_state.somethings[659] / 10f, temp_state.somethings[660] / 10f, inst.system_text[1339 + temp_state.somethings[661]], inst.system_text[1339 + temp_state.somethings[662]], inst.system_text[1339 + temp_state.somethings[663]], inst.system_text[1339 + temp_state.somethings[664]], inst.system_text[1339 + temp_state.somethings[665]], inst.system_text[1335], inst.system_text[1335], inst.system_text[1335], inst.system_text[1335], inst.system_text[1335]);
            }
        }
        else if (num == 151)
        {
            // Same layout, with slots 666 to 675 and names based at system_text[1342].
            if (temp_state.date.Year != 1992)
            {
                return string.Format(system_text[1355], temp_state.modifies[151] / 10f, temp_state.somethings[666] / 10f, temp_state.somethings[667] / 10f, temp_state.somethings[668] / 10f, temp_state.somethings[669] / 10f, temp_state.somethings[670] / 10f, inst.system_text[1342 + temp_state.somethings[671]], inst.system_text[1342 + temp_state.somethings[672]], inst.system_text[1342 + temp_state.somethings[673]], inst.system_text[1342 + temp_state.somethings[674]], inst.system_text[1342 + temp_state.somethings[675]], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[671]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[672]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[673]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[674]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[675]].owner]);
            }
            else
            {
                return string.Format(system_text[1355], 0, temp_state.somethings[666] / 10f, temp_state.somethings[667] / 10f, temp_state.somethings[668] / 10f, temp_state.somethings[669] / 10f, temp_state.somethings[670] / 10f, inst.system_text[1342 + temp_state.somethings[671]], inst.system_text[1342 + temp_state.somethings[672]], inst.system_text[1342 + temp_state.somethings[673]], inst.system_text[1342 + temp_state.somethings[674]], inst.system_text[1342 + temp_state.somethings[675]], inst.system_text[1335], inst.system_text[1335], inst.system_text[1335], inst.system_text[1335], inst.system_text[1335]);
            }
        }
        else if (num == 152)
        {
            // Same layout, with slots 676 to 685 and names based at system_text[1361].
            if (temp_state.date.Year != 1992)
            {
                return string.Format(system_text[1359], temp_state.modifies[152] / 10f, temp_state.somethings[676] / 10f, temp_state.somethings[677] / 10f, temp_state.somethings[678] / 10f, temp_state.somethings[679] / 10f, temp_state.somethings[680] / 10f, inst.system_text[1361 + temp_state.somethings[681]], inst.system_text[1361 + temp_state.somethings[682]], inst.system_text[1361 + temp_state.somethings[683]], inst.system_text[1361 + temp_state.somethings[684]], inst.system_text[1361 + temp_state.somethings[685]], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[681]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[682]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[683]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[684]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[685]].owner]);
            }
            else
            {
                return string.Format(system_text[1359], 0, temp_state.somethings[676] / 10f, temp_state.somethings[677] / 10f, temp_state.somethings[678] / 10f, temp_state.somethings[679] / 10f, temp_state.somethings[680] / 10f, inst.system_text[1361 + temp_state.somethings[681]], inst.system_text[1361 + temp_state.somethings[682]], inst.system_text[1361 + temp_state.somethings[683]], inst.system_text[1361 + temp_state.somethings[684]], inst.system_text[1361 + temp_state.somethings[685]], inst.system_text[1335], inst.system_text[1335], inst.system_text[1335], inst.system_text[1335], inst.system_text[1335]);
            }
        }
        else if (num == 153)
        {
            if (temp_state.date.Year != 1992)
            {
                return string.Format(system_text[1360], temp_state.modifies[153] / 10f, temp_state.somethings[686] / 10f, temp_state.somethings[687] / 10f, temp_state.somethings[688] / 10f, temp_state.somethings[689] / 10f, temp_state.somethings[690] / 10f, inst.system_text[1361 + temp_state.somethings[691]], inst.system_text[1361 + temp_state.somethings[692]], inst.system_text[1361 + temp_state.somethings[693]], inst.system_text[1361 + temp_state.somethings[694]], inst.system_text[1361 + temp_state.somethings[695]], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[691]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[692]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[693]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[694]].owner], inst.system_text[1336 + temp_state.ministers[temp_state.somethings[695]].owner]);
            }
            else
            {
                return string.Format(system_text[1360], 0, temp_state.somethings[686] / 10f, temp_state.somethings[687] / 10f, temp_state.somethings[688] / 10f, temp_state.somethings[689] / 10f, temp_state.somethings[690] / 10f, inst.system_text[1361 + temp_state.somethings[691]], inst.system_text[1361 + temp_state.somethings[692]], inst.system_text[1361 + temp_state.somethings[693]], inst.system_text[1361 + temp_state.somethings[694]], inst.system_text[1361 + temp_state.somethings[695]], inst.system_text[1335], inst.system_text[1335], inst.system_text[1335], inst.system_text[1335], inst.system_text[1335]);
            }
        }
        else if (num > 153 && num < 155)
        {
            return string.Format(system_text[num - 154 + 1385]);
        }
        else if (num==155)
        {
            int buff_uveren = 0;
            // Nothing is counted unless ministers[0].owner is 0, prez_num is 0 or deputies[0]
            // exceeds 50. Once one of these holds, those three tests and three law tests each add
            // one, and the total times 5 is shown in tenths. Example: two passing tests give 10,
            // shown as 1.0.
            if(temp_state.ministers[0].owner == 0 || temp_state.prez_num == 0||temp_state.deputies[0]>50)
            {
                if (temp_state.ministers[0].owner == 0)
                {
                    buff_uveren += 1;
                }
                if (temp_state.prez_num == 0)
                {
                    buff_uveren += 1;
                }
                if (temp_state.deputies[0] > 50)
                {
                    buff_uveren += 1;
                }
                if (temp_state.laws[31] <2)
                {
                    buff_uveren += 1;
                }
                if (temp_state.laws[24] > 2)
                {
                    buff_uveren += 1;
                }
                if (temp_state.laws[21] == 4)
                {
                    buff_uveren += 1;
                }
                buff_uveren *= 5;
            }
            return string.Format(system_text[1386], '\n', GlobalScript.inst.gameState.modifies[num], buff_uveren / 10f);
        }
        else if (num == 156)
        {
            return string.Format(system_text[1386 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 157)
        {
            int buff_opposition = 0;
            int k_vo = 0;
            // k_vo counts how many of prez_num, ministers[0].owner and ministers[2].owner equal 0.
            // The effect is (100 - countries[1].data[1] / 10) × k_vo, e.g. data 800 with two
            // matches gives 20 × 2 = 40. With no match it stays 0.
            if (temp_state.prez_num == 0 || temp_state.ministers[0].owner == 0 || temp_state.ministers[2].owner == 0)
            {
                if (temp_state.prez_num == 0)
                {
                    k_vo += 1;
                }
                if (temp_state.ministers[0].owner == 0)
                {
                    k_vo += 1;
                }
                if (temp_state.ministers[2].owner == 0)
                {
                    k_vo += 1;
                }
                buff_opposition = ((temp_state.countries[1].data[1] / 10) - 100) * (-1) * (k_vo);
            }
            return string.Format(system_text[1389 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num], buff_opposition);
        }
        else if (num == 158)
        {        
            // somethings[263] is scaled by 100/24 and negated, then banded into ±60, ±40 or ±20,
            // so low raw values give positive effects. Example: 12 gives 50, negated to -50, which
            // falls in the band below -30 and becomes 40, shown as 4.0, 2.0 and 0.4.
            int POP = temp_state.somethings[263] * 100 / 24 * (-1);
            if (POP < -65)
            {
                POP = 60;
            }
            else if (POP < -30)
            {
                POP = 40;
            }
            else if (POP < 5)
            {
                POP = 20;
            }
            else if (POP < 40)
            {
                POP = -20;
            }
            else if (POP < 75)
            {
                POP = -40;
            }
            else
            {
                POP = -60;
            }
            return string.Format(system_text[1391], '\n', GlobalScript.inst.gameState.modifies[num], POP / 10f, POP / 2 / 10f, (POP / 10) / 10f, POP / 10f);

        }
        else if (num == 159)
        {
            return string.Format(system_text[1391 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);

        }
        else if (num == 160)
        {
            return string.Format(system_text[1395], '\n', GlobalScript.inst.gameState.modifies[num]);

        }
        else if (num == 161)
        {
            return string.Format(system_text[1417 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 162)
        {
            return string.Format(system_text[1420], '\n', GlobalScript.inst.gameState.modifies[num]);

        }
        else if (num == 163)
        {
            return string.Format(system_text[1421], '\n', GlobalScript.inst.gameState.modifies[num]);

        }
        else if (num == 164)
        {
            return string.Format(system_text[1421 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);

        }
        else if (num == 165)
        {
            return string.Format(system_text[1425], '\n', GlobalScript.inst.gameState.modifies[num]);

        }
        else if (num == 166)
        {
            // With value 1, the same bands as 158 are used without the negation, so a higher
            // somethings[263] gives a positive effect. Any other value shows somethings[264]
            // scaled by 100/34 and divided by 10, as two equal figures.
            if (GlobalScript.inst.gameState.modifies[num] == 1)
            {
                int POP = temp_state.somethings[263] * 100 / 24;
                if (POP < -65)
                {
                    POP = -60;
                }
                else if (POP < -30)
                {
                    POP = -40;
                }
                else if (POP < 5)
                {
                    POP = -20;
                }
                else if (POP < 40)
                {
                    POP = 20;
                }
                else if (POP < 75)
                {
                    POP = 40;
                }
                else
                {
                    POP = 60;
                }
                return string.Format(system_text[1425 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num], POP / 10f, POP / 2 / 10f, (POP / 10) / 10f, POP / 10f);
            }
            else
            {
                int POP_KF = temp_state.somethings[264] * 100 / 34;
                int buff_69 = POP_KF / 10;
                int buff_79 = POP_KF / 10;
                return string.Format(system_text[1425 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num], buff_79 / 10f, buff_69 / 10f);
            }

        }
        else if (num == 167)
        {
            if (GlobalScript.inst.gameState.modifies[num] == 1)
            {
                // Each region adds class_data[7] / 100 in full and halved, e.g. 450 gives 4 and 2,
                // shown as 0.4 and 0.2.
                int[] rasprop_67 = new int[5];
                int[] rasprop_68 = new int[5];
                // Only regions whose data[0] is 2 contribute to the shown figures.
                for (int i = 0; i < 5; i++)
                {
                    int work = temp_state.regions[i].class_data[7] / 100;
                    if (temp_state.regions[i].data[0] == 2)
                    {
                        rasprop_67[i] += work / 2;
                        rasprop_68[i] += work;
                    }
                }
                return string.Format(system_text[1428 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num], rasprop_67[0] / 10f, rasprop_68[0] / 10f, rasprop_67[1] / 10f, rasprop_68[1] / 10f, rasprop_67[2] / 10f, rasprop_68[2] / 10f, rasprop_67[3] / 10f, rasprop_68[3] / 10f, rasprop_67[4] / 10f, rasprop_68[4] / 10f);
            }
            else
            {
                // ideal_sred is the integer mean of somethings[412], [393] and [394]. When
                // deputies[2] exceeds 50, prez_num is 2, or ministries 0, 6 or 9 are owned by 2,
                // both figures are (ideal_sred - 30) / 2, negated when the mean is above 30.
                // Otherwise the first is (ideal_sred - 40) / 5, negated above 30, and the second
                // is always -((ideal_sred - 30) / 2). Example: mean 50 gives -10 and -10 in the
                // first case and -2 and -10 otherwise. buff_dif and buff_dif_2 stay 0.
                int buff_ideology_VRD = 0;
                int buff_ideology_paramVRD = 0;
                int buff_dif = 0;
                int buff_dif_2 = 0;
                int ideal_sred = (temp_state.somethings[412] + temp_state.somethings[393] + temp_state.somethings[394]) / 3;
                if (ideal_sred > 30)
                {
                    if (temp_state.deputies[2] > 50 || temp_state.prez_num==2 || temp_state.ministers[0].owner == 2 || temp_state.ministers[9].owner == 2 || temp_state.ministers[6].owner == 2)
                    {
                        buff_ideology_VRD = (-1) * ((ideal_sred - 30) / 2);
                        buff_ideology_paramVRD = (-1) * ((ideal_sred - 30) / 2);
                    }
                    else
                    {
                        buff_ideology_VRD = (-1) * ((ideal_sred - 40) / 5);
                        buff_ideology_paramVRD = (-1) * ((ideal_sred - 30) / 2);
                    }
                }
                else
                {
                    if (temp_state.deputies[2] > 50 || temp_state.prez_num==2 || temp_state.ministers[0].owner == 2 || temp_state.ministers[9].owner == 2 || temp_state.ministers[6].owner == 2)
                    {
                        buff_ideology_VRD = (ideal_sred - 30) / 2;
                        buff_ideology_paramVRD = (ideal_sred - 30) / 2;
                    }
                    else
                    {
                        buff_ideology_VRD = (ideal_sred - 40) / 5;
                        buff_ideology_paramVRD = (-1) * ((ideal_sred - 30) / 2);
                    }
                }
                return string.Format(system_text[1428 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num], buff_ideology_VRD / 10f, buff_ideology_paramVRD / 10f, buff_dif / 10f, buff_dif_2 / 10f);
            }

        }
        else if (num == 168)
        {
            return string.Format(system_text[1432], '\n', GlobalScript.inst.gameState.modifies[num]);

        }
        else if (num == 169)
        {
            return string.Format(system_text[1433], '\n', GlobalScript.inst.gameState.modifies[num]);

        }
        else if (num == 170)
        {
            return string.Format(system_text[1434], '\n', GlobalScript.inst.gameState.modifies[num]);

        }
        else if (num == 171)
        {
            // Example: a relation of 250 gives 12, shown as 1.2.
            int buff_it = temp_state.factions[0].rel[3] / 20;
            return string.Format(system_text[1434 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num], buff_it / 10f);

        }
        else if (num == 172)
        {
            return string.Format(system_text[1437 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);

        }
        else if (num == 173)
        {
            return string.Format(system_text[1444], '\n', GlobalScript.inst.gameState.modifies[num]);

        }
        else if (num == 174)
        {
            return string.Format(system_text[1445], '\n', GlobalScript.inst.gameState.modifies[num]);

        }
        else if (num == 175)
        {
            // Same banding as 166 with value 1, taken from somethings[263] without negation.
            int POP = temp_state.somethings[263] * 100 / 24;
            if (POP < -65)
            {
                POP = -60;
            }
            else if (POP < -30)
            {
                POP = -40;
            }
            else if (POP < 5)
            {
                POP = -20;
            }
            else if (POP < 40)
            {
                POP = 20;
            }
            else if (POP < 75)
            {
                POP = 40;
            }
            else
            {
                POP = 60;
            }
            return string.Format(system_text[1478], '\n', GlobalScript.inst.gameState.modifies[num], POP / 10f, POP / 2 / 10f, (POP / 10) / 10f);

        }
        else if (num == 176)
        {
            return string.Format(system_text[1478 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);

        }
        else if (num == 177)
        {
            return string.Format(system_text[1482], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 178)
        {
            // Same count as 157, but taken from countries[0] and without the sign flip: data 800
            // with two matches gives -20 × 2 = -40.
            int buff_opposition = 0;
            int k_vo = 0;
            if (temp_state.prez_num == 0 || temp_state.ministers[0].owner == 0 || temp_state.ministers[2].owner == 0)
            {
                if (temp_state.prez_num == 0)
                {
                    k_vo += 1;
                }
                if (temp_state.ministers[0].owner == 0)
                {
                    k_vo += 1;
                }
                if (temp_state.ministers[2].owner == 0)
                {
                    k_vo += 1;
                }
                buff_opposition = ((temp_state.countries[0].data[1] / 10) - 100) * (k_vo);
            }
            return string.Format(system_text[1482 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num], buff_opposition);

        }
        else if (num == 179)
        {
            // Same bands, from somethings[265] scaled by 100/44. Example: 22 gives 50, which
            // becomes 40 and shows as 4.0.
            int POP = temp_state.somethings[265] * 100 / 44;
            if (POP < -65)
            {
                POP = -60;
            }
            else if (POP < -30)
            {
                POP = -40;
            }
            else if (POP < 5)
            {
                POP = -20;
            }
            else if (POP < 40)
            {
                POP = 20;
            }
            else if (POP < 75)
            {
                POP = 40;
            }
            else
            {
                POP = 60;
            }
            return string.Format(system_text[1486], '\n', GlobalScript.inst.gameState.modifies[num], POP / 10f, POP / 2 / 10f, (POP / 10) / 10f);

        }
        else if (num == 180)
        {
            return string.Format(system_text[1487], '\n', GlobalScript.inst.gameState.modifies[num], temp_state.modifies[180] / 10f);
        }
        else if (num == 181)
        {
            return string.Format(system_text[1487 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 182)
        {
            return string.Format(system_text[1491], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 183)
        {
            // POP is the shown change to party 5's money, admin and unity.
            int POP = temp_state.somethings[265] * 100 / 44;
            // Value 1 maps low raw values to negative effects, and any other value reverses the
            // signs. Example: a scaled 50 gives 40 with value 1 and -40 otherwise.
            if (temp_state.modifies[183]==1)
            {
                if (POP < -65)
                {
                    POP = -60;
                }
                else if (POP < -30)
                {
                    POP = -40;
                }
                else if (POP < 5)
                {
                    POP = -20;
                }
                else if (POP < 40)
                {
                    POP = 20;
                }
                else if (POP < 75)
                {
                    POP = 40;
                }
                else
                {
                    POP = 60;
                }
            }
            else
            {
                if (POP < -65)
                {
                    POP = 60;
                }
                else if (POP < -30)
                {
                    POP = 40;
                }
                else if (POP < 5)
                {
                    POP = 20;
                }
                else if (POP < 40)
                {
                    POP = -20;
                }
                else if (POP < 75)
                {
                    POP = -40;
                }
                else
                {
                    POP = -60;
                }
            }
            return string.Format(system_text[1491 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num], POP / 10f, POP / 2 / 10f, (POP / 10) / 10f, POP / 10f);

        }
        else if (num == 184)
        {
            return string.Format(system_text[1495], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 185)
        {
            int buff_opposition = 0;
            int buff_opposition_PRODV = 0;
            int buff_opposition_aient = 0;
            // k counts how many of modifies[120] to [126] equal 1. Example: k of 3 shows -0.6,
            // -0.9 and 0.6.
            int k = 0;
            for (int i = 0; i < 7; i++)
            {
                if (temp_state.modifies[120 + i] == 1)
                {
                    k += 1;
                }
            }
            buff_opposition = (-1) * (k * 2);
            buff_opposition_PRODV = (-1) * (k * 3);
            buff_opposition_aient = 1 * (k * 2);
            return string.Format(system_text[1496], '\n', GlobalScript.inst.gameState.modifies[num], buff_opposition / 10f, buff_opposition_PRODV / 10f, buff_opposition_aient / 10f);
        }
        else if (num == 186)
        {
            // Example: a relation of 450 gives 4, shown as 0.4.
            int buff_rel = temp_state.factions[6].rel[6] / 100;
            return string.Format(system_text[1496 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num], buff_rel / 10f);
        }
        else if (num == 187)
        {
            return string.Format(system_text[1500], '\n', GlobalScript.inst.gameState.modifies[num]);
        }
        else if (num == 188)
        {
            int buff_rel = 0;
            int[] buff_rel2 = new int[5];
            // With value 1, each region whose data[0] is 6 takes the mean of data[3] and data[4];
            // above 50 it adds that mean / 100, otherwise it subtracts it. Example: mean 320 gives
            // +3, shown as 0.3. Other values show 2 per such region, so three regions show 0.6.
            if (temp_state.modifies[188] == 1)
            {
                for (int i = 0; i < 5; i++)
                {
                    if (temp_state.regions[i].data[0] == 6)
                    {
                        buff_rel = (temp_state.regions[i].data[3] + temp_state.regions[i].data[4]) / 2;
                        if (buff_rel > 50)
                            buff_rel2[i] += buff_rel / 100;
                        else
                            buff_rel2[i] -= buff_rel / 100;
                    }
                }
                return string.Format(system_text[1500 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num], buff_rel2[0] / 10f, buff_rel2[1] / 10f, buff_rel2[2] / 10f, buff_rel2[3] / 10f, buff_rel2[4] / 10f);

            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    if (temp_state.regions[i].data[0] == 6)
                    {
                        buff_rel += 2;
                    }
                }
                return string.Format(system_text[1500 + GlobalScript.inst.gameState.modifies[num]], '\n', GlobalScript.inst.gameState.modifies[num], buff_rel / 10f);

            }
        }
        else if (num == 189)
        {
            // Same bands as 179. This branch also writes to temp_state on every call that reaches
            // it: it adds POP to parties[6].money, POP / 2 to admin and POP / 10 to data[0], and
            // adds POP to somethings[287] when the player is communist.
            int POP = temp_state.somethings[265] * 100 / 44;
            if (POP < -65)
            {
                POP = -60;
            }
            else if (POP < -30)
            {
                POP = -40;
            }
            else if (POP < 5)
            {
                POP = -20;
            }
            else if (POP < 40)
            {
                POP = 20;
            }
            else if (POP < 75)
            {
                POP = 40;
            }
            else
            {
                POP = 60;
            }
            temp_state.parties[6].money += POP;
            temp_state.parties[6].admin += POP / 2;
            if (temp_state.party == Party.communist)
                temp_state.somethings[287] += POP;
            temp_state.parties[6].data[0] += POP / 10;
            return string.Format(system_text[1504], '\n', GlobalScript.inst.gameState.modifies[num], POP / 10f, POP / 2 / 10f, (POP / 10) / 10f, POP / 10f);

        }
        else if (num == 190)
        {
            // 190, 191, 192, 195 and 199 name a region from event_text[6718 + value - 1], so value
            // 1 reads event_text[6718]. 191 and 192 subtract 90 from their counters; 190 does not.
            return string.Format(system_text[1530], '\n', inst.event_text[6718 +(temp_state.modifies[190] - 1)], temp_state.somethings[720]);
        }
        else if (num == 191)
        {
            return string.Format(system_text[1531], '\n', inst.event_text[6718 + (temp_state.modifies[191] - 1)], temp_state.somethings[722] - 90);
        }
        else if (num == 192)
        {
            return string.Format(system_text[1532], '\n', inst.event_text[6718 + (temp_state.modifies[192] - 1)], temp_state.somethings[724] - 90);
        }
        else if (num == 193)
        {
            // Three parties have their own text, and every other party shares system_text[1570].
            if(temp_state.party == Party.Alone)
            {
                return string.Format(system_text[1534], '\n');
            }
            else if (temp_state.party == Party.conservative)
            {
                return string.Format(system_text[1541], '\n');
            }
            else if (temp_state.party == Party.liberal)
            {
                return string.Format(system_text[1543], '\n');
            }
            else
                return string.Format(system_text[1570], '\n');
        }
        else if (num == 194)
        {
            // Example: value 5 shows 5, 0.5, 0.5 and 1.0.
            return string.Format(system_text[1539], '\n', temp_state.modifies[194], (temp_state.modifies[194]) / 10f, (temp_state.modifies[194]) / 10f, (temp_state.modifies[194] * 2) / 10f);
        }
        else if (num == 195)
        {
            return string.Format(system_text[1540], '\n', inst.event_text[6718 + (temp_state.modifies[195] - 1)], temp_state.somethings[728] );
        }
        else if (num == 196)
        {
            // The chosen region's data[0] is compared with the player party index to pick
            // system_text[1544] or [1545].
            if (temp_state.regions[temp_state.modifies[196] - 1].data[0] == (int)temp_state.party)
            {
                return string.Format(system_text[1544], '\n', inst.event_text[6718 + (temp_state.modifies[196] - 1)], temp_state.somethings[732]);
            }
            else
                return string.Format(system_text[1545], '\n', inst.event_text[6718 + (temp_state.modifies[196] - 1)], temp_state.somethings[732]);
        }
        else if (num == 197)
        {
            int regi_soc = temp_state.modifies[197] * 2;
            // Example: value 4 shows 4, 0.4, 60 and 0.8.
            return string.Format(system_text[1548], '\n', temp_state.modifies[197], temp_state.modifies[197] / 10f, 15 * temp_state.modifies[197], regi_soc / 10f);
        }
        else if (num == 198)
        {
            int regi_soc = temp_state.modifies[198] * 2;
            return string.Format(system_text[1550], '\n', temp_state.modifies[198], temp_state.modifies[198] / 10f, 15 * temp_state.modifies[198], regi_soc / 10f);
        }
        else if (num == 199)
        {
            return string.Format(system_text[1553], '\n', inst.event_text[6718 + (temp_state.modifies[199] - 1)], temp_state.somethings[741]);
        }
        else if (num == 200)
        {
            return string.Format(system_text[1555], '\n', temp_state.somethings[743] - 24);
        }
        else if (num == 201)
        {
            int chislo = 0;
            // chislo counts regions whose data[0] equals the player party index. The region name
            // here comes from event_text[6944 + value - 1].
            for (int i = 0; i < 5; i++)
            {
                if (temp_state.regions[i].data[0] == (int)temp_state.party)
                {
                    chislo++;
                }
            }
            return string.Format(system_text[1556], '\n', inst.event_text[6944 + (temp_state.modifies[201] - 1)], temp_state.somethings[745] - 90, chislo);
        }
        else if(num == 202)
        {
            // modifies[14] equal to 1 selects system_text[1559], and other values select [1560].
            // Example: value 6 shows 0.6, 0.3 and 6.
            if(temp_state.modifies[14] == 1)
            {
                return string.Format(system_text[1559], '\n', temp_state.modifies[202]/10f, temp_state.modifies[202]/2 / 10f, temp_state.modifies[202]);
            }
            else
                return string.Format(system_text[1560], '\n', temp_state.modifies[202] / 10f, temp_state.modifies[202] / 2 / 10f, temp_state.modifies[202]);

        }
        else if (num == 203)
        {
            // The line is picked by modifies[15], as in GetModificatorName.
            return string.Format(system_text[1567 + temp_state.modifies[15]], '\n', temp_state.modifies[203], temp_state.modifies[203] / 10f, temp_state.modifies[203] / 2 / 10f);
        }
        else if (num == 204)
        {
            // 204 to 206 name a region from event_text[2474 + value - 1], and modifies[14] chooses
            // between the two lines of 204.
            if (temp_state.modifies[14] == 1)
            {
                return string.Format(system_text[1561], '\n', inst.event_text[2474 + (temp_state.modifies[204] - 1)], (temp_state.somethings[751] - 90));
            }
            else
                return string.Format(system_text[1562], '\n', inst.event_text[2474 + (temp_state.modifies[204] - 1)], (temp_state.somethings[751] - 90));
        }
        else if (num == 205)
        {
            return string.Format(system_text[1571], '\n', inst.event_text[2474 + (temp_state.modifies[205] - 1)], (temp_state.somethings[753] - 90));
        }
        else if (num == 206)
        {
            // The last argument names the region's holder from event_text[2479 + data[0]].
            return string.Format(system_text[1572], '\n', inst.event_text[2474 + (temp_state.modifies[206] - 1)], temp_state.somethings[755], inst.event_text[2479 + (temp_state.regions[temp_state.modifies[206] - 1]).data[0]]);
        }
        else if (num == 207)
        {
            // fin_kor measures how far the value is above 1000 per year since 1992, in steps of
            // 2000. POL picks one of six banks of six system_text lines starting at 1594, and
            // fin_kor picks the line within the bank. Example: in 1994 a value of 9000 gives (9000
            // - 2000) / 2000 = 3. With somethings[264] of 7, POL is 20, so the extra line is
            // system_text[1615], the main line is system_text[1577] and the step shown is 4.
            int POL = temp_state.somethings[264] * 100 / 34;
            int fin_kor = (temp_state.modifies[207] - (1000 * (temp_state.date.Year - 1992))) / 2000;
            Debug.Log(POL);
            // Only an upper cap of 5 is applied. Integer division truncates toward zero, so a
            // value up to 1999 below the yearly baseline still gives 0, and larger shortfalls give
            // negative offsets.
            if (fin_kor > 5)
            {
                fin_kor = 5;
            }
            int num_print = 0;
            if (POL < -65)
            {
                num_print = 1594 + fin_kor;
            }
            else if (POL < -30)
            {
                num_print = 1600 + fin_kor;
            }
            else if (POL < 5)
            {
                num_print = 1606 + fin_kor;
            }
            else if (POL < 40)
            {
                num_print = 1612 + fin_kor;
            }
            else if (POL < 75)
            {
                num_print = 1618 + fin_kor;
            }
            else
            {
                num_print = 1624 + fin_kor;
            }
                return string.Format(system_text[1574 + fin_kor], '\n', temp_state.modifies[207], fin_kor + 1, system_text[num_print]);
        }
        else if (num == 208)
        {
            // Same computation as 207, with the main line based at system_text[1580].
            int POL = temp_state.somethings[264] * 100 / 34;
            int fin_kor = (temp_state.modifies[208] - (1000 * (temp_state.date.Year - 1992))) / 2000;
            if (fin_kor > 5)
            {
                fin_kor = 5;
            }
            int num_print = 0;
            if (POL < -65)
            {
                num_print = 1594 + fin_kor;
            }
            else if (POL < -30)
            {
                num_print = 1600 + fin_kor;
            }
            else if (POL < 5)
            {
                num_print = 1606 + fin_kor;
            }
            else if (POL < 40)
            {
                num_print = 1612 + fin_kor;
            }
            else if (POL < 75)
            {
                num_print = 1618 + fin_kor;
            }
            else
            {
                num_print = 1624 + fin_kor;
            }
            return string.Format(system_text[1580 + fin_kor], '\n', temp_state.modifies[208], fin_kor + 1, system_text[num_print]);
        }
        else if (num == 209)
        {
            // Same computation again, with the main line based at system_text[1586].
            int POL = temp_state.somethings[264] * 100 / 34;
            int fin_kor = (temp_state.modifies[209] - (1000 * (temp_state.date.Year - 1992))) / 2000;
            if (fin_kor > 5)
            {
                fin_kor = 5;
            }
            int num_print = 0;
            if (POL < -65)
            {
                num_print = 1594 + fin_kor;
            }
            else if (POL < -30)
            {
                num_print = 1600 + fin_kor;
            }
            else if (POL < 5)
            {
                num_print = 1606 + fin_kor;
            }
            else if (POL < 40)
            {
                num_print = 1612 + fin_kor;
            }
            else if (POL < 75)
            {
                num_print = 1618 + fin_kor;
            }
            else
            {
                num_print = 1624 + fin_kor;
            }
            Debug.Log(fin_kor);
            return string.Format(system_text[1586 + fin_kor], '\n', temp_state.modifies[209], fin_kor + 1, system_text[num_print]);
        }        
        else if (num == 210)
        {
            // 210, 211 and 213 name a region from event_text[2479 + value - 1]; 212 uses
            // event_text[2007 + value - 1]. Each counter is shown minus 90.
            return string.Format(system_text[1642], event_text[2479 + (temp_state.modifies[210] - 1)], temp_state.somethings[762] - 90);
        }
        else if (num == 211)
        {
            return string.Format(system_text[1643], (event_text[2479 + (temp_state.modifies[211] - 1)]), temp_state.somethings[763] - 90, temp_state.somethings[764] / 10f);
        }
        else if (num == 212)
        {
            return string.Format(system_text[1644], (event_text[2007 + (temp_state.modifies[212] - 1)]), temp_state.somethings[765] - 90);
        }
        else if (num == 213)
        {
            return string.Format(system_text[1645], (event_text[2479 + (temp_state.modifies[213] - 1)]), temp_state.somethings[771] - 90);
        }
        else if (num == 214)
        {
            return string.Format(system_text[1646], (event_text[2479 + (temp_state.modifies[213] - 1)]), temp_state.somethings[774] - 90);
        }
        else if (num == 215)
        {
            return string.Format(system_text[1649]);
        }
        else if (num == 216)
        {
            return string.Format(system_text[1650]);
        }
        else if (num == 217)
        {
            // The line is picked by the value, and somethings[783] is passed as {0}.
            return string.Format(system_text[1652 + temp_state.modifies[217]] , temp_state.somethings[783]);
        }
        else if (num == 218)
        {
            // 10 × value / 10f equals the value itself. Example: value 3 shows 3.0, 1.5 and 3.
            return string.Format(system_text[1656], 10 * temp_state.modifies[218]/10f, 5 * temp_state.modifies[218] / 10f, temp_state.modifies[218]);
        }
        else if (num > 89)
        {
            // Example: an unmatched 92 reads system_text[461].
            return string.Format(system_text[num - 90 + 459]);
        }
        // Example: an unmatched 5 reads system_text[343].
        return string.Format(system_text[num + 338]);
	}

    /// <summary>
    /// Passes a space as {0}, so a placeholder in the ministry name becomes a space.
    /// GetMinistryNameNoFormat returns the raw line with the placeholder left in.
    /// </summary>
    public string GetMinistryName(int ministry)
    {
        return string.Format(gui_text[ministry + 264], " ");
    }

    public string GetMinistryNameNoFormat(int ministry)
    {
        return gui_text[ministry + 264];
    }

    /// <summary>
    /// Region indices 0 to 4 map to gui_text 298 to 302 in a fixed order that does not follow the
    /// index. Any other index returns null.
    /// </summary>
    public string GetRegionName(int region_num)
    {
        if (region_num == 0)
            return gui_text[300];
        else if (region_num == 1)
            return gui_text[302];
        else if (region_num == 2)
            return gui_text[298];
        else if (region_num == 3)
            return gui_text[301];
        else if (region_num == 4)
            return gui_text[299];
        return null;
    }

    /// <summary>
    /// Returns an index, not text. There are five entries per law starting at 341, e.g. law 2 in
    /// state 1 gives 341 + 10 + 1 = 352.
    /// </summary>
    public int GetLawTypeDescNum(int law_num, int state_num)
    {
        return 341 + (law_num * 5) + state_num ;
    }

    public string GetLawName(int law)
    {
        return system_text[24 + law];
    }

    /// <summary>
    /// Five state names per law after offset 58, e.g. law 14 in state 2 reads system_text[130]. A
    /// state of 5 or more reads into the next law's entries.
    /// </summary>
    public string GetLawValueName(int law, int value)
    {
        return system_text[58 + (5 * law) + value];
    }

    /// <summary>
    /// Plain names start at system_text[10] and coloured ones at system_text[1238], both indexed by
    /// party number.
    /// </summary>
    public string GetPartyName(int party,bool colored = false)
    {
        if (colored == false)
        {
            return system_text[10 + party];
        }
        else
            return system_text[1238 + party];
    }

    /// <summary>
    /// Converts the enum to its integer value and returns the plain name.
    /// </summary>
    public string GetPartyName(Party party)
    {
        return GetPartyName((int)party, false);
    }

    public string GetFactionName(int faction)
    {
        return gui_text[247 + faction];
    }

    public string GetCountryName(int faction)
    {
        return gui_text[258 + faction];
    }

    /// <summary>
    /// Quote numbers map onto three gui_text blocks. 0 to 83 read gui_text[num + 68]. 84 is kept
    /// out of the first block by the num + 68 != 152 test and, like 85 to 106, reads gui_text[num +
    /// 505], so 84 reads gui_text[589]. 107 and above read gui_text[num + 1407], e.g. 107 reads
    /// gui_text[1514].
    /// </summary>
    public string GetNewsPaperQuote(int num)
    {
        if (num < 85 && num+68!=152)
        {
            return gui_text[num + 68];
        }
        else if (num < 107)
        {
            return gui_text[num + 589-84];
        }
        return gui_text[num+ 1513 - 106];
    }

    /// <summary>
    /// Scenarios 0 to 2 use gui_text 12 to 14, and 3 to 5 use gui_text 19 to 21. Other numbers
    /// return null.
    /// </summary>
    public string GetScenarioName(int num)
    {
        switch (num)
        {
            case 0:
                return gui_text[12];
            case 1:
                return gui_text[13];
            case 2:
                return gui_text[14];
            case 3:
                return gui_text[19];
            case 4:
                return gui_text[20];
            case 5:
                return gui_text[21];
        }
        return null;
    }

    /// <summary>
    /// Same split as GetScenarioName, with descriptions at gui_text 15 to 17 and 22 to 24.
    /// </summary>
    public string GetScenarioDesc(int num)
    {
        switch (num)
        {
            case 0:
                return gui_text[15];
            case 1:
                return gui_text[16];
            case 2:
                return gui_text[17];
            case 3:
                return gui_text[22];
            case 4:
                return gui_text[23];
            case 5:
                return gui_text[24];
        }
        return null;
    }

    /// <summary>
    /// Chooses a table by number: 0 is system_text, 1 is event_text, and any other value, negatives
    /// included, is gui_text.
    /// </summary>
    public string this[int i, int i2]
    {
        get
        {
            if(i == 0)
            {
                return system_text[i2];
            }
            else if(i == 1)
            {
                return event_text[i2];
            }
            else
                return gui_text[i2];
        }
    }
    /// <summary>
    /// Same lookup keyed by the GameText enum; any member other than System and Event reads
    /// gui_text.
    /// </summary>
    public string this[GameText i, int i2]
    {
        get
        {
            if (i == GameText.System)
            {
                return system_text[i2];
            }
            else if (i == GameText.Event)
            {
                return event_text[i2];
            }
            else
                return gui_text[i2];
        }
    }

    /// <summary>
    /// Only stores the code and raises message 7. This method does not reload the arrays or change
    /// the language field; Init is where the stored code is read.
    /// </summary>
    public void Switch(string language)
    {
        PlayerPrefs.SetString("language", language);
        MessageManager.inst.Message(7);
    }

    /// <summary>
    /// Does nothing when the requested language is already active, and nothing for any language
    /// other than English and Russian.
    /// </summary>
    public void Switch(SystemLanguage new_lang)
    {
        if (new_lang == language)
        {
            return;
        }
        if (new_lang == SystemLanguage.English)
        {
            Switch("en");
        }
        else if (new_lang == SystemLanguage.Russian)
        {
            Switch("ru");
        }
    }

    /// <summary>
    /// Makes this object survive scene loads and publishes it as inst before resolving the
    /// language. A stored preference wins, and any stored value other than "ru" gives the English
    /// enum.
    /// </summary>
    void IInit.Init()
    {
        DontDestroyOnLoad(gameObject);
        inst = this;

        language = SystemLanguage.English;
        string lang_name = "en";

        if (PlayerPrefs.HasKey("language"))
        {
            lang_name = PlayerPrefs.GetString("language");

            if (lang_name == "ru")
            {
                language = SystemLanguage.Russian;
            }
            else
            {
                language = SystemLanguage.English;
            }

        }
        else
        {
            // Without a stored choice the system language decides. Russian stores "ru" and
            // switches lang_name and language; every other language stores "en" and keeps the
            // English defaults.
            if (Application.systemLanguage == SystemLanguage.English)
                PlayerPrefs.SetString("language", "en");
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                PlayerPrefs.SetString("language", "ru");
                lang_name = "ru";
                language = SystemLanguage.Russian;
            }
            else
                PlayerPrefs.SetString("language", "en");
        }

        // -1 means no mod was tried. Otherwise it holds the result of HandleMod, and any result
        // other than 1 is raised as a message after the built-in texts load.
        int strange_error = -1;

        if (ModManager.inst.loadedMod != -1)
        {
            // Only Pure and Combined mods replace the texts. Other mod types, and a loadedMod of
            // -1, keep the built-in ones.
            if(ModManager.inst.mods[ModManager.inst.loadedMod].type == ModType.Pure || ModManager.inst.mods[ModManager.inst.loadedMod].type == ModType.Combined)
            {
                strange_error = HandleMod();
                // A return of 1 means the mod supplied all the text arrays, so the built-in load
                // below is skipped.
                if(strange_error == 1)
                {
                    return;
                }
            }
        }

        TextAsset temp_txt;
        // Each resource lives under the language code's _text folder and is split on '\n' only,
        // and each asset is unloaded once its text has been copied out. A missing resource makes
        // temp_txt null, so reading .text throws.
        temp_txt = Resources.Load(lang_name + "_text/event_text") as TextAsset;
        event_text = temp_txt.text.Split(new char[] { '\n' });
        Resources.UnloadAsset(temp_txt);
        temp_txt = Resources.Load(lang_name + "_text/gui_text") as TextAsset;
        gui_text = temp_txt.text.Split(new char[] { '\n' });
        Resources.UnloadAsset(temp_txt);
        temp_txt = Resources.Load(lang_name + "_text/system_text") as TextAsset;
        system_text = temp_txt.text.Split(new char[] { '\n' });
        Resources.UnloadAsset(temp_txt);
        temp_txt = Resources.Load(lang_name + "_text/other_text") as TextAsset;
        other_text = temp_txt.text.Split(new char[] { '\n' });
        Resources.UnloadAsset(temp_txt);
        temp_txt = Resources.Load(lang_name + "_text/credits_text") as TextAsset;
        credits_text = temp_txt.text;
        Resources.UnloadAsset(temp_txt);

        temp_language = language;

        // Raised only after a failed mod load, once the built-in texts are in place.
        if(strange_error!=-1)
            MessageManager.inst.Message(strange_error);
    }

}
