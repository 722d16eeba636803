// The example: it does the host's part that the engine and its scene do in Unity. It builds the
// objects, wires the scripts' fields, runs the frames and contacts, and prints the signs, all from
// typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene's objects and the engine's calls on them, one command line at a time.
/// </summary>
public class Host
{
    private const string Commands = "commands: left|right|up|down|wait SECONDS, hit NAME, click";

    // The arrow keys as the Horizontal and Vertical axes; wait holds none.
    private static readonly Dictionary<string, (float horizontal, float vertical)> keys = new Dictionary<string, (float, float)>
    {
        ["left"] = (-1f, 0f), ["right"] = (1f, 0f), ["up"] = (0f, 1f), ["down"] = (0f, -1f), ["wait"] = (0f, 0f)
    };

    public readonly GameObject ball = new GameObject("Ball");
    public readonly ButtonController buttonController;
    private readonly Rigidbody rb;
    private readonly GameObject[] objects;
    private readonly Text resultText = new GameObject("ResultText").AddComponent<Text>();
    private readonly Text timeSignText = new GameObject("TimeSignText").AddComponent<Text>();
    private readonly Text attemptSignText = new GameObject("AttemptSignText").AddComponent<Text>();
    private readonly Button playAgainButton = new GameObject("PlayAgainButton").AddComponent<Button>();

    // Builds the scene: the ball at its start, the texts, the button off while a round runs, and
    // the scripts with every public field wired. Then each object gets Start.
    public Host()
    {
        ball.transform.position = new Vector3(3.48f, 0.5f, -1.54f);
        rb = ball.AddComponent<Rigidbody>();
        BallController ballController = ball.AddComponent<BallController>();
        ballController.resultText = resultText;
        ballController.playAgainButton = playAgainButton;
        playAgainButton.interactable = false;

        GameObject signs = new GameObject("Signs");
        SignController signController = signs.AddComponent<SignController>();
        signController.resultText = resultText;
        signController.timeSignText = timeSignText;
        signController.attemptSignText = attemptSignText;
        signController.playAgainButton = playAgainButton;

        buttonController = playAgainButton.gameObject.AddComponent<ButtonController>();
        buttonController.ball = ball;
        buttonController.resultText = resultText;
        buttonController.timeSignText = timeSignText;
        buttonController.attemptSignText = attemptSignText;
        buttonController.playAgainButton = playAgainButton;

        objects = new[] { ball, signs, playAgainButton.gameObject };
        foreach (GameObject gameObject in objects)
            gameObject.SendMessage("Start");
    }

    // Runs one command line and returns the line to print; a line it can't read leaves the game
    // untouched and returns the commands.
    public string Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 1 && words[0] == "click")
        {
            // As Unity's UI, a button that isn't interactable takes no click.
            if (playAgainButton.interactable)
                buttonController.buttonClicked();
            Frame();
        }
        else if (words.Length == 2 && words[0] == "hit")
        {
            ball.SendMessage("OnCollisionEnter", new Collision(new GameObject(words[1])));
            Frame();
        }
        else if (words.Length == 2 && keys.TryGetValue(words[0], out var key)
            && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) && seconds >= 0f)
        {
            Input.SetAxis("Horizontal", key.horizontal);
            Input.SetAxis("Vertical", key.vertical);
            for (int frame = (int)Math.Round(seconds / Time.fixedDeltaTime); frame > 0; frame--)
                Frame();
            Input.SetAxis("Horizontal", 0f);
            Input.SetAxis("Vertical", 0f);
        }
        else
            return Commands;
        return Show();
    }

    // One fixed-step frame: the ball's physics step, then every object's Update.
    private void Frame()
    {
        Time.deltaTime = Time.fixedDeltaTime;
        ball.SendMessage("FixedUpdate");
        ball.transform.position = ball.transform.position + rb.velocity * Time.fixedDeltaTime;
        foreach (GameObject gameObject in objects)
            gameObject.SendMessage("Update");
    }

    private string Show()
    {
        Vector3 p = ball.transform.position;
        Color c = resultText.color;
        return FormattableString.Invariant(
            $"ball ({p.x:0.##}, {p.y:0.##}, {p.z:0.##}) | {timeSignText.text} | {attemptSignText.text} | result \"{resultText.text}\" ({c.r:0.###}, {c.g:0.###}, {c.b:0.###}) | play again {(playAgainButton.interactable ? "on" : "off")}");
    }

    public static void Main()
    {
        Host host = new Host();
        string line;
        while ((line = Console.ReadLine()) != null)
            Console.WriteLine(host.Run(line));
    }
}
