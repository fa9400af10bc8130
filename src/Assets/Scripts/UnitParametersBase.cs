/*
 * Stores a unit's default cost, health, armor, fire interval, box size and reload time as strings
 * passed through Common.bSF.Encode, and subclasses read them through protected properties. Each
 * getter decodes and parses with Convert, and each setter formats with ToString and encodes.
 * Values therefore round-trip through text in the current culture.
 */
using System;
using UnityEngine;

public class UnitParametersBase : MonoBehaviour
{
    /// <summary>
    /// Backing text for the d-prefixed properties; each one holds no value until its matching
    /// property is set.
    /// </summary>
    private string _dCost;

    private string _dHealthMax;
    private string _dArmor;

    private string _dTimeBetwinBullets;

    private string _dAmmoInBoxMax;
    private string _dReloadBoxTime;

    protected int dCost
    {
        get
        {
            return convertToInt(_dCost);
        }
        set
        {
            _dCost = convertToStr(value);
        }
    }

    protected int dHealthMax
    {
        get
        {
            return convertToInt(_dHealthMax);
        }
        set
        {
            _dHealthMax = convertToStr(value);
        }
    }
    protected double dArmor
    {
        get
        {
            return convertToDouble(_dArmor);
        }
        set
        {
            _dArmor = convertToStr(value);
        }
    }

    protected double dTimeBetwinBullets
    {
        get
        {
            return convertToDouble(_dTimeBetwinBullets);
        }
        set
        {
            _dTimeBetwinBullets = convertToStr(value);
        }
    }

    protected int dAmmoInBoxMax
    {
        get
        {
            return convertToInt(_dAmmoInBoxMax);
        }
        set
        {
            _dAmmoInBoxMax = convertToStr(value);
        }
    }
    protected double dReloadBoxTime
    {
        get
        {
            return convertToDouble(_dReloadBoxTime);
        }
        set
        {
            _dReloadBoxTime = convertToStr(value);
        }
    }

    private string convertToStr(int i)
    {
        return Common.bSF.Encode(i.ToString());
    }

    private string convertToStr(double i)
    {
        return Common.bSF.Encode(i.ToString());
    }

    private string convertToStr(float i)
    {
        return Common.bSF.Encode(i.ToString());
    }

    private int convertToInt(string s)
    {
        return Convert.ToInt32((Common.bSF.Decode(s)));
    }

    private double convertToDouble(string s)
    {
        return Convert.ToDouble((Common.bSF.Decode(s)));
    }

    private float convertToFloat(string s)
    {
        return Convert.ToSingle((Common.bSF.Decode(s)));
    }

}
