/*
 * Sequences the EnemiesWave components on its own GameObject and pays the player during battle.
 * Start finds the base's HQHealth and every SpawnPoint-tagged object, sorts the waves by idWave,
 * arms the first and sets Time.timeScale to 0. While the base has health, Update pays SumAddMoney
 * every DefTimerMoney seconds. When the current wave reports its end, Update pays a bonus and arms
 * the next wave at a random spawn point.
 */
using System.Collections.Generic;
using UnityEngine;

using System.Linq;
using System;
using Common;
public class ManagerWaves : MonoBehaviour, IManagerWaves
{
    private int sumAddMoney = 1;

    public List<EnemiesWave> _wavesList = new List<EnemiesWave>();
    /// <summary>
    /// -1 so the first StartNextWave arms wave 0; after the last wave it equals _wavesList.Count,
    /// which stops the end check in Update.
    /// </summary>
    public int indexCurentWave = -1;

    public float defTimerMoney = 0.2f;




    private float timerMoney;

    //точка базы
    private GameObject hqgo;
    //скрипт ХП базы
    private HQHealth _hqHealth;

    //точка спавна текущей волны
    public Transform currentSpawnPoint;
    //список точек спавна
    [SerializeField]
    public List<GameObject> _spawnPointlist = new List<GameObject>();

    //звук сирены перед волной
    public AudioSource audioSirena;

    //префабы юнитов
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

    private const string MONEY_TO_END_WAVE = "MTAwMA==";

    //метод Старт
    private void Start()
    {
        hqgo = GameObject.FindGameObjectWithTag("PointBase");
        _hqHealth = hqgo.GetComponent<HQHealth>();

        _spawnPointlist.AddRange(GameObject.FindGameObjectsWithTag("SpawnPoint"));

        List<EnemiesWave> lst = new List<EnemiesWave>(GetComponents<EnemiesWave>());
        _wavesList.AddRange(lst.OrderBy(v => v.idWave));

        StartNextWave();
        // With timeScale 0, Time.deltaTime is 0 here and in EnemiesWave, so no countdown advances
        // until timeScale is raised.
        Time.timeScale = 0;

        audioSirena = GetComponent<AudioSource>();
    }

    //метод Обновления
    private void Update()
    {
        //если игрок проиграл, то деньги не начисляются
        if (_hqHealth.CurrHealth > 0)
        {
            // timerMoney starts at 0, so the first payment comes on the first frame; the defaults
            // give 1 every 0.2 s, at most once per frame.
            if (timerMoney > 0)
            {
                timerMoney -= Time.deltaTime;
            }
            else
            {
                Global.PlayerMoney += SumAddMoney;
                timerMoney = DefTimerMoney;
            }
            if (indexCurentWave < _wavesList.Count)
            {
                if (_wavesList[indexCurentWave].GetEndWave())
                {
                    // The bonus is the integer parsed from bSF.Decode of MONEY_TO_END_WAVE.
                    Global.PlayerMoney += Convert.ToInt32(bSF.Decode(MONEY_TO_END_WAVE));
                    StartNextWave();
                }
            }
        }

    }


    public void StartNextWave()
    {
        audioSirena.Play();
        
        indexCurentWave++;
        if (indexCurentWave < _wavesList.Count)
        {
            //выставляем точку спавна (случайно)
            currentSpawnPoint = getRandomSpawnPoint();
            //присваиваем точку спавна для волны
            _wavesList[indexCurentWave]._spawnPoint = currentSpawnPoint;
            //волна помечается как можно начинать
            _wavesList[indexCurentWave].ActivateWave();
        }

    }



    //выбор рандомной точки
    private Transform getRandomSpawnPoint()
    {
        // Range gives a float in [1, Count]; the remainder test rounds it to the nearest whole
        // number. With 3 points, 2.6 truncates to 2, the remainder 0.6 adds 1, and element 2 is
        // returned.
        float index = UnityEngine.Random.Range(1.0f, _spawnPointlist.Count);
        int intIndex = (int)index;
        if (index % intIndex >= 0.5f)
        {
            intIndex += 1;
        }
        return _spawnPointlist[intIndex - 1].transform;
    }



    public int SumAddMoney
    {
        get
        {
            return sumAddMoney;
        }
        set
        {
            sumAddMoney = value;
        }
    }

    public float DefTimerMoney
    {
        get
        {
            return defTimerMoney;
        }
        set
        {
            defTimerMoney = value;
        }
    }
}
