/*
 * Fills Engine.levels with the builders for levels 0 to 2. Each builder creates its level's
 * objects and wires the fields a scene would set in the inspector. Make gives every object a
 * SpriteRenderer at z 0, and buttons also get a 2 by 1 Collider. Scripts makes the holder that
 * each level's own scripts are added to. Register must run before Engine.Load, which looks the
 * level up in this dictionary.
 */
using UnityEngine;

/// <summary>
/// Builds the three levels in code, as their scene files would, with the inspector fields set.
/// </summary>
public static class Levels
{
    public static void Register()
    {
        // The indexer overwrites any earlier entry, so calling Register again on every
        // Program.Open is harmless.
        Engine.levels[0] = MainMenu;
        Engine.levels[1] = HornScreen;
        Engine.levels[2] = VehicleScreen;
    }

    static void MainMenu()
    {
        Make("Button_play", "Buttons", 0f, 2f, true);
        Make("Button_exit", "Buttons", 0f, 0f, true);
        Make("Button_rate", "Buttons", 0f, -2f, true);
        Scripts().AddComponent<MainMenu>();
    }

    static void HornScreen()
    {
        // The fields are assigned after AddComponent, and that works because Engine calls Awake
        // and Start only in the next frame.
        GamePlay gamePlay = Scripts().AddComponent<GamePlay>();
        gamePlay.hornButton = Make("Horn", "Buttons", -3f, -3f, true);
        gamePlay.buttonBreak = Make("Break", "Buttons", 3f, -3f, true);
        gamePlay.arrowLeft = Make("ArrowLeft", "Buttons", -6f, 0f, true);
        gamePlay.arrowRight = Make("ArrowRight", "Buttons", 6f, 0f, true);
        // The background here gets no collider, so on this screen a tap on the bare background
        // hits nothing.
        gamePlay.backGround = Make("Background", "Untagged", 0f, 0f, false);
        gamePlay.backGround.transform.position.z = 10f;
        gamePlay.backGround.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Textures/Background/backsim0");
        gamePlay.simulatorObject = Make("SimulatorObject", "Untagged", 0f, 0f, false);
        gamePlay.simulatorObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Textures/SimulatorObjectRes/sim_0");
        gamePlay.xIncrement = 0;
    }

    static void VehicleScreen()
    {
        Make("ArrowLeft", "Arrow", -6f, 0f, true);
        Make("ArrowRight", "Arrow", 6f, 0f, true);
        // The vehicle gets no collider, so a tap on it falls through to the background's box.
        GameObject vehicle = Make("SimulatorObject", "Untagged", 0f, 0f, false);
        GameObject background = Make("Background", "Background", 0f, 0f, false);
        background.transform.position.z = 10f;
        // The box is centred on the origin and holds x from -10 to 10 and y from -6 to 6. The
        // arrows at ±6 lie inside it, and Physics.Raycast picks the lowest z, so with z 10 behind
        // them they still win.
        background.AddComponent<Collider>().size = new Vector3(20f, 12f, 1f);
        GameObject scripts = Scripts();
        Controller controller = scripts.AddComponent<Controller>();
        controller.simulatorObjectScript = scripts.AddComponent<SimulatorObjectScript>();
        // With 4, the tests expect sprites sim_0 to sim_3 and clips audio_0 to audio_3, wrapping
        // at both ends.
        controller.simulatorObjectScript.simulatorSpritesLength = 4;
        controller.simulatorObjectScript.simulatorSprit = vehicle;
        controller.soundScript = scripts.AddComponent<SoundScript>();
        controller.soundScript.howManySounds = 4;
        // This is the same holder that Scripts gave an AudioSource.
        controller.soundScript.audioSourceController = scripts;
    }

    /// <summary>
    /// The level's script holder, with an AudioSource and EscapeScript.
    /// </summary>
    static GameObject Scripts()
    {
        GameObject scripts = new GameObject("Scripts");
        scripts.AddComponent<AudioSource>();
        scripts.AddComponent<EscapeScript>();
        return scripts;
    }

    static GameObject Make(string name, string tag, float x, float y, bool button)
    {
        GameObject go = new GameObject(name);
        go.tag = tag;
        go.transform.position = new Vector3(x, y, 0f);
        go.AddComponent<SpriteRenderer>();
        if (button)
        {
            // A button at (0, 2) takes presses with x from -1 to 1 and y from 1.5 to 2.5, so the
            // menu buttons 2 apart never overlap.
            go.AddComponent<Collider>().size = new Vector3(2f, 1f, 1f);
        }
        return go;
    }
}
