// The start: plays the scene named by the argument ("Main" when none) on the engine stand-in. Each line
// of standard input is the text of a button to press (a texture button: the texture's name), or empty;
// after each, one second (50 frames) is played and a line printed: the time, the texts drawn, and on a
// track the car, its last checkpoint and the score. A frame that changes the texts drawn prints too.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Application.LoadLevel(args.Length > 0 ? args[0] : "Main");
        if (!Scenes.Build(Application.loadedLevelName)) return;
        string shown = "";
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line != "") GUI.Press(line);
            for (int frame = 1; frame <= 50; frame++)
            {
                Engine.Frame();
                TouchJumpGate();
                string texts = string.Join(" | ", GUI.drawn.ConvertAll(d => d.text));
                if (texts != shown || frame == 50) Report(texts);
                shown = texts;
                if (Engine.scene.Count > 0) continue;
                Console.WriteLine("Loading " + Application.loadedLevelName);
                if (!Scenes.Build(Application.loadedLevelName)) return;
            }
        }
    }

    // The physics would call the gate's trigger when the car drives through it.
    private static void TouchJumpGate()
    {
        GameObject car = GameObject.Find("Car");
        GameObject gate = GameObject.Find("JumpGate");
        if (car && gate && (car.transform.position - gate.transform.position).magnitude < 5)
            ((StartOfJump)gate.GetComponent(typeof(StartOfJump))).OnTriggerEnter((Collider)car.GetComponent(typeof(Collider)));
    }

    private static void Report(string texts)
    {
        string report = string.Format("{0:0.00}s: {1}", Time.time, texts);
        foreach (TextMesh tile in UnityEngine.Object.FindObjectsOfType(typeof(TextMesh)))
            report += " | " + tile.name + ": " + tile.text;
        GameObject car = GameObject.Find("Car");
        if (car)
        {
            AutoSteer steer = (AutoSteer)car.GetComponent(typeof(AutoSteer));
            ScoreKeeper score = (ScoreKeeper)GameObject.Find("InGameGUI").GetComponent(typeof(ScoreKeeper));
            report += " | car " + car.transform.position + " checkpoint " + steer.lastPosition + " score " + score.total;
        }
        Console.WriteLine(report);
    }
}
