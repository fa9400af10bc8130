/*
 * Contract with AddToScene, RemoveToScene and an EnemyList method that returns GameObjects.
 */
using System.Collections.Generic;
using UnityEngine;

public interface IGameStatistic {

	void AddToScene();
	void RemoveToScene();
	List<GameObject> EnemyList();
}
