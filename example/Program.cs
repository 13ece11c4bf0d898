using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's part for the scripts: loads Scene1, then runs frames for each command read
/// from standard input and shows the screen after it.
/// </summary>
public static class Program
{
    static readonly Type[] Scripts =
    {
        typeof(AnswerScript), typeof(UtilityScript), typeof(ActivateText), typeof(DialogueScript),
        typeof(AudioManager), typeof(DataScript)
    };

    public static void Main()
    {
        Start();
        Console.WriteLine(Screen());
        string command;
        while ((command = Console.ReadLine()) != null)
        {
            Console.WriteLine(Run(command));
        }
    }

    public static void Start()
    {
        Engine.Begin("Scene1", Scene.Build);
        Engine.Frame();
    }

    /// <summary>
    /// click, e [LINE STOPPER], wait SECONDS, or the name of a button's method, then one more
    /// frame with no key down.
    /// </summary>
    public static string Run(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return Screen();
        }
        if (words[0] == "click")
        {
            Engine.Frame(KeyCode.Mouse0);
        }
        else if (words[0] == "e")
        {
            SetCharacter(words);
            Engine.Frame(KeyCode.E);
        }
        else if (words[0] == "wait")
        {
            decimal end = Engine.Time + decimal.Parse(words[1], CultureInfo.InvariantCulture);
            while (Engine.Time < end)
            {
                Engine.Frame();
            }
        }
        else
        {
            MethodInfo button = Scripts
                .Select(s => s.GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes))
                .FirstOrDefault(m => m != null);
            if (button == null)
            {
                return "No button calls " + words[0];
            }
            SetCharacter(words);
            button.Invoke(UnityEngine.Object.FindObjectOfType(button.DeclaringType), null);
            Engine.Frame();
        }
        Engine.Frame();
        return Screen();
    }

    /// <summary>
    /// The line and stopper that a character's inspector holds, when the command gives them.
    /// </summary>
    static void SetCharacter(string[] words)
    {
        if (words.Length == 3)
        {
            ActivateText character = UnityEngine.Object.FindObjectOfType<ActivateText>();
            character.CurrentLine = int.Parse(words[1]);
            character.Stopper = int.Parse(words[2]);
        }
    }

    static string Screen()
    {
        DialogueScript dialogue = UnityEngine.Object.FindObjectOfType<DialogueScript>();
        string screen = Application.loadedLevelName;
        if (dialogue.Flag)
        {
            screen += " | " + UnityEngine.Object.FindObjectOfType<UtilityScript>().Name.text + ": " + dialogue.Text.text;
        }
        return screen + " | " + string.Join(" ", Scene.Objects.Where(o => o.activeSelf).Select(o => o.name));
    }
}
