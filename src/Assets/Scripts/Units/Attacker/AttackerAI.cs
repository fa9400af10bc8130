using System.Collections.Generic;
using UnityEngine;

public class AttackerAI : BaseAI, IGameStatistic
{

    public override void Start()
    {
        base.Start();

        unitType = Global.UnitType.Attacker;//--тип юнита
    }//------------------------конец старта

    public void AddToScene()//---------добавить юнита на сцену для вивода в статистику
    {
        // The unit stays in listAttackers until RemoveToScene is called. Removing an absent object
        // does nothing.
        statTD.listAttackers.Add(gameObject);
    }//-------------конец метода

    public void RemoveToScene()//----убрать юнита из списка перед уничтожением
    {
        statTD.listAttackers.Remove(gameObject);
    }//-----конец метода

    public List<GameObject> EnemyList()
    {
        // Returns the live defenders list, not a copy.
        return statTD.listDefenders;//------получаем список врагов
    }//--------------------конец метода
}
