/*
 * Runs the newer spawning path: it orders the AttackWave components on its GameObject by idWave.
 * While the base's HQHealth is above 0, it spawns the current wave's units from prefabs at a
 * SpawnPoint-tagged transform, and a coroutine pays the player. When a wave's counts are used up
 * it broadcasts END_WAVE. It then either pays a bonus, plays the siren and switches to the next
 * wave, or, after the last wave, sets IsEndSpawn.
 */
using Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SpawnNew
{
    public class SpawnManager : MonoBehaviour, ISpawnManager
    {
        public enum AttackerUnit
        {
            SOLDIER,
            JEEPMG,
            JEEPNURS,
            HAMMER,
            LAW25,
            M2BRADLEY,
            T72,
            ABRAMS,
            LEOPARD,
            APACHE,
            DAFZ23,
            BELAZ
        }

        private const string MONEY_TO_END_WAVE = "MTAwMA==";

        private int sumAddMoney = 1;
        public float defTimerMoney = 0.2f;

        private HQHealth _hqHealth;

        //точка спавна для текущей волны
        public Transform _curSpawnPoint;
        //список с диапазонами волн для спавна
        public List<AttackWave> _listAttackWave;

        private AttackWave curAttackWave;

        /// <summary>
        /// Starts at 0 so Start picks the first wave by idWave; it equals CountWaves once every
        /// wave has finished.
        /// </summary>
        private int _indexCurWave;
        public int IndexCurrentWave
        {
            get { return _indexCurWave; }
        }

        private bool _isEndSpawn;

        /// <summary>
        /// ListAttackWaves - список волн противника
        /// </summary>
        public List<AttackWave> ListAttackWaves
        {
            get 
            { 
                return _listAttackWave; 
            }

            set 
            { 
                _listAttackWave = value; 
            }
        }

        /// <summary>
        /// CurrentWave - Текущая волна атаки
        /// </summary>
        public AttackWave CurrentWave
        {
            get
            {
                return curAttackWave;
            }

            set
            {
                curAttackWave = value;
            }
        }

        /// <summary>
        /// CountWaves - количество волн
        /// </summary>
        public int CountWaves
        {
            get
            {
                return _listAttackWave.Count;
            }
        }

        public bool IsEndSpawn
        {
            get
            {
                return _isEndSpawn;
            }
        }

        public AudioSource audioSirena;

        public GameObject soldier;
        public GameObject jeepMG;
        public GameObject jeepNURS;
        public GameObject hammer;
        public GameObject law25;
        public GameObject m2bradley;
        public GameObject t72;
        public GameObject abrams;
        public GameObject leopard;
        public GameObject apache;
        public GameObject dafz23; //DLC
        public GameObject belaz; //DLC

        /// <summary>
        /// _instanceUnit - список 
        /// </summary>
        private Dictionary<AttackerUnit, GameObject> _instanceUnit;

        private void Start()
        {
            audioSirena = GetComponent<AudioSource>();

            _hqHealth = FindObjectOfType<HQHealth>();

            // Only one SpawnPoint-tagged object is used, and its transform is read at each spawn,
            // so moving it moves later spawns.
            _curSpawnPoint = GameObject.FindGameObjectWithTag("SpawnPoint").transform;

            ListAttackWaves = new List<AttackWave>(GetComponents<AttackWave>().OrderBy(wave => wave.idWave).ToList());

            // Needs at least one AttackWave component, or this indexing throws.
            curAttackWave = _listAttackWave[_indexCurWave];

            audioSirena.Play();

            // With timeScale 0, the deltaTime countdowns in SpawnCurrentWave and the
            // WaitForSeconds in MoneyGenerator stay halted until timeScale is raised.
            Time.timeScale = 0;

            // Maps each AttackerUnit to its Inspector prefab; SpawnCurrentWave looks prefabs up
            // here by SpawnUnit.attackUnit.
            _instanceUnit = new Dictionary<AttackerUnit, GameObject>()
            {
                {AttackerUnit.SOLDIER, soldier},
                {AttackerUnit.JEEPMG, jeepMG},
                {AttackerUnit.JEEPNURS, jeepNURS},
                {AttackerUnit.HAMMER, hammer},
                {AttackerUnit.LAW25, law25},
                {AttackerUnit.M2BRADLEY, m2bradley},
                {AttackerUnit.T72, t72},
                {AttackerUnit.ABRAMS, abrams},
                {AttackerUnit.LEOPARD, leopard},
                {AttackerUnit.APACHE, apache},
                {AttackerUnit.DAFZ23, dafz23},
                {AttackerUnit.BELAZ, belaz}
            };

            StartCoroutine(MoneyGenerator());
        }

        private IEnumerator MoneyGenerator()
        {
            while (_hqHealth.CurrHealth > 0)
            {
                // Waits before paying, so the first payment comes defTimerMoney seconds in; health
                // is checked only between waits.
                yield return new WaitForSeconds(defTimerMoney);
                Global.PlayerMoney += sumAddMoney;
            }
        }

        private void Update()
        {
            if (_hqHealth.CurrHealth > 0)
            {
                // _isEndSpawn stops this block after the last wave, whose EndWave stays true.
                if (curAttackWave.EndWave && !_isEndSpawn)
                {
                    // Sent before the index check, so listeners hear it after the final wave too.
                    Messenger.Broadcast("END_WAVE");

                    _indexCurWave++;

                    if (_indexCurWave < _listAttackWave.Count)
                    {
                        // The bonus is the integer parsed from bSF.Decode of MONEY_TO_END_WAVE,
                        // paid only when another wave follows.
                        Global.PlayerMoney += Convert.ToInt32(bSF.Decode(MONEY_TO_END_WAVE));

                        curAttackWave = _listAttackWave[_indexCurWave];

                        audioSirena.Play();
                        // Returning skips spawning on the switch frame; the new wave's startTime
                        // countdown begins next frame.
                        return;
                    }
                    else
                        _isEndSpawn = true;
                }

                SpawnCurrentWave();
            }
        }

        /// <summary>
        /// SpawnCurrentWave - спавн текущей волны атаки
        /// </summary>
        private void SpawnCurrentWave()
        {
            // Decrements the AttackWave's own startTime field; a 20 s delay at 60 fps takes about
            // 1200 frames.
            if (curAttackWave.startTime > 0)
            {
                curAttackWave.startTime -= Time.deltaTime;
                return;
            }

            // Each unit type has its own timer, so at most one unit of each type spawns per frame.
            // Because spawnTimer starts at the full interval, waveSpawnTime 30 with 3 units spawns
            // them about 10, 20 and 30 s after the delay.
            foreach (SpawnUnit unit in curAttackWave.spawnUnitList)
            {
                if (unit.spawnTimer > 0)
                {
                    unit.spawnTimer -= Time.deltaTime;
                    continue;
                }

                if (unit.count > 0)
                {
                    Instantiate(_instanceUnit[unit.attackUnit], _curSpawnPoint.position, _curSpawnPoint.rotation);

                    unit.count--;

                    unit.ResetSpawnTimer();
                }
            }
        }
    }
}
