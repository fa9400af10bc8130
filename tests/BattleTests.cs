using System.Collections.Generic;
using System.IO;
using System.Linq;
using SpawnNew;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // Battle: J8-J11, J18 and the rules they rest on.
    public class BattleTests : GameTest
    {
        private static StatisticsTD Statistics => Find<StatisticsTD>("GameRTD");

        private static HQHealth HQ => Find<HQHealth>("PointBase");

        private static List<GameObject> Attackers => Statistics.listAttackers;

        // the player starts a mission from the map, the battle paused until play
        private void StartMission(int mission = 1)
        {
            // The 0.1 s run lets a frame pass between opening the mission menu and clicking one of
            // its missions.
            Do("load 0", "click MainMenu MainMenuUI.ShowPanelMissionMenu", "run 0.1", $"click Mission{mission} BtnMission.BtnMissionClick",
               "click PanelInfoMission MissionInfoManager.ShowMissionClick");
        }

        // a wave out and its attackers gone; after the last, the battle's end
        private void EndWave(float seconds)
        {
            Do($"run {seconds}");
            // The loop works on a copy, so it is unaffected if the list changes while the
            // attackers go.
            foreach (GameObject attacker in Attackers.ToList())
                Object.Destroy(attacker);
            // Destroy is only queued, so this run lets the removals take effect and the game
            // notice that the wave is over.
            Do("run 0.1");
        }

        // the first attacker of mission 1, the HQ's health broadcasts recorded
        private GameObject FirstSoldierOnTheRoad(List<int> hqHealths)
        {
            // The listener is added before the mission starts, so broadcasts sent during the start
            // are recorded too.
            Messenger<int>.AddListener("UPDATE_HQ_CURRENT_HEALTH", hqHealths.Add);
            StartMission();
            // At 12.6 s exactly one attacker is out, since Single throws on none or several. By
            // 20.9 s all six of the wave are out.
            Do("click BtnPlay StartSpawnManager.StartSpawn", "run 12.6");
            return Attackers.Single();
        }

        [Fact]
        public void J8_BattleStartsPausedWithTheHQsResearchedFigures()
        {
            int maxHealth = 0;
            Messenger<int>.AddListener("SET_HQ_MAX_HEALTH", health => maxHealth = health);
            OpenResearch();
            Research("kpFlag", "kpMoney1");
            StartMission();

            // A time scale of 0 holds the battle paused until play is clicked.
            Assert.Equal(0, Time.timeScale);
            // Researching kpMoney1 gives 4400 against the 4000 of a mission started without
            // research. kpFlag gives 3150 health against 3000.
            Assert.Equal(4400, Global.PlayerMoney);
            Assert.Equal(3150, maxHealth);
            Assert.Equal(3150, HQ.CurrHealth);
            Assert.Equal(47.25, Find<ParametersHQ>("PointBase").Armor, 3);

            Do("click BtnPlay StartSpawnManager.StartSpawn");
            Assert.Equal(1, Time.timeScale);
            Assert.Equal("pause", Find<Image>("BtnPlay").sprite.name);
            AssertNoErrors();
        }

        [Fact]
        public void HQ_DamageLessArmorHealsUpToMaxAndDiesAtZero()
        {
            StartMission();
            Do("click BtnPlay StartSpawnManager.StartSpawn");

            // A negative amount is damage and a positive one heals. Here 1000 damage costs 550
            // health, so armor holds back 450.
            HQ.SetDamage(-1000);
            Assert.Equal(3000 - 550, HQ.CurrHealth);
            Do("run 5.1");
            // In about 5 s the living HQ regains 100 health.
            Assert.Equal(3000 - 450, HQ.CurrHealth);

            HQ.SetDamage(-200);
            // Healing stops at the 3000 maximum.
            HQ.SetDamage(2000);
            Assert.Equal(3000, HQ.CurrHealth);
            Assert.False(Statistics.isLose);

            // The HQ is held in a local so the same component is read after death, whatever a
            // lookup by name would give then.
            HQHealth dead = HQ;
            dead.SetDamage(-10000);
            Assert.Equal(0, dead.CurrHealth);
            Assert.True(Statistics.isLose);
            Do("run 5.1");
            // A dead HQ stays at 0, even though a living one would have healed 100 in this time.
            Assert.Equal(0, dead.CurrHealth);
        }

        [Fact]
        public void J9_WavesSpawnPayAndOnlyAWinOpensTheNextMission()
        {
            StartMission();
            Vector3 firstSpawn = GameObject.Find("SpawnPoint").transform.position;
            // At 9.9 s nothing has spawned yet, but the counts already show wave 1 as 4 soldiers
            // and 2 jeeps.
            Do("click BtnPlay StartSpawnManager.StartSpawn", "run 9.9");
            Assert.Empty(Attackers);
            Assert.Equal(4, Statistics.SoldierCount);
            Assert.Equal(2, Statistics.JeepCount);

            Do("run 11");
            Assert.Equal(6, Attackers.Count);
            Assert.Equal(2, Statistics.curentWave);
            // The spawn point moves once a wave has gone out.
            Assert.NotEqual(firstSpawn, GameObject.Find("SpawnPoint").transform.position);

            int money = Global.PlayerMoney;
            Do("run 1");
            // One more second of battle pays 5.
            Assert.Equal(money + 5, Global.PlayerMoney);

            foreach (GameObject attacker in Attackers.ToList())
                Object.Destroy(attacker);
            Do("run 30");
            Assert.Equal(3, Statistics.curentWave);
            EndWave(25);
            Assert.False(Statistics.isWin);
            // Only after the last wave is cleared does the win come, and it opens mission 2.
            EndWave(135);

            Assert.True(Statistics.isWin);
            Assert.Equal(2, Global.OpeningGameLevel);

            StartMission(2);
            Do("click BtnPlay StartSpawnManager.StartSpawn");
            EndWave(77);
            Do("run 125");
            HQ.SetDamage(-1e6f);
            // The HQ dies before the last wave ends, so mission 2 counts as lost and mission 3
            // stays closed: OpeningGameLevel remains 2.
            EndWave(0);

            Assert.True(Statistics.isLose);
            Assert.True(Statistics.isWin);
            Assert.Equal(2, Global.OpeningGameLevel);
        }

        [Fact]
        public void Waves_RandomSpawnPointReachesEveryPoint()
        {
            Do("load 1");
            Transform spawnPoint = GameObject.Find("SpawnPoint").transform;
            spawnPoint.GetComponent<SpawnPointManager>().randomSpawn = true;
            HashSet<Vector3> points = new HashSet<Vector3>();
            // If the choice is uniform, 20 moves all miss one of 3 points with odds of about 3 ×
            // (2/3)^20 ≈ 0.0009.
            for (int i = 0; i < 20; i++)
            {
                Messenger.Broadcast("END_WAVE");
                points.Add(spawnPoint.position);
            }

            Assert.Equal(3, points.Count);
        }

        [Fact]
        public void Waves_MoneyPerFinishedWave()
        {
            StartMission();
            SpawnManager spawner = Find<SpawnManager>("SpawnManager");
            Do("click BtnPlay StartSpawnManager.StartSpawn", "run 20");
            int money = Global.PlayerMoney;
            Assert.Equal(0, spawner.IndexCurrentWave);

            Do("run 0.5");

            Assert.Equal(1, spawner.IndexCurrentWave);
            // The range allows up to 3 above the 1000 paid for the finished wave.
            Assert.InRange(Global.PlayerMoney, money + 1000, money + 1003);
        }

        [Theory]
        [InlineData(1.25, 5, 1)]
        [InlineData(1.5, 6, 2)]
        public void Waves_CountsMultipliedBySkillAndRounded(double multipler, int soldiers, int jeeps)
        {
            // The multiplier is set before loading, since the counts are fixed when the scene
            // loads.
            Global.SkillLevelMultipler = multipler;
            Do("load 1");

            List<SpawnUnit> units = GameObject.Find("SpawnManager").GetComponents<AttackWave>()[0].spawnUnitList;
            Assert.Equal(soldiers, units.Single(u => u.attackUnit == SpawnManager.AttackerUnit.SOLDIER).count);
            Assert.Equal(jeeps, units.Single(u => u.attackUnit == SpawnManager.AttackerUnit.JEEPMG).count);
        }

        [Fact]
        public void J10_OlderSpawnerRunsItsWavesInOrder()
        {
            Do("load 19");
            ManagerWaves manager = Find<ManagerWaves>("ManagerWaves");
            Assert.Equal(0, Time.timeScale);
            Assert.Equal(0, manager.indexCurentWave);

            Do("click BtnPlay StartSpawnManager.StartSpawn", "run 5.5");
            Assert.Equal(2, Attackers.Count);
            // Either spawn point may be chosen, so the test takes both.
            Assert.Contains(manager.currentSpawnPoint.name, new[] { "SpawnPoint", "SpawnPoint2" });
            int money = Global.PlayerMoney;

            Do("run 6");
            Assert.Equal(5, Attackers.Count);
            Assert.Equal(1, manager.indexCurentWave);
            // At least, because other income may arrive in the same 6 s.
            Assert.True(Global.PlayerMoney >= money + 1000);
            AssertNoErrors();
        }

        [Fact]
        public void J11_AttackersDriveToTheHQAndHurtIt()
        {
            List<int> healths = new List<int>();
            GameObject soldier = FirstSoldierOnTheRoad(healths);
            Assert.True(soldier.GetComponent<Animator>().GetBool("IsWalking"));
            Assert.True(soldier.transform.position.z < 300);

            // The soldier is placed next to the HQ so that the next frame brings it there. One
            // soldier costs the HQ 165.
            soldier.transform.position = new Vector3(0, 0, 10);
            Do("run 0.02");

            // This uses Object's == operator, which treats a destroyed object as null. Assert.Null
            // checks the reference, so it would fail here.
            Assert.True(soldier == null);
            Assert.Contains(3000 - 165, healths);
        }

        [Fact]
        public void J11_AttackerArrivingWithoutTriggerStillHurtsTheHQ()
        {
            List<int> healths = new List<int>();
            GameObject soldier = FirstSoldierOnTheRoad(healths);
            // With the trigger collider off, arrival has to be noticed some other way.
            GameObject.Find("PointBase").GetComponent<BoxCollider>().enabled = false;

            soldier.transform.position = new Vector3(0, 0, 0.5f);
            Do("run 0.02");

            Assert.True(soldier == null);
            Assert.Contains(3000 - 165, healths);
        }

        [Fact]
        public void J11_ApacheClimbsAndTurnsAtTheSpawnPointAndTheHQ()
        {
            Do("load 1");
            GameObject apache = Object.Instantiate(Find<SpawnManager>("SpawnManager").apache, new Vector3(0, 0, 200), Quaternion.identity);
            Do("click BtnPlay StartSpawnManager.StartSpawn", "run 1");
            ApacheMove move = apache.GetComponent<ApacheMove>();
            // After 1 s the helicopter has climbed to a base offset of 68.
            Assert.Equal(68, apache.GetComponent<NavMeshAgent>().baseOffset, 0);

            move.moveTarget = GameObject.Find("pointA").transform;
            apache.transform.position = new Vector3(0, 3, 300);
            Do("run 0.02");
            // Near the spawn point the target switches to the HQ.
            Assert.Equal("PointBase", move.moveTarget.name);

            apache.transform.position = new Vector3(0, 3, 5);
            Do("run 1");
            Assert.Equal("SpawnPoint", move.moveTarget.name);
            // Near the HQ it turns back toward the spawn point and moves away, without hurting the
            // HQ.
            Assert.True(apache.transform.position.z > 5);
            Assert.Equal(3000, HQ.CurrHealth);
        }

        [Fact]
        public void J18_TextFilesAreWrittenAndReadBack()
        {
            // A unique temporary name keeps parallel runs from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), "td-" + System.Guid.NewGuid() + ".txt");
            FileStreamingTD.WriteText(path, "Волна 1");

            FileStreamingTD.ReadText(path, out string fromPath);
            FileStreamingTD.ReadText("file://" + path, out string fromUrl);
            File.Delete(path);

            // Non-ASCII text shows that the encoding survives the round trip.
            Assert.Equal("Волна 1", fromPath);
            Assert.Equal("Волна 1", fromUrl);
        }
    }
}
