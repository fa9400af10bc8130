// The start: loads the main menu, as the Unity player does, then runs the player's actions from standard input.
using System;
using UnityEngine.Host;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            Host.Setup();
            Host.Load(Host.MainMenuScene);

            string line;
            while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
            {
                Console.WriteLine("> " + line);
                Host.Execute(line, Console.Out);
            }
        }
    }
}
