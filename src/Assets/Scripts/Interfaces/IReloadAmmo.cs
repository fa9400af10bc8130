/*
 * Reload state: double current and default timers, plus position and end-timer hooks.
 */
using UnityEngine;

public interface IReloadAmmo {

	double ReloadTimer { get; set; }
	double ReloadBoxTimerDef { get; set; }
	void UpdatePositionReloadAmmo ();
	void GetEndReloadTimer (double reloadTimer);
}
