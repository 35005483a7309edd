// The host's part: each line of standard input is one frame, its words the keys held or the buttons clicked.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Must run before Load, which looks the scene builder up by name.
        Scenes.Register();
        Engine.Load("Overworld");
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            var keys = new List<KeyCode>();
            foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                // Enum.TryParse also accepts numbers, so "99" parses to a value with no name;
                // IsDefined passes such a word on to the buttons.
                if (Enum.TryParse(word, out KeyCode key) && Enum.IsDefined(key))
                {
                    keys.Add(key);
                }
                else if (!Scenes.Click(word))
                {
                    Console.WriteLine($"unknown word: {word}");
                }
            }
            // Clicks have already run while the words were read, so they act before this frame's
            // scripts. The printed line gives the scene name, then each active object's name,
            // position and Euler angles.
            Engine.Frame(keys.ToArray());
            Console.WriteLine(Engine.sceneName + string.Concat(Engine.scene.Where(o => o.activeSelf)
                .Select(o => $" | {o.name} {o.transform.position} {o.transform.rotation.eulerAngles}")));
        }
    }
}
