/*
 * Tracks the running level. Each frame it copies wave progress from the scene's SpawnManager,
 * recomputes how many units of each kind the current wave spawns, and decides victory. The
 * per-kind counts are reset to zero and rebuilt every frame, and every assignment broadcasts a UI
 * message, so listeners see a zero followed by running sums each frame. listAttackers and
 * listDefenders hold the live units that explosions search for targets.
 */
using GameStatistic;
using SpawnNew;
using System.Collections.Generic;
using UnityEngine;

public class StatisticsTD : MonoBehaviour, IStatistic
{
	public bool isWin;

	public bool isLose;

	public int levelWaves;

	public int curentWave;

	private ISpawnManager iSM;

	private int _soldiersCount;
	public int SoldierCount
	{
		get
		{
			return _soldiersCount;
		}
		// Only this class can set the soldier count; the armored, tank and helicopter counts have
		// public setters.
		private set
		{
			_soldiersCount = value;
			Messenger<int>.Broadcast("SOLDIER_COUNT_UI", SoldierCount);
		}
	}

	private int _jeepsCount;
	public int JeepCount
	{
		get
		{
			return _jeepsCount;
		}
		private set
		{
			_jeepsCount = value;
			Messenger<int>.Broadcast("JEEP_COUNT_UI", JeepCount);
		}
	}

	private int _armoredCoversCount;
	public int ArmoredCoversCount
	{
		get
		{
			return _armoredCoversCount;
		}
		set
		{
			_armoredCoversCount = value;
			Messenger<int>.Broadcast("ARMORED_COVER_COUNT_UI", ArmoredCoversCount);
		}
	}

	private int _tanksCount;
	public int TankCount
	{
		get
		{
			return _tanksCount;
		}
		set
		{
			_tanksCount = value;
			Messenger<int>.Broadcast("TANK_COUNT_UI", TankCount);
		}
	}

	private int _helicoptersCount;
	public int HelicopterCount
	{
		get
		{
			return _helicoptersCount;
		}
		set
		{
			_helicoptersCount = value;
			Messenger<int>.Broadcast("HELICOPTER_COUNT_UI", HelicopterCount);
		}
	}

	private int enemySoldiers;
	public int EnemySoldier
	{
		get
		{
			return enemySoldiers;
		}
		set
		{
			enemySoldiers = value;
		}
	}

	private int enemyCars;
	public int EnemyCars
	{
		get
		{
			return enemyCars;
		}
		set
		{
			enemyCars = value;
		}
	}

	private int enemyTanks;
	public int EnemyTanks
	{
		get
		{
			return enemyTanks;
		}
		set
		{
			enemyTanks = value;
		}
	}

	private int enemyHelicopters;
	public int EnemyHelicopters
	{
		get
		{
			return enemyHelicopters;
		}
		set
		{
			enemyHelicopters = value;
		}
	}

	private int myFirepoint;
	public int MyFirePoint
	{
		get
		{
			return myFirepoint;
		}
		set
		{
			myFirepoint = value;
		}
	}

	private int myCars;
	public int MyCars
	{
		get
		{
			return myCars;
		}
		set
		{
			myCars = value;
		}
	}

	private int myTanks;
	public int MyTanks
	{
		get
		{
			return myTanks;
		}
		set
		{
			myTanks = value;
		}
	}

	private int myHelicopters;
	public int MyHelicopters
	{
		get
		{
			return myHelicopters;
		}
		set
		{
			myHelicopters = value;
		}
	}

	public List<GameObject> listAttackers = new List<GameObject>();

	public List<GameObject> listDefenders = new List<GameObject>();

	private void Start()
	{
		// Stays null if no SpawnManager is in the scene, and Update then does nothing.
		iSM = FindObjectOfType<SpawnNew.SpawnManager>();
	}

	private void Update()
	{
		if (iSM != null)
		{
			levelWaves = iSM.CountWaves;
			// curentWave is one-based and stops advancing once the index passes the last wave:
			// with 5 waves, index 4 gives 5 and index 5 leaves it at 5.
			if (iSM.IndexCurrentWave < iSM.ListAttackWaves.Count)
				curentWave = iSM.IndexCurrentWave + 1;

			// Must run before the ForEach, which adds onto these counts.
			setDefaulthCountUnits();

			if (curentWave <= iSM.ListAttackWaves.Count)
				iSM.CurrentWave.spawnUnitList.ForEach(delegate(SpawnUnit x)
				{
					switch (x.attackUnit)
					{
						// Each spawn entry adds its count to one group; unit kinds not listed here
						// are not counted.
						case SpawnManager.AttackerUnit.SOLDIER:
							SoldierCount += x.count;
							break;
						case SpawnManager.AttackerUnit.JEEPMG:
						case SpawnManager.AttackerUnit.JEEPNURS:
						case SpawnManager.AttackerUnit.HAMMER:
							JeepCount += x.count;
							break;
						case SpawnManager.AttackerUnit.LAW25:
						case SpawnManager.AttackerUnit.M2BRADLEY:
						case SpawnManager.AttackerUnit.DAFZ23:
							ArmoredCoversCount += x.count;
							break;
						case SpawnManager.AttackerUnit.T72:
						case SpawnManager.AttackerUnit.ABRAMS:
						case SpawnManager.AttackerUnit.LEOPARD:
						case SpawnManager.AttackerUnit.BELAZ:
							TankCount += x.count;
							break;
						case SpawnManager.AttackerUnit.APACHE:
							HelicopterCount += x.count;
							break;
					}
				});
			// Victory needs the last wave reached, no attacker left in listAttackers and the
			// current wave reported as ended. This holds on every later frame too, so the save
			// below repeats and writes the same value each time.
			if (curentWave == levelWaves && listAttackers.Count < 1 && iSM.CurrentWave.EndWave)
			{
				isWin = true;
				if (!isLose)//----------------штаб разрушен: миссия проиграна
					Global.SaveOpeningLevel(Global.CurrentLevel);//открываем следующую миссию
			}
		}
	}

	private void setDefaulthCountUnits()
	{
		// The setters run even when the value is already zero, so each reset broadcasts.
		SoldierCount = 0;
		JeepCount = 0;
		ArmoredCoversCount = 0;
		TankCount = 0;
		HelicopterCount = 0;
	}
}
