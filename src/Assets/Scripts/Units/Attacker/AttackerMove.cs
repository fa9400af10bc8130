using UnityEngine;

public class AttackerMove : UnitMove, IUnitMove
{//это основной игровой обьект
    public Transform MainTargetMove
    {
        get
        {
            return moveTarget;
        }

        set
        {
            moveTarget = value;//---------цель для юнита - передача в базовый класс 
            // value must not be null. Both fields are set from the same object.
            mainTagretMove = value.gameObject;//штаб, которому наносится урон
        }
    }//---------------конец метода стандартного движения к штабу

    protected override void Start()
    {//----назначение цели на основную базу
        // The HQ is looked up by name before base.Start runs.
        MainTargetMove = GameObject.Find(HQ_GAME_OBJECT_NAME).transform;
        base.Start();
    }

    public void MoveToNextNavPoint()
    {//-------------двигаемся к основному штабу

        if (moveTarget != null)
        {
            var distance = Vector3.Distance(transform.position, moveTarget.position);

            // Within 1 unit the destination counts as reached.
            if (distance > 1f)//-----------если мы еще не достигли пункта назначения
            {
                navAgent.SetDestination(moveTarget.position);
            }
            else
            {//-----конец атаки ---самоуничтожаемся
                // Destroy takes effect at the end of the frame, so the damage below still runs.
                Destroy(gameObject);

                //после самоуничтожения сразу наносим урон
                if (mainTagretMove != null)
                {
                    var o = mainTagretMove.GetComponent<UnitHealth>() as IBaseHealth;

                    if(o != null)
                    {
                        // Passes the negated value, for example -1500 for Abrams.
                        o.SetDamage(-DefaultDmgToHQ);
                    }
                }//---------------нанесли урон по штабу
            }//---------------конец иначе если штаб достигнут
        }//-------------конец иначе путь не строился - самоуничтожение
        else
        {
            // With no target the unit is removed without dealing damage.
            Destroy(gameObject);
        }
    }//------------конец метода
}//--------конец движения атакующего юнита
