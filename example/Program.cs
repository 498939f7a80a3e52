// The example: it plays the engine's part, building the scene in code and running the commands it reads.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game keeps the scene's objects in static fields so that Step can read back the texts and panel
/// that Load wired in; each Load replaces them with new ones.
/// </summary>
public static class Game
{
    public static GameObject Player;
    public static CanvasGroup Panel;
    static Score score;
    static tutorial tutor;
    static Text scoreText, recordText, coinsText, messageText;

    // The game's scene, built anew at each load
    public static void Load() => Engine.Load(() =>
    {
        // The second argument makes the music object a prefab, so it stays out of the scene; it
        // reaches BackgroundMusic only through that component's "music" field.
        var music = new GameObject("BgMusic", true);
        music.AddComponent<BGLoad>();
        Engine.Set(new GameObject().AddComponent<BackgroundMusic>(), "music", music);
        Player = new GameObject("PlayerBody");
        // Engine.Set writes private serialized fields by reflection, and Engine.Load wakes the
        // components only after this build action returns, so every field has to be set in here.
        Engine.Set(new GameObject("UI").AddComponent<UIAnimations>(), "infoText", messageText = new Text());
        var main = new GameObject();
        // Score, Display and tutorial share one GameObject, because Display finds Score with
        // GetComponent on its own object.
        Engine.Set(score = main.AddComponent<Score>(), "scoringSpeed", 10);
        var display = main.AddComponent<Display>();
        Engine.Set(display, "scoreText", scoreText = new Text());
        Engine.Set(display, "highscoreText", recordText = new Text());
        Engine.Set(display, "moneyText", coinsText = new Text());
        Engine.Set(tutor = main.AddComponent<tutorial>(), "tutUI", Panel = new CanvasGroup());
    });

    // Runs one line and tells what the screen shows
    public static string Step(string line)
    {
        switch (line)
        {
            case "coin": score.IncreaseMoney(); break;
            case "coin100": score.IncreaseMoneyBy100(); break;
            case "tap": tutor.Hihiitstaytay(); break;
            case "over": score.GameOverUpdate(); break;
            case "load": Load(); break;
            default:
                // Any other line must parse as a float height: for example, "2.5" puts the player
                // at y=2.5 and then runs one Update pass over every component in the scene.
                if (!float.TryParse(line, out float height))
                {
                    return "skipped, not a height or command: " + line;
                }
                Player.transform.position = new Vector3(0, height, 0);
                Engine.Frame();
                break;
        }
        // A Text that was never written prints as empty, and the music count covers only objects
        // in the scene, not prefabs.
        return $"score={scoreText.text} record={recordText.text} coins={coinsText.text} tutorial={Panel.alpha} time={Time.timeScale}"
            + $" music={Engine.Scene.FindAll(o => o.tag == "BgMusic").Count} saved={PlayerPrefs.GetInt("Highscore")}/{PlayerPrefs.GetInt("Money")} message={messageText.text}";
    }

    static void Main()
    {
        Load();
        // One command is read per line until standard input ends.
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Console.WriteLine(Step(line));
        }
    }
}
