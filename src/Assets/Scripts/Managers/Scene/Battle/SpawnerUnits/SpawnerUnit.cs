using UnityEngine;

/// <summary>
/// Base spawner added by EnemiesWave. Subclasses implement ISpawnerUnit to receive settings and
/// supply the prefab.
/// </summary>
public class SpawnerUnit : MonoBehaviour
{


    //переменные для спавна юнита
    public bool _activateSpawn;
    //объект-юнит
    [SerializeField]
    protected GameObject instantiateObject;
    //кол-во юнитов
    [SerializeField]
    public int count;
    //время старта спавна
    [SerializeField]
    public float startTimeSpawn;
    //время конца спавна
    [SerializeField]
    public float endTimeSpawn;
    //время кулдауна до спавна юнита
    [SerializeField]
    public float startTimer;
    //интервал спавна юнита
    [SerializeField]
    public float spawnInterval;
    //таймер на спавн юнита
    [SerializeField]
    public float spawnTimer;
    //точка (позиция) спавна юнита
    public Transform _spawnPoint;



    protected virtual void Start()
    {
        //деактивируем спавн, пока не будет вызван
        _activateSpawn = false;

        // With count 0, Start skips the interval division and the prefab load. Example: start 5,
        // end 25, count 4 → interval of 5 s.
        if (count > 0)
        {
            //время кулдауна до спавна юнита (от старта)
            startTimer = startTimeSpawn;
            //интервал времени (между спавнами)
            spawnInterval = (endTimeSpawn - startTimeSpawn) / count;
            //обнуление счетчика интервала
            spawnTimer = 0;

            // The prefab is set only through ISpawnerUnit. A plain SpawnerUnit leaves
            // instantiateObject unset.
            ISpawnerUnit spawn = this as ISpawnerUnit;
            if(spawn != null)
            {
                spawn.LoadInstantiateObject();
            }
        }

    }

    private void Update()
    {
        if (!_activateSpawn)
        {
            return;
        }

        //деактиВация волны при истечении кол-ва юнитов
        if (count > 0)
        {

            //кулдаун до начала спавна у волны
            if (startTimer > 0)
            {
                startTimer -= Time.deltaTime;
            }
            else
            {
                //кулдаун между спавнами юнита
                if (spawnTimer > 0)
                {
                    spawnTimer -= Time.deltaTime;
                }
                else
                {
                    // spawnTimer starts at 0, so the first unit appears as soon as startTimer runs
                    // out. In the 5/25/4 example, spawns land near 5, 10, 15 and 20.
                    Spawn();
                    spawnTimer = spawnInterval;
                }
            }
        }


    }

    //метод спавна юнита
    private void Spawn()
    {
        Instantiate(instantiateObject, _spawnPoint.position, _spawnPoint.rotation);
        // At zero, Update stops spawning and EnemiesWave counts this type as finished.
        count--;
    }

    //метод для активации спавна
    public void ActivateSpawn()
    {
        _activateSpawn = true;
    }


    //ожидание случайного времени, для рандомного спавна
    private void WaitRandomTimer()
    {
        if (spawnTimer > 0)
        {
            return;
        }
    }

    //инициализация скрипта для юнита 
    public void InitializeUnit(Transform spawnPoint, int countUnit, float timeStart, float timeEnd)
    {
        // Without ISpawnerUnit this call does nothing, and count stays at its serialized value.
        ISpawnerUnit unit = this as ISpawnerUnit;
        if (unit != null)
        {
            unit.InitializeObject(spawnPoint, countUnit, timeStart, timeEnd);
        }
    }

}
