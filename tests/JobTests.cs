/*
 * Checks the game end to end. Each test opens a level with Program.Open, types commands through
 * Program.Command, and asserts on printed lines, sprite names, colours and Engine state. The
 * constructor sends Console output to a StringWriter, and xUnit builds a new instance per test, so
 * each test reads only its own output. Open resets the shared static level state. Click both
 * drives a press and checks the grey-then-white colour change.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each thing the game does, through the levels and typed commands of the example.
/// </summary>
public class JobTests
{
    readonly StringWriter output = new StringWriter();

    public JobTests()
    {
        Console.SetOut(output);
    }

    string[] Lines()
    {
        // Splits on newlines and trims each entry, which also drops a trailing carriage return,
        // and leaves out empty lines.
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    }

    static Color ColorOf(GameObject go)
    {
        return go.GetComponent<SpriteRenderer>().color;
    }

    static string SpriteOf(string name)
    {
        return GameObject.Find(name).GetComponent<SpriteRenderer>().sprite.name;
    }

    /// <summary>
    /// The horn screen's background and vehicle sprites.
    /// </summary>
    static (string, string) Scene()
    {
        return (SpriteOf("Background"), SpriteOf("SimulatorObject"));
    }

    /// <summary>
    /// Presses and releases the button, which is grey while held and white after.
    /// </summary>
    static void Click(string button)
    {
        // The button is looked up before the press because a release that loads a level clears
        // Engine.objects, and Find would no longer see it. The held reference still shows its
        // colour.
        GameObject go = GameObject.Find(button);
        Program.Command("down " + button);
        Assert.Equal(Color.gray, ColorOf(go));
        Program.Command("up " + button);
        Assert.Equal(Color.white, ColorOf(go));
    }

    [Fact]
    public void PlayGreysTheButtonThenLoadsLevelOne()
    {
        Program.Open(0);
        Click("Button_play");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(new[] { "level 0", "Button_play", "level 1" }, Lines());
    }

    [Fact]
    public void ExitGreysTheButtonThenQuits()
    {
        Program.Open(0);
        Click("Button_exit");
        Assert.True(Engine.quit);
        Assert.Equal("quit", Lines()[^1]);
    }

    [Fact]
    public void RateGreysTheButtonThenOpensTheStorePage()
    {
        Program.Open(0);
        Click("Button_rate");
        Assert.StartsWith("open https://play.google.com/store/apps/details?id=", Lines()[^1]);
        Assert.False(Engine.quit);
        // Pressing play and releasing over rate must still return play to white.
        Program.Command("down Button_play");
        Program.Command("up Button_rate");
        Assert.Equal(Color.white, ColorOf(GameObject.Find("Button_play")));
    }

    [Fact]
    public void EscapeLeavesLevelOneForTheMenuAndQuitsElsewhere()
    {
        Program.Open(1);
        // From level 1, escape returns to the menu instead of quitting. Escape on the menu then
        // quits, and so does escape on level 2.
        Program.Command("escape");
        Assert.Equal(0, Application.loadedLevel);
        Assert.False(Engine.quit);
        Program.Command("escape");
        Assert.True(Engine.quit);
        Program.Open(2);
        Program.Command("escape");
        Assert.True(Engine.quit);
        Assert.Equal(new[] { "level 1", "level 0", "quit", "level 2", "quit" }, Lines());
    }

    [Fact]
    public void HornScreenArrowsStepTheScenesWithWrap()
    {
        Program.Open(1);
        GameObject vehicle = GameObject.Find("SimulatorObject");
        Click("ArrowLeft");
        // Left from the first scene wraps to the last, giving backsim2 with sim_3.
        Assert.Equal(("backsim2", "sim_3"), Scene());
        Program.Command("down ArrowRight");
        Assert.Equal(("backsim0", "sim_0"), Scene());
        Program.Command("down ArrowRight");
        Assert.Equal(("backsim1", "sim_1"), Scene());
        Program.Command("down ArrowRight");
        // In the third scene the background shows sim_2 and the vehicle object is hidden.
        Assert.Equal("sim_2", SpriteOf("Background"));
        Assert.False(vehicle.activeSelf);
        Program.Command("down ArrowLeft");
        Assert.Equal(("backsim1", "sim_1"), Scene());
        // The horn screen's background has no collider, and the pointer at (0, 0) is on no button.
        // This is a release away from every button, and it must still whiten the held arrow.
        Program.Command("up Background");
        Assert.Equal(Color.white, ColorOf(GameObject.Find("ArrowLeft")));
    }

    [Fact]
    public void HornPlaysTheClipOfEachScene()
    {
        Assert.Equal(new[] { "backsim0", "play hornsoundthree", "backsim1", "play hornsoundtwo",
            "sim_2", "play hornsoundone", "backsim2", "play hornsoundtwo" }, PressInEachScene("Horn"));
    }

    [Fact]
    public void BrakePlaysTheClipOfEachScene()
    {
        Assert.Equal(new[] { "backsim0", "play cranesoundfour", "backsim1", "play cranesoundtwo",
            "sim_2", "play cranesoundthree", "backsim2", "play cranesoundone" }, PressInEachScene("Break"));
    }

    /// <summary>
    /// Presses the button in scenes 0 to 3 and returns what that printed.
    /// </summary>
    string[] PressInEachScene(string button)
    {
        Program.Open(1);
        // Four presses, with a right arrow after each, visit scenes 0, 1, 2 and 3.
        for (int scene = 0; scene < 4; scene++)
        {
            Click(button);
            Program.Command("down ArrowRight");
        }
        // Dropping the level and arrow lines leaves, for each scene, the two lines the press
        // prints.
        return Array.FindAll(Lines(), line => line != "level 1" && line != "ArrowRight");
    }

    [Fact]
    public void VehicleScreenLoadsTheFirstSpriteAndSound()
    {
        Program.Open(2);
        Assert.Equal("sim_0", SpriteOf("SimulatorObject"));
        Assert.Equal("audio_0", GameObject.Find("Scripts").GetComponent<AudioSource>().clip.name);
    }

    [Fact]
    public void VehicleScreenArrowsCycleSpritesAndSoundsWithWrap()
    {
        Program.Open(2);
        Program.Command("down ArrowLeft");
        Assert.Equal("sim_3", SpriteOf("SimulatorObject"));
        Click("ArrowRight");
        // Sprite and clip change on the press. Down on ArrowLeft took sim_0 to sim_3, Click's down
        // on ArrowRight wrapped to sim_0, and this down goes to sim_1 with audio_1.
        Program.Command("down ArrowRight");
        Assert.Equal("sim_1", SpriteOf("SimulatorObject"));
        Assert.Equal("audio_1", GameObject.Find("Scripts").GetComponent<AudioSource>().clip.name);
        // Here the background has a collider, so the release lands on it rather than on nothing.
        Program.Command("up Background");
        Assert.Equal(Color.white, ColorOf(GameObject.Find("ArrowRight")));
        Assert.Equal(new[] { "level 2", "ArrowLeft", "play audio_3", "ArrowRight", "play audio_0", "ArrowRight", "play audio_1" }, Lines());
    }

    [Fact]
    public void BackgroundTapDrivesTheVehicleOffAndBack()
    {
        Program.Open(2);
        GameObject vehicle = GameObject.Find("SimulatorObject");
        Program.Command("down Background");
        // 0.3 seconds is 15 frames. The vehicle is partway off to the left, with x between -0.99
        // and -0.01, and the finish message has not printed yet.
        Program.Command("wait 0.3");
        Assert.InRange(vehicle.transform.position.x, -0.99f, -0.01f);
        Assert.DoesNotContain("its finish here", Lines());
        // 25 more frames pass the finish, and a further 50 bring the vehicle back to x 0.
        Program.Command("wait 0.5");
        Assert.Contains("its finish here", Lines());
        Program.Command("wait 1");
        Assert.Equal(0f, vehicle.transform.position.x);
        // One tap plays audio_0 once and prints the finish message once.
        Assert.Equal(new[] { "level 2", "play audio_0", "its finish here" }, Lines());
    }
}
