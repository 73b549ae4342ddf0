/// <summary>
/// Eight shop group values, numbered from zero in declared order.
/// </summary>
public enum SHOPGROUP_ID
{
    SG_ALL,
    SG_POP,
    SG_SALE,
    SG_METDET,
    SG_WEAP,
    SG_ARMOR,
    SG_HEALT,
    SG_HELP
}
