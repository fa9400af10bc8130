/*
 * Runs one enemy wave as a three-phase state machine ticked from Update. The wave idles until
 * _activateWave is set, in Start for idWave 0 or later by ActivateWave. It then counts down
 * cooldownStart, attaches one SpawnerUnit subclass to its own GameObject for each unit type with a
 * positive count, hands each its count and time window, and turns active. While active it keeps
 * those spawners running and sums their remaining counts; when none remain it stops and raises the
 * flag GetEndWave returns to ManagerWaves.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


public class EnemiesWave : MonoBehaviour
{
    //назначение полей класса
    public bool _activateWave;
    /// <summary>
    /// Set once by EndWave and never cleared, so GetEndWave stays true afterwards.
    /// </summary>
    private bool _endWave;

    public int idWave;

    //положение (фаза) волны
    private StateWave _stateWave;

    //список созданных скриптов для юнитов 
    private List<SpawnerUnit> _enemiesList;

    //точка спавна для дочерних объектов
    public Transform _spawnPoint;

    //словарь делегатов для работы волны
    private Dictionary<StateWave, DelegateWave> _workWave;
    /// <summary>
    /// Shared signature of WaitWave, ActiveWave and EndWave, letting Update call the current
    /// phase's handler through _workWave.
    /// </summary>
    delegate void DelegateWave();

    /// <summary>
    /// Each unit type has a count and a start and end time; a count of 0 or less adds no spawner
    /// for that type. SpawnerUnit.Start waits the start time, then spaces spawns (end − start) /
    /// count apart, so count 4 with times 0 and 10 gives spawns about 2.5 s apart.
    /// </summary>
    [SerializeField]
    public int soldierCount;
    public float soldierStartTime;
    public float soldierEndTime;

    public int hammerCount;
    public float hammerStartTime;
    public float hammerEndTime;

    public int jeepMGCount;
    public float jeepMGStartTime;
    public float jeepMGEndTime;

    public int jeepNURSCount;
    public float jeepNURSStartTime;
    public float jeepNURSEndTime;

    public int lav25Count;
    public float lav25StartTime;
    public float lav25EndTime;

    public int m2BradleyCount;
    public float m2BradleyStartTime;
    public float m2BradleyEndTime;

    public int t72Count;
    public float t72StartTime;
    public float t72EndTime;

    public int abramsCount;
    public float abramsStartTime;
    public float abramsEndTime;

    public int leopardCount;
    public float leopardStartTime;
    public float leopardEndTime;

    public int apacheCount;
    public float apacheStartTime;
    public float apacheEndTime;

    public float cooldownStart = 5f;

    //положение (фаза) волны
    public enum StateWave
    {
        wait, //ожидание
        active, //действие
        end //конец
    }

    //метод Старт
    private void Start()
    {
        // Only the wave with idWave 0 activates itself; later waves wait for ActivateWave.
        if (idWave == 0)
        {
            _activateWave = true;
        }
        else
        {
            _activateWave = false;
        }
        _endWave = false;


        //положение (фаза) волны
        _stateWave = StateWave.wait;

        //словарь делегатов
        _workWave = new Dictionary<StateWave, DelegateWave>()
        {
            { StateWave.wait, WaitWave },
            { StateWave.active, ActiveWave},
            { StateWave.end, EndWave }
        };


    }

    private void Update()
    {
        if (_activateWave)
        {
            // Calls the handler for the current phase; once EndWave clears _activateWave, nothing
            // more runs.
            _workWave[_stateWave]();
        }
    }

    //активировать волну
    public float ActivateWave()
    {
        _activateWave = true;
        return cooldownStart;
    }

    //метод обработки функций waite
    private void WaitWave()
    {
        // Counts down with scaled frame time and ends the wait on the frame after it reaches zero;
        // 5 s at 0.02 s per frame is about 250 frames.
        if (cooldownStart > 0)
        {
            cooldownStart -= Time.deltaTime;
        }
        else
        {
            //заполняем список скриптов
            _enemiesList = new List<SpawnerUnit>();
            // Spawners are added to this GameObject, which is where their LoadInstantiateObject
            // looks for ManagerWaves with GetComponent.
            if (soldierCount > 0)
            {
                _enemiesList.Add(gameObject.AddComponent<SpawnerSoldier>());
            }
            if (hammerCount > 0)
            {
                _enemiesList.Add(gameObject.AddComponent<SpawnerHammer>());
            }
            if (jeepMGCount > 0)
            {
                _enemiesList.Add(gameObject.AddComponent<SpawnerJeepMG>());
            }
            if (jeepNURSCount > 0)
            {
                _enemiesList.Add(gameObject.AddComponent<SpawnerJeepNURS>());
            }
            if (lav25Count > 0)
            {
                _enemiesList.Add(gameObject.AddComponent<SpawnerLav25>());
            }
            if (m2BradleyCount > 0)
            {
                _enemiesList.Add(gameObject.AddComponent<SpawnerM2Bradley>());
            }
            if (t72Count > 0)
            {
                _enemiesList.Add(gameObject.AddComponent<SpawnerT72>());
            }
            if (abramsCount > 0)
            {
                _enemiesList.Add(gameObject.AddComponent<SpawnerAbrams>());
            }
            if (leopardCount > 0)
            {
                _enemiesList.Add(gameObject.AddComponent<SpawnerLeopard>());
            }
            if (apacheCount > 0)
            {
                _enemiesList.Add(gameObject.AddComponent<SpawnerApache>());
            }

            //инициализируем каждый скрипт для остальных юнитов (общие метод для каждого)
            foreach (SpawnerUnit o in _enemiesList)
            {
                // InitializeUnit reaches the subclass's InitializeObject before the new
                // component's Start runs, so SpawnerUnit.Start already sees the count and times
                // when it derives startTimer and spawnInterval.
                if (o is SpawnerSoldier)
                {
                    o.InitializeUnit(_spawnPoint, soldierCount, soldierStartTime, soldierEndTime);
                }
                if (o is SpawnerHammer)
                {
                    o.InitializeUnit(_spawnPoint, hammerCount, hammerStartTime, hammerEndTime);
                }
                if (o is SpawnerJeepMG)
                {
                    o.InitializeUnit(_spawnPoint, jeepMGCount, jeepMGStartTime, jeepMGEndTime);
                }
                if (o is SpawnerJeepNURS)
                {
                    o.InitializeUnit(_spawnPoint, jeepNURSCount, jeepNURSStartTime, jeepNURSEndTime);
                }
                if (o is SpawnerLav25)
                {
                    o.InitializeUnit(_spawnPoint, lav25Count, lav25StartTime, lav25EndTime);
                }
                if (o is SpawnerM2Bradley)
                {
                    o.InitializeUnit(_spawnPoint, m2BradleyCount, m2BradleyStartTime, m2BradleyEndTime);
                }
                if (o is SpawnerT72)
                {
                    o.InitializeUnit(_spawnPoint, t72Count, t72StartTime, t72EndTime);
                }
                if (o is SpawnerAbrams)
                {
                    o.InitializeUnit(_spawnPoint, abramsCount, abramsStartTime, abramsEndTime);
                }
                if (o is SpawnerLeopard)
                {
                    o.InitializeUnit(_spawnPoint, leopardCount, leopardStartTime, leopardEndTime);
                }
                if (o is SpawnerApache)
                {
                    o.InitializeUnit(_spawnPoint, apacheCount, apacheStartTime, apacheEndTime);
                }

            }
            _stateWave = StateWave.active;
        }
    }


    //метод обработки функций active
    private void ActiveWave()
    {
        foreach (SpawnerUnit o in _enemiesList)
        {
            // Called every frame, not once, so the false that SpawnerUnit.Start writes on a
            // spawner's first frame is overwritten by a later call.
            o.ActivateSpawn();
        }

        // Sums counts still to spawn, not units alive, so the wave ends once every spawner has
        // used up its count even if its units are still on the field; with no spawners the sum is
        // 0 and it ends at once.
        int enemyCount = 0;
        foreach (SpawnerUnit o in _enemiesList)
        {
            enemyCount += o.count;
        }

        if (enemyCount <= 0)
        {
            _stateWave = StateWave.end;
        }
    }

    //метод обработки функции end
    private void EndWave()
    {
        // Clearing _activateWave stops Update's dispatch, so this handler runs once.
        _activateWave = false;
        _endWave = true;
    }


    public bool GetEndWave()
    {
        return _endWave;
    }
}
