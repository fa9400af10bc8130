// The battle scene as the Unity editor holds it (missions 1-18 share this layout; one more index holds
// the same battle with the older spawner, ManagerWaves with EnemiesWave). The waves and positions are the example's data.
using SpawnNew;
using UnityEngine;
using UnityEngine.Host;
using UnityEngine.UI;
using static Example.Inspector;

namespace Example
{
    /// <summary>
    /// Builds the battle scene's objects in code each time Build is called for one of the battle
    /// indices that Host.Setup registers.
    /// </summary>
    internal static class BattleScene
    {
        /// <summary>
        /// olderSpawner is false for missions 1 to 18 and true only for Host.OlderSpawnerScene.
        /// Both paths share everything except the spawner branch, so a change outside that branch
        /// reaches all 19 battle indices.
        /// </summary>
        public static void Build(bool olderSpawner)
        {
            // A new UnitPrefabs is made on every call of Build, so each build gets its own prefab
            // objects instead of those from an earlier one.
            UnitPrefabs prefabs = new UnitPrefabs();

            Obj("MainCamera", tag: "MainCamera").AddComponent<Camera>();
            Obj("GameRTD").AddComponent<StatisticsTD>();
            Obj("Global").AddComponent<Global>();

            Obj("DictionaryUnits").AddComponent<DictionaryUnits>();
            // Each defender prefab is registered under Global.RES_PATH_DEFENDERS plus its
            // Defenders key. For example, the BTR prefab goes under RES_PATH_DEFENDERS + "BTR" and
            // the helicopter under RES_PATH_DEFENDERS + "Mi24M", nine entries in all.
            foreach (var defender in prefabs.Defenders)
                Engine.RegisterResource(Global.RES_PATH_DEFENDERS + defender.Key, defender.Value);

            // The UI object is the parent passed for the unit-info labels, the play button and the
            // helicopter button.
            GameObject ui = Obj("UI", tag: "UI");
            UIGameUnitManager unitPanel = ui.AddComponent<UIGameUnitManager>();
            unitPanel.txtInfo = Label("TxtUnitInfo", ui);
            unitPanel.txtPrice = Label("TxtUnitPrice", ui);

            HeadQuarters();

            // The spawn point sits at z = 300, beyond every platform (z from 40 to 160). The older
            // layout adds a second one with the same tag at x = 60.
            GameObject spawnPoint = Obj("SpawnPoint", new Vector3(0, 0, 300), tag: "SpawnPoint");
            Box(spawnPoint, new Vector3(20, 100, 20), true);

            // Exactly one spawner is built: either SpawnManager with AttackWave components or
            // ManagerWaves with EnemiesWave components, never both.
            if (olderSpawner)
                OlderSpawner(prefabs);
            else
                Spawner(prefabs, spawnPoint);

            // The play button holds the StartSpawnManager together with the Image and the two
            // sprites it is given.
            GameObject play = Obj("BtnPlay", ui);
            StartSpawnManager startSpawn = play.AddComponent<StartSpawnManager>();
            startSpawn.imgBth = play.AddComponent<Image>();
            startSpawn.spritePlay = Sprite("play");
            startSpawn.spritePause = Sprite("pause");

            Helicopter(prefabs, ui);

            // The small platforms stand in two rows of two at x = ±15, z = 80 and 160. The big and
            // flight platforms share the row z = 40, at x = -25 and 25.
            Place(prefabs.SmallPlatform, "Platform1", new Vector3(-15, 0, 80));
            Place(prefabs.SmallPlatform, "Platform2", new Vector3(15, 0, 80));
            Place(prefabs.SmallPlatform, "Platform3", new Vector3(-15, 0, 160));
            Place(prefabs.SmallPlatform, "Platform4", new Vector3(15, 0, 160));
            Place(prefabs.BigPlatform, "BigPlatform1", new Vector3(-25, 0, 40));
            Place(prefabs.FlightPlatform, "FlightPlatform1", new Vector3(25, 0, 40));
        }

        /// <summary>
        /// Each copy is named after instantiating, since Object.Instantiate names a clone after the
        /// prefab with "(Clone)" added. The fixed names let Host's click, tap and inspect commands
        /// reach each platform as Platform1 and so on.
        /// </summary>
        private static void Place(GameObject prefab, string name, Vector3 position)
        {
            Object.Instantiate(prefab, position, Quaternion.identity).name = name;
        }

        /// <summary>
        /// ParametersHQ and HQHealth are each given a reference to the other. The Rigidbody is
        /// added after the box, on the same object tagged PointBase.
        /// </summary>
        private static void HeadQuarters()
        {
            GameObject hq = Obj("PointBase", tag: "PointBase");
            hq.AddComponent<Improvements.ImprovementBase>();
            ParametersHQ param = hq.AddComponent<ParametersHQ>();
            HQHealth health = hq.AddComponent<HQHealth>();
            param.hqHealth = health;
            health.param = param;
            Box(hq, new Vector3(20, 100, 20), true);
            hq.AddComponent<Rigidbody>();

            // The health bar is a child of the HQ and holds the Canvas and Slider that HQHealth is
            // given.
            GameObject healthBar = Obj("HQHealthBar", hq);
            health.healthBar = healthBar.AddComponent<Canvas>();
            health.healthSlider = healthBar.AddComponent<Slider>();
        }

        /// <summary>
        /// SpawnManager receives one prefab per attacker type, twelve in all. The AttackWave
        /// components sit on the same object, with idWave set from 0 to 3 in the order they are
        /// added.
        /// </summary>
        private static void Spawner(UnitPrefabs prefabs, GameObject spawnPoint)
        {
            // point2 and point3 lie 60 to either side of the spawn point at (0, 0, 300), which
            // gives three spawn positions on one line.
            SpawnPointManager points = spawnPoint.AddComponent<SpawnPointManager>();
            points.point2 = new Vector3(60, 0, 300);
            points.point3 = new Vector3(-60, 0, 300);

            GameObject go = Obj("SpawnManager");
            go.AddComponent<AudioSource>();
            SpawnManager spawner = go.AddComponent<SpawnManager>();
            spawner.soldier = prefabs.Soldier;
            spawner.jeepMG = prefabs.JeepMG;
            spawner.jeepNURS = prefabs.JeepNURS;
            spawner.hammer = prefabs.Hammer;
            spawner.law25 = prefabs.Law25;
            spawner.m2bradley = prefabs.Bradley;
            spawner.t72 = prefabs.T72;
            spawner.abrams = prefabs.Abrams;
            spawner.leopard = prefabs.Leopard;
            spawner.apache = prefabs.Apache;
            spawner.dafz23 = prefabs.Dafz23;
            spawner.belaz = prefabs.Belaz;

            // Any count a wave does not set keeps the field's default. The first wave sets
            // startTime 10, waveSpawnTime 10, four soldiers, one JeepMG and one hummer.
            AttackWave first = go.AddComponent<AttackWave>();
            first.idWave = 0;
            first.startTime = 10;
            first.waveSpawnTime = 10;
            first.soldier = 4;
            first.jeepMG = 1;
            first.hummer = 1;

            AttackWave second = go.AddComponent<AttackWave>();
            second.idWave = 1;
            second.startTime = 15;
            second.waveSpawnTime = 10;
            second.jeepNURS = 1;
            second.law25 = 1;
            second.bradley = 1;
            second.dafz23 = 1;

            // The third wave is the only one that sets the helicopter and Belaz counts.
            AttackWave third = go.AddComponent<AttackWave>();
            third.idWave = 2;
            third.startTime = 15;
            third.waveSpawnTime = 10;
            third.tankT72 = 1;
            third.tankAbrams = 1;
            third.tankLeopard = 1;
            third.helicopter = 1;
            third.belaz = 1;

            AttackWave fourth = go.AddComponent<AttackWave>();// on the road after the helicopter's cooldown
            fourth.idWave = 3;
            // startTime is 120 here, against 10 or 15 for the other three waves.
            fourth.startTime = 120;
            fourth.waveSpawnTime = 10;
            fourth.soldier = 4;
            fourth.tankT72 = 1;
        }

        /// <summary>
        /// The second spawn point shares the SpawnPoint tag with the first, so this layout has two
        /// tagged spawn points. ManagerWaves gets ten prefabs, none for DAFz23 or Belaz, and its
        /// AudioSource goes into audioSirena.
        /// </summary>
        private static void OlderSpawner(UnitPrefabs prefabs)
        {
            GameObject secondPoint = Obj("SpawnPoint2", new Vector3(60, 0, 300), tag: "SpawnPoint");
            Box(secondPoint, new Vector3(20, 100, 20), true);

            GameObject go = Obj("ManagerWaves");
            ManagerWaves manager = go.AddComponent<ManagerWaves>();
            manager.audioSirena = go.AddComponent<AudioSource>();
            manager.soldier = prefabs.Soldier;
            manager.jeepMG = prefabs.JeepMG;
            manager.jeepNURS = prefabs.JeepNURS;
            manager.hammer = prefabs.Hammer;
            manager.law25 = prefabs.Law25;
            manager.m2bradley = prefabs.Bradley;
            manager.t72 = prefabs.T72;
            manager.abrams = prefabs.Abrams;
            manager.leopard = prefabs.Leopard;
            manager.apache = prefabs.Apache;

            // The first wave has three soldiers with soldierEndTime 6, one JeepMG between start
            // time 2 and end time 4, and one hammer ending at 3. Fields that are not set keep
            // their defaults.
            EnemiesWave first = go.AddComponent<EnemiesWave>();
            first.idWave = 0;
            first.soldierCount = 3;
            first.soldierEndTime = 6;
            first.jeepMGCount = 1;
            first.jeepMGStartTime = 2;
            first.jeepMGEndTime = 4;
            first.hammerCount = 1;
            first.hammerEndTime = 3;

            // The second wave brings one each of seven types, and only the T72 and Apache timings
            // are set.
            EnemiesWave second = go.AddComponent<EnemiesWave>();
            second.idWave = 1;
            second.jeepNURSCount = 1;
            second.lav25Count = 1;
            second.m2BradleyCount = 1;
            second.t72Count = 1;
            second.t72EndTime = 5;
            second.abramsCount = 1;
            second.leopardCount = 1;
            second.apacheCount = 1;
            second.apacheStartTime = 3;
            second.apacheEndTime = 6;

            EnemiesWave third = go.AddComponent<EnemiesWave>();// on the road after the helicopter's cooldown
            third.idWave = 2;
            // cooldownStart 170 is set on this wave alone.
            third.cooldownStart = 170;
            third.soldierCount = 4;
            third.soldierEndTime = 6;
            third.t72Count = 1;
            third.t72EndTime = 6;
        }

        /// <summary>
        /// Seven points, pointA to pointG, are placed at height 20, from (30, 20, -20) out to (-30,
        /// 20, 280) and back to (30, 20, -10). They carry only names and positions, no components.
        /// </summary>
        private static void Helicopter(UnitPrefabs prefabs, GameObject ui)
        {
            Obj("pointA", new Vector3(30, 20, -20));
            Obj("pointB", new Vector3(30, 20, 100));
            Obj("pointC", new Vector3(0, 20, 200));
            Obj("pointD", new Vector3(-30, 20, 280));
            Obj("pointE", new Vector3(-30, 20, 150));
            Obj("pointF", new Vector3(-10, 20, 50));
            Obj("pointG", new Vector3(30, 20, -10));

            GameObject button = Obj("BtnHelicopter", ui);
            button.AddComponent<AudioSource>();
            // The helicopter button holds its AudioSource and the StartHelicopterManager with the
            // Mi24 prefab and three clips, with a TxtCooldown label as a child.
            StartHelicopterManager manager = button.AddComponent<StartHelicopterManager>();
            manager.prefHelicopter = prefabs.Mi24;
            manager.readyAudio = Clip("HelicopterReady");
            manager.attackAudio = Clip("HelicopterAttack");
            manager.noneAudio = Clip("HelicopterNotReady");
            Label("TxtCooldown", button);
        }
    }
}
