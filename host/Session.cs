using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays a scene as the engine would, taking a person's buttons and card clicks as typed lines and
/// printing, frame by frame, what changes on the screen.
/// </summary>
public class Session
{
    public const float FrameLength = 1f / 64;
    const int FrameBound = 20000;

    readonly TextWriter output;
    readonly Dictionary<Text, string> texts = new Dictionary<Text, string>();
    readonly Dictionary<GameObject, bool> shown = new Dictionary<GameObject, bool>();
    readonly Dictionary<GameObject, Vector3> places = new Dictionary<GameObject, Vector3>();
    string hand = "", table = "";
    Scenes.Scene seen;

    public Session(string scene, int seed, TextWriter output)
    {
        this.output = output;
        Engine.Reset();
        Scenes.Register();
        UnityEngine.Random.InitState(seed);
        if (Engine.LoadScene(scene))
        {
            Settle();
        }
    }

    public Scenes.Scene Scene { get { return Scenes.Current; } }

    /// <summary>Takes one typed line; false for quit.</summary>
    public bool Execute(string line)
    {
        string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return true;
        }
        if (words[0] == "quit")
        {
            return false;
        }
        try
        {
            if (words[0] == "wait" && words.Length == 2)
            {
                Wait(double.Parse(words[1], CultureInfo.InvariantCulture));
            }
            else if (words[0] == "click" && words.Length == 2)
            {
                Click(int.Parse(words[1]));
            }
            else if (words[0] == "show" && words.Length == 2)
            {
                Show(words[1]);
            }
            else if (words[0].Contains('.') && words.Length <= 2)
            {
                Press(words[0], words.Length == 2 ? int.Parse(words[1]) : (int?)null);
            }
            else
            {
                throw new ArgumentException("use Type.Method [int], click VALUE, show Type.Field, wait SECONDS or quit");
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is OverflowException)
        {
            output.WriteLine("error: " + e.Message);
        }
        return true;
    }

    /// <summary>A button: a public method of the scene's component of that type.</summary>
    void Press(string name, int? argument)
    {
        string[] parts = name.Split('.');
        Component component = Part(parts[0]);
        MethodInfo method = component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
            .FirstOrDefault(m => m.Name == parts[1] && m.GetParameters().Length == (argument.HasValue ? 1 : 0)
                && (!argument.HasValue || m.GetParameters()[0].ParameterType == typeof(int)));
        if (method == null)
        {
            throw new ArgumentException(parts[0] + " has no button " + parts[1] + (argument.HasValue ? " taking a number" : ""));
        }
        Invoke(() => method.Invoke(component, argument.HasValue ? new object[] { argument.Value } : null));
    }

    /// <summary>The person clicks the card of theirs that has this value.</summary>
    void Click(int value)
    {
        int[] cards = Field("MainPlayerValueofCards") as int[];
        GameObject face = cards != null && cards.Contains(value) ? Scene.Face(value) : null;
        if (face == null)
        {
            throw new ArgumentException("no card " + value + " in your hand");
        }
        Invoke(() => face.SendMessage("OnMouseDown"));
    }

    void Show(string name)
    {
        string[] parts = name.Split('.');
        if (parts.Length != 2)
        {
            throw new ArgumentException("use show Type.Field");
        }
        Component component = Part(parts[0]);
        FieldInfo field = component.GetType().GetField(parts[1], BindingFlags.Instance | BindingFlags.Public);
        if (field == null)
        {
            throw new ArgumentException(parts[0] + " has no field " + parts[1]);
        }
        output.WriteLine(name + " = " + Describe(field.GetValue(component)));
    }

    /// <summary>Runs frames for that much game time (a bound of frames where time stands still).</summary>
    public void Wait(double seconds)
    {
        double end = Engine.GameTime + seconds;
        for (int i = 0; i <= seconds / FrameLength && Engine.GameTime < end; i++)
        {
            Frame();
        }
        Settle();
    }

    /// <summary>
    /// Runs frames until nothing waits on a coroutine or a tween, within a bound of frames, then
    /// prints the named objects whose place changed since the last time.
    /// </summary>
    public void Settle()
    {
        int idle = 0;
        for (int i = 0; i < FrameBound && idle < 2; i++)
        {
            Frame();
            idle = Engine.IsWaiting && Time.timeScale > 0 ? 0 : idle + 1;
        }
        foreach (GameObject named in Scene.Named.Values)
        {
            Vector3 before;
            if (places.TryGetValue(named, out before) && !before.Equals(named.transform.position))
            {
                output.WriteLine(Stamp() + named.name + " moved to " + named.transform.position);
            }
            places[named] = named.transform.position;
        }
    }

    void Frame()
    {
        Engine.Frame(FrameLength);
        if (Scene != seen)
        {
            seen = Scene;
            texts.Clear();
            shown.Clear();
            places.Clear();
            hand = table = "";
            output.WriteLine(Stamp() + "scene " + Scene.Name);
        }
        foreach (GameObject named in Scene.Named.Values)
        {
            bool was;
            if ((shown.TryGetValue(named, out was) ? was : true) != named.activeSelf)
            {
                output.WriteLine(Stamp() + named.name + (named.activeSelf ? " shown" : " hidden"));
            }
            shown[named] = named.activeSelf;
            Text text = named.GetComponent<Text>();
            string before;
            if (text != null && (texts.TryGetValue(text, out before) ? before : "") != text.text)
            {
                output.WriteLine(Stamp() + named.name + ": " + text.text);
            }
            if (text != null)
            {
                texts[text] = text.text;
            }
        }
        hand = Report("hand", Describe(Field("MainPlayerValueofCards")), hand);
        table = Report("table", Describe(Field("MiddleCardsVALUE")), table);
    }

    string Report(string what, string now, string before)
    {
        if (now != before)
        {
            output.WriteLine(Stamp() + what + ": " + now);
        }
        return now;
    }

    string Stamp()
    {
        return Engine.GameTime.ToString("0.00", CultureInfo.InvariantCulture) + "s ";
    }

    Component Part(string typeName)
    {
        Component component = Scene.Get(typeName);
        if (component == null)
        {
            throw new ArgumentException("the scene " + Scene.Name + " has no " + typeName);
        }
        return component;
    }

    /// <summary>The value of a public field of whichever scene component has it.</summary>
    object Field(string name)
    {
        foreach (Component component in Scene.Components)
        {
            FieldInfo field = component.GetType().GetField(name);
            if (field != null)
            {
                return field.GetValue(component);
            }
        }
        return null;
    }

    static string Describe(object value)
    {
        IEnumerable items = value as IEnumerable;
        return value == null ? "" : value is UnityEngine.Object named ? named.name : value is string || items == null
            ? Convert.ToString(value, CultureInfo.InvariantCulture)
            : string.Join(" ", items.Cast<object>().Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)));
    }

    void Invoke(Action action)
    {
        try
        {
            action();
        }
        catch (TargetInvocationException e)
        {
            output.WriteLine("error: " + e.InnerException.Message);
        }
        Settle();
    }
}
