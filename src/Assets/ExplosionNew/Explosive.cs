/*
 * Plays an explosion and applies its area damage. DetonateAmmo moves the object to the hit point
 * and plays its particle system. When both damage and radius are positive, it also flags a damage
 * pass that FixedUpdate runs once, on the next physics step. That pass takes the StatisticsTD list
 * matching the stored target type and hurts every listed unit within radius, scaling each hit by
 * distance. Update counts the particle duration down and, at zero, stops the particles and
 * deactivates the object.
 */
using UnityEngine;

namespace ExplosionNew
{
    public class Explosive : BaseRTD.BaseTD
    {
        /// <summary>
        /// Set by DetonateAmmo and cleared after every FixedUpdate, so one detonation deals damage
        /// at most once.
        /// </summary>
        private bool onPhisDetonate = false;
        private Global.UnitType targetType = Global.UnitType.FlightPlatform;
        private Vector3 pos = Vector3.zero;
        private float damage = 0;
        private float radius = 0;
        private float lifeTime = 0;

        public ParticleSystem partSys;
        protected override void Start()
        {
            base.Start();
            partSys = GetComponentInChildren<ParticleSystem>();
        }

        protected override void Update()
        {
            base.Update();
            // lifeTime starts at zero, so the object hides itself on its first frame unless a
            // detonation has already set the countdown.
            if (lifeTime > 0)
                lifeTime -= Time.deltaTime;
            else
            {
                partSys.Stop();
                ToScene = false;
                gameObject.SetActive(false);
            }
                
        }

        protected override void FixedUpdate()
        {
            base.FixedUpdate();
            if (onPhisDetonate)
                PhisicDetonateAmmo();

            onPhisDetonate = false;
        }

        public void DetonateAmmo(Vector3 pos, Global.UnitType targetType = Global.UnitType.FlightPlatform, float radius = 0, float damage = 0)
        {

            // Zero or negative damage or radius plays only the visual effect; the stored target,
            // position and values keep their previous contents.
            if (damage > .0f && radius > .0f)
            {
                this.targetType = targetType;
                this.pos = pos;
                this.damage = damage;
                this.radius = radius;
                onPhisDetonate = true;
            }
            else
                onPhisDetonate = false;

            GraphDetonateAmmo(pos);
        }

        private void GraphDetonateAmmo(Vector3 pos)
        {
            Transfrm.position = pos;
            Transfrm.rotation = Quaternion.identity;
            partSys.Play();
            // The countdown in Update hides the object once this duration has passed.
            lifeTime = partSys.main.duration;
        }

        private void PhisicDetonateAmmo()
        {
            // Only Attacker and Defender select a list; any other type, including the
            // FlightPlatform default, damages nothing.
            switch (targetType)
            {
                case Global.UnitType.Attacker:
                    // The range test uses each unit's transform position, while
                    // getDamageFromDistance measures to an offset point, so the two distances can
                    // differ.
                    foreach (var attacker in GameObject.Find("GameRTD").GetComponent<StatisticsTD>().listAttackers)
                        if (getDistance(attacker.transform.position, pos) <= radius)
                            damageEnemy(attacker, radius, damage);
                    break;
                case Global.UnitType.Defender:
                    foreach (var defender in GameObject.Find("GameRTD").GetComponent<StatisticsTD>().listDefenders)
                        if (getDistance(defender.transform.position, pos) <= radius)
                            damageEnemy(defender, radius, damage);
                    break;

            }
        }

        private float getDistance(Vector3 posA, Vector3 posB)
        {
            return Vector3.Distance(posA, posB);
        }

        private void damageEnemy(GameObject go, float radius, float damage)
        {
            // A unit without UnitHealth, or whose UnitHealth is not an IBaseHealth, is skipped.
            if (go != null)
            {
                var enemyHP = go.GetComponent<UnitHealth>();
                if (enemyHP != null)
                {
                    var temp = enemyHP as IBaseHealth;
                    if (temp != null)
                    {
                        int damageCalc = getDamageFromDistance(transform, go.transform, radius, damage);
                        // SetDamage receives the computed amount negated.
                        temp.SetDamage(-damageCalc);
                    }
                }
            }
        }

        /// <summary>
        /// Measures from the explosion to the unit's position shifted by half its scaled
        /// BoxCollider size toward negative x and z, divides that distance by 100 and scales damage
        /// linearly; example: radius 10, damage 50, distance 200 gives (10 - 2) / 10 * 50 = 40. The
        /// cast truncates toward zero, and the result turns negative once distance / 100 exceeds
        /// radius.
        /// </summary>
        public static int getDamageFromDistance(Transform explosion, Transform unit, float radius, float damage)
        {
            var boxCol = unit.GetComponent<BoxCollider>();
            var pos = new Vector3();
            pos = unit.position;
            float sizeX = 0;
            float sizeZ = 0;
            if (boxCol != null)
            {
                sizeX = boxCol.size.x * unit.localScale.x / 2.0f;
                sizeZ = boxCol.size.z * unit.localScale.z / 2.0f;
                pos.x -= sizeX;
                pos.z -= sizeZ;
            }
            var dist = Vector3.Distance(explosion.position, pos);
            return (int)((radius - dist / 100.0f) / radius * damage);
        }
    }
}
