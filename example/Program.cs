// The start: reads the player's prefs kept from earlier runs and loads the main menu, as the Unity player does,
// then runs the player's actions from standard input; at the session's end the prefs are saved.
using System;
using UnityEngine;
using UnityEngine.Host;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            Engine.LoadPlayerPrefs();
            Host.Setup();
            Host.Load(Host.MainMenuScene);

            string line;
            while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
            {
                Console.WriteLine("> " + line);
                Host.Execute(line, Console.Out);
            }
            PlayerPrefs.Save();
        }
    }
}
