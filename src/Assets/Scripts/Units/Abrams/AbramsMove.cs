/*
 * Sets the Abrams movement values before base.Start so the attacker base uses them. On reaching
 * HQ, DEFAULT_DAMAGE_TO_HQ is passed to SetDamage as -1500.
 */
using UnityEngine;

public class AbramsMove : AttackerMove, IUnitMove
{//это основной игровой обьект
    private const float SPEED = 4;
    private const float ACCELERATION = 1;
    private const float ANGULAR_SPEED = 40;
    private const int DEFAULT_DAMAGE_TO_HQ = 1500;

    protected override void Start()
    {
        speed = SPEED;
        acceleration = ACCELERATION;
        angularSpeed = ANGULAR_SPEED;
        DefaultDmgToHQ = DEFAULT_DAMAGE_TO_HQ;

        base.Start();//-----------базовый старт
    }
}
