/*
 * Bullet state: a target GameObject, a float flight time and a hit flag.
 */
using UnityEngine;

public interface IBullet {
	GameObject Target {get; set;}
	float FlightTime {get; set;}
	bool IsHit {get; set;}

}
