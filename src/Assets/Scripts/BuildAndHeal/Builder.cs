using UnityEngine;

//постройка объекта на месте другого (защитник на платформе, платформа на месте погибшего) за его цену
public static class Builder
{
    public static void BuildDefenderObject(Transform place, GameObject buildObject, int cost)
    {
        Global.PlayerMoney -= cost;

        Object.Destroy(place.gameObject);
        Object.Instantiate(buildObject, place.position, place.rotation);
    }
}
