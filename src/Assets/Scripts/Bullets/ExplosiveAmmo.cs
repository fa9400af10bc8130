/*
 * Exploding ammo creates the explosion prefab and hands it the position, target side, radius and
 * damage. This happens when normal flight ends (Hit) or when a ballistic rocket calls
 * DetonateAmmo.
 */
using ExplosionNew;
using UnityEngine;

//разрывной боеприпас: урон всем противникам в радиусе взрыва
public class ExplosiveAmmo : Ammo, IDetonateAmmo
{
    public float explosionRadius;
    public GameObject explosion;//----префаб взрыва (Explosive)

    public float ExplosionRadiusAmmo
    {
        get { return explosionRadius; }
        set { explosionRadius = value; }
    }

    public void DetonateAmmo()
    {
        GameObject ex = Instantiate(explosion);
        ex.GetComponent<Explosive>().DetonateAmmo(transform.position, targetType, ExplosionRadiusAmmo, damage);
    }

    protected override void Hit()
    {
        DetonateAmmo();
    }
}
