/*
 * Shows the no-ads button label in the current game language. It polls the language singleton
 * every frame and writes to the Text only when the chosen label changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoAdsBtnLangManager : MonoBehaviour
{
    public Text t;

    private string oldText = string.Empty;

    private void Update()
    {
        // Stays empty for any language without a case below. Because oldText also starts empty,
        // such a language leaves the label untouched.
        var s = string.Empty;

        var v = Game.GameLanguage.Instance.CurentLanguage;

        switch (v)
        {//---------------переключаемся на другую локалізацию
            case Game.GameLanguage.Language.Eng:
                s = "NO ADS";
                break;

            case Game.GameLanguage.Language.Rus:
                s = "БЕЗ РЕКЛАМЫ";
                break;
        }//-----------конец переключателя

        if (oldText != s)
        {
            t.text = s;

            oldText = s;
        }
    }//------------------------------конец апдейта
}//----------------конец скрипта
