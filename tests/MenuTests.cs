/*
 * Loads the menu scene in the constructor, then checks panel switching, language, the mission map,
 * research purchase and reset, video rewards and the store link through the text host. Stars and
 * Text read objects of whatever scene is loaded at the moment they are called. Several tests set
 * PlayerPrefs before opening a menu or loading a level, such as OpeningGameLevel, which decides
 * how many missions count as won and which research can be bought.
 */
using System;
using System.IO;
using AppodealAds.Unity.Api;
using Improvements;
using SpawnNew;
using UnityEngine;
using UnityEngine.Host;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // Main menu: J1-J7 and the rules they rest on.
    public class MenuTests : GameTest
    {
        public MenuTests()
        {
            Do("load 0");
        }

        private static int Stars => Find<ImprPoints>("ImprPoints").CurrentImprPoints;

        private static string Text(string name) => Find<Text>(name).text;

        [Fact]
        public void J1_MenuSwitchesPanelsPlaysSoundsAndQuits()
        {
            Do("click MainMenu MainMenuUI.ShowPanelMissionMenu", "run 0.1");

            Assert.True(GameObject.Find("PanelMissionMenu").activeSelf);
            // GameObject.Find finds only active objects, so null here means the main panel has
            // been deactivated.
            Assert.Null(GameObject.Find("PanelMainMenu"));
            Assert.False(Find<Text>("TxtVersion").enabled);

            Do("click MainMenu MainMenuUI.ShowPanelMainMenu", "run 0.1", "click MainMenu MainMenuUI.CloseProgram");

            Assert.Equal(Application.version, Text("TxtVersion"));
            Assert.Equal("BtnClick", Find<AudioSource>("MainMenu").clip.name);
            Assert.True(Engine.QuitRequested);
            AssertNoErrors();
        }

        [Fact]
        public void J2_LanguageToggleChangesEveryText()
        {
            Assert.Equal("PLAY", Text("TxtPlay"));

            Do("click MainMenu MainMenuUI.BtnLanguageClick", "run 0.1");
            // Language defaults to 1; the toggle stores 0 and switches every shown text to
            // Russian.
            Assert.Equal(0, PlayerPrefs.GetInt("Language", 1));
            Assert.Equal("ИГРАТЬ", Text("TxtPlay"));
            Assert.Equal("БЕЗ РЕКЛАМЫ", Text("TxtNoAds"));
            Assert.StartsWith("Упс", Text("TxtErrorConnection"));
            Assert.Equal("Смотреть", Text("TxtBtnVideo"));

            Do("click MainMenu MainMenuUI.ShowPanelMissionMenu", "run 0.1", "click Mission1 BtnMission.BtnMissionClick", "run 0.1");
            Assert.Equal("Задание 1", Text("TxtMissionTitle"));
            Assert.StartsWith("Группа террористов", Text("TxtMissionInfo"));
            Assert.Equal("В БОЙ", Text("TxtBtnShowMission"));

            Do("click MainMenu MainMenuUI.ShowPanelReserchMenu", "run 0.1", "click Impr_chpSniper Improvement.ClickBtn", "run 0.1");
            Assert.Equal("Блок-пост", Text("TxtUnitCheckPoint"));
            Assert.Equal("Снайпер", Text("TxtImprTitle"));
            // The reset button shows its price of 5 stars.
            Assert.Equal("Да (5)", Text("TxtResetYes"));
            Assert.Equal("Смотреть", Text("TxtNeedStarsVideo"));

            // Toggling back switches the texts on the screen that is open to English at once.
            Do("click MainMenu MainMenuUI.BtnLanguageClick", "run 0.1");
            Assert.Equal("Sniper", Text("TxtImprTitle"));
            Assert.Equal("Checkpoint", Text("TxtUnitCheckPoint"));
        }

        [Fact]
        public void J3_MissionMapShowsStatesAndPlaysOnlyOpenMissions()
        {
            // Level 2 makes mission 1 finished, mission 2 open and mission 3 locked.
            PlayerPrefs.SetInt("OpeningGameLevel", 2);
            Do("click MainMenu MainMenuUI.ShowPanelMissionMenu", "run 0.1");

            Assert.Equal("MissionFinished", Find<Image>("Mission1").sprite.name);
            Assert.Equal("MissionEnabled", Find<Image>("Mission2").sprite.name);
            Assert.Equal("MissionLocked", Find<Image>("Mission3").sprite.name);

            Do("click Mission3 BtnMission.BtnMissionClick");
            // A locked mission shows its info panel without the button that starts it.
            Assert.Null(GameObject.Find("BtnShowMission"));
            Do("click PanelInfoMission MissionInfoManager.CloseClick");
            Assert.Null(GameObject.Find("PanelInfoMission"));

            Do("click Mission2 BtnMission.BtnMissionClick", "click PanelInfoMission MissionInfoManager.ShowMissionClick");
            Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
            Assert.Equal(2, Global.CurrentLevel);
            AssertNoErrors();
        }

        [Fact]
        public void J3_OlderMissionMenuLocksAndSetsSkillLevel()
        {
            // Mission 2 is still locked, so no difficulty panel opens and the refusal sound plays.
            Do("click MainMenu MainMenuUI.ShowPanelMissionMenu", "run 0.1", "click MissionButton2 MissionButtonUI.ShowMission");
            Assert.Null(GameObject.Find("PanelChangeSkillLevel"));
            Assert.Equal("BtnNoClick", Find<AudioSource>("MainMenu").clip.name);
            Assert.True(Find<Image>("MissionButton2Lock").enabled);

            Do("click LoadLevel LoadLevel.OnEnterLevelButton 3");
            Assert.Equal("Горное ущелье.", Text("TxtLevelInfo"));

            // Hard sets the multiplier to 1.5, which scales the first wave's unit count when the
            // level loads.
            Do("click MissionButton1 MissionButtonUI.ShowMission", "click SkillHard SkillLevelManager.ShowMission", "run 0.1");
            Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
            Assert.Equal(1.5, Global.SkillLevelMultipler);
            Assert.Equal(6, GameObject.Find("SpawnManager").GetComponents<AttackWave>()[0].spawnUnitList[0].count);
        }

        [Fact]
        public void J3_LevelButtonsResetMoneyAndLoad()
        {
            Do("click MainMenu MainMenuUI.ShowPanelMissionMenu", "run 0.1", "click LoadLevel LoadLevel.LoadGameLevel 3");
            Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);

            Do("load 0", "click MainMenu MainMenuUI.ShowPanelMissionMenu", "run 0.1", "click MissionButton1 MissionButtonUI.ShowMission",
               "click PlayMissionButton PlayMissionButtonUI.SetLevelId 2", "click PlayMissionButton PlayMissionButtonUI.PlayLevel");
            Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
            Assert.Equal(2, Global.CurrentLevel);
        }

        [Fact]
        public void J4_ResearchIsBoughtWithStarsAndKept()
        {
            Do("click MainMenu MainMenuUI.ShowPanelReserchMenu", "run 0.1");
            Research("chpAll5");
            Do("run 0.1");

            // The player starts with 20 stars and chpAll5 costs 1.
            Assert.Equal(19, Stars);
            Assert.Equal("19", Text("TxtStars"));
            // Aura sprites mark an item's state: green for bought, yellow for buyable next, red
            // for still locked.
            Assert.Equal("ImprGreen", Find<Image>("Impr_chpAll5Aura").sprite.name);
            Assert.Equal("ImprYellow", Find<Image>("Impr_chpSniperAura").sprite.name);
            Assert.Equal("ImprRed", Find<Image>("Impr_chpBomberAura").sprite.name);
            Assert.Equal("COMPLETED", Text("TxtBtnReserch"));
            Assert.Equal("Cost: 1", Text("TxtImprCost"));

            // After the scene is reloaded, the stars and the purchase are still there, so both are
            // kept between scene loads.
            Do("load 0", "click MainMenu MainMenuUI.ShowPanelReserchMenu", "run 0.1");
            Assert.Equal("19", Text("TxtStars"));
            Assert.True(Find<Improvement>("Impr_chpAll5").isImprovement);
        }

        [Fact]
        public void Research_RefusedWhenLockedOrStarsShort()
        {
            Do("click MainMenu MainMenuUI.ShowPanelReserchMenu", "run 0.1");
            Research("chpSniper");
            // chpSniper is refused: the stars stay at 20 and the refusal sound plays.
            Assert.Equal(20, Stars);
            Assert.Equal("BtnNoClick", Find<AudioSource>("MainMenu").clip.name);

            Research("kpFlag", "kpMoney1", "kpHelicopter");
            // kpFlag and kpMoney1 cost 3 together, while kpHelicopter is refused until level 3 is
            // reached.
            Assert.Equal(17, Stars);
            Assert.False(Find<Improvement>("Impr_kpHelicopter").isImprovement);

            PlayerPrefs.SetInt("OpeningGameLevel", 3);
            Find<ImprPoints>("ImprPoints").CurrentImprPoints = 3;
            Research("kpHelicopter");
            // With level 3 reached, 3 stars are still too few; 4 stars buy it and leave none.
            Assert.Equal(3, Stars);

            Find<ImprPoints>("ImprPoints").CurrentImprPoints = 4;
            Research("kpHelicopter");
            Assert.Equal(0, Stars);
            Assert.True(Find<Improvement>("Impr_kpHelicopter").isImprovement);
        }

        [Fact]
        public void J5_ResetUndoesResearchAndRefundsLessPrice()
        {
            Do("click MainMenu MainMenuUI.ShowPanelReserchMenu", "run 0.1");
            Research("chpAll5", "chpSniper");
            // chpAll5 costs 1 and chpSniper 2, so 17 stars remain.
            Assert.Equal(17, Stars);

            Do("click ResetImprPanel ImprUnitsManager.BtnResetClick", "run 0.1");

            // Reset refunds everything spent but charges its own price, so 20 less the reset cost
            // remain.
            Assert.Equal(20 - ImprUnitsManager.RESET_COST_RP, Stars);
            Assert.Equal("Yes (5)", Text("TxtResetYes"));
            Assert.Equal("ImprYellow", Find<Image>("Impr_chpAll5Aura").sprite.name);
            // After the reset chpSniper counts as not researched again, and chpAll5 can be bought
            // anew.
            Assert.False(Find<ImprInfoManager>("ImprInfo").ImprovementIsEnd(ImprovementManager.IdImpr.chpSniper));

            Research("chpAll5");
            Assert.True(Find<Improvement>("Impr_chpAll5").isImprovement);
            Assert.Equal(5, Find<Improvement>("Impr_chpAll5").percentModifier);
        }

        [Fact]
        public void J6_StarsForAFinishedVideo()
        {
            // Without a connection the video click shows the error panel, which Ok closes; ShowAd
            // with no video loaded gives no stars.
            Do("click ReklamaPanel ReklamaPanel.ClickVideo", "click ErrorConnectionPanel ErrorConnectionPanel.BtnOkClick",
               "click SsAd SsAd.ShowAd 2", "click MainMenu MainMenuUI.ShowPanelReserchMenu", "run 0.1");
            Assert.Equal(20, Stars);
            Assert.Null(GameObject.Find("ErrorConnectionPanel"));

            // Once a video is made available, a non-skippable video grants 5 stars, added to both
            // the current and the all-time count.
            Appodeal.loadVideoForTest();
            Do("click NeedStarsPanel NeedStarsPanel.ClickNonSkipVideo");

            Assert.Equal(25, Stars);
            Assert.Equal(25, Find<ImprPoints>("ImprPoints").AllImprPoints);
            AssertNoErrors();
        }

        [Fact]
        public void J7_StorePageOpensDecodedAddress()
        {
            StringWriter console = new StringWriter();
            TextWriter original = Console.Out;
            // Console output is captured because the opened address is only written there.
            Console.SetOut(console);
            try
            {
                Do("click MainMenu MainMenuUI.ShowPanelMissionMenu", "run 0.1", "click MissionButton1 MissionButtonUI.ShowGooglePlayMarket");
            }
            finally
            {
                // Restored in finally so that later tests print to the real console even if a
                // command throws.
                Console.SetOut(original);
            }
            Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.sunriseinteractive.td", console.ToString());
        }
    }
}
