using System;

public enum DEFEND_T
{
    DEF_PHIS,
    DEF_WEAPON,
    DEF_MYST,
    DEF_FIRE,
    DEF_COLD,
    DEF_POISON,
    DEF_RAD
}

/// <summary>
/// One defence; dVal is the share of an attack's power it stops (1 stops all).
/// </summary>
[Serializable]
public struct DefendData
{
    public DEFEND_T dType;
    public float dVal;

    public DefendData(DEFEND_T d_type, float val)
    {
        dType = d_type;
        dVal = val;
    }
}
