/*
 * Single method, AddDeathStatistic, taking no arguments and returning nothing.
 */
using UnityEngine;

namespace GameStatistic {
	public interface IUnitStatistic {
		void AddDeathStatistic ();
		
	}
}
