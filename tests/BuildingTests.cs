/*
 * Drives the menu and mission scenes through text commands sent to the host, then checks what
 * building defenders, buying research and calling the helicopter do to money, units, research
 * effects and UI. Each test starts from the state the GameTest constructor resets. Tests that need
 * research open the menu, buy items with Research and only then load mission 1, so the level
 * starts with those purchases in force. Build taps a platform, presses a build button and reads
 * the newest entry of the statistics defender list, so it relies on each successful build being
 * appended there.
 */
using System.Linq;
using SpawnNew;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // Building, research applied to units, helicopter support: J15-J17 and the rules they rest on.
    public class BuildingTests : GameTest
    {
        /// <summary>
        /// Looked up on each access rather than cached, so it follows whichever scene is loaded at
        /// that moment.
        /// </summary>
        private static StatisticsTD Statistics => Find<StatisticsTD>("GameRTD");

        private GameObject Build(string platform, int unit)
        {
            Do($"tap {platform}", $"click UI UIGameUnitManager.BtnBuildUnitClick {unit}");
            // LastOrDefault gives null when nothing has been built yet, which lets a test assert a
            // refused build; after an earlier build, a refused one returns that earlier defender
            // instead.
            return Statistics.listDefenders.LastOrDefault();
        }

        [Fact]
        public void J15_TappedPlatformGetsTheDefenderForItsPrice()
        {
            // Tapping a free platform selects it, which shows as the platform's Projector being
            // enabled.
            Do("load 1", "tap Platform1");
            Assert.True(GameObject.Find("Platform1").GetComponentInChildren<Projector>().enabled);

            GameObject btr = Build("Platform1", 2);

            // Mission 1 starts with 4000 and the BTR costs 650, leaving 3350.
            Assert.Equal(4000 - 650, Global.PlayerMoney);
            // Once a unit stands on it, the platform object is gone and the unit takes its
            // position.
            Assert.Null(GameObject.Find("Platform1"));
            Assert.Equal(new Vector3(-15, 0, 80), btr.transform.position);
            // The info text joins its lines with "\n\r" in that order, so the expected string has
            // to match exactly.
            Assert.Equal("Health: 2150\n\rArmor: 22\n\rRange: 90\n\rDamage: 400", Find<Text>("TxtUnitInfo").text);
            Assert.Equal("650", Find<Text>("TxtUnitPrice").text);

            // Tapping the built unit shows its range circle, sized to the Range of 90 shown in the
            // info text.
            Do("tap BTR(Clone)");
            Projector range = btr.GetComponentInChildren<Projector>();
            Assert.True(range.enabled);
            Assert.Equal(90, range.orthographicSize);
            AssertNoErrors();
        }

        [Fact]
        public void Building_NothingWithoutPlatformOrMoney()
        {
            // With no platform selected, the build button builds nothing and charges nothing.
            Do("load 1", "click UI UIGameUnitManager.BtnBuildUnitClick 9");
            Assert.Empty(Statistics.listDefenders);
            Assert.Equal(4000, Global.PlayerMoney);

            // 100 is below the BTR's 650, so nothing is built; unit 9 then costs 75, leaving 25.
            Global.PlayerMoney = 100;
            Assert.Null(Build("Platform1", 2));
            Assert.Equal(100, Global.PlayerMoney);

            GameObject soldier = Build("Platform1", 9);
            Assert.Equal(25, Global.PlayerMoney);

            Global.PlayerMoney = 1000;
            // Selecting an occupied unit and pressing build again must neither build a second
            // defender nor charge.
            Do("tap SoldierInGround(Clone)", "click UI UIGameUnitManager.BtnBuildUnitClick 9");
            Assert.Equal(1000, Global.PlayerMoney);
            Assert.Same(soldier, Statistics.listDefenders.Single());
        }

        [Fact]
        public void J16_ResearchInTheMenuIsCarriedByEachDefenderAndTheHQ()
        {
            // Level 3 here marks missions 1 and 2 as won, which some of the research below needs.
            PlayerPrefs.SetInt("OpeningGameLevel", 3);
            OpenResearch();
            Research("chpAll5", "chpArmor1", "chpSniper", "btrAll5", "btrSpeed2", "vpkAll5", "vpkSpeed3",
                     "t14All5", "t14MG", "kpFlag", "kpMoney1", "kpHelicopter");
            Do("load 1");
            // With this research set, the mission starts with 4400 instead of 4000.
            Assert.Equal(4400, Global.PlayerMoney);
            Assert.True(Find<ParametersHQ>("PointBase").GetHelicopterState());
            // Money is raised so that every build below can be paid for.
            Global.PlayerMoney = 100000;

            GameObject checkPoint = Build("Platform1", 1);
            ParametersCheckPoint chp = checkPoint.GetComponent<ParametersCheckPoint>();
            Assert.Equal(750, chp.Cost);
            Assert.Equal(30, chp.Armor, 3);
            Assert.True(chp.sniper.activeSelf);
            Assert.False(chp.bomber.activeSelf);

            ParametersBTR btr = Build("Platform3", 2).GetComponent<ParametersBTR>();
            Assert.True(btr.TowerAC.activeSelf);
            Assert.False(btr.TowerMG.activeSelf);
            Assert.Equal(0.13, btr.TimeBetwinBullets, 3);

            ParamBTRVPK7829 vpk = Build("Platform4", 3).GetComponent<ParamBTRVPK7829>();
            Assert.True(vpk.rocketLauncher.activeSelf);
            Assert.Equal(900, vpk.Cost);

            Assert.True(Build("BigPlatform1", 5).GetComponent<ParametersT14Armata>().machineGun.activeSelf);
        }

        [Fact]
        public void Research_TheChainsFirstResearchedImprovementWins()
        {
            OpenResearch();
            Research("t90All5", "armorCovAll5");
            Do("load 1");
            // The armor and damage values are compared to 3 decimal places because they are floats
            // derived from percentage bonuses.
            Assert.Equal(26.25, Build("BigPlatform1", 4).GetComponent<UnitParameters>().Armor, 3);
            Assert.Equal(420, Build("Platform1", 0).GetComponent<UnitParameters>().DamagePerShot, 3);

            OpenResearch();
            // Research from the first round is still bought, so t90Armor1 is the only new item;
            // the armor moves from 26.25 to 27.5.
            Research("t90Armor1");
            Do("load 1");
            Assert.Equal(27.5, Build("BigPlatform1", 4).GetComponent<UnitParameters>().Armor, 3);
        }

        [Fact]
        public void J16_AttackersGetTheirRangeBonusByMission()
        {
            // The soldier prefab, instantiated straight from the spawn manager, carries the range
            // bonus of the mission being played: 48 on mission 4, 40 on mission 1.
            Do("load 0", "click MainMenu MainMenuUI.ShowPanelMissionMenu", "run 0.1", "click LoadLevel LoadLevel.LoadGameLevel 4");
            GameObject soldier = Object.Instantiate(Find<SpawnManager>("SpawnManager").soldier);
            Assert.Equal(48, soldier.GetComponent<UnitParameters>().MaxRange, 3);

            Do("load 0", "click MainMenu MainMenuUI.ShowPanelMissionMenu", "run 0.1", "click LoadLevel LoadLevel.LoadGameLevel 1");
            soldier = Object.Instantiate(Find<SpawnManager>("SpawnManager").soldier);
            Assert.Equal(40, soldier.GetComponent<UnitParameters>().MaxRange, 3);
        }

        // the air support researched (it needs missions 1 and 2 won), then mission 1 played
        private void PlayWithHelicopterResearched()
        {
            PlayerPrefs.SetInt("OpeningGameLevel", 3);
            OpenResearch();
            Research("kpFlag", "kpMoney1", "kpHelicopter");
            // StartSpawn begins the waves, and the helicopter cooldown runs from then on.
            Do("load 1", "click BtnPlay StartSpawnManager.StartSpawn");
        }

        [Fact]
        public void J17_HelicopterAfterItsCooldownFliesFiresAndComesBack()
        {
            PlayWithHelicopterResearched();
            Do("run 10");
            // After 10 seconds of play the cooldown reads 170, so it started at 180 and counts
            // whole seconds.
            Assert.Equal("170", Find<Text>("TxtCooldown").text);

            Do("click BtnHelicopter StartHelicopterManager.BtnStartHelicopterClick");
            // Pressing the button during the cooldown plays the not-ready clip and sends no
            // helicopter.
            Assert.Equal("HelicopterNotReady", Find<AudioSource>("BtnHelicopter").clip.name);
            Assert.Null(GameObject.Find("Mi24M(Clone)"));

            // 171 seconds covers the remaining 170 with one second to spare, after which the
            // cooldown text is hidden.
            Do("run 171");
            Assert.False(Find<Text>("TxtCooldown").enabled);
            // A Belaz is placed in the helicopter's path as its target.
            GameObject belaz = Object.Instantiate(Find<SpawnManager>("SpawnManager").belaz, new Vector3(30, 0, 130), Quaternion.identity);
            Do("click BtnHelicopter StartHelicopterManager.BtnStartHelicopterClick", "run 8");

            Mi24RocketLauncher launcher = Object.FindObjectOfType<Mi24RocketLauncher>();
            Assert.True(launcher.bulletsInBox < 64);
            // Fewer than 64 rockets and Belaz health below its starting 15000 together show that
            // the helicopter fired and hit.
            Assert.True(belaz.GetComponent<UnitHealth>().CurrHealth < 15000);

            Do("run 40");
            Assert.Null(GameObject.Find("Mi24M(Clone)"));
            Assert.True(Find<Text>("TxtCooldown").enabled);
            // Once the helicopter is back and gone, the cooldown restarts; its exact value depends
            // on when it landed, hence the range.
            Assert.InRange(int.Parse(Find<Text>("TxtCooldown").text), 150, 180);
        }

        [Fact]
        public void Helicopter_ShotDownStartsTheCooldownAgain()
        {
            PlayWithHelicopterResearched();
            Do("run 181", "click BtnHelicopter StartHelicopterManager.BtnStartHelicopterClick", "run 1");
            GameObject mi24 = GameObject.Find("Mi24M(Clone)");

            ((IBaseHealth)mi24.GetComponent<UnitHealth>()).SetDamage(-1e6f);
            // SetDamage takes the change in health, so a large negative value kills the helicopter
            // in one step.
            Do("run 0.1");

            // A shot-down helicopter is deactivated and moved back to pointA rather than
            // destroyed, is counted as lost, and its cooldown restarts at the full 180.
            Assert.False(mi24.activeSelf);
            Assert.Equal(1, Statistics.MyHelicopters);
            Assert.Equal(GameObject.Find("pointA").transform.position, mi24.transform.position);
            Assert.Equal("180", Find<Text>("TxtCooldown").text);
        }

        [Fact]
        public void Helicopter_NotResearchedTheButtonSendsNothing()
        {
            // Without the research, even 181 seconds never enables the cooldown text.
            Do("load 1", "click BtnPlay StartSpawnManager.StartSpawn", "run 181");
            Assert.False(Find<Text>("TxtCooldown").enabled);

            Do("click BtnHelicopter StartHelicopterManager.BtnStartHelicopterClick", "run 1");
            Assert.Equal("HelicopterNotReady", Find<AudioSource>("BtnHelicopter").clip.name);
            Assert.Null(GameObject.Find("Mi24M(Clone)"));
        }
    }
}
