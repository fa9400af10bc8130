/*
 * Single method, ShowSoldierDeath, taking no arguments and returning nothing.
 */
using UnityEngine;

namespace Soldiers {
	public interface ISoldierDeathAnimation {
		void ShowSoldierDeath ();
	}
}
