using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// levelId stays 0 until SetLevelId is assigned, and 0 loads build index 0.
/// </summary>
public class PlayMissionButtonUI : MonoBehaviour
{
    //запуск игры при выборе нужной сложности
    private int levelId;//уровень миссии 1: 2: 3...

    public int SetLevelId
    {
        set
        {
            levelId = value;
        }
    }

    public void PlayLevel()
    {
        Global.CurrentLevel = levelId;//-----ставим номер загрузки миссии

        SceneManager.LoadScene(levelId);//загружаем по номеру
    }//-------------конец кнопки запуска миссии
}//--------------конец скрипта
