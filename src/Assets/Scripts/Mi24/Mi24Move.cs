/*
 * Flies the helicopter along navList. Each frame it turns smoothly toward the current point and
 * moves forward along its own facing. Within 5 units of a point it advances the index, and at the
 * last point it raises OnFinishMi24Attacke.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Mi24
{
	public class Mi24Move : MonoBehaviour
	{
		public delegate void Mi24MoveDelegate();
		public Mi24MoveDelegate OnFinishMi24Attacke;

		public float speed = 20;
		public float speedRotation = 1;

		public List<Transform> navList;

		private int curIndex;
		private Transform helicopter;

		void Awake()
		{
			helicopter = transform;
		}

		public Transform FinishPoint
		{
			get
			{
				// navList must hold at least one point, and any index set through
				// CurrentIndexNavPoint must be valid, because Update reads navList directly.
				return navList[navList.Count - 1];
			}
		}

		public int CurrentIndexNavPoint{ set{ curIndex = value; }}

		void Update()
		{
			// At the last point the index stops advancing, so the finish event fires on every
			// frame the helicopter stays within 5 units.
			if(Vector3.Distance(helicopter.position, navList[curIndex].position) < 5)
			{
				if(OnFinishMi24Attacke != null && navList[curIndex] == FinishPoint)
				{
					OnFinishMi24Attacke();
				}

				if(curIndex < navList.Count -1)
				{
					curIndex++;
				}
			}

			helicopter.rotation = Quaternion.Lerp(helicopter.rotation, Quaternion.LookRotation(navList[curIndex].position - helicopter.position), speedRotation * Time.deltaTime);
			helicopter.Translate(Vector3.forward * speed * Time.deltaTime);
		}
	}
}
