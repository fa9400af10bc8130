/*
 * Picks and keeps an attack target for a unit on each physics step. FixedUpdate drops a target
 * that has left the band between the minimum and maximum attack distance or has died. It then
 * rebuilds per-class lists of live enemies inside that band from the IGameStatistic enemy list,
 * and runs the targeting routine mapped to the unit's own class. That routine walks a fixed class
 * order through checkPrioritet and SortingMobs to keep or replace currentTarget. Afterwards
 * OnTargetLocked or OnTargetUnlocked is raised for the turret rotators; Awake must build the class
 * map and Start must copy ranges and class from param before the first FixedUpdate.
 */
using Soldiers;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BaseAI : MonoBehaviour
{
    /// <summary>
    /// Copy of the IGameStatistic enemy list, rebuilt every FixedUpdate; stays null when the unit
    /// does not implement IGameStatistic.
    /// </summary>
    private List<GameObject> allEnemyList;
    protected string unitName = "unit";

    /// <summary>
    /// Enemies inside the attack band, split by their UnitParameters class; recreated each
    /// FixedUpdate and read by checkPrioritet through SortingMobs.
    /// </summary>
    private List<GameObject> enemyLightList;
    private List<GameObject> enemyMediumList;
    private List<GameObject> enemyHeavyList;
    private List<GameObject> enemyUltraHeavyList;
    private List<GameObject> enemyFlightList;

    /// <summary>
    /// Chosen enemy, or null when nothing is targeted; the rotators read it when OnTargetLocked
    /// fires.
    /// </summary>
    public GameObject currentTarget;

    /// <summary>
    /// Aim point used when this unit is someone else's target; RotateVertical falls back to the
    /// unit's own transform when this is null.
    /// </summary>
    public GameObject targetGO;
    public Sprite unitImage;

    public Global.UnitType unitType;
    public Global.UnitClass unitClass;

    public delegate void ContainerUnitAI();

    /// <summary>
    /// Raised from FixedUpdate after targeting: locked when currentTarget is set, unlocked when it
    /// is null.
    /// </summary>
    public event ContainerUnitAI OnTargetLocked;
    public event ContainerUnitAI OnTargetUnlocked;

    /// <summary>
    /// Attack band bounds in world units, copied from param in Start; both stay 0 when param is
    /// missing, which leaves the band empty.
    /// </summary>
    protected float maxAttackDistance;
    protected float minAttackDistance;

    private delegate void PriorityTargeting();

    /// <summary>
    /// Maps the unit's own class to its priority routine; it is indexed in FixedUpdate, so a class
    /// without an entry throws KeyNotFoundException.
    /// </summary>
    Dictionary<Global.UnitClass, PriorityTargeting> _operationChangeTarget;

    //---------------SHOW INFORMATION-------------
    public UnitParameters param;

    protected StatisticsTD statTD;

    private IGameStatistic iGameStat;
    private IReloadAmmo iReloadAmmo;
    private IProjectorRadiusDamage iPRD;
    private ISelectProjector iSP;

    protected virtual void Awake()
    {
        // Built in Awake so it exists before the first FixedUpdate. UltraHeavyUnit reuses the
        // light-unit order, and HeavyUnitTargeting is virtual, so the stored delegate calls a
        // subclass override.
        _operationChangeTarget = new Dictionary<Global.UnitClass, PriorityTargeting>()
        {
            {Global.UnitClass.LightUnit     , LightUnitTargeting     },
            {Global.UnitClass.MediumUnit    , MediumUnitTargeting    },
            {Global.UnitClass.HeavyUnit     , HeavyUnitTargeting     },
            {Global.UnitClass.UltraHeavyUnit, LightUnitTargeting     },
            {Global.UnitClass.FlightUnit    , FlightUnitTargeting    }
        };
    }

    public virtual void Start()
    {
        // Both casts yield the same param reference, so the block below runs only when param is
        // assigned.
        IUnitParametersAI unitParAI = param;
        IUnitParametersGunShot unitParGS = param;

        if (unitParAI != null && unitParGS != null)
        {
            unitName = unitParAI.UnitName;
            unitType = unitParAI.UnitType;
            unitClass = unitParAI.UnitClass;
            maxAttackDistance = unitParGS.MaxRange;
            minAttackDistance = unitParGS.MinRange;
        }

        // Expects a scene object named GameRTD; without it GetComponent is called on null and
        // Start throws.
        statTD = GameObject.Find("GameRTD").GetComponent<StatisticsTD>();

        // These stay null unless the concrete subclass, or param for reloading, implements the
        // interface; Update and findAllEnemysToAttackRange skip the null ones.
        iGameStat = this as IGameStatistic;

        iReloadAmmo = param;
        iPRD = this as IProjectorRadiusDamage;
        iSP = this as ISelectProjector;
    }

    /// <summary>
    /// Per-frame UI refresh of the reload bar, damage radius projector and selection projector,
    /// each only when its interface is present.
    /// </summary>
    void Update()
    {
        if (iReloadAmmo != null)
            iReloadAmmo.UpdatePositionReloadAmmo();

        if (iPRD != null)
            iPRD.ShowProjectorRadiusDamage();

        if (iSP != null)
            iSP.Show();

    }

    protected virtual void FixedUpdate()
    {
        // Squared distances avoid a square root: maxAttackDistance 50 gives 2500, so a target at
        // 60 (3600) is dropped. A target exactly on a bound is kept here but would not be admitted
        // as a new one below.
        if (currentTarget != null)
        {
            float checkDistance = (this.currentTarget.transform.position - this.transform.position).sqrMagnitude;

            if (checkDistance > Mathf.Pow(maxAttackDistance, 2) || checkDistance < Mathf.Pow(minAttackDistance, 2) || this.currentTarget.GetComponent<UnitHealth>().isDead)
            {
                currentTarget = null;
            }
        }

        // The lists must be rebuilt before the priority routine runs, because checkPrioritet reads
        // them.
        findAllEnemysToAttackRange();
        _operationChangeTarget[unitClass]();

        if (currentTarget != null)
            if (OnTargetLocked != null)
                OnTargetLocked();

        if (currentTarget == null)
        {
            if (OnTargetUnlocked != null)
                OnTargetUnlocked();
        }
    }

    /// <summary>
    /// Returns null for a null or empty list. The first element is taken unconditionally while
    /// minDist is 0, then replaced by any closer one whose distance exceeds minAttackDistance;
    /// distances 30, 20 and 25 with minimum 5 pick the 20 one.
    /// </summary>
    protected GameObject SortingMobs(List<GameObject> listMobs)
    {
        if (listMobs == null)
            return null;

        GameObject sortGo = null;
        float minDist = 0;

        foreach (GameObject go in listMobs)
        {
            // Plain distance, unlike the squared checks elsewhere, because it is compared with
            // minAttackDistance directly.
            float dist = Vector3.Distance(go.transform.position, this.transform.position);

            if (((dist < minDist && dist > minAttackDistance) || minDist == 0))
            {
                minDist = dist;
                sortGo = go.gameObject;
            }
        }
        return sortGo;
    }

    /// <summary>
    /// Does nothing without IGameStatistic, leaving the class lists as they were. Every enemy must
    /// carry UnitHealth, and enemies without UnitParameters are skipped.
    /// </summary>
    private void findAllEnemysToAttackRange()
    {
        if (iGameStat != null)
        {
            allEnemyList = new List<GameObject>(iGameStat.EnemyList());
            if (allEnemyList != null)
            {
                enemyLightList = new List<GameObject>();
                enemyMediumList = new List<GameObject>();
                enemyHeavyList = new List<GameObject>();
                enemyUltraHeavyList = new List<GameObject>();
                enemyFlightList = new List<GameObject>();

                foreach (GameObject ordinaryEnemy in allEnemyList)
                {
                    float checkDistance = (ordinaryEnemy.transform.position - this.transform.position).sqrMagnitude;

                    // Strict bounds: an enemy exactly at the maximum or minimum distance is
                    // excluded, and dead enemies are not listed.
                    if (checkDistance < Mathf.Pow(maxAttackDistance, 2) && checkDistance > Mathf.Pow(minAttackDistance, 2) && !ordinaryEnemy.GetComponent<UnitHealth>().isDead)
                    {
                        IUnitParametersAI unitParAI = ordinaryEnemy.GetComponent<UnitParameters>();

                        if (unitParAI != null)
                        {
                            switch (unitParAI.UnitClass)
                            {
                                case Global.UnitClass.LightUnit:
                                    enemyLightList.Add(ordinaryEnemy);
                                    break;
                                case Global.UnitClass.MediumUnit:
                                    enemyMediumList.Add(ordinaryEnemy);
                                    break;
                                case Global.UnitClass.HeavyUnit:
                                    enemyHeavyList.Add(ordinaryEnemy);
                                    break;
                                case Global.UnitClass.UltraHeavyUnit:
                                    enemyUltraHeavyList.Add(ordinaryEnemy);
                                    break;
                                case Global.UnitClass.FlightUnit:
                                    enemyFlightList.Add(ordinaryEnemy);
                                    break;
                            }
                        }
                    }
                }
            }
        }

    }

    /// <summary>
    /// Each routine passes the classes in descending priority, and ChangePrioritetTarget stops at
    /// the first class that keeps or yields a target.
    /// </summary>
    private void LightUnitTargeting()
    {
        ChangePrioritetTarget(Global.UnitClass.LightUnit, Global.UnitClass.FlightUnit, Global.UnitClass.MediumUnit, Global.UnitClass.HeavyUnit, Global.UnitClass.UltraHeavyUnit);
    }

    private void MediumUnitTargeting()
    {
        ChangePrioritetTarget(Global.UnitClass.MediumUnit, Global.UnitClass.FlightUnit, Global.UnitClass.LightUnit, Global.UnitClass.HeavyUnit, Global.UnitClass.UltraHeavyUnit);
    }

    /// <summary>
    /// A ParametersTOS1A unit uses the four-class order, which leaves LightUnit out.
    /// </summary>
    protected virtual void HeavyUnitTargeting()
    {
        if (param is ParametersTOS1A)
        {
            ChangePrioritetTarget(Global.UnitClass.HeavyUnit, Global.UnitClass.UltraHeavyUnit, Global.UnitClass.MediumUnit, Global.UnitClass.FlightUnit);
            return;
        }

        ChangePrioritetTarget(Global.UnitClass.HeavyUnit, Global.UnitClass.UltraHeavyUnit, Global.UnitClass.MediumUnit, Global.UnitClass.LightUnit, Global.UnitClass.FlightUnit);
    }

    /// <summary>
    /// Flight units look at light targets first, then at other flight units.
    /// </summary>
    private void FlightUnitTargeting()
    {
        ChangePrioritetTarget(Global.UnitClass.LightUnit, Global.UnitClass.FlightUnit, Global.UnitClass.MediumUnit, Global.UnitClass.UltraHeavyUnit, Global.UnitClass.HeavyUnit);
    }

    /// <summary>
    /// Change target
    /// </summary>
    /// <param name="prior1"> Priority target with highest importance </param>
    /// <param name="prior2"> Priority target less importance 1 </param>
    /// <param name="prior3"> Priority target less importance 2 </param>
    /// <param name="prior4"> Priority target less importance 3 </param>
    /// <param name="prior5"> Priority target less importance 4 </param>
    private void ChangePrioritetTarget(Global.UnitClass prior1, Global.UnitClass prior2, Global.UnitClass prior3, Global.UnitClass prior4, Global.UnitClass prior5)
    {
        // A current target is kept only when its class matches the class being checked. With the
        // light-first order and a Medium target, checkPrioritet(LightUnit) switches to a light
        // enemy in range; failing that FlightUnit is tried, and then MediumUnit matches and keeps
        // the target.
        if (checkPrioritet(prior1))
            return;
        if (checkPrioritet(prior2))
            return;
        if (checkPrioritet(prior3))
            return;
        if (checkPrioritet(prior4))
            return;
        if (checkPrioritet(prior5))
            return;
    }

    /// <summary>
    /// Four-class variant used by the ParametersTOS1A order in HeavyUnitTargeting.
    /// </summary>
    private void ChangePrioritetTarget(Global.UnitClass prior1, Global.UnitClass prior2, Global.UnitClass prior3, Global.UnitClass prior4)
    {
        if (checkPrioritet(prior1))
            return;
        if (checkPrioritet(prior2))
            return;
        if (checkPrioritet(prior3))
            return;
        if (checkPrioritet(prior4))
            return;
    }

    /// <summary>
    /// With no target, it assigns the nearest enemy of this class (possibly null) and reports
    /// whether one was found. It keeps a target already of this class, otherwise switches to the
    /// nearest of this class if any, else leaves the target alone and returns false.
    /// </summary>
    protected bool checkPrioritet(Global.UnitClass prioritet)
    {
        GameObject temp = null;

        if (currentTarget == null)
        {
            if (prioritet == Global.UnitClass.LightUnit)
                temp = SortingMobs(enemyLightList);

            if (prioritet == Global.UnitClass.MediumUnit)
                temp = SortingMobs(enemyMediumList);

            if (prioritet == Global.UnitClass.HeavyUnit)
                temp = SortingMobs(enemyHeavyList);

            if (prioritet == Global.UnitClass.UltraHeavyUnit)
                temp = SortingMobs(enemyUltraHeavyList);

            if (prioritet == Global.UnitClass.FlightUnit)
                temp = SortingMobs(enemyFlightList);

            currentTarget = temp;

            if (currentTarget == null)
                return false;

            return true;
        }

        // Reads the class from the target's BaseAI, so a target without that component throws
        // here.
        if (currentTarget.GetComponent<BaseAI>().unitClass == prioritet)
            return true;

        if (prioritet == Global.UnitClass.LightUnit)
            temp = SortingMobs(enemyLightList);

        if (prioritet == Global.UnitClass.MediumUnit)
            temp = SortingMobs(enemyMediumList);

        if (prioritet == Global.UnitClass.HeavyUnit)
            temp = SortingMobs(enemyHeavyList);

        if (prioritet == Global.UnitClass.UltraHeavyUnit)
            temp = SortingMobs(enemyUltraHeavyList);

        if (prioritet == Global.UnitClass.FlightUnit)
            temp = SortingMobs(enemyFlightList);

        if (temp != null)
        {
            currentTarget = temp;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Unity calls this on a click over the collider. The selection changes only when no UI button
    /// is selected, and a GameObject tagged UI with UIGameUnitManager is required.
    /// </summary>
    private void OnMouseDown()
    {
        UIGameUnitManager uiGUM = GameObject.FindGameObjectWithTag("UI").GetComponent<UIGameUnitManager>();

        if (!uiGUM.IsButtonSelected)
        {
            SelectionManager.ActiveSelection = this.gameObject;
        }
    }

}
