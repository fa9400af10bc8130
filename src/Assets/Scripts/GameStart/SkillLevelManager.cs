/*
 * Starts the mission stored in Global.CurrentLevel. It shows the loading panel, sets the
 * enemy-count multiplier from the chosen difficulty, then loads that scene by build index.
 */
using System;
using Common;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SkillLevelManager : MonoBehaviour
{//-----------------------------на корневом окне
    private const string DEFAULTH_MULTIPLER = "MQ==";
    private const string MULTIPLER = "MC4yNQ==";

    public enum SkillLevel
    {
        easy,
        normal,
        hard
    }

    public GameObject panelLoadMission;
    public SkillLevel skillLevel;

    private void Awake()
    {
    }//-------------------------конец

    private double DefaultMultipler { get { return Convert.ToDouble(bSF.Decode(DEFAULTH_MULTIPLER)); } }

    private double Multipler { get { return Convert.ToDouble(bSF.Decode(MULTIPLER)); } }

    public void ShowMission()
    {
        panelLoadMission.SetActive(true);

        // Easy (0) gives just the default multiplier. Normal adds one Multipler step and hard adds
        // two.
        Global.SkillLevelMultipler = DefaultMultipler + (int)skillLevel * Multipler;//сложность: число врагов

        SceneManager.LoadScene(Global.CurrentLevel);
    }//----------------конец выбора миссии
}//--------конец
