/*
 * Spawn manager view: a settable wave list and current wave, plus a read-only index, count and end
 * flag.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SpawnNew
{
	public interface ISpawnManager {

		List<AttackWave> ListAttackWaves {get; set; }
		AttackWave CurrentWave {get; set;}
		int IndexCurrentWave {get;}
		int CountWaves {get;}
		bool IsEndSpawn {get;}
	}
}
