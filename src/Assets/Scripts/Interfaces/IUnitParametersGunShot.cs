/*
 * Gun parameters: damage per shot, time between bullets, range limits, burst size bounds, box
 * capacity, reload and aiming defaults and explosion radius. Only MaxRangeDefaulth is read-only.
 */
using UnityEngine;

public interface IUnitParametersGunShot {

	float DamagePerShot { get; set; }
	double TimeBetwinBullets { get; set; }
	float MaxRangeDefaulth { get; }
	float MaxRange {get; set;}
	float MinRange { get; set; }
	int BulletPerGunFireMax { get; set; }
	int BulletPerGunFireMin { get; set; }
	int BulletInBoxMax { get; set; }
	double ReloadBoxTimerDefaulth { get; set; }
	double AimingTimeDefaulth { get; set; }

	float ExplosionRadius { get; set; }

}
