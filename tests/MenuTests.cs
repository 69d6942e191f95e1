using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;
using Xunit;

/// <summary>Menus, settings, messages and tooltips, music and the manual, on their screens as a scene wires them.</summary>
public class MenuTests
{
    /// <summary>
    /// Builds a T through Game.Screen with the given setup. When a parent is given, the button is
    /// moved under it so it belongs to that screen's hierarchy.
    /// </summary>
    static T Button<T>(Action<T> setup = null, Component parent = null) where T : MonoBehaviour
    {
        T button = Game.Screen(1, setup);
        if (parent) button.transform.SetParent(parent.transform);
        return button;
    }

    /// <summary>
    /// Clicks one new button per number, in the order given. Each is wired to the controller and
    /// parented under it, and the manual reads these numbers as its page and navigation codes.
    /// </summary>
    static void Press(MonoBehaviour controller, params int[] nums)
    {
        foreach (int num in nums)
            Engine.Click(Button<GenericButtonPressScript>(b => { b.controller = controller; b.num = num; }, controller).gameObject);
    }

    [Fact]
    public void DisclaimerGoesToTheMenuWhoseButtonsLoadTheirScenesAndCreditsReturnOnAKey()
    {
        Game.Start();
        new GameObject("camera").AddComponent<Camera>();
        Game.Screen<DisclamerScript>();
        // The disclaimer reaches scene 19 after 290 steps and the menu, scene 1, within 20 more.
        Game.Step(290);
        Assert.Equal(19, Game.Scene);
        Game.Step(20);
        Assert.Equal(1, Game.Scene);

        // A negative scene number gives the button a tooltip but no load, so the click below
        // leaves the menu on scene 1.
        var tipOnly = Button<SimpleSceneScwitch2>(b => b.scene = -(int)GameScene.Tutorial);
        Engine.Hover(tipOnly.gameObject);
        Assert.Equal("gui 830", PopUpWindowManager.inst.textMesh.text);
        Engine.Click(tipOnly.gameObject);
        Engine.Step();
        Assert.Equal(1, Game.Scene);
        var credits = Button<SimpleSceneScwitch2>(b => b.scene = (int)GameScene.Credits);
        Engine.Hover(credits.gameObject);
        Assert.Equal("gui 615", PopUpWindowManager.inst.textMesh.text);
        Engine.Click(credits.gameObject);
        Engine.Step();
        Assert.Equal(3, Game.Scene);
        // Loading the credits hides the tooltip that the hover opened.
        Assert.False(PopUpWindowManager.inst.is_visible);

        var screen = Game.Screen<CreditsScript>(setup: c => c.gameObject.AddComponent<TextMesh>());
        Assert.Equal(LanguageManager.inst.credits_text, screen.GetComponent<TextMesh>().text);
        // Counts loads from here on. Space and then Return both reach the credits, yet exactly one
        // load back to the menu is expected.
        int loads = 0;
        SceneManager.sceneLoaded += (s, m) => loads++;
        Input.PressKey(KeyCode.Space);
        Engine.Step();
        Input.PressKey(KeyCode.Return);
        Game.Step(3);
        Assert.Equal(1, Game.Scene);
        Assert.Equal(1, loads);

        Button<SceneSwitch>(k => { k.keyCode = KeyCode.N; k.scene = 4; });
        Engine.Step();
        Input.PressKey(KeyCode.N);
        Game.Step(2);
        Assert.Equal(4, Game.Scene);
    }

    /// <summary>
    /// Index order matters. ChangeAll clicks 0..4 and casts 5 to the sound settings, 6 is apply and
    /// 7 is the Escape key.
    /// </summary>
    static readonly List<Component> settings = new List<Component>();

    static void SettingsScreen()
    {
        // This runs on every load of scene 2, so the list is cleared to keep the indices pointing
        // at the current screen's objects.
        settings.Clear();
        settings.Add(Game.Screen<LanguageSwitchScript>());
        settings.Add(Game.Screen<ResolutionSettings>(setup: r => r.is_left = true));
        settings.Add(Game.Screen<ScreenModeSettings>());
        settings.Add(Game.Screen<SaveLoadTypeSwitchScript>(setup: s => s.is_left = false));
        settings.Add(Game.Screen<AfterPauseTypeSwitchScript>());
        // Both bars report to the same sound settings, and the noise bar is number 1.
        settings.Add(Game.Screen<SoundSettingsScript>(setup: s => { s.mus_bar.manager = s.noise_bar.manager = s; s.noise_bar.num = 1; }));
        settings.Add(Game.Screen<FinalSetScript>(setup: f => f.is_apply = true));
        settings.Add(Game.Screen<FinalSetScript>(setup: f => f.keyCode = KeyCode.Escape));
    }

    /// <summary>
    /// Clicks each of the five switches once, then drags both sound bars to mouseX at height 540.
    /// </summary>
    static void ChangeAll(float mouseX)
    {
        for (int i = 0; i < 5; i++) Engine.Click(settings[i].gameObject);
        Input.SetMousePosition(new Vector3(mouseX, 540, 0));
        var sound = (SoundSettingsScript)settings[5];
        Engine.Drag(sound.mus_bar.gameObject);
        Engine.Drag(sound.noise_bar.gameObject);
    }

    [Fact]
    public void SettingsCancelPutsTheOldValuesBackAndApplyStoresThemForTheNextStart()
    {
        Game.Start();
        GameObject camera = new GameObject("camera");
        camera.AddComponent<Camera>();
        // Kept across loads so that scene 2, and the return to scene 1, still have a camera for
        // the drags.
        UnityEngine.Object.DontDestroyOnLoad(camera);
        MessageManager.inst.ButtonPress();
        SceneManager.sceneLoaded += (s, m) => { if (s.buildIndex == 2) SettingsScreen(); };
        Game.Load(1);
        Engine.Click(Button<SettingsOpen>().gameObject);
        Engine.Step();
        Assert.Equal(2, Game.Scene);

        // x = 960 + 1.79 × 108 ≈ 1153.3, which the assertion below reads as a music volume of 0.5.
        ChangeAll(960 + 1.79f * 108);
        Assert.Equal("Russian", ((LanguageSwitchScript)settings[0]).text.text);
        Assert.Equal("1600x900", ((ResolutionSettings)settings[1]).text.text);
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("mus_v"), 3);
        // Escape cancels. The drag had already written 0.5 to mus_v, and cancel puts back 0.1 and
        // 1 along with every temp value.
        Input.PressKey(KeyCode.Escape);
        Game.Step(2);
        Assert.Equal(1, Game.Scene);
        Assert.Equal(0.1f, PlayerPrefs.GetFloat("mus_v"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("sound_v"));
        Assert.Equal(SystemLanguage.English, LanguageManager.inst.temp_language);
        Assert.Equal(AutoSaveType.No, SaveLoadManager.inst.tempAutoSave);
        Assert.False(GlobalScript.inst.temp_need_to_auto_start_after_pause);
        Assert.Equal(ResolutionManager.inst.current_res, ResolutionManager.inst.temp_res);

        Engine.Click(Button<SettingsOpen>().gameObject);
        Engine.Step();
        // x = 960 + 0.995 × 108 ≈ 1067.5. After the restart both sources play at Log10(1.25) ≈
        // 0.097.
        ChangeAll(960 + 0.995f * 108);
        // Apply shows message 7 and takes the chosen resolution at once: 1600x900, windowed.
        Engine.Click(settings[6].gameObject);
        Engine.Step();
        Assert.Equal(1, Game.Scene);
        Assert.Equal("gui 7", MessageManager.inst.textMesh.text);
        Assert.Equal((1600, 900, false), (Screen.width, Screen.height, Screen.fullScreen));

        // Only what apply stored survives the restart.
        Game.Restart();
        Assert.Equal(SystemLanguage.Russian, LanguageManager.inst.language);
        Assert.Equal(AutoSaveType.Week, SaveLoadManager.inst.autoSave);
        Assert.Equal((2, false), (ResolutionManager.inst.current_res, ResolutionManager.inst.current_mode));
        Assert.True(GlobalScript.inst.need_to_auto_start_after_pause);
        Assert.Equal(Mathf.Log10(1.25f), MusicController.inst.GetComponent<AudioSource>().volume, 3);
        Assert.Equal(Mathf.Log10(1.25f), NoiseController.inst.GetComponent<AudioSource>().volume, 3);
    }

    [Fact]
    public void MessagesQueueNumbersBeforeTextsWithoutDuplicatesAndLongOnesScroll()
    {
        Game.Start();
        MessageManager box = MessageManager.inst;
        box.Message("mod text");
        // The second 7 and the second "mod text" are dropped as duplicates, and numbered messages
        // come out before the queued text.
        box.Message(7);
        box.Message(7);
        box.Message(GUIText.steam_error);
        box.Message("mod text");
        var shown = new List<string>();
        // The box already shows a message before the first press, so the list records what each
        // press leaves open, ending with "closed".
        while (box.gameObject.activeSelf)
        {
            Engine.Click(Game.MessageButton);
            shown.Add(box.gameObject.activeSelf ? box.textMesh.text : "closed");
        }
        Assert.Equal(new[] { "gui 7", "gui 6", "mod text", "closed" }, shown);

        // Ninety words wrap to more than five lines, which turns the scroll on.
        box.Message(string.Join(" ", System.Linq.Enumerable.Repeat("word", 90)));
        Assert.True(box.ScrollSystem.activeSelf);
        Assert.True(box.textMesh.text.Split('\n').Length > 5);
        new GameObject("camera").AddComponent<Camera>();
        box.scrollScript.up.transform.position = new Vector3(0, 1, 0);
        box.scrollScript.down.transform.position = new Vector3(0, -1, 0);
        float top = box.textMesh.transform.localPosition.y;
        // Up sits at y 1 and down at y -1, with the mouse between them at y 0. The drag leaves
        // k_now at 0 and still moves the text above where it started.
        Input.SetMousePosition(new Vector3(960, 0, 0));
        Engine.Drag(box.scrollScript.gameObject);
        Assert.Equal(0f, box.scrollScript.k_now);
        Assert.True(box.textMesh.transform.localPosition.y > top);

        PopUpWindowManager.inst.Show(GUIText.restart_the_game);
        Assert.Equal("gui 7", PopUpWindowManager.inst.textMesh.text);
        // Loading a scene hides a pop-up that is still open.
        Game.Load(1);
        Assert.False(PopUpWindowManager.inst.gameObject.activeSelf);
    }

    [Fact]
    public void MusicGoesOnInOrderRepeatAndPauseAndThePanelKeepsTheChoice()
    {
        Game.Start();
        MusicController music = MusicController.inst;
        // Seven one-second clips against five panel rows. The 65-step waits are how long the test
        // lets a track run.
        music.clips = new AudioClip[7];
        music.track_names = new int[7];
        for (int i = 0; i < 7; i++) music.clips[i] = new AudioClip { length = 1f };
        var panel = Game.Screen<LocalMusicController>(5, p =>
        {
            for (int i = 0; i < 5; i++)
            {
                p.tracks_sc[i].controller = p;
                Game.Wire(p.tracks_sc[i]);
                p.tracks_sc[i].num = i;
                p.tracks_sc[i].first_t.gameObject.AddComponent<MeshRenderer>();
            }
        });
        void Button(int num) => Engine.Click(Button<MusicButton>(b => { b.num = num; b.controller = panel; }, panel).gameObject);
        Button(7);
        Game.Step(65);
        Assert.Equal(2, music.now_playing);
        Assert.True(panel.tracks_sc[2].now_playing);
        Button(1);
        Assert.False(panel.tracks[2].activeSelf);
        Engine.Click(panel.tracks_sc[1].gameObject);
        Assert.Equal(6, music.now_playing);
        Game.Step(65);
        Assert.Equal(0, music.now_playing);
        Button(6);
        Engine.Step();
        Button(4);
        Game.Step(130);
        Assert.Equal(6, music.now_playing);
        Button(3);
        Button(8);
        Game.Step(65);
        Assert.Equal(6, music.now_playing);
        Button(9);
        Assert.False(panel.random.active);

        // The restart reads back repeat and random order, so the buttons above must have stored
        // both as on.
        Game.Restart();
        Assert.True(MusicController.inst.repeat && MusicController.inst.random_order);
    }

    [Fact]
    public void ManualOpensOnItsPageMovesBetweenPagesAndClosesBackToItsScene()
    {
        Game.Start();
        ManualController manual = null;
        // Registered before the loads so the manual screen is built whenever scene 20 loads.
        SceneManager.sceneLoaded += (s, m) =>
        {
            if (s.buildIndex == 20) manual = Game.Screen<ManualController>(8, c =>
            {
                c.max_length = 4f;
                // 33 video slots against 32 sprites.
                c.vclips = new VideoClip[33];
                c.vsprites = new Sprite[32];
                for (int i = 0; i < 32; i++) c.vsprites[i] = new Sprite();
                Game.Wire(c.scrollScript);
            });
        };
        Game.Load(5);
        SimpleSceneScwitch2 open = Button<SimpleSceneScwitch2>(b => b.scene = (int)GameScene.Manual);
        // ManualOpen on the same object chooses where the manual opens. Section 3, subsection 2
        // gives text 1280.
        ManualOpen page = open.gameObject.AddComponent<ManualOpen>();
        (page.section, page.subsection) = (3, 2);
        Engine.Click(open.gameObject);
        Engine.Step();
        Assert.Equal(20, Game.Scene);
        Assert.Equal("system 1214", manual.contents[0].text);
        Assert.Equal("system 1280", manual.textMesh.text);
        Press(manual, 104, 12, 104);
        Assert.Equal("system 1288", manual.textMesh.text);
        Press(manual, 100, 0);
        Assert.Equal("system 1310", manual.textMesh.text);
        Press(manual, 1, 15, 3, 3, 3, 3, 4);
        Assert.Same(manual.vsprites[7], manual.spriteRenderer.sprite);
        // Button 2 closes the manual back to scene 5, the scene it was opened from.
        Press(manual, 2);
        Engine.Step();
        Assert.Equal(5, Game.Scene);

        // OpenManual(1) makes Escape return to scene 1 instead.
        ManualController.OpenManual(1);
        Input.PressKey(KeyCode.Escape);
        Game.Step(2);
        Assert.Equal(1, Game.Scene);
    }
}
