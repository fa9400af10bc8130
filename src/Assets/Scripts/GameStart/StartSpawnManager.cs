using UnityEngine;
using UnityEngine.UI;

//управление центральным спаунером на стартовой панели
public class StartSpawnManager : MonoBehaviour
{//-------------на сцене игрового уровня
    //boolean для ускорения
    private bool isWarp;
    public Image imgBth;
    public Sprite spritePlay;
    public Sprite spritePause;

    // Use this for initialization
    void Start()
    {
        // Start then calls StartSpawn with isWarp false, so the level opens paused.
        isWarp = false;
        StartSpawn();//---------включаем то, что бы работал первый спаун
    }//----конец старта

    //-----------метод для спаунера на стартовой панели-------------
    public void StartSpawn()
    {//--------режим работы
        // Each call toggles between normal speed and pause. The sprite shows what the next press
        // will do.
        if (isWarp == true)
        {//первоначальный режим ускорен

            imgBth.sprite = spritePause;

            Time.timeScale = 1;//включаем

            isWarp = false;//------переключаем на иной режим
        }//---------конец проверки ускорения
        else
        {
            imgBth.sprite = spritePlay;
            // timeScale 0 also freezes Time.deltaTime, which stops timers in other scripts.
            Time.timeScale = 0;//----------ставим игру на паузу

            isWarp = true;//------сразу переключаем на иной режим
        }
    }//---------конец кнопки проигрывания возможности спаунера
}//---------конец скрипта под спаунер
