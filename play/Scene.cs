using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of a level: the objects the scene hands its script, and the frames that typed
/// lines run.
/// </summary>
public class Scene
{
    public MonoBehaviour script;
    public Text text = new Text();
    public Text myWallet = new Text();
    public Text bribe = new Text();
    public Text hustlerText = new Text();
    public Slider walletSlider = new Slider { name = "WalletSlider" };

    public Scene(string level)
    {
        if (level == "airport")
        {
            script = new AirportTextController { text = text, myWallet = myWallet, bribe = bribe, hustlerText = hustlerText, walletSlider = walletSlider };
        }
        else if (level == "night")
        {
            script = new TextControl { text = text };
        }
        else
        {
            throw new ArgumentException("Unknown level \"" + level + "\": choose airport or night.");
        }
        Engine.Start(script);
        Engine.Frame(script, null);
    }

    /// <summary>
    /// A letter, or the word space, presses that key for one frame; a whole number moves the
    /// wallet slider. One more frame with no key down then draws the new state.
    /// </summary>
    public void Type(string line)
    {
        line = line.Trim();
        if (int.TryParse(line, out int amount))
        {
            walletSlider.value = amount;
        }
        else if (line == "space" || (line.Length == 1 && char.IsLetter(line[0])))
        {
            Engine.Frame(script, Enum.Parse<KeyCode>(line, true));
        }
        Engine.Frame(script, null);
    }

    /// <summary>
    /// The story text, then each label the level shows.
    /// </summary>
    public string Screen()
    {
        var lines = new List<string> { text.text };
        foreach (Text label in new[] { myWallet, bribe, hustlerText })
        {
            if (label.enabled && label.text != null)
            {
                lines.Add(label.text);
            }
        }
        return string.Join("\n", lines);
    }
}
