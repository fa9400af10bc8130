using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Mission list buttons. They load a level by build index or show its short description.
/// </summary>
public class LoadLevel : MonoBehaviour//-----------------на кнопки игровых уровней
{
    public GameObject panelInfo;//-----панель информации по миссии передача через интерфейс
    /// <summary>
    /// В панели есть подключенный элемент показа информации по выбранной миссии
    /// </summary>
    public Text txtInfo;//---для вывода информации по миссии в панель информации
    Dictionary<int, string> _infoMission;//------с заданиями

    private void Awake()
    {
        // Keys are mission numbers 1 to 10. The indexer in OnEnterLevelButton throws
        // KeyNotFoundException for any other id.
        _infoMission = new Dictionary<int, string>()
        {
            {1, "База балистических ракет." },
            {2, "Штаб в центре города." },
            {3, "Горное ущелье." },
            {4, "Аварийная посадка самолета." },
            {5, "Железнодорожный тонель." },
            {6, "Крупная военная база." },
            {7, "Морское побережье." },
            {8, "Военная база с одной дорогой" },
            {9, "Нефтяные промыслы" },
            {10, "Крупный военный завод." }
        };

        //----панель
        panelInfo.SetActive(false);
    }//-----------конец баф

    //--метод на кнопке запуска миссии. метод выполнения того что на кнопке
    public void LoadGameLevel(int idLevel)
    {
        //------------устанавливаем на максимум деньги
        Global.PlayerMoney = Global.GetDefPlayerMoney;

        // idLevel is used as the scene build index, and Global.CurrentLevel keeps the same value
        // for later lookups.
        Global.CurrentLevel = idLevel;

        SceneManager.LoadScene(Global.CurrentLevel);
    }//----------конец методы на кнопке

    //-------для независимых кнопок[написанных вручную в панели]---------------
    public void OnEnterLevelButton(int idMission)
    {//---------панель со справочной информацией
        // The panel is switched on before its text is set, so it shows the new description in the
        // same frame.
        panelInfo.SetActive(true);
        txtInfo.text = _infoMission[idMission];
    }//---------конец кнопки появления справочника

    //кнопка выхода из окна справочной информации
    public void OnExitLevelButton()
    {//---------------так как вся панель changeSkill на сцене то выключаем ее и все детали
        // This only hides the panel. The text stays as it was until the next OnEnterLevelButton.
        panelInfo.SetActive(false);
    }//------------конец кнопки выхода из окна справочной информации мисии
}//--------конец скрипта
