using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartBootsTheServicesAndOpensTheDisclaimerWithMessage6WhenSteamIsOff()
    {
        Game.Start();
        // Start ends on build index 19 whether Steam runs or not; only the message box tells the
        // two apart.
        Assert.Equal(19, SceneManager.GetActiveScene().buildIndex);
        Assert.False(GlobalScript.inst.is_Steam);
        Assert.True(MessageManager.inst.gameObject.activeSelf);
        Assert.Equal("gui 6", MessageManager.inst.textMesh.text);
        Assert.Equal("en", PlayerPrefs.GetString("language"));
        Assert.Equal(-1, ModManager.inst.loadedMod);
        Engine.Click(Game.MessageButton);
        Assert.False(MessageManager.inst.gameObject.activeSelf);
    }

    [Fact]
    public void AButtonsHoverSoundsAreTheStartsClips()
    {
        Game.Start();
        GameObject button = new GameObject("button");
        button.AddComponent<SimpleSoundScript>();
        Assert.Equal("", Game.Errors(() =>
        {
            Engine.Hover(button);
            Engine.Leave(button);
            // Three steps let the hover and leave sounds run; Errors returns an empty string only
            // when nothing failed meanwhile.
            for (int i = 0; i < 3; i++) Engine.Step();
        }));
    }

    [Fact]
    public void WithSteamRunningNoMessageIsShown()
    {
        string folder = Game.NewFolder();
        Environment.SetEnvironmentVariable("STEAM_STANDIN", Path.Combine(folder, "steam"));
        Directory.CreateDirectory(Path.Combine(folder, "steam"));
        Host.Boot();
        // Cleared right after booting so that later tests in the same process start with Steam
        // off.
        Environment.SetEnvironmentVariable("STEAM_STANDIN", null);
        Assert.Equal(19, SceneManager.GetActiveScene().buildIndex);
        Assert.True(GlobalScript.inst.is_Steam);
        Assert.False(MessageManager.inst.gameObject.activeSelf);
    }

    [Fact]
    public void ASecondStartFindsTheSettingsTheFirstStored()
    {
        Game.Start();
        PlayerPrefs.SetString("language", "ru");
        PlayerPrefs.SetInt("autosave", 2);
        PlayerPrefs.SetInt("autostart", 1);
        // PlayerPrefs outlive the restart, so the second start must read these three settings
        // back.
        Game.Restart();
        Assert.Equal(SystemLanguage.Russian, LanguageManager.inst.language);
        Assert.Equal("ru gui 6", MessageManager.inst.textMesh.text);
        Assert.Equal((AutoSaveType)2, SaveLoadManager.inst.autoSave);
        Assert.True(GlobalScript.inst.need_to_auto_start_after_pause);
    }
}
