using System;

public enum ATTACK_T
{
    ATT_PHIS,
    ATT_WEAPON,
    ATT_MYST,
    ATT_FIRE,
    ATT_COLD,
    ATT_POISON,
    ATT_RAD
}

/// <summary>
/// One attack. A value type: ActorState changes a copy and writes it back. aDist is stored at
/// 1/100 of world units.
/// </summary>
[Serializable]
public struct AttackData
{
    public ATTACK_T aType;
    public float aPower;
    public float aDist;
    public float aReload;

    public AttackData(ATTACK_T a_type, float power, float dist, float reload)
    {
        aType = a_type;
        aPower = power;
        aDist = dist;
        aReload = reload;
    }
}
