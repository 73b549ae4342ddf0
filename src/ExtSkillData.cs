using System;

public enum EXTSKILL_T
{
    EXT_HEAL,
    EXT_ENERGY,
    EXT_SPEED,
    EXT_LUCKY,
    EXT_SDIST,
    EXT_FIRE,
    EXT_COLD
}

/// <summary>
/// One extra skill. Speeds and search distances are stored at 1/100 of world units.
/// </summary>
[Serializable]
public struct ExtSkillData
{
    public EXTSKILL_T mType;
    public float mVal;

    public ExtSkillData(EXTSKILL_T m_type, float val)
    {
        mType = m_type;
        mVal = val;
    }
}
