using UnityEngine;

//баллистическая ракета: летит по дуге к цели (пока она жива, иначе туда, где она была) и взрывается там
public class BalisticRocketKinematic : MonoBehaviour
{
    public float arcHeight = 20f;//----высота дуги

    private Ammo ammo;
    private Vector3 startPos;
    private Vector3 endPos;
    private float flightTime;
    private float timer;

    public void LaunchRocket(GameObject target)
    {
        ammo = GetComponent<Ammo>();
        ammo.Aim(target);

        startPos = transform.position;
        endPos = target.transform.position;
        flightTime = Vector3.Distance(startPos, endPos) / ammo.speed;
        timer = 0;
    }

    private void Update()
    {
        if (ammo == null)
            return;

        if (ammo.target != null)//----дуга кончается там, где цель сейчас
            endPos = ammo.target.transform.position;

        timer += Time.deltaTime;
        float t = Mathf.Clamp01(timer / flightTime);

        transform.position = Vector3.Lerp(startPos, endPos, t) + Vector3.up * (4 * arcHeight * t * (1 - t));

        if (t >= 1)
        {//------------упали в точку цели
            ((IDetonateAmmo)ammo).DetonateAmmo();
            ammo = null;
            Destroy(gameObject);
        }
    }
}
