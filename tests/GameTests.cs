/*
 * Drives the example's scenes as a player would: each test refills the build settings, loads the
 * game, taps buttons and runs frames in real time, then reads back through Scenes' static fields
 * and the head repository. Timings rest on the wall clock, since every frame sleeps about a
 * sixtieth of a second.
 */
using System;
using System.IO;
using System.Linq;
using Core.Domain;
using Infrastructure.Providers;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Each job through the example's scenes, with the engine stand-in running the frames.
/// </summary>
public class GameTests
{
    /// <summary>
    /// The first frame builds scene 0; the second builds whichever scene its boot behaviour
    /// requested, which the tests expect to be the game.
    /// </summary>
    private static void LoadGame()
    {
        Scenes.FillBuildSettings();
        SceneManager.LoadScene(0);
        Engine.Frame();
        Engine.Frame();
    }

    /// <summary>
    /// Checks done once more after the loop, so a condition met on the last frame before the
    /// deadline still passes.
    /// </summary>
    private static bool RunUntil(Func<bool> done, double seconds)
    {
        var end = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < end)
            Engine.Frame();
        return done();
    }

    private static void RunFor(double seconds)
    {
        RunUntil(() => false, seconds);
    }

    private static int BrokenPieces()
    {
        return Scenes.Pieces.Values.Count(piece => piece.activeSelf);
    }

    [Fact]
    public void StartLoadsAFreshHead()
    {
        LoadGame();

        Assert.Equal(0, BrokenPieces());
        Assert.Equal(7, Scenes.Pieces.Count);
        Assert.True(Scenes.InGameMusic.isPlaying);
        Assert.Equal(string.Format("{0:C0}", 0), Scenes.PointsText.text);
    }

    [Fact]
    public void TapFlipsTheMappedPieceAfterACooldown()
    {
        LoadGame();
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            // The second tap falls inside the cooldown and is ignored, so LeftEye stays broken and
            // only one piece is.
            Scenes.Buttons[BrainSector.TopLeft].onClick.Invoke();
            Scenes.Buttons[BrainSector.TopLeft].onClick.Invoke();
            Assert.True(Scenes.Pieces[HeadPieceType.LeftEye].activeSelf);
            Assert.Equal(1, BrokenPieces());

            // 0.15 s outlasts the cooldown, so this third tap flips the eye back, making two
            // accepted taps in the output.
            RunFor(0.15);
            Scenes.Buttons[BrainSector.TopLeft].onClick.Invoke();
            Assert.False(Scenes.Pieces[HeadPieceType.LeftEye].activeSelf);
        }
        finally
        {
            Console.SetOut(console);
        }

        var lines = output.ToString().Split(Environment.NewLine);
        Assert.Equal(2, lines.Count(line => line == "ClickSfx played"));
        Assert.Equal(2, lines.Count(line => line == "TopLeft animator: Cooldown"));
    }

    [Fact]
    public void BotBreaksAPieceEveryOneOrTwoSeconds()
    {
        LoadGame();

        Assert.True(RunUntil(() => BrokenPieces() == 1, 2.1));
        Assert.True(RunUntil(() => BrokenPieces() == 2, 2.1));
    }

    [Fact]
    public void PointsShowTheSecondsSinceTheHeadWasMade()
    {
        LoadGame();
        var initTime = RepositoryProvider.ProvideHeadRepository().Retrieve().GetInitTime();

        // The text must turn 2 between 1.5 and 1.75 s after the head's init time, which a count
        // that drops fractions would miss.
        Assert.True(RunUntil(() => Scenes.PointsText.text == string.Format("{0:C0}", 2), 2));
        Assert.InRange((DateTime.Now - initTime).TotalSeconds, 1.5, 1.75);
    }

    [Fact]
    public void LastBrokenPieceEndsTheGameAndShowsTheScore()
    {
        LoadGame();
        // Taps all sectors but Center, leaving one of the seven pieces for the bot.
        foreach (var brainSector in Scenes.Buttons.Keys.Where(sector => sector != BrainSector.Center))
            Scenes.Buttons[brainSector].onClick.Invoke();

        Assert.True(RunUntil(() => Scenes.EndGameMusic.isPlaying, 2.1));
        Assert.Equal(7, BrokenPieces());
        Assert.False(Scenes.InGameMusic.isPlaying);
        var points = Scenes.PointsText.text;

        // Once the game has ended, taps and time change neither pieces nor points, and the end
        // screen appears only after 1.8 s but by 2.2 s.
        Scenes.Buttons[BrainSector.TopLeft].onClick.Invoke();
        RunFor(1.8);
        Assert.Equal(7, BrokenPieces());
        Assert.Equal(points, Scenes.PointsText.text);
        Assert.False(Scenes.EndScreen.activeSelf);

        RunFor(0.4);
        Assert.True(Scenes.EndScreen.activeSelf);
        Assert.Contains(Scenes.ScoreText.text, new[] { string.Format("{0:C0}", 1), string.Format("{0:C0}", 2) });
    }

    [Fact]
    public void LeavingEndsTheHeadAndReloadingStartsAnIntactOne()
    {
        LoadGame();
        Scenes.Buttons[BrainSector.TopLeft].onClick.Invoke();
        var points = Scenes.PointsText;

        Scenes.Navigation.LoadScene(1);
        RunFor(2.2);
        // Two seconds after leaving, the stored head still has just the tapped piece broken, and
        // the kept text object reads 0.
        Assert.Single(RepositoryProvider.ProvideHeadRepository().Retrieve().GetHeadPieces(), piece => piece.IsBroken);
        Assert.Equal(string.Format("{0:C0}", 0), points.text);

        Scenes.Navigation.LoadScene(2);
        Engine.Frame();
        Assert.Equal(0, BrokenPieces());
        Assert.DoesNotContain(RepositoryProvider.ProvideHeadRepository().Retrieve().GetHeadPieces(), piece => piece.IsBroken);
    }
}
