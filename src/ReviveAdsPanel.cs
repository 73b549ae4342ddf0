using System;

/// <summary>
/// The revive-for-an-ad offer. Only its shared hooks are left: enemies unsubscribe from OnRevive,
/// and a new death clears cantRevive.
/// </summary>
public static class ReviveAdsPanel
{
    public static Action OnRevive;

    public static bool cantRevive;
}
