using Improvements;
using UnityEngine;

//сброс исследований улучшений юнитов
public class ImprUnitsManager : MonoBehaviour
{
    public const int RESET_COST_RP = 5;//----цена сброса в звездах

    //кнопка "Да" панели сброса: звезды возвращаются за вычетом цены сброса
    public void BtnResetClick()
    {
        foreach (Improvement impr in FindObjectsOfType<Improvement>())
        {
            impr.Reset();
        }

        ImprPoints.Instance.CurrentImprPoints = ImprPoints.Instance.AllImprPoints - RESET_COST_RP;
    }
}
