/*
 * Describes one attack wave for SpawnManager as Inspector counts per unit type. Awake scales each
 * positive count by Global.SkillLevelMultipler, rounds it half up, and turns it into a SpawnUnit
 * whose timer spreads that type over waveSpawnTime. SpawnManager then reads spawnUnitList,
 * decrements the counts as it spawns, and polls EndWave to know when to move on. SpawnManager also
 * counts startTime down in place as the delay before any of the wave spawns.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SpawnNew
{
    public class AttackWave :MonoBehaviour
    {
        public float startTime = 20f;           //Start time delay for first wave

        [Space(10)]
        [SerializeField] [Header("0: soldier, 1: hammer, 2: jeepMG, 3: jeepNURS, 4: law25, 5: bradley, 6: t72, 7: abrams," +
        " 8: leopard, 9: apache; + [DLC] 10: dafz23, 11: belaz")]
        public int idWave;
        public int soldier;
        public int hummer;
        public int jeepMG;
        public int jeepNURS;
        public int law25;
        public int bradley;
        public int tankT72;
        public int tankAbrams;
        public int tankLeopard;
        public int helicopter;
        public int dafz23;
        public int belaz;

        private List<SpawnUnit> _spawnUnitList;

        /// <summary>
        /// Read once in Awake, so later changes to Global.SkillLevelMultipler do not affect a wave
        /// already built.
        /// </summary>
        private double skillLvlMultipler;

        public float waveSpawnTime = 30f;       //Attack wave spawn time

        /// <summary>
        /// Condition for determining the end of the wave
        /// </summary>
        public bool EndWave
        {
            get
            {
                // Sums only positive counts, so the wave ends when every unit type is used up; an
                // empty list, or counts that rounded to 0, end it at once.
                int count = 0;

                foreach (var s in _spawnUnitList)
                {
                    if (s.count > 0)
                        count += s.count;
                }

                return count <= 0;
            }
        }

        public List<SpawnUnit> spawnUnitList
        {
            get
            {
                return _spawnUnitList;
            }
        }

        private void Awake()
        {
            // Must be read before the list is built, since RoundingModifiedCountUnit uses it.
            skillLvlMultipler = Global.SkillLevelMultipler;
             
            _spawnUnitList = new List<SpawnUnit>();

            // Types with a raw count of 0 or less get no entry; a positive raw count still gets an
            // entry even if its scaled count rounds to 0.
            if (soldier > 0)
            {
                _spawnUnitList.Add(new SpawnUnit(SpawnManager.AttackerUnit.SOLDIER,
                    RoundingModifiedCountUnit(soldier), waveSpawnTime));
            }

            if (hummer > 0)
            {
                _spawnUnitList.Add(new SpawnUnit(SpawnManager.AttackerUnit.HAMMER,
                    RoundingModifiedCountUnit(hummer), waveSpawnTime));
            }

            if (jeepMG > 0)
            {
                _spawnUnitList.Add(new SpawnUnit(SpawnManager.AttackerUnit.JEEPMG,
                    RoundingModifiedCountUnit(jeepMG), waveSpawnTime));
            }

            if (jeepNURS > 0)
            {
                _spawnUnitList.Add(new SpawnUnit(SpawnManager.AttackerUnit.JEEPNURS,
                    RoundingModifiedCountUnit(jeepNURS), waveSpawnTime));
            }

            if (law25 > 0)
            {
                _spawnUnitList.Add(new SpawnUnit(SpawnManager.AttackerUnit.LAW25,
                    RoundingModifiedCountUnit(law25), waveSpawnTime));
            }

            if (bradley > 0)
            {
                _spawnUnitList.Add(new SpawnUnit(SpawnManager.AttackerUnit.M2BRADLEY,
                    RoundingModifiedCountUnit(bradley), waveSpawnTime));
            }

            if (tankT72 > 0)
            {
                _spawnUnitList.Add(new SpawnUnit(SpawnManager.AttackerUnit.T72,
                    RoundingModifiedCountUnit(tankT72), waveSpawnTime));
            }

            if (tankAbrams > 0)
            {
                _spawnUnitList.Add(new SpawnUnit(SpawnManager.AttackerUnit.ABRAMS,
                    RoundingModifiedCountUnit(tankAbrams), waveSpawnTime));
            }

            if (tankLeopard > 0)
            {
                _spawnUnitList.Add(new SpawnUnit(SpawnManager.AttackerUnit.LEOPARD,
                    RoundingModifiedCountUnit(tankLeopard), waveSpawnTime));
            }

            if (helicopter > 0)
            {
                _spawnUnitList.Add(new SpawnUnit(SpawnManager.AttackerUnit.APACHE,
                    RoundingModifiedCountUnit(helicopter), waveSpawnTime));
            }

            if (dafz23 > 0)
            {
                _spawnUnitList.Add(new SpawnUnit(SpawnManager.AttackerUnit.DAFZ23,
                    RoundingModifiedCountUnit(dafz23), waveSpawnTime));
            }

            if (belaz > 0)
            {
                _spawnUnitList.Add(new SpawnUnit(SpawnManager.AttackerUnit.BELAZ,
                    RoundingModifiedCountUnit(belaz), waveSpawnTime));
            }
        }

        /// <summary>
        /// Rounding the Modifed Count Unit
        /// </summary>
        private int RoundingModifiedCountUnit(int count)
        {
            // Rounds half up for non-negative results: 5 × 1.5 = 7.5 truncates to 7 and the 0.5
            // remainder adds 1, giving 8; 3 × 0.5 = 1.5 gives 2; 1 × 0.25 = 0.25 gives 0.
            double modCount = count * skillLvlMultipler;
            int newModCount = (int)modCount;

            if (modCount - newModCount >= 0.5)
                newModCount += 1;

            return newModCount;
        }
    }
}
