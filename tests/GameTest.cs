/*
 * Base for the game tests: its constructor puts the engine and game statics back to a known start,
 * and Do passes text commands to the host one by one, writing their output to Output. Because this
 * state is static and shared, the assembly attribute turns off xUnit's parallel test runs.
 * OpenResearch and Research let tests buy research through the real menu clicks.
 */
using System;
using System.IO;
using System.Reflection;
using Example;
using UnityEngine;
using UnityEngine.Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    // Each test starts the example's host afresh: empty player prefs, no scene, then the player's commands.
    public abstract class GameTest
    {
        protected readonly StringWriter Output = new StringWriter();

        protected GameTest()
        {
            Engine.Reset();
            // A fixed seed makes random spawns and hits repeat from run to run.
            UnityEngine.Random.InitState(1);
            PlayerPrefs.DeleteAll();
            // Reset because choosing a difficulty in the menu changes this static, for example to
            // 1.5 for hard.
            Global.SkillLevelMultipler = 1;
            SelectionManager.ActiveSelection = null;
            typeof(SsAd).GetField("isCreated", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);// no ad object kept from an earlier test
            Host.Setup();
        }

        protected void Do(params string[] lines)
        {
            foreach (string line in lines)
                Host.Execute(line, Output);
        }

        // the research screen of the menu, with stars enough
        protected void OpenResearch(int stars = 100)
        {
            Do("load 0", "click MainMenu MainMenuUI.ShowPanelReserchMenu", "run 0.1");
            // Set after the menu scene has loaded, on the ImprPoints object of that scene.
            Find<ImprPoints>("ImprPoints").CurrentImprPoints = stars;
        }

        protected void Research(params string[] ids)
        {
            foreach (string id in ids)
                Do($"click Impr_{id} Improvement.ClickBtn", "click ImprInfo ImprInfoManager.BtnReserchClick");
        }

        protected static T Find<T>(string name) where T : Component
        {
            // GameObject.Find returns null when no active object has that name, and GetComponent
            // on it then throws a NullReferenceException.
            return GameObject.Find(name).GetComponent<T>();
        }

        protected void AssertNoErrors()
        {
            // The engine's logged errors form the failure message, so a failing test shows what
            // went wrong.
            Assert.True(Engine.Errors.Count == 0, string.Join(Environment.NewLine, Engine.Errors));
        }
    }
}
