/*
 * Fires Mi-24 rockets only while Mi24Targeting reports attackers in its zone, moving the launcher
 * to alternate sides for each shot.
 */
using UnityEngine;

public class Mi24RocketLauncher : Shoting, ILaunchMissile
{
	public Mi24Targeting mi24targeting;

	float offsetMin = 0.34f;
	float offsetMax = 0.38f;

	private enum LauncherState
	{
		left,
		right
	}
	private LauncherState launcherState;

	private float launcherOffsetX;

	private Vector3 defPos;

	private bool locked;

	public override void Awake()
	{
		base.Awake();
		// mi24targeting must be assigned before Awake. Its events are raised every frame, so
		// locked follows the latest state.
		mi24targeting.OnTargetsInFireZone += Locked;
		mi24targeting.OnTargetsOutFireZone += UnLocked;
	}

	public override void Start()
	{
		base.Start();
		defPos = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z);
	}

	void Locked()
	{
		locked = true;
	}

	void UnLocked()
	{
		locked = false;
	}

	public void LaunchMissile()
	{
		if(!locked)
			return;
		// The interval is measured by adding Time.deltaTime on each call, so it tracks real time
		// only when the method is called once per frame.
		this.timer += Time.deltaTime;
		if(timer >= timeBetwinBullets)
		{
			launcherOffsetX = UnityEngine.Random.Range(offsetMin, offsetMax);

			Vector3 newPos = defPos;
			switch(launcherState)
			{
				case LauncherState.left:
					newPos.x += launcherOffsetX;
					transform.localPosition = newPos;
					launcherState = LauncherState.right;
					break;
				case LauncherState.right:
					newPos.x -= launcherOffsetX;
					transform.localPosition = newPos;
					launcherState = LauncherState.left;
					break;
			}

			GunShot(true);

			bulletsInBox --;
			bulletsPerGunfire --;
			// Restored right after GunShot, so the side offset applies only at the moment of
			// firing.
			transform.localPosition = defPos;

			timer = 0;
		}
	}
}
