/*
 * Eight settable integer counters: enemy soldiers, cars, tanks and helicopters, plus the player's
 * fire points, cars, tanks and helicopters.
 */
using UnityEngine;

namespace GameStatistic {
	public interface IStatistic {
		int EnemySoldier {get; set;}
		int EnemyCars {get; set;}
		int EnemyTanks {get; set;}
		int EnemyHelicopters {get; set;}
		int MyFirePoint {get; set;}
		int MyCars {get; set;}
		int MyTanks {get; set;}
		int MyHelicopters {get; set;}
	}
}
