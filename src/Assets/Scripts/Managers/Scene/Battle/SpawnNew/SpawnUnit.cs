/*
 * Holds the spawn state of one unit type in an AttackWave: which AttackerUnit, how many are left,
 * and a countdown that SpawnManager lowers each frame and restores with ResetSpawnTimer after each
 * spawn.
 */
namespace SpawnNew
{
    public class SpawnUnit
    {
        private SpawnManager.AttackerUnit _attackUnit;
        public SpawnManager.AttackerUnit attackUnit
        {
            get
            {
                return _attackUnit;
            }

            set
            {
                _attackUnit = value;
            }
        }

        private int _count;
        public int count
        {
            get
            {
                return _count;
            }

            set
            {
                _count = value;
            }
        }

        private float _spawnTimer;
        public float spawnTimer
        {
            get
            {
                return _spawnTimer;
            }

            set
            {
                _spawnTimer = value;
            }
        }

        private float _defSpawnTimer;

        public SpawnUnit(SpawnManager.AttackerUnit unit, int unitCount = 0, float waveTime = 0.0f)
        {
            attackUnit = unit;
            count = unitCount;
            // The wave time is split evenly, so 30 s for 6 units gives 5 s; with count 0 the float
            // division yields infinity, or NaN if waveTime is also 0.
            spawnTimer = waveTime / count;
            _defSpawnTimer = _spawnTimer;
        }
        public void ResetSpawnTimer()
        {
            _spawnTimer = _defSpawnTimer;
        }
    }
}
