using UnityEngine;
using UnityEngine.UI;

//панель юнитов на игровой сцене: постройка защитника на выбранной платформе
public class UIGameUnitManager : MonoBehaviour
{
    public Text txtInfo;//-----------характеристики юнита
    public Text txtPrice;//----------цена юнита

    //нажата кнопка панели - касание не меняет выбор на сцене
    public bool IsButtonSelected { get; private set; }

    private void Update()
    {
        IsButtonSelected = false;
    }

    //кнопка постройки: номер юнита DictionaryUnits.DefUnit
    public void BtnBuildUnitClick(int defUnit)
    {
        IsButtonSelected = true;

        DictionaryUnits.DefUnit du = (DictionaryUnits.DefUnit)defUnit;
        DictionaryUnits.Instance.GetParamUnit(du, ref txtInfo, ref txtPrice);
        int price = System.Convert.ToInt32(txtPrice.text);

        GameObject platform = SelectionManager.ActiveSelection;

        if (platform == null || Global.PlayerMoney < price)
            return;

        BaseAI platformAI = platform.GetComponent<BaseAI>();

        if (platformAI is PlatformAI || platformAI is FlightPlatformAI)
        {//-------------платформа уступает место юниту
            Builder.BuildDefenderObject(platform.transform, DictionaryUnits.Instance.GetDefUnit(du), price);
            SelectionManager.ActiveSelection = null;
        }
    }
}
