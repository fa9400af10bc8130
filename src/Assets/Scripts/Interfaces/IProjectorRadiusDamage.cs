/*
 * Single method, ShowProjectorRadiusDamage, taking no arguments and returning nothing.
 */
using UnityEngine;

public interface IProjectorRadiusDamage {

	void ShowProjectorRadiusDamage ();

}
