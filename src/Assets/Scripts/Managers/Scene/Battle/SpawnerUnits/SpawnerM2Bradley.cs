/*
 * With a positive count, LoadInstantiateObject takes the m2bradley prefab from the ManagerWaves on
 * this GameObject; InitializeObject stores spawn point, count and time window.
 */
using UnityEngine;

public class SpawnerM2Bradley:SpawnerUnit, ISpawnerUnit
{

    public void LoadInstantiateObject()
    {
        if (count > 0)
        {
            instantiateObject = gameObject.GetComponent<ManagerWaves>().m2bradley;
        }
    }

    //инициализация скрипта для юнита 
    public void InitializeObject(Transform spawnPoint, int count, float startTime, float endTime)
    {
        _spawnPoint = spawnPoint;
        this.count = count;
        startTimeSpawn = startTime;
        endTimeSpawn = endTime;
    }
}
