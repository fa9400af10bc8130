/*
 * Single method, LaunchMissile, taking no arguments and returning nothing.
 */
using UnityEngine;

public interface ILaunchMissile {
	void LaunchMissile ();
}
