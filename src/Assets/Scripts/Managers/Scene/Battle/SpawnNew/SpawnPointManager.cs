/*
 * Moves its GameObject between up to three positions each time END_WAVE is broadcast. Start builds
 * the list from the object's starting position plus point2 and point3 when they are not the zero
 * vector. ChangeSpawnPoint steps through the list in order or, with randomSpawn, picks any entry,
 * possibly the current one.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SpawnNew
{
    public class SpawnPointManager :MonoBehaviour
    {
        private Vector3 point1 = Vector3.zero;
        public Vector3 point2 = Vector3.zero;
        public Vector3 point3 = Vector3.zero;

        /// <summary>
        /// рандомизатор смена позиции
        /// </summary>
        public bool randomSpawn;

        private List<Vector3> spawnPoints;

        private int indexCurSpawnPoint;

        private void Awake()
        {
            Messenger.AddListener("END_WAVE", ChangeSpawnPoint);
        }

        private void OnDisable()
        {
            Messenger.RemoveListener("END_WAVE", ChangeSpawnPoint);
        }

        private void Start()
        {
            spawnPoints = new List<Vector3>();

            // point1 is private and starts at zero, so it always becomes the start position; a
            // point2 or point3 exactly at the origin is left out.
            if (point1 == Vector3.zero)
                point1 = gameObject.transform.position;
            spawnPoints.Add(point1);

            if (point2 != Vector3.zero)
                spawnPoints.Add(point2);

            if (point3 != Vector3.zero)
                spawnPoints.Add(point3);

            gameObject.transform.position = spawnPoints[indexCurSpawnPoint];
        }

        private void ChangeSpawnPoint()
        {
            if (!randomSpawn)
            {
                indexCurSpawnPoint++;
                // With 3 points, index 2 steps to 3 and wraps to 0.
                if (indexCurSpawnPoint >= spawnPoints.Count)
                    indexCurSpawnPoint = 0;
            }
            else
            {
                //верхняя граница не входит в диапазон
                indexCurSpawnPoint = Random.Range(0, spawnPoints.Count);
            }

            gameObject.transform.position = spawnPoints[indexCurSpawnPoint];
        }
    }
}
