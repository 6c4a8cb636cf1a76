// Plays the player's part: loads scene 0, runs the frames and turns typed lines into taps.
using System;
using System.Collections.Concurrent;
using System.Threading;
using Core.Domain;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Crosses from the reader thread to the frame loop without a lock.
        var lines = new ConcurrentQueue<string>();
        var inputEnded = false;
        // Reading runs on its own background thread, so a blocking ReadLine never stalls the
        // frames or keeps the process alive.
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
                lines.Enqueue(line.Trim());
            inputEnded = true;
        }) { IsBackground = true }.Start();

        Scenes.FillBuildSettings();
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);

        while (!inputEnded || !lines.IsEmpty)
        {
            // A number such as 2 loads that scene once BuildGame has set Navigation; a sector name
            // such as TopLeft taps its button, which only the game scene fills.
            while (lines.TryDequeue(out var line))
                if (int.TryParse(line, out var scene))
                    Scenes.Navigation?.LoadScene(scene);
                else if (Enum.TryParse(line, out BrainSector brainSector) && Scenes.Buttons.ContainsKey(brainSector))
                    Scenes.Buttons[brainSector].onClick.Invoke();

            Engine.Frame();
        }

        Engine.Quit();
    }
}
