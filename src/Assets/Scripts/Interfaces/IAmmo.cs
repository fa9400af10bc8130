/*
 * Ammo contract with a settable Vector3 shot point and an ItHits callback.
 */
using UnityEngine;

public interface IAmmo {

	Vector3 PointShoot {get; set; }
	void ItHits ();

}
