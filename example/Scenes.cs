// The scenes that the Unity project's Build Settings list, wired as its inspector would.
using System;
using System.Collections.Generic;
using System.Reflection;
using Core.Domain;
using TMPro;
using UnityDelivery;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the last built game scene's objects in static fields, so Program and the tests can tap
/// buttons and read texts, pieces and music without a scene lookup.
/// </summary>
public static class Scenes
{
    public static readonly Dictionary<HeadPieceType, GameObject> Pieces = new Dictionary<HeadPieceType, GameObject>();
    /// <summary>
    /// Scenes 0 and 1 clear this, so a sector tap outside the game finds no button; the other
    /// fields keep the last game's objects.
    /// </summary>
    public static readonly Dictionary<BrainSector, Button> Buttons = new Dictionary<BrainSector, Button>();
    public static TextMeshProUGUI PointsText;
    public static TextMeshProUGUI ScoreText;
    public static AudioSource InGameMusic;
    public static AudioSource EndGameMusic;
    public static GameObject EndScreen;
    public static Navigation Navigation;

    /// <summary>
    /// 0: boot scene with NavigateOnLoad; 1: blank placeholder; 2: the game.
    /// </summary>
    public static void FillBuildSettings()
    {
        // Cleared first so a second call, as each test makes, still leaves exactly three scenes at
        // indices 0 to 2.
        Engine.BuildSettings.Clear();
        Engine.BuildSettings.Add(() =>
        {
            Buttons.Clear();
            new GameObject("Boot").AddComponent<NavigateOnLoad>();
        });
        Engine.BuildSettings.Add(Buttons.Clear);
        Engine.BuildSettings.Add(BuildGame);
    }

    private static void BuildGame()
    {
        // Every reference the head view needs goes into its non-public fields through Set, as the
        // inspector would serialize them.
        var view = new GameObject("Head").AddComponent<UnityHeadView>();

        foreach (HeadPieceType type in Enum.GetValues(typeof(HeadPieceType)))
        {
            Pieces[type] = new GameObject(type.ToString());
            // The field name is the type name with a lower-case first letter: LeftEye gives
            // leftEye.
            Set(view, char.ToLower(type.ToString()[0]) + type.ToString().Substring(1), Pieces[type]);
        }

        var brainSectorViews = new List<BrainSectorView>();
        foreach (BrainSector brainSector in Enum.GetValues(typeof(BrainSector)))
        {
            var sector = new GameObject(brainSector.ToString());
            Buttons[brainSector] = sector.AddComponent<Button>();
            // Button and Animator share one GameObject named after the sector, so animator lines
            // print under that sector's name.
            brainSectorViews.Add(new BrainSectorView
                { BrainSector = brainSector, button = Buttons[brainSector], animator = sector.AddComponent<Animator>() });
        }
        Set(view, "brainSectorViews", brainSectorViews);

        PointsText = new GameObject("Points").AddComponent<TextMeshProUGUI>();
        Set(view, "currentPointsText", PointsText);

        Set(view, "clickSfx", new GameObject("ClickSfx").AddComponent<AudioSource>());
        InGameMusic = new GameObject("InGameMusic").AddComponent<AudioSource>();
        Set(view, "inGameMusic", InGameMusic);
        EndGameMusic = new GameObject("EndGameMusic").AddComponent<AudioSource>();
        Set(view, "endGameMusic", EndGameMusic);

        EndScreen = new GameObject("EndScreen");
        var endScreen = EndScreen.AddComponent<EndScreen>();
        ScoreText = new GameObject("Score").AddComponent<TextMeshProUGUI>();
        Set(endScreen, "scoreText", ScoreText);
        Set(view, "finishEndScreen", endScreen);
        Navigation = EndScreen.AddComponent<Navigation>();
        EndScreen.SetActive(false);

        // Runs while the scene is built, before any behaviour gets Awake or Start in Engine.Frame.
        InGameMusic.Play();
    }

    private static void Set(object target, string field, object value)
    {
        // A name with no matching non-public instance field makes GetField return null, so
        // SetValue throws NullReferenceException.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}
