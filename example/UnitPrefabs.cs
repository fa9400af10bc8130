// The game's prefabs as the Unity editor holds them: every attacker and defender made of the
// project's own classes (parameters, health, move, AI, turrets, gun or launcher with its ammo,
// health and reload bars), the platforms and the explosion. The figures of the ammo are the example's data.
using System.Collections.Generic;
using ExplosionNew;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Host;
using UnityEngine.UI;
using static Example.Inspector;

namespace Example
{
    /// <summary>
    /// Builds every prefab the battle scene uses inside its constructor; the fields are readonly
    /// and set only there.
    /// </summary>
    internal sealed class UnitPrefabs
    {
        public readonly GameObject Explosion;
        public readonly GameObject SmallPlatform;
        public readonly GameObject BigPlatform;
        public readonly GameObject FlightPlatform;

        public readonly GameObject Soldier, Hammer, JeepMG, JeepNURS, Law25, Bradley;
        public readonly GameObject T72, Abrams, Leopard, Apache, Dafz23, Belaz;

        public readonly GameObject Mi24;

        // resource name (DictionaryUnits) -> defender prefab
        public readonly Dictionary<string, GameObject> Defenders = new Dictionary<string, GameObject>();

        /// <summary>
        /// Order matters here. Explosion is made first because Ammo and every health's
        /// deadExplosion read that field, which would still be null otherwise. The platforms come
        /// before the defenders, which take SmallPlatform or BigPlatform as their fundament.
        /// Helicopter runs last and adds the Mi24M entry to Defenders.
        /// </summary>
        public UnitPrefabs()
        {
            Explosion = Engine.CreatePrefab("Explosion");
            // The Explosive component is given the ParticleSystem on the same prefab.
            Explosion.AddComponent<Explosive>().partSys = Explosion.AddComponent<ParticleSystem>();

            // Each platform pairs an AI type with a health type; the flight platform uses
            // PlatformHealth rather than a type of its own.
            SmallPlatform = Platform<SmallPlatformAI, SmallPlatformHealth>("SmallPlatform");
            BigPlatform = Platform<BigPlatformAI, BigPlatformHealth>("BigPlatform");
            FlightPlatform = Platform<FlightPlatformAI, PlatformHealth>("FlightPlatform");

            // Ammo takes damage, range and speed, plus an explosion radius when one is given. The
            // SoldierBullet has 60 damage, 40 range and 150 speed, and with no radius it becomes
            // plain Ammo.
            Soldier = Attacker<ParamSoldier, EnemySoldierHealth, EnemySoldierMove>("Soldier", Ammo("SoldierBullet", 60, 40, 150), new Vector3(1, 2, 1));
            Soldier.AddComponent<Animator>();
            Hammer = Attacker<ParamHammer, HammerHealth, HammerMove>("Hammer", Ammo("HammerBullet", 80, 45, 150), new Vector3(3, 2, 5));
            JeepMG = Attacker<ParamJeepMG, JeepMGHealth, JeepMGMove>("JeepMG", Ammo("JeepMGBullet", 90, 50, 150), new Vector3(3, 2, 5));
            // JeepNURS reuses JeepMGHealth, and its rocket's radius of 10 makes its ammo
            // ExplosiveAmmo.
            JeepNURS = Attacker<ParamJeepNURS, JeepMGHealth, JeepNURSMove>("JeepNURS", Ammo("JeepNURSRocket", 500, 60, 80, 10), new Vector3(3, 2, 5));
            Law25 = Attacker<ParamLaw25, Law25Health, Law25Move>("Law25", Ammo("Law25Shell", 150, 55, 150), new Vector3(3, 3, 7));
            Bradley = Attacker<ParamM2Bradley, M2BradleyHealth, M2BradleyMove>("M2Bradley", Ammo("BradleyShell", 200, 55, 150), new Vector3(4, 3, 7));
            T72 = Attacker<ParamT72, T72Health, T72Move>("T72", Ammo("T72Shell", 400, 65, 120, 8), new Vector3(4, 3, 7));
            Abrams = Attacker<ParamAbrams, AbramsHealth, AbramsMove>("Abrams", Ammo("AbramsShell", 450, 70, 120, 8), new Vector3(4, 3, 8));
            Leopard = Attacker<ParamLeopard, LeopardHealth, LeopardMove>("Leopard", Ammo("LeopardShell", 450, 70, 120, 8), new Vector3(4, 3, 8));
            // The Belaz gets no gun, yet its parameters still hold a BelazNoAmmo with zero damage
            // and range.
            Belaz = Attacker<ParamBelaz, HealthBelaz, MoveBelaz>("Belaz", Ammo("BelazNoAmmo", 0, 0, 1), new Vector3(6, 5, 10), false);

            // DAFz23 is built without the default gun and then given a ShotingDAFz23 gun, so its
            // turret is named DafTurret instead of DAFz23Turret.
            Dafz23 = Attacker<ParamDAFz23, HealthDAFz23, MoveDAFz23>("DAFz23", Ammo("DafBullet", 100, 60, 150), new Vector3(3, 3, 7), false);
            Gun<ShotingDAFz23>(Dafz23, Dafz23.GetComponent<BaseAI>(), Dafz23.GetComponent<UnitParameters>(), "DafTurret");

            Apache = Attacker<ParamApache, ApacheHealth, ApacheMove>("Apache", Ammo("ApacheBullet", 70, 60, 150), new Vector3(60, 40, 200));
            // The scale on the root applies to every child, including the turret, the bars, the
            // launcher and the rotors.
            Apache.transform.localScale = new Vector3(0.05f, 0.05f, 0.05f);
            GameObject apacheLauncher = Obj("ApacheLauncher", new Vector3(0, -10, 40), Apache);
            apacheLauncher.AddComponent<AudioSource>();
            // ApacheRocketLaunch gets a tube child as its launcher, the Apache's AttackerAI as
            // baseAI, and an ApacheRocket prefab with plain Ammo (no radius) plus a Rocket
            // component.
            ApacheRocketLaunch rockets = apacheLauncher.AddComponent<ApacheRocketLaunch>();
            rockets.launcher = Obj("ApacheLauncherTube", apacheLauncher).transform;
            rockets.baseAI = Apache.GetComponent<BaseAI>();
            rockets.rocket = Ammo("ApacheRocket", 400, 65, 100).gameObject;
            rockets.rocket.AddComponent<Rocket>();
            // The launcher parameters get the same Ammo component that the rocket prefab carries,
            // found by GetComponent on it.
            apacheLauncher.AddComponent<ParamApacheRocketLauncher>().ammo = rockets.rocket.GetComponent<Ammo>();
            Rotors(Apache, "ApacheRotor");

            // Each Defender call adds its prefab to Defenders under the name it is given, and
            // BattleScene uses that name as the resource key.
            Defender<ParamSoldierInTrenches, SoldierInTrenchesHealth>("SoldierInGround", Ammo("TrenchBullet", 300, 80, 150), new Vector3(2, 1, 2), SmallPlatform);
            Defender<ParametersDOT, DOT_Health>("Bronekolpak", Ammo("DotBullet", 400, 90, 150), new Vector3(4, 3, 4), SmallPlatform);
            CheckPoint();
            Btr();
            BtrVpk();
            // The T90 keeps its default gun, and its parameters get a meshki child.
            GameObject t90 = Defender<ParametersTankT90, T90Health>("TankT90", Ammo("T90Shell", 3000, 110, 120, 6), new Vector3(4, 3, 8), BigPlatform);
            t90.GetComponent<ParametersTankT90>().meshki = Obj("T90Meshki", t90);
            Armata();
            Tos();
            Mi24 = Helicopter();
        }

        /// <summary>
        /// Makes a new prefab on every call, even for equal figures. A radius above zero gives
        /// ExplosiveAmmo with the shared Explosion; zero or less gives plain Ammo. For example,
        /// Ammo("T72Shell", 400, 65, 120, 8) gives ExplosiveAmmo with radius 8.
        /// </summary>
        private Ammo Ammo(string name, float damage, float range, float speed, float explosionRadius = 0)
        {
            GameObject go = Engine.CreatePrefab(name);
            Ammo ammo;

            if (explosionRadius > 0)
            {
                ExplosiveAmmo explosive = go.AddComponent<ExplosiveAmmo>();
                explosive.explosionRadius = explosionRadius;
                explosive.explosion = Explosion;
                ammo = explosive;
            }
            else
                ammo = go.AddComponent<Ammo>();

            // Each pair of fields starts equal: a damage of 400 sets both damage and ddamage to
            // 400, and the range pair works the same way.
            ammo.damage = ammo.ddamage = damage;
            ammo.maxShootingRange = ammo.dmaxShootingRange = range;
            ammo.speed = speed;
            return ammo;
        }

        /// <summary>
        /// Only AI types deriving from PlatformAI get a projector child named after the platform,
        /// for example SmallPlatformProjector. Every platform gets the same 8 by 1 by 8 box.
        /// </summary>
        private static GameObject Platform<TAI, THealth>(string name) where TAI : BaseAI where THealth : UnitHealth
        {
            GameObject go = Engine.CreatePrefab(name);
            TAI ai = go.AddComponent<TAI>();
            go.AddComponent<THealth>();
            Box(go, new Vector3(8, 1, 8));

            if (ai is PlatformAI platform)
                platform.selectProjector = Obj(name + "Projector", go).AddComponent<Projector>();

            return go;
        }

        /// <summary>
        /// The health and reload bars are two child objects, each with a Canvas and a Slider. The
        /// health bar goes to the health component and the reload bar to the parameters.
        /// </summary>
        private void Bars(GameObject unit, UnitHealth health, UnitParameters param)
        {
            GameObject healthBar = Obj("HealthBar", unit);
            health.healthBar = healthBar.AddComponent<Canvas>();
            health.healthSlider = healthBar.AddComponent<Slider>();

            GameObject reloadBar = Obj("ReloadBar", unit);
            param.reloadCanvas = reloadBar.AddComponent<Canvas>();
            param.reloadSlider = reloadBar.AddComponent<Slider>();
        }

        /// <summary>
        /// Attackers are tagged Attacker and get an AttackerAI wired to their parameters. The
        /// NavMeshAgent is added before the move component. With withGun, the turret is named after
        /// the unit, for example T72Turret.
        /// </summary>
        private GameObject Attacker<TParam, THealth, TMove>(string name, Ammo ammo, Vector3 size, bool withGun = true)
            where TParam : UnitParameters where THealth : WarUnitHealth where TMove : UnitMove
        {
            GameObject go = Engine.CreatePrefab(name);
            go.tag = "Attacker";

            TParam param = go.AddComponent<TParam>();
            param.ammo = ammo;
            AttackerAI ai = go.AddComponent<AttackerAI>();
            ai.param = param;
            ai.unitType = Global.UnitType.Attacker;
            THealth health = go.AddComponent<THealth>();
            health.param = param;
            health.deadExplosion = Explosion;
            Bars(go, health, param);

            go.AddComponent<NavMeshAgent>();
            go.AddComponent<TMove>();

            Box(go, size);
            go.AddComponent<AudioSource>();

            if (withGun)
                Gun<Shoting>(go, ai, param, name + "Turret");

            return go;
        }

        /// <summary>
        /// Defenders get no tag, no NavMeshAgent and no move component. DefenderAI receives the
        /// platform prefab as its fundament and a range projector child. The Defenders indexer
        /// overwrites any earlier entry with the same name.
        /// </summary>
        private GameObject Defender<TParam, THealth>(string name, Ammo ammo, Vector3 size, GameObject fundament, bool withGun = true)
            where TParam : UnitParameters where THealth : WarUnitHealth
        {
            GameObject go = Engine.CreatePrefab(name);

            TParam param = go.AddComponent<TParam>();
            param.ammo = ammo;
            DefenderAI ai = go.AddComponent<DefenderAI>();
            ai.param = param;
            ai.fundamentObject = fundament;
            ai.projector = Obj(name + "RangeProjector", go).AddComponent<Projector>();
            THealth health = go.AddComponent<THealth>();
            health.param = param;
            health.deadExplosion = Explosion;
            Bars(go, health, param);

            Box(go, size);
            go.AddComponent<AudioSource>();

            if (withGun)
                Gun<Shoting>(go, ai, param, name + "Turret");

            Defenders[name] = go;
            return go;
        }

        // turret (RotateHorizontal) with its gun (RotateVertical and the shooting component)
        private static GameObject Gun<TGun>(GameObject parent, BaseAI ai, UnitParameters param, string name) where TGun : Shoting
        {
            GameObject turret = Obj(name, new Vector3(0, 2, 0), parent);
            RotateHorizontal horizontal = turret.AddComponent<RotateHorizontal>();
            horizontal.baseBody = ai.transform;
            horizontal.baseAI = ai;
            horizontal.param = param;

            GameObject gun = Obj(name + "Gun", new Vector3(0, 0.5f, 1), turret);
            RotateVertical vertical = gun.AddComponent<RotateVertical>();
            vertical.baseBody = ai.transform;
            vertical.baseAI = ai;
            vertical.param = param;

            gun.AddComponent<AudioSource>();
            TGun shoting = gun.AddComponent<TGun>();
            shoting.baseAI = ai;
            shoting.param = param;
            return turret;
        }

        // a part of a defender with its own parameters and gun, aiming at its unit's target
        private static TParam Part<TParam>(GameObject unit, string name, Ammo ammo) where TParam : UnitParameters
        {
            // The part's own parameters and ammo drive its gun, while the gun's AI is the unit's
            // BaseAI.
            GameObject part = Obj(name, unit);
            TParam param = part.AddComponent<TParam>();
            param.ammo = ammo;
            Gun<Shoting>(part, unit.GetComponent<BaseAI>(), param, name + "Turret");
            return param;
        }

        private static void Rotors(GameObject helicopter, string name)
        {
            // Makes main and rear rotor children, each holding a RotationScrew with its ScrewType.
            Obj(name + "Main", helicopter).AddComponent<RotationScrew>().screwType = RotationScrew.ScrewType.mainScrew;
            Obj(name + "Rear", helicopter).AddComponent<RotationScrew>().screwType = RotationScrew.ScrewType.rearScrew;
        }

        private void CheckPoint()
        {
            // The BlockPost is built without the default gun; its gunner gun is added by name
            // instead. The machine gunner, sniper and bomber are parts with their own ammo, and
            // the bomber's grenade explodes with radius 6.
            GameObject go = Defender<ParametersCheckPoint, CheckPointHealth>("BlockPost", Ammo("BlockPostBullet", 300, 80, 150), new Vector3(5, 3, 5), SmallPlatform, false);
            ParametersCheckPoint param = go.GetComponent<ParametersCheckPoint>();

            param.gunner = Gun<Shoting>(go, go.GetComponent<BaseAI>(), param, "BlockPostGunner");
            param.paramMachinGunner = Part<ParametersChPMachinGunner>(go, "BlockPostMachineGunner", Ammo("MachineGunnerBullet", 250, 85, 150));
            param.machineGunner = param.paramMachinGunner.gameObject;
            param.paramSniper = Part<ParametersChPSniper>(go, "BlockPostSniper", Ammo("SniperBullet", 1500, 120, 300));
            param.sniper = param.paramSniper.gameObject;
            param.paramBomber = Part<ParametersChPBomber>(go, "BlockPostBomber", Ammo("BomberGrenade", 1200, 70, 60, 6));
            param.bomber = param.paramBomber.gameObject;
            param.meshki = Obj("BlockPostMeshki", go);
            param.bloki = Obj("BlockPostBloki", go);
            // Bloki, sniper and bomber start inactive, leaving the gunner, machine gunner and
            // meshki active in the prefab.
            param.bloki.SetActive(false);
            param.sniper.SetActive(false);
            param.bomber.SetActive(false);
        }

        private void Btr()
        {
            GameObject go = Defender<ParametersBTR, BTR_Health>("BTR", Ammo("BtrBullet", 400, 90, 150), new Vector3(3, 3, 7), SmallPlatform, false);
            ParametersBTR param = go.GetComponent<ParametersBTR>();
            // Both towers are Shoting guns that share the BTR's parameters and so its BtrBullet
            // ammo.
            param.TowerMG = Gun<Shoting>(go, go.GetComponent<BaseAI>(), param, "BtrTowerMG");
            param.TowerAC = Gun<Shoting>(go, go.GetComponent<BaseAI>(), param, "BtrTowerAC");
        }

        private void BtrVpk()
        {
            GameObject go = Defender<ParamBTRVPK7829, BTRVPK_Health>("BTR_VPK", Ammo("VpkBullet", 400, 90, 150), new Vector3(3, 3, 7), SmallPlatform);
            // BTR_VPK keeps its default gun and adds a rocket launcher part whose VpkRocket
            // explodes with radius 8. The parameters keep the part's GameObject.
            go.GetComponent<ParamBTRVPK7829>().rocketLauncher = Part<ParamVPK7829rocket>(go, "VpkRocketLauncher", Ammo("VpkRocket", 1500, 110, 80, 8)).gameObject;
        }

        private void Armata()
        {
            GameObject go = Defender<ParametersT14Armata, T14ArmataHealth>("TankT14_Armata", Ammo("T14Shell", 3500, 115, 120, 6), new Vector3(4, 3, 8), BigPlatform);
            // The Armata keeps its main gun and adds a machine gun part with its own T14Bullet
            // ammo. The parameters keep the part's GameObject.
            go.GetComponent<ParametersT14Armata>().machineGun = Part<ParamT14ArmataMG>(go, "T14MachineGun", Ammo("T14Bullet", 250, 85, 150)).gameObject;
        }

        private void Tos()
        {
            GameObject go = Defender<ParametersTOS1A, TOS1A_Health>("TOS_1A", Ammo("TosRocketAmmo", 2000, 150, 60, 10), new Vector3(4, 3, 8), BigPlatform, false);
            // The 25 is set on the parameters' TosRocketAmmo, which gives it a minShootingRange of
            // 25 against a maxShootingRange of 150. The launcher's TosRocket is a separate prefab
            // with the same figures.
            go.GetComponent<UnitParameters>().ammo.minShootingRange = 25;
            DefenderAI ai = go.GetComponent<DefenderAI>();

            // The TOS is assembled here instead of through Gun: TOS1A_RotateVertical and
            // TOS1A_RocketLauncher take the places of RotateVertical and Shoting.
            GameObject turret = Obj("TosTurret", new Vector3(0, 2, 0), go);
            RotateHorizontal horizontal = turret.AddComponent<RotateHorizontal>();
            horizontal.baseBody = go.transform;
            horizontal.param = ai.param;

            GameObject launcherGo = Obj("TosLauncher", new Vector3(0, 1, 0), turret);
            TOS1A_RotateVertical vertical = launcherGo.AddComponent<TOS1A_RotateVertical>();
            vertical.baseBody = go.transform;
            vertical.param = ai.param;
            launcherGo.AddComponent<AudioSource>();

            TOS1A_RocketLauncher launcher = launcherGo.AddComponent<TOS1A_RocketLauncher>();
            launcher.baseAI = ai;
            launcher.param = ai.param;
            launcher.rocket = Ammo("TosRocket", 2000, 150, 60, 10).gameObject;
            // The launcher's rocket prefab gets a BalisticRocketKinematic component on top of its
            // ExplosiveAmmo.
            launcher.rocket.AddComponent<BalisticRocketKinematic>();
        }

        /// <summary>
        /// The Mi24 is a defender built by hand. It has DefenderAI with parameters but no fundament
        /// or projector, Mi24Move with no NavMeshAgent, and no turret. Its Mi24Rocket ammo explodes
        /// with radius 5. It is registered as Mi24M in Defenders and also returned as the Mi24
        /// field that the helicopter button uses.
        /// </summary>
        private GameObject Helicopter()
        {
            GameObject go = Engine.CreatePrefab("Mi24M");
            ParamMi24 param = go.AddComponent<ParamMi24>();
            param.ammo = Ammo("Mi24Rocket", 1500, 90, 150, 5);
            DefenderAI ai = go.AddComponent<DefenderAI>();
            ai.param = param;
            Mi24Health health = go.AddComponent<Mi24Health>();
            health.param = param;
            health.deadExplosion = Explosion;
            Bars(go, health, param);
            go.AddComponent<Mi24.Mi24Move>();
            Box(go, new Vector3(6, 3, 10));

            // The zone child carries Mi24Targeting and a 120 by 100 by 120 box, and the launcher
            // is given that targeting component.
            GameObject zone = Obj("Mi24Zone", go);
            Mi24Targeting targeting = zone.AddComponent<Mi24Targeting>();
            Box(zone, new Vector3(120, 100, 120), true);

            GameObject launcherGo = Obj("Mi24Launcher", new Vector3(0, -1, 2), go);
            launcherGo.AddComponent<AudioSource>();
            Mi24RocketLauncher launcher = launcherGo.AddComponent<Mi24RocketLauncher>();
            launcher.mi24targeting = targeting;
            launcher.baseAI = ai;
            launcher.param = param;

            Rotors(go, "Mi24Rotor");
            Defenders["Mi24M"] = go;
            return go;
        }
    }
}
