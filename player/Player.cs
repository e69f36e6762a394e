/*
 * Runs the game's scenes without a screen. Start hooks up scene building and quit handling, loads
 * "UI" and reports once. Each Run call then turns a command into key presses or a run of fixed
 * frames, and reports again. Report walks every root object and the board, gathers what is visible
 * into keyed strings, and prints only the entries that differ from the previous report, which are
 * kept in screen. All tracking is per scene and is emptied when the active scene's name changes,
 * and sounds heard during the walk print after the other lines.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace GamePlayer
{
    /// <summary>
    /// Does the Unity player's part: builds the scenes, runs frames at a fixed step, turns commands
    /// into key presses, and prints what changed on screen after each command.
    /// </summary>
    public class Player
    {
        /// <summary>
        /// Only printed in the usage hint; Run parses commands on its own, so a new command has to
        /// be added in both places.
        /// </summary>
        public const string Commands = "up, down, left, right, enter, esc, delete, wait SECONDS, quit";
        /// <summary>
        /// Thirty frames per second; wait times and the half second after a key press are turned
        /// into frame counts with it.
        /// </summary>
        public const float FrameTime = 1f / 30f;

        /// <summary>
        /// Matched after Run lowercases the input, so "UP" and "up" press the same key.
        /// </summary>
        private static readonly Dictionary<string, KeyCode> keys = new Dictionary<string, KeyCode>
        {
            { "up", KeyCode.UpArrow }, { "down", KeyCode.DownArrow }, { "left", KeyCode.LeftArrow },
            { "right", KeyCode.RightArrow }, { "enter", KeyCode.Return }, { "esc", KeyCode.Escape },
            { "delete", KeyCode.Delete },
        };

        /// <summary>
        /// The quitting handler is static and reaches the running player through this; the last
        /// Player started is the one flagged.
        /// </summary>
        private static Player current;
        private readonly TextWriter output;
        /// <summary>
        /// Last printed state. Keys are a type letter (p panel, l label, s sprite, c colour, b
        /// board row), a colon and the object path.
        /// </summary>
        private readonly Dictionary<string, string> screen = new Dictionary<string, string>();
        /// <summary>
        /// Objects ever seen inactive themselves or with a name starting "Panel"; only these get a
        /// shown or hidden entry.
        /// </summary>
        private readonly HashSet<GameObject> toggled = new HashSet<GameObject>();
        /// <summary>
        /// Objects seen active in the hierarchy at least once in this scene.
        /// </summary>
        private readonly HashSet<GameObject> shown = new HashSet<GameObject>();
        /// <summary>
        /// The object behind each panel key, kept so that panels destroyed rather than hidden are
        /// noticed.
        /// </summary>
        private readonly Dictionary<string, GameObject> panels = new Dictionary<string, GameObject>();
        /// <summary>
        /// How many entries of each source's played list have already been printed.
        /// </summary>
        private readonly Dictionary<AudioSource, int> heard = new Dictionary<AudioSource, int>();
        private readonly List<string> sounds = new List<string>();
        /// <summary>
        /// Starts null, so the first report always prints the scene line.
        /// </summary>
        private string sceneName;

        public bool HasQuit { get; private set; }

        public Player(TextWriter output) { this.output = output; }

        /// <summary>Builds scene "UI", as the player started with it.</summary>
        public void Start()
        {
            current = this;
            Time.step = FrameTime;
            Time.timeScale = 1;
            // Removing before adding keeps a single subscription if Start runs more than once.
            SceneManager.sceneLoaded -= Scenes.Build;
            SceneManager.sceneLoaded += Scenes.Build;
            Application.quitting -= Quit;
            Application.quitting += Quit;
            // Scenes.Build fills the scene as it loads; one frame then lets its scripts start
            // before the first report.
            SceneManager.Load("UI");
            Frame();
            Report();
        }

        private static void Quit() { if (current != null) current.HasQuit = true; }

        /// <summary>Plays one command; false when it is not one of Commands.</summary>
        public bool Run(string command)
        {
            // A null separator splits on any whitespace, and RemoveEmptyEntries turns "wait   2"
            // into two words.
            string[] words = command.Trim().ToLowerInvariant().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            // A blank line counts as accepted but prints nothing.
            if (words.Length == 0) return true;
            KeyCode key;
            float seconds;
            // A key word must stand alone: "up 2", or "wait" without a number, falls through and
            // returns false with no report.
            if (keys.TryGetValue(words[0], out key) && words.Length == 1) Press(key);
            else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) Frames(seconds);
            else if (words[0] == "quit" && words.Length == 1) HasQuit = true;
            else return false;
            // Every accepted command reports, quit included.
            Report();
            return true;
        }

        /// <summary>A key goes down for one frame and comes up the next; then half a second runs.</summary>
        private void Press(KeyCode key)
        {
            // Down and up take one frame each and the half second adds 15 more, so a press runs 17
            // frames unless the game quits.
            Input.SetKey(key, true);
            Frame();
            Input.SetKey(key, false);
            Frame();
            Frames(0.5f);
        }

        private void Frames(float seconds)
        {
            // Seconds become rounded whole frames: wait 2 gives 60 frames, wait 0.01 gives 0, and
            // a negative wait runs nothing.
            int count = (int)Math.Round(seconds / FrameTime);
            for (int i = 0; i < count && !HasQuit; i++) Frame();
        }

        private void Frame()
        {
            if (!HasQuit) PlayerLoop.RunFrame();
        }

        /// <summary>Prints what the screen shows that changed: the scene, panels, labels and sprites.</summary>
        private void Report()
        {
            List<string> lines = new List<string>();
            string scene = SceneManager.GetActiveScene().name;
            // A new scene starts from nothing: with screen and the sets cleared, everything in it
            // compares as new.
            if (scene != sceneName)
            {
                sceneName = scene;
                screen.Clear();
                toggled.Clear();
                shown.Clear();
                panels.Clear();
                heard.Clear();
                lines.Add("scene " + scene);
            }
            Dictionary<string, string> now = new Dictionary<string, string>();
            foreach (GameObject root in PlayerLoop.Roots()) Look(root.transform, root.name, now);
            Board(now);
            foreach (KeyValuePair<string, string> item in now)
            {
                string before;
                bool seen = screen.TryGetValue(item.Key, out before);
                if (seen && before == item.Value) continue;
                string path = item.Key.Substring(2);
                switch (item.Key[0])
                {
                    case 'p':
                        // A panel first met hidden is not printed; after that each change prints
                        // as "+ path" or "- path".
                        if (seen || item.Value == "+") lines.Add(item.Value + " " + path);
                        break;
                    case 'l':
                        // Line breaks print as a literal \n, so a label stays on one output line.
                        lines.Add(path + ": " + item.Value.Replace("\r", "").Replace("\n", "\\n"));
                        break;
                    case 'b':
                        lines.Add(path + " " + item.Value);
                        break;
                    case 's':
                        // A sprite first met as "[on]" (enabled, empty sprite name) is not
                        // printed; any later change is.
                        if (seen || item.Value != "[on]") lines.Add(path + " " + item.Value);
                        break;
                    case 'c':
                        // A colour prints on first sight only when it is not white.
                        if (seen || item.Value != White) lines.Add(path + " colour " + item.Value);
                        break;
                }
            }
            // A panel that was shown and is gone (destroyed) is hidden.
            foreach (KeyValuePair<string, GameObject> panel in new List<KeyValuePair<string, GameObject>>(panels))
            {
                // Only panels whose object now reads as null are handled here; live ones keep
                // their entry.
                if (panel.Value != null) continue;
                string before;
                // It is reported hidden only if it was shown at the last report and is not in now;
                // either way it stops being tracked.
                if (!now.ContainsKey(panel.Key) && screen.TryGetValue(panel.Key, out before) && before == "+") lines.Add("- " + panel.Key.Substring(2));
                panels.Remove(panel.Key);
            }
            lines.AddRange(sounds);
            sounds.Clear();
            // screen becomes exactly now, so an entry that vanishes, such as the label of an
            // object just hidden, is dropped without a line.
            screen.Clear();
            foreach (KeyValuePair<string, string> item in now) screen[item.Key] = item.Value;
            foreach (string line in lines) output.WriteLine(line);
            output.Flush();
        }

        private void Look(Transform t, string path, Dictionary<string, string> now)
        {
            GameObject g = t.gameObject;
            // An object seen shown before it is first seen hidden was shown.
            if ((!g.activeSelf || g.name.StartsWith("Panel")) && toggled.Add(g) && shown.Contains(g)) screen["p:" + path] = "+";
            bool visible = g.activeInHierarchy;
            if (visible) shown.Add(g);
            // Panels get "+" or "-" in every report; activeInHierarchy makes a panel inside a
            // hidden parent read "-".
            if (toggled.Contains(g)) { now["p:" + path] = visible ? "+" : "-"; panels["p:" + path] = g; }
            // Each clip a source played since the last report.
            AudioSource source = Find<AudioSource>(g);
            if (source != null)
            {
                int count;
                // A source not seen before gives 0, so all its clips so far are printed.
                heard.TryGetValue(source, out count);
                for (int i = count; i < source.played.Count; i++) sounds.Add("sound " + path + " " + source.played[i].name);
                heard[source] = source.played.Count;
            }
            // A hidden object under a hidden parent ends the walk here; a hidden object with a
            // visible parent is still descended into, so panels one level inside it are noted as
            // hidden.
            if (!visible && g.transform.parent != null && !g.transform.parent.gameObject.activeInHierarchy) return;
            if (visible)
            {
                UILabel label = Find<UILabel>(g);
                if (label != null && label.enabled && !string.IsNullOrEmpty(label.text)) now["l:" + path] = label.text;
                UISprite sprite = Find<UISprite>(g);
                if (sprite != null) now["s:" + path] = !sprite.enabled ? "[off]" : (sprite.spriteName == "" ? "[on]" : "[" + sprite.spriteName + "]");
                // Colour comes from the enabled sprite first, else the enabled label; an object
                // with neither has no colour entry.
                UIWidget widget = sprite != null && sprite.enabled ? sprite : label != null && label.enabled ? label : null;
                if (widget != null) now["c:" + path] = Colour(widget.color);
            }
            for (int i = 0; i < t.childCount; i++)
            {
                Transform child = t.GetChild(i);
                Look(child, path + "/" + child.gameObject.name, now);
            }
        }

        // The board, a line a row, top row first (odd rows sit half a cell to the right): a-d the
        // sweets, R row, O bomb, Z bullet, @ the baby, . an empty cell, * ice under it; the frame
        // is in brackets.
        private static void Board(Dictionary<string, string> now)
        {
            GameObject root = GameObject.Find("GameController");
            GameController board;
            if (root == null || !root.TryGetComponent(out board) || board.sweetBgList == null) return;
            for (int row = board.rowNum - 1; row >= 0; row--)
            {
                // Odd rows start with a space, half a cell, as in the hex layout.
                System.Text.StringBuilder line = new System.Text.StringBuilder(row % 2 == 1 ? " " : "");
                for (int col = 0; col < board.lineNum; col++)
                {
                    // Cells are stored column first: sweetBgList[col] holds the column, indexed by
                    // row.
                    GameObject cell = (GameObject)((System.Collections.ArrayList)board.sweetBgList[col])[row];
                    bool framed = GameManager.GetInstance().SelectKuangRowID == row && GameManager.GetInstance().SelectKuangLineID == col;
                    string mark = " ? ";
                    if (!cell.activeSelf) mark = "   ";
                    else
                    {
                        Transform sweet = cell.transform.Find("GameSweet(Clone)");
                        int type = sweet == null ? -1 : sweet.GetComponent<GameSweet>().gemstoneType;
                        // Types 0 to 3 become a to d, 4 R, 5 O, 6 Z, an empty cell '.', and any
                        // other type, such as the baby's 10, '@'.
                        char c = type < 0 ? '.' : type < 4 ? (char)('a' + type) : type == 4 ? 'R' : type == 5 ? 'O' : type == 6 ? 'Z' : '@';
                        // Each cell is three characters: an ordinary type-2 sweet on ice is " c*",
                        // the framed baby "[@]", an inactive cell three spaces.
                        mark = (framed ? "[" : " ") + c + (framed ? "]" : cell.GetComponent<SweetBg>().IceLv > 0 ? "*" : " ");
                    }
                    line.Append(mark);
                }
                now["b:board " + row] = line.ToString().TrimEnd();
            }
        }

        private const string White = "1.00,1.00,1.00";

        private static string Colour(Color c)
        {
            // Alpha is left out; each channel prints with two decimals and a dot.
            return string.Format(CultureInfo.InvariantCulture, "{0:0.00},{1:0.00},{2:0.00}", c.r, c.g, c.b);
        }

        private static T Find<T>(GameObject g) where T : Component
        {
            T found;
            return g.TryGetComponent(out found) ? found : null;
        }
    }
}
