/*
 * Plays mission 1 with its waves started and places attackers straight from the spawn manager's
 * prefabs to check target choice, firing, blast damage, kill rewards and cleanup after death.
 * Spawn instantiates the prefab a lambda picks, at ground level. Build and Hurt wrap the UI build
 * and the health interface. RunUntil advances the engine frame by frame until a condition holds or
 * 2000 frames have passed; a condition that never holds simply ends the loop, and the assert that
 * follows reports it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExplosionNew;
using SpawnNew;
using UnityEngine;
using UnityEngine.Host;
using Xunit;

namespace Game.Tests
{
    // Combat: J12-J14 and the rules they rest on. Mission 1 runs; attackers are put where a test needs them.
    public class CombatTests : GameTest
    {
        /// <summary>
        /// Runs after the GameTest constructor has reset the engine, so each test starts in a
        /// freshly loaded mission 1 with spawning on.
        /// </summary>
        public CombatTests()
        {
            Do("load 1", "click BtnPlay StartSpawnManager.StartSpawn");
        }

        private static StatisticsTD Statistics => Find<StatisticsTD>("GameRTD");

        private static GameObject Spawn(Func<SpawnManager, GameObject> prefab, float x, float z)
        {
            return UnityEngine.Object.Instantiate(prefab(Find<SpawnManager>("SpawnManager")), new Vector3(x, 0, z), Quaternion.identity);
        }

        private GameObject Build(string platform, int unit)
        {
            Do($"tap {platform}", $"click UI UIGameUnitManager.BtnBuildUnitClick {unit}");
            // Unlike LastOrDefault, Last throws when nothing has been built, so a refused build
            // fails the test at once.
            return Statistics.listDefenders.Last();
        }

        private static void Hurt(GameObject unit, float damage)
        {
            ((IBaseHealth)unit.GetComponent<UnitHealth>()).SetDamage(-damage);
        }

        private void RunUntil(Func<bool> condition)
        {
            // The frame cap keeps a condition that never becomes true from looping forever.
            for (int frame = 0; frame < 2000 && !condition(); frame++)
                Engine.Step();
        }

        [Fact]
        public void J12_TargetByClassPriorityDroppedWhenDeadOrOutOfRange()
        {
            GameObject btr = Build("Platform1", 2);
            BaseAI ai = btr.GetComponent<BaseAI>();
            GameObject soldier = Spawn(s => s.soldier, -15, 130);
            GameObject jeep = Spawn(s => s.jeepNURS, -15, 140);
            Do("run 0.5");

            // The jeep at z 140 is farther from the BTR at z 80 than the soldier at z 130, yet it
            // is chosen, so unit class outranks distance.
            Assert.Same(jeep, ai.currentTarget);
            Assert.NotEqual(Quaternion.identity, GameObject.Find("BtrTowerMG").transform.localRotation);

            // At z 290 the jeep is 210 away, beyond the BTR's range of 90, so it is dropped and
            // the next target in line is taken.
            jeep.transform.position = new Vector3(-15, 0, 290);
            Do("run 0.02");
            Assert.Same(soldier, ai.currentTarget);

            Hurt(soldier, 1e6f);
            Do("run 0.02");
            // A dead target is cleared, and with no other attacker left in range the AI holds
            // none.
            Assert.Null(ai.currentTarget);
        }

        [Fact]
        public void Targeting_TosKeepsItsRangeAndSkipsLightUnits()
        {
            GameObject tos = Build("BigPlatform1", 6);
            BaseAI ai = tos.GetComponent<BaseAI>();
            Spawn(s => s.soldier, -25, 100);
            GameObject near = Spawn(s => s.t72, -25, 55);
            Do("run 0.1");
            // Neither the soldier nor the tank at z 55 is taken: the test expects the TOS to skip
            // light units and targets outside the range it keeps.
            Assert.Null(ai.currentTarget);

            GameObject far = Spawn(s => s.t72, -25, 170);
            Do("run 0.1");
            Assert.Same(far, ai.currentTarget);
            Assert.NotSame(near, ai.currentTarget);
        }

        [Fact]
        public void J13_GunFiresBurstsHurtsLessArmorAndReloads()
        {
            GameObject trench = Build("Platform1", 9);
            GameObject belaz = Spawn(s => s.belaz, -15, 130);
            Shoting gun = trench.GetComponentInChildren<Shoting>();
            UnitParameters param = trench.GetComponent<UnitParameters>();
            UnitHealth health = belaz.GetComponent<UnitHealth>();

            // The loop runs until the first box is empty, then a further second passes so that
            // reloading is under way.
            RunUntil(() => gun.bulletsInBox == 0);
            Do("run 1");
            Assert.Equal(0, gun.bulletsInBox);
            Assert.InRange(param.ReloadTimer, 0.1, 4.1);
            int lost = 15000 - health.CurrHealth;
            // Each hit costs the Belaz 135, so the total lost must be a positive whole multiple of
            // 135.
            Assert.True(lost > 0 && lost % 135 == 0, lost.ToString());

            Do("run 4.2");
            // Firing resumes as soon as the reload ends, so up to 3 bullets may already be spent
            // again.
            Assert.InRange(gun.bulletsInBox, param.BulletInBoxMax - 3, param.BulletInBoxMax);
            AssertNoErrors();
        }

        [Fact]
        public void J13_ExplosionHurtsEnemiesWithinRadiusLessWithDistance()
        {
            GameObject first = Spawn(s => s.soldier, 0, 200);
            GameObject second = Spawn(s => s.soldier, 9, 200);
            GameObject third = Spawn(s => s.soldier, 11, 200);
            GameObject defender = Build("Platform1", 9);
            defender.transform.position = new Vector3(-2, 0, 200);
            Do("run 0.02");

            // The soldier's death explosion prefab is reused here only to get an Explosive to
            // detonate.
            GameObject explosion = UnityEngine.Object.Instantiate(first.GetComponent<WarUnitHealth>().deadExplosion);
            explosion.GetComponent<Explosive>().DetonateAmmo(new Vector3(0, 0, 200), Global.UnitType.Attacker, 10, 1000);
            Do("run 0.02");

            int lostFirst = 3000 - first.GetComponent<UnitHealth>().CurrHealth;
            int lostSecond = 3000 - second.GetComponent<UnitHealth>().CurrHealth;
            // With radius 10 around x 0, the soldier at 0 loses more than the one at 9, and the
            // one at 11 stays at full 3000.
            Assert.True(lostFirst > lostSecond && lostSecond > 0, $"{lostFirst} {lostSecond}");
            Assert.Equal(3000, third.GetComponent<UnitHealth>().CurrHealth);
            Assert.Equal(1720, defender.GetComponent<UnitHealth>().CurrHealth);
        }

        [Fact]
        public void J13_TosFiresBallisticSalvo()
        {
            GameObject tos = Build("BigPlatform1", 6);
            GameObject hammer = Spawn(s => s.hammer, -25, 170);
            RocketLauncher launcher = tos.GetComponentInChildren<RocketLauncher>();
            Do("run 1");

            // The TOS starts with 24 rockets and fires salvos of 4, so the count left must be a
            // multiple of 4 below 24.
            Assert.True(launcher.rocketsInBox < 24 && launcher.rocketsInBox % 4 == 0, launcher.rocketsInBox.ToString());
            Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType<BalisticRocketKinematic>());

            Do("run 2");
            // Unity's overloaded == reports a destroyed object as null, so a Hammer that was
            // killed also passes.
            Assert.True(hammer == null || hammer.GetComponent<UnitHealth>().CurrHealth < hammer.GetComponent<UnitParameters>().HealthMax);
        }

        [Fact]
        public void J13_ApacheFiresHomingRockets()
        {
            GameObject btr = Build("Platform1", 2);
            GameObject apache = Spawn(s => s.apache, -15, 130);
            RocketLauncher launcher = apache.GetComponentInChildren<RocketLauncher>();
            RunUntil(() => UnityEngine.Object.FindObjectsOfType<Rocket>().Any());
            Rocket rocket = UnityEngine.Object.FindObjectsOfType<Rocket>().First();

            Assert.True(rocket.IsHomingMissile);
            // The rocket homes in on the BTR, the only defender present.
            Assert.Same(btr, rocket.target);
            int health = btr.GetComponent<UnitHealth>().CurrHealth;
            // The rocket object is destroyed on impact, which Unity's == null detects.
            RunUntil(() => rocket == null);
            Assert.True(btr.GetComponent<UnitHealth>().CurrHealth < health);
            Assert.True(launcher.rocketsInBox < 38);
            // A turned rotor shows that the Apache's RotationScrew is running.
            Assert.NotEqual(Quaternion.identity, apache.GetComponentInChildren<RotationScrew>().transform.localRotation);
        }

        [Fact]
        public void J13_DafAlternatesItsBarrels()
        {
            Build("Platform1", 9);
            GameObject daf = Spawn(s => s.dafz23, -15, 120);
            Transform barrel = daf.GetComponentInChildren<ShotingDAFz23>().transform;
            List<Ammo> seen = new List<Ammo>();
            List<float> sides = new List<float>();

            for (int frame = 0; frame < 1000 && sides.Count < 3; frame++)
            {
                Engine.Step();
                // Only bullets not yet recorded are taken, so each shot is measured once, right
                // after it appears.
                foreach (Ammo bullet in UnityEngine.Object.FindObjectsOfType<Ammo>().Where(b => b.name == "DafBullet(Clone)").Except(seen).ToList())
                {
                    // The dot product with the barrel's right vector gives the bullet's side of
                    // the barrel: positive on one side, negative on the other.
                    sides.Add(Vector3.Dot(bullet.transform.position - barrel.position, barrel.rotation * Vector3.right));
                    seen.Add(bullet);
                }
            }

            Assert.Equal(3, sides.Count);
            // Two neighbouring sides with opposite signs multiply to a negative number, so both
            // products below zero means the barrels alternate.
            Assert.True(sides[0] * sides[1] < 0 && sides[1] * sides[2] < 0, string.Join(" ", sides));
        }

        [Fact]
        public void J14_KilledAttackerCountsPaysExplodesAndGoes()
        {
            GameObject jeep = Spawn(s => s.jeepMG, 0, 250);
            GameObject soldier = Spawn(s => s.soldier, 0, 260);
            Do("run 0.02");
            int money = Global.PlayerMoney;

            Hurt(jeep, 1e6f);
            Hurt(soldier, 1e6f);
            Do("run 0.02");

            Assert.Equal(1, Statistics.EnemyCars);
            Assert.Equal(1, Statistics.EnemySoldier);
            // The kill pays the jeep's Cost plus 30 for the soldier.
            Assert.Equal(money + jeep.GetComponent<UnitParameters>().Cost + 30, Global.PlayerMoney);
            Assert.True(jeep == null);
            // The jeep is removed at once, while the soldier first plays its Dead animation and is
            // removed within the 3 seconds that follow.
            Assert.Contains("Dead", soldier.GetComponent<Animator>().triggers);
            Assert.Contains(UnityEngine.Object.FindObjectsOfType<ParticleSystem>(), p => p.isPlaying);

            Do("run 3");
            Assert.True(soldier == null);
            Assert.Empty(Statistics.listAttackers);
        }

        [Fact]
        public void J14_DeadDefenderGivesItsPlatformBack()
        {
            GameObject btr = Build("Platform1", 2);
            Do("run 0.02");

            Hurt(btr, 1e6f);
            Do("run 0.02");

            Assert.True(btr == null);
            Assert.Equal(1, Statistics.MyCars);
            Assert.Empty(Statistics.listDefenders);
            // The freed platform comes back as a new SmallPlatform clone, at the place where the
            // BTR stood.
            GameObject platform = GameObject.Find("SmallPlatform(Clone)");
            Assert.Equal(new Vector3(-15, 0, 80), platform.transform.position);
            Do("tap SmallPlatform(Clone)");
            Assert.Same(platform, SelectionManager.ActiveSelection);
        }
    }
}
