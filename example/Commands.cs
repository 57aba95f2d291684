// The host's part: plays the camera and the user's touches from one command a line, runs a frame
// and tells what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

public static class Commands
{
    public static string Run(string line)
    {
        // Runs of spaces count as one, and an empty line has no first word, so it falls to the
        // default case.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A card is looked up only for two-word commands, by name among active objects tagged
        // traffic, so a deactivated card counts as not found.
        GameObject card = words.Length == 2 ? GameObject.FindGameObjectsWithTag("traffic").FirstOrDefault(c => c.name == words[1]) : null;
        switch (words.FirstOrDefault())
        {
            // The guard covers all three words and comes first, so the cases below use card
            // without a null check; "show a b" answers "no card named a b".
            case "show" or "lose" or "capital" when card == null:
                return "no card named " + string.Join(" ", words.Skip(1));
            case "show":
                // SetStatus tells the handlers only on a change, so showing a card that is already
                // tracked just runs a frame.
                card.GetComponent<TrackableBehaviour>().SetStatus(TrackableBehaviour.Status.TRACKED);
                break;
            case "lose":
                card.GetComponent<TrackableBehaviour>().SetStatus(TrackableBehaviour.Status.NOT_FOUND);
                break;
            case "capital":
                card.GetComponent<Trafficscript1>().vitaminscounter();
                break;
            // Coordinates use the GUI origin at the top left; the touch lasts one frame and goes
            // to the first button drawn under it.
            case "tap" when words.Length == 3 && Number(words[1], out float x) && Number(words[2], out float y):
                EngineHost.Touch(x, y);
                break;
            // Here "or" combines patterns, so the test is words[1] being "+" or "-".
            case "key" when words.Length == 2 && words[1] is "+" or "-":
                EngineHost.Press(words[1] == "+" ? KeyCode.KeypadPlus : KeyCode.KeypadMinus);
                break;
            case "lang" when words.Length == 2 && int.TryParse(words[1], out int index):
                GameObject.Find("Dropdown").GetComponent<Dropdown>().value = index;
                break;
            case "save" when words.Length == 1:
                GameObject.Find("SaveData").GetComponent<SaveData>().Save();
                break;
            // The count is milliseconds over 100: "wait 0.9" gives 9, the loop runs 8 frames from
            // 9 down to 2, and the frame after the switch is the ninth; "wait 0.1" gives 1, so
            // only that frame runs.
            case "wait" when words.Length == 2 && Number(words[1], out float seconds):
                // The frame after the switch is the last of them.
                for (double frames = Math.Round(seconds * 1000) / EngineHost.FrameMilliseconds; frames > 1 && !EngineHost.HasQuit; frames--) EngineHost.Frame();
                break;
            // Known words whose guard fails, such as "tap 5" or "key *", also land here.
            default:
                return "unknown command: " + line;
        }
        if (!EngineHost.HasQuit) EngineHost.Frame();
        return Status();
    }

    // The models shown with their pose, the audio playing, the buttons drawn, and whether MSG shows.
    public static string Status()
    {
        // activeSelf is read on the model alone and the card named is its parent, so the model
        // must stay a direct child of its card.
        IEnumerable<string> models = GameObject.FindGameObjectsWithTag("traffic").Select(c => c.GetComponent<Trafficscript1>().Object.transform).Where(m => m.gameObject.activeSelf)
            .Select(m => m.parent.gameObject.name + " at " + m.position + " turned " + m.eulerAngles + " scaled " + m.localScale);
        IEnumerable<string> audio = UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)).Cast<AudioSource>().Where(a => a.isPlaying)
            .Select(a => a.transform.parent == null ? a.gameObject.name : a.transform.parent.gameObject.name + " " + a.gameObject.name);
        IEnumerable<string> buttons = EngineHost.Buttons.Select(b => b.texture.name + " " + b.rect);
        // Transform.Find also finds inactive children, which GameObject.Find skips, so MSG is
        // found while it is hidden.
        bool message = GameObject.Find("Canvas").transform.Find("MSG").gameObject.activeSelf;
        return "models: " + List(models) + " | audio: " + List(audio) + " | buttons: " + List(buttons) + " | MSG " + (message ? "shown" : "hidden");
    }

    /// <summary>
    /// Invariant culture keeps "0.5" a number under any machine locale.
    /// </summary>
    static bool Number(string word, out float value) => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

    static string List(IEnumerable<string> items) => items.Any() ? string.Join(", ", items) : "none";
}
