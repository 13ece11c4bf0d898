using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds a scene's objects from the scripts and fills their fields as the scene file would. The
/// scenes are not written, so every scene name gets the same objects.
/// </summary>
public static class Scene
{
    public static readonly List<GameObject> Objects = new List<GameObject>();
    static readonly string DialogueText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Dialogue.txt"));

    public static void Build(string name)
    {
        Objects.Clear();
        if (UnityEngine.Object.FindObjectOfType<DataScript>() == null)
        {
            new DataScript();
        }
        TextAsset text = new TextAsset(DialogueText);
        DialogueScript dialogue = new DialogueScript { Text = new Text(), Dialogue = text };
        foreach (FieldInfo field in typeof(DialogueScript).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(dialogue, Make(field.Name, false));
            }
        }
        new UtilityScript { Name = new Text() };
        new AnswerScript();
        new ActivateText { Text = text };
        new AudioManager { Audio1 = Make("Audio1", true), Audio2 = Make("Audio2", false) };
    }

    static GameObject Make(string name, bool active)
    {
        GameObject made = new GameObject(name);
        made.SetActive(active);
        Objects.Add(made);
        return made;
    }
}
