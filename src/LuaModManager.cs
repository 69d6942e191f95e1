/*
 * Loads a mod folder's Lua scripts through MoonSharp and turns their global functions into typed
 * calls for the game. ModVoids runs five load steps in order: type registration, start data,
 * events, modifiers and endings. Events, modifiers and endings each keep a Script in a static
 * field, and the function handles fetched at load time are called later by the Mod... wrappers on
 * that same Script, so Lua globals persist between calls. Every script first gets the globals from
 * SetScriptConstants: numeric constants, live game objects and C# callbacks that read or change
 * money, support, admin, agents and unity. Most query wrappers return -1 or false without touching
 * Lua while modIsTurnedOn is false.
 */
using System.Collections.Generic;
using UnityEngine;
using MoonSharp.Interpreter;
using System.IO;
using MoonSharp.Interpreter.Interop;
using System;
using MoonSharp.Interpreter.Loaders;

public static class LuaModManager
{
    /// <summary>
    /// Read once when the class is first used, so GlobalScript.inst must exist by then;
    /// SetScriptConstants reads through this reference, while the helper callbacks at the end
    /// re-read GlobalScript.inst on each call.
    /// </summary>
    static GlobalScript global1 = GlobalScript.inst;
    /// <summary>
    /// Gate checked by the call wrappers; nothing in this class sets it, so loading a folder does
    /// not by itself let the wrappers reach Lua.
    /// </summary>
    public static bool modIsTurnedOn = false;
    /// <summary>
    /// Assigned only after all five load steps have run, whether or not any of them failed.
    /// </summary>
    public static string folder_here;

    #region Event Типы
    /// <summary>
    /// Handles to global functions of Events.lua, filled by ModGetEvents and always called on
    /// script2; they stay null until that step runs.
    /// </summary>
    private static DynValue luaEventTypeFunction;
    private static DynValue luaEventReqFunction;
    private static DynValue luaEventTextFunction;
    private static DynValue luaEventAnswFunction;
    private static DynValue luaEventResFunction;

    /// <summary>
    /// Handles into Endings.lua, filled by ModLoadEndings and called on EndingScript.
    /// </summary>
    private static DynValue luaEndingNumFunction;
    private static DynValue luaEndingTextFunction;

    /// <summary>
    /// Created once with the class and reused, so loading again adds to the same Lua state instead
    /// of starting clean.
    /// </summary>
    private static Script script2 = new Script();
    private static Script EndingScript = new Script();
    #endregion

    #region Модификаторы
    /// <summary>
    /// Handles into Modifies.lua, filled by ModModifiesInfo and called on script_modifies.
    /// </summary>
    private static DynValue luaModifiesDescFunction;
    private static DynValue luaModifiesPlaceFunction;
    private static DynValue luaModifiesInfluenceFunction;

    private static Script script_modifies = new Script();
    #endregion

    public static string mod_folder = null;

    /// <summary>
    /// Each step sits in its own try block, so a failing step shows its own message number and the
    /// later steps still run. ModInitialization goes first because it registers the types the other
    /// steps hand to Lua as userdata.
    /// </summary>
    public static void ModVoids(string folder)
    {
        try
        {
            ModInitialization(folder);
        }
        catch
        {
            MessageManager.inst.Message(1617);
        }
        try
        {
            ModStartInfo(folder);
        }
        catch
        {
            MessageManager.inst.Message(1618);
        }
        try
        {
            ModGetEvents(folder);
        }
        catch
        {
            MessageManager.inst.Message(1619);
        }
        try
        {
            ModModifiesInfo(folder);
        }
        catch
        {
            MessageManager.inst.Message(1620);
        }
        try
        {
            ModLoadEndings(folder);
        }
        catch
        {
            MessageManager.inst.Message(1621);
        }
        folder_here = folder;
    }

    #region Мод - Описание
    // 1 - Правила и кол-во фракций
    private static void ModStartInfo(string folder)
    {
        // A local Script: StartData.lua is needed only for these two calls, so its Lua state is
        // dropped when the method returns.
        Script script1 = new Script();

        SetScriptConstants(ref script1);

        // The ? in the module path is replaced by the required name, so require "x" in a mod
        // script loads x.lua from the mod folder.
        script1.Options.ScriptLoader = new FileSystemScriptLoader();
        ((ScriptLoaderBase)script1.Options.ScriptLoader).ModulePaths = new string[] { string.Format("{0}{1}?.lua", folder, System.IO.Path.DirectorySeparatorChar) };

        Debug.Log(string.Format("{0}{1}StartData.lua", folder, System.IO.Path.DirectorySeparatorChar));
        script1.DoFile(string.Format("{0}{1}StartData.lua", folder, System.IO.Path.DirectorySeparatorChar), null, null);

        DynValue set_rules = script1.Globals.Get("SetRules");
        // SetRules and then SetStates are each called with the single argument 4; if either global
        // is missing, Call throws and ModVoids reports message 1618.
        script1.Call(set_rules, new object[] { 4 });

        set_rules = script1.Globals.Get("SetStates");
        script1.Call(set_rules, new object[] { 4 });
    }
    #endregion

    // 2 - Инициализация
    public static void ModGetEvents(string folder)
    {
        // Wraps the live global1.ans object, so Events.lua fills its answer and text_num arrays in
        // place; ModGetAnsw then reads those same arrays.
        DynValue answers = UserData.Create(global1.ans);

        script2.Globals.Set("answers", answers);

        // answers is set before the constants; SetScriptConstants does not use that name, so it
        // survives.
        SetScriptConstants(ref script2);
        
        script2.Options.ScriptLoader                = new FileSystemScriptLoader();
        ((ScriptLoaderBase)script2.Options.ScriptLoader).ModulePaths = new string[] { string.Format("{0}{1}?.lua", folder, System.IO.Path.DirectorySeparatorChar) };

        // Running the file executes its top-level code once and leaves its functions defined in
        // script2 for the later calls.
        script2.DoFile(string.Format("{0}{1}Events.lua", folder, System.IO.Path.DirectorySeparatorChar), null, null);

        luaEventTypeFunction = script2.Globals.Get("GetEventType");
        luaEventReqFunction = script2.Globals.Get("GetEvent");
        luaEventTextFunction = script2.Globals.Get("GetEventText");
        luaEventAnswFunction = script2.Globals.Get("GetEventAnswers");
        luaEventResFunction = script2.Globals.Get("GetEventResultAndProcessIt");
    }

    /// <summary>
    /// Same loading pattern as ModGetEvents, into EndingScript with Endings.lua.
    /// </summary>
    public static void ModLoadEndings(string folder)
    {
        SetScriptConstants(ref EndingScript);

        EndingScript.Options.ScriptLoader = new FileSystemScriptLoader();
        ((ScriptLoaderBase)EndingScript.Options.ScriptLoader).ModulePaths = new string[] { string.Format("{0}{1}?.lua", folder, System.IO.Path.DirectorySeparatorChar) };

        EndingScript.DoFile(string.Format("{0}{1}Endings.lua", folder, System.IO.Path.DirectorySeparatorChar), null, null);

        luaEndingNumFunction = EndingScript.Globals.Get("GetEndingNum");
        luaEndingTextFunction = EndingScript.Globals.Get("GetEndingText");
    }

    /// <summary>
    /// GetEndingNum must return at least two values; a negative first value means no ending. Note
    /// the swapped order when passing them on: a Lua result of (2, 5) calls
    /// GameUtils.ToEnding(gameState, 5, 2).
    /// </summary>
    public static void ModGetEndingNum()
    {
        if (modIsTurnedOn)
        {
            DynValue[] items = EndingScript.Call(luaEndingNumFunction).Tuple;
            if ((int)items[0].Number >= 0)
            {
                GameUtils.ToEnding(global1.gameState, (int)items[1].Number, (int)items[0].Number);
            }
        }
    }

    /// <summary>
    /// Runs whether or not modIsTurnedOn is set, so EndingScript must already be loaded.
    /// GetEndingText returns a boolean then three blocks of n numbers, n being endingTitles.Length;
    /// with n = 3, titles come from items 1–3, text from 4–6 and names from 7–9, so ten values are
    /// needed. endingText and endingNames must be at least n long, and their elements are written
    /// in place.
    /// </summary>
    public static void ModGetEndingText(ref int[] endingTitles, ref int[] endingText, ref int[] endingNames, int ending_num, ref bool can_select)
    {
        DynValue[] items = EndingScript.Call(luaEndingTextFunction, new object[] { ending_num }).Tuple;
        can_select = items[0].Boolean;
        for (int i = 0; i < endingTitles.Length; i++)
        {
            endingTitles[i] = (int)items[i + 1].Number;
            endingText[i] = (int)items[i + 1 + endingTitles.Length].Number;
            endingNames[i] = (int)items[i + 1 + endingTitles.Length * 2].Number;
        }
    }

    // Встановлюємо значення констант
    public static void SetScriptConstants(ref Script script1)
    {
        // Several groups restart at 0, so the same number means different things depending on
        // which argument it is passed as; fascist, news, politic, weapon and lowerClass are all 0.
        script1.Globals.Set("fascist", DynValue.NewNumber(0));
        script1.Globals.Set("conservative", DynValue.NewNumber(1));
        script1.Globals.Set("liberal", DynValue.NewNumber(2));
        script1.Globals.Set("socDem", DynValue.NewNumber(3));
        script1.Globals.Set("socialist", DynValue.NewNumber(4));
        script1.Globals.Set("nationalist", DynValue.NewNumber(5));
        script1.Globals.Set("communist", DynValue.NewNumber(6));

        // Stored as a number, so this is a snapshot; a later change to gameState.party is seen by
        // Lua only after the constants are set again.
        script1.Globals.Set("player", DynValue.NewNumber((int)global1.gameState.party));

        script1.Globals.Set("news", DynValue.NewNumber(0));
        script1.Globals.Set("event", DynValue.NewNumber(1));
        script1.Globals.Set("dialog", DynValue.NewNumber(2));

        script1.Globals.Set("politic", DynValue.NewNumber(0));
        script1.Globals.Set("population", DynValue.NewNumber(1));
        script1.Globals.Set("economy", DynValue.NewNumber(2));
        script1.Globals.Set("party", DynValue.NewNumber(3));

        script1.Globals.Set("weapon", DynValue.NewNumber(0));
        script1.Globals.Set("roads", DynValue.NewNumber(1));
        script1.Globals.Set("boards", DynValue.NewNumber(2));
        script1.Globals.Set("pensions", DynValue.NewNumber(3));
        script1.Globals.Set("pollution", DynValue.NewNumber(4));
        script1.Globals.Set("labor", DynValue.NewNumber(5));
        script1.Globals.Set("justice", DynValue.NewNumber(6));
        script1.Globals.Set("prisons", DynValue.NewNumber(7));
        script1.Globals.Set("alcohol", DynValue.NewNumber(8));
        script1.Globals.Set("smoke", DynValue.NewNumber(9));
        script1.Globals.Set("drugs", DynValue.NewNumber(10));
        script1.Globals.Set("militia", DynValue.NewNumber(11));
        script1.Globals.Set("specialServices", DynValue.NewNumber(12));
        script1.Globals.Set("education", DynValue.NewNumber(13));
        script1.Globals.Set("medicine", DynValue.NewNumber(14));
        script1.Globals.Set("religion", DynValue.NewNumber(15));
        script1.Globals.Set("abortion", DynValue.NewNumber(16));
        script1.Globals.Set("economy", DynValue.NewNumber(17));
        script1.Globals.Set("elections", DynValue.NewNumber(18));
        script1.Globals.Set("government", DynValue.NewNumber(19));
        script1.Globals.Set("yungs", DynValue.NewNumber(20));
        script1.Globals.Set("language", DynValue.NewNumber(21));
        script1.Globals.Set("gambling", DynValue.NewNumber(22));
        script1.Globals.Set("demography", DynValue.NewNumber(23));
        script1.Globals.Set("citizenship", DynValue.NewNumber(24));
        script1.Globals.Set("publicTransport", DynValue.NewNumber(25));
        script1.Globals.Set("inheritence", DynValue.NewNumber(26));
        script1.Globals.Set("incomeTax", DynValue.NewNumber(27));
        script1.Globals.Set("landTax", DynValue.NewNumber(28));
        script1.Globals.Set("utilites", DynValue.NewNumber(29));
        script1.Globals.Set("vat", DynValue.NewNumber(30));
        script1.Globals.Set("stateStruct", DynValue.NewNumber(31));
        script1.Globals.Set("socialBenefits", DynValue.NewNumber(32));
        script1.Globals.Set("persentage", DynValue.NewNumber(33));

        script1.Globals.Set("lowerClass", DynValue.NewNumber(0));
        script1.Globals.Set("mediumClass", DynValue.NewNumber(1));
        script1.Globals.Set("hightClass", DynValue.NewNumber(2));

        // Regions and Parties are built new on each call around the current gameState; rules and
        // states wrap the live objects, so Lua writes to their fields change the game directly.
        // Their types are registered in ModInitialization.
        script1.Globals["Regions"] = (new Regions(global1.gameState));
        script1.Globals["Parties"] = (new Parties((int)global1.gameState.party, global1.gameState));

        script1.Globals.Set("rules", UserData.Create(global1.gameRules));
        script1.Globals.Set("states", UserData.Create(global1.gameState));

        // Lua calls Console(text) and the string goes through LuaPrint to MessageManager.
        script1.Globals["Console"] = (Action<string>)LuaPrint;

        script1.Globals["GetMoney"] = (Func<int, int>)GetMoney;
        script1.Globals["AddMoney"] = (Action<int, int>)AddMoney;
        script1.Globals["SubMoney"] = (Action<int, int>)SubMoney;

        // The delegate cast picks the three-argument GetPopularity of the two overloads.
        script1.Globals["GetPopularity"] = (Func<int, int, int, int>)GetPopularity;
        script1.Globals["AddPopularity"] = (Action<int, int, int, int>)AddPopularity;
        script1.Globals["SubPopularity"] = (Action<int, int, int, int>)SubPopularity;

        script1.Globals["GetAdmin"] = (Func<int, int>)GetAdmin;
        script1.Globals["AddAdmin"] = (Action<int, int>)AddAdmin;
        script1.Globals["SubAdmin"] = (Action<int, int>)SubAdmin;

        script1.Globals["GetAgent"] = (Func<int>)GetAgent;
        script1.Globals["AddAgents"] = (Action<int>)AddAgents;
        script1.Globals["SubAgents"] = (Action<int>)SubAgents;

        script1.Globals["GetUnity"] = (Func<int, int>)GetUnity;
        script1.Globals["AddUnity"] = (Action<int, int>)AddUnity;
        script1.Globals["SubUnity"] = (Action<int, int>)SubUnity;

        script1.Globals["GetAgression"] = (Func<int, int>)GetAgression;
        // Same Lua name as the three-argument GetPopularity above, so this later assignment
        // picks the version by argument count: three arguments or one.
        script1.Globals["GetPopularity"] = DynValue.NewCallback((ctx, args) => DynValue.NewNumber(args.Count >= 3
            ? GetPopularity((int)args[0].Number, (int)args[1].Number, (int)args[2].Number)
            : GetPopularity((int)args[0].Number)));

    }

    static void LuaPrint(string text)
    {
        MessageManager.inst.Message(text);
    }

    /// <summary>
    /// Lua numbers are doubles and the (int) cast truncates toward zero, so a returned 2.9 becomes
    /// 2; the other wrappers convert the same way.
    /// </summary>
    public static int ModGetType(int event_number)
    {
        if(modIsTurnedOn)
        return ((int)script2.Call(luaEventTypeFunction, new object[] { event_number }).Number);

        return -1;
    }

    /// <summary>
    /// GetEvent is called without arguments.
    /// </summary>
    public static int ModGetReq()
    {
        if (modIsTurnedOn)
        return ((int)script2.Call(luaEventReqFunction).Number);

        return -1;
    }

    /// <summary>
    /// event_name is set to -1 first so the out parameter is assigned on every path. GetEventText
    /// must return two values: the text number, then the name number.
    /// </summary>
    public static int ModGetText(int event_number, out int event_name)
    {
        event_name = -1;
        if (modIsTurnedOn)
        {
            DynValue[] items = script2.Call(luaEventTextFunction, new object[] { event_number }).Tuple;
            event_name = (int)items[1].Number;
            return ((int)items[0].Number);
        }
        return -1;
    }

    public static void ModGetAnsw(int event_number, out int[] answers, out int[] opis, out bool done)
    {
        // Clears every slot to -1 before the Lua call, even with the mod off, so slots that
        // GetEventAnswers leaves alone read as -1. text_num must be at least as long as answer.
        for (int i = 0; i < global1.ans.answer.Length; i++)
        {
            global1.ans.answer[i] = -1;
            global1.ans.text_num[i] = -1;
        }

        if(modIsTurnedOn)
        done = (bool)script2.Call(luaEventAnswFunction, new object[] { event_number }).Boolean;
        else
        done = false;

        // These are the arrays held by global1.ans itself, so the caller sees any later writes to
        // them.
        answers = global1.ans.answer;
        opis = global1.ans.text_num;
    }

    /// <summary>
    /// Passes the chosen answer with the event number; the Lua function both applies and returns
    /// the result, so calling it twice applies it twice.
    /// </summary>
    public static int ModGetRes(int event_number, int answer)
    {
        if (modIsTurnedOn)
        return ((int)script2.Call(luaEventResFunction, new object[] { event_number, answer }).Number);

        return -1;
    }

    // переводим типы Луа
    public static void ModInitialization(string folder)
    {
        // Makes these C# types usable as Lua userdata; the game objects given to Lua through
        // UserData.Create, the Globals assignments and the callback signatures belong to these
        // types.
        UserData.RegisterType<int>(InteropAccessMode.Default, null);
        UserData.RegisterType<int[]>(InteropAccessMode.Default, null);
        UserData.RegisterType<bool>(InteropAccessMode.Default, null);
        UserData.RegisterType<bool[]>(InteropAccessMode.Default, null);
        UserData.RegisterType<string>(InteropAccessMode.Default, null);
        UserData.RegisterType<string[]>(InteropAccessMode.Default, null);
        UserData.RegisterType<DateTime>(InteropAccessMode.Default, null);
        UserData.RegisterType<IntArray>(InteropAccessMode.Default, null);

        UserData.RegisterType<Law>(InteropAccessMode.Default, null);
        UserData.RegisterType<Law[]>(InteropAccessMode.Default, null);
        UserData.RegisterType<GameRules>(InteropAccessMode.Default, null);

        UserData.RegisterType<GameState>(InteropAccessMode.Default, null);
        UserData.RegisterType<Region>(InteropAccessMode.Default, null);
        UserData.RegisterType<ThisParty>(InteropAccessMode.Default, null);
        UserData.RegisterType<Faction>(InteropAccessMode.Default, null);
        UserData.RegisterType<Minister>(InteropAccessMode.Default, null);
        UserData.RegisterType<Foreigner>(InteropAccessMode.Default, null);

        UserData.RegisterType<Region[]>(InteropAccessMode.Default, null);
        UserData.RegisterType<ThisParty[]>(InteropAccessMode.Default, null);
        UserData.RegisterType<Faction[]>(InteropAccessMode.Default, null);
        UserData.RegisterType<Minister[]>(InteropAccessMode.Default, null);
        UserData.RegisterType<Foreigner[]>(InteropAccessMode.Default, null);
        
        UserData.RegisterType<Answer>(InteropAccessMode.Default, null);

        UserData.RegisterType<PopulationModel>(InteropAccessMode.Default, null);
        UserData.RegisterType<RegionModel>(InteropAccessMode.Default, null);
        UserData.RegisterType<Regions>(InteropAccessMode.Default, null);

        UserData.RegisterType<Party>(InteropAccessMode.Default, null);
        UserData.RegisterType<PartyModel>(InteropAccessMode.Default, null);
        UserData.RegisterType<Parties>(InteropAccessMode.Default, null);

        // Passes the folder to LanguageManager.inst.ModGetText.
        LanguageManager.inst.ModGetText(folder);

        // Reached only if every registration succeeds; if one throws, ModVoids catches it and
        // achievements stay as they were.
        GlobalScript.inst.gameState.can_get_achivments = false;
    }

    public static void ModModifiesInfo(string folder)
    {

        // Same loading pattern as ModGetEvents, into script_modifies with Modifies.lua.
        SetScriptConstants(ref script_modifies);
        
        script_modifies.Options.ScriptLoader                = new FileSystemScriptLoader();
        ((ScriptLoaderBase)script_modifies.Options.ScriptLoader).ModulePaths = new string[] { string.Format("{0}{1}?.lua", folder, System.IO.Path.DirectorySeparatorChar) };

        script_modifies.DoFile(string.Format("{0}{1}Modifies.lua", folder, System.IO.Path.DirectorySeparatorChar), null, null);

        luaModifiesDescFunction = script_modifies.Globals.Get("SetModifiesDesc");
        luaModifiesPlaceFunction = script_modifies.Globals.Get("SetModifiesPlace");
        luaModifiesInfluenceFunction = script_modifies.Globals.Get("SetModifiesInfluence");
    }

    /// <summary>
    /// SetModifiesDesc returns two numbers; name true selects the first, false the second.
    /// </summary>
    public static int ModModifiesText(int num, bool name)
    {
        if (modIsTurnedOn)
        {
            var items = script_modifies.Call(luaModifiesDescFunction, new object[] { num }).Tuple;
            if (name)
                return (int)items[0].Number;
            else
                return (int)items[1].Number;
        }

        return -1;
    }

    public static int ModModifiesPlace(int num)
    {
        if (modIsTurnedOn)
            return (int)script_modifies.Call(luaModifiesPlaceFunction, new object[] { num }).Number;

        return -1;
    }

    /// <summary>
    /// Called only for its side effects, which go through the helper callbacks and the live state
    /// objects; any return value is dropped.
    /// </summary>
    public static void ModModifiesInfluence()
    {
        if (modIsTurnedOn)
            script_modifies.Call(luaModifiesInfluenceFunction);
    }
    #region Доп функции для модификаторов
    /// <summary>
    /// Callbacks given to Lua by SetScriptConstants. Each reads GlobalScript.inst at call time,
    /// indexes come straight from Lua, and an out-of-range index throws inside the call. The Sub
    /// methods subtract with no floor, so money 10 minus 25 leaves -15.
    /// </summary>
    public static int GetMoney(int party) { return GlobalScript.inst.gameState.parties[party].money; }
    public static void AddMoney(int party, int value) { GlobalScript.inst.gameState.parties[party].money += value; }
    public static void SubMoney(int party, int value) { GlobalScript.inst.gameState.parties[party].money -= value; }

    /// <summary>
    /// Reads support_read directly, while AddPopularity and SubPopularity change support through
    /// the Add and Remove methods of the same class_support entry.
    /// </summary>
    public static int GetPopularity(int region, int class_type, int party)
    {
        return GlobalScript.inst.gameState.regions[region].class_support[class_type].support_read[party];
    }
    public static void AddPopularity(int region, int class_type, int party, int value) { GlobalScript.inst.gameState.regions[region].class_support[class_type].Add(party, value); }
    public static void SubPopularity(int region, int class_type, int party, int value) { GlobalScript.inst.gameState.regions[region].class_support[class_type].Remove(party, value); }

    public static int GetAdmin(int party) { return GlobalScript.inst.gameState.parties[party].admin; }
    public static void AddAdmin(int party, int value) { GlobalScript.inst.gameState.parties[party].admin += value; }
    public static void SubAdmin(int party, int value) { GlobalScript.inst.gameState.parties[party].admin -= value; }

    /// <summary>
    /// Agents are a single value in somethings at the VariablesType.agent index, not a per-party
    /// value, so these take no party argument.
    /// </summary>
    public static int GetAgent() { return GlobalScript.inst.gameState.somethings[(int)VariablesType.agent]; }
    public static void AddAgents(int value) { GlobalScript.inst.gameState.somethings[(int)VariablesType.agent] += value; }
    public static void SubAgents(int value) { GlobalScript.inst.gameState.somethings[(int)VariablesType.agent] -= value; }

    /// <summary>
    /// Unity is element 0 of the party's data array.
    /// </summary>
    public static int GetUnity(int party) { return GlobalScript.inst.gameState.parties[party].data[0]; }
    public static void AddUnity(int party, int value) { GlobalScript.inst.gameState.parties[party].data[0] += value; }
    public static void SubUnity(int party, int value) { GlobalScript.inst.gameState.parties[party].data[0] -= value; }

    /// <summary>
    /// Lua reaches this one-argument overload only through the argument-count callback in
    /// SetScriptConstants.
    /// </summary>
    public static int GetPopularity(int class_index) { return GlobalScript.inst.gameState.our_popularity[class_index]; }
    public static int GetAgression(int class_index) { return GlobalScript.inst.gameState.agression[class_index]; }

    #endregion
}
