/*
 * Spawner contract: load the object to instantiate, then initialize with point, count and time
 * window.
 */
using UnityEngine;

public interface ISpawnerUnit {
	void LoadInstantiateObject ();
	void InitializeObject (Transform spawnPoint, int count, float startTime, float endTime) ;
}
