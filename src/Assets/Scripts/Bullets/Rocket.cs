using UnityEngine;

//ракета: выпущенная летит к цели (Ammo на том же объекте), с самонаведением - следуя за ней
public class Rocket : MonoBehaviour
{
    public GameObject target;
    public bool IsHomingMissile;
    public bool Activate;//-------ракета выпущена

    private void Update()
    {
        if (Activate)
        {
            Activate = false;
            GetComponent<Ammo>().Launch(target, IsHomingMissile);
        }
    }
}
