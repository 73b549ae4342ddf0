/*
 * Shows one map in level select. Awake resolves the map index and icon. Setup shows either the
 * lock fade or the chest and diamond badges, depending on whether the map is unlocked.
 * SetStarLevel stores a chosen level for the map, refreshes the entry and raises the static
 * OnLevelUpdate event.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class LevelScrollItem : MonoBehaviour
{
    [SerializeField] MAP_T mapType;
    [SerializeField] Image chestImgContainer;
    [SerializeField] Image diamondImgContainer;
    [SerializeField] Image levelImage;
    [SerializeField] CanvasRenderer fadeLevel;

    Text diamondAmountOnMap;

    PlayerStateManager psm;
    StarManager starManager;
    internal static Action OnLevelUpdate;
    int mapIndex;

    private void Awake()
    {
        psm = GameInstanceManager.giInstance.GetPlayerStateManager();
        starManager = GetComponentInChildren<StarManager>();
        mapIndex = psm.getMapIndexForType(mapType);
        // On a negative index, the icon and the diamond label are left unset.
        if (mapIndex < 0)
        {
            Debug.LogError("Error map index");
            return;
        }
        // The icon is loaded from Resources at "LevelIcons/" + the map's description + "_icon".
        levelImage.sprite = Resources.Load<Sprite>("LevelIcons/" + psm.getMapDescForIndex(mapIndex) + "_icon");
        diamondAmountOnMap = diamondImgContainer.GetComponentInChildren<Text>();
    }
    public void Setup()
    {
        bool isUnlocked = psm.MapIsUnlocked(mapType);
        fadeLevel.gameObject.SetActive(!isUnlocked);
        chestImgContainer.gameObject.SetActive(isUnlocked);
        diamondImgContainer.gameObject.SetActive(isUnlocked);
        diamondAmountOnMap.text = DifficultyManager.instance.GetDiamondsBonusOnMap(mapType).ToString();
    }

    public void SetStarLevel(int level)
    {
        int prevLevel = DifficultyManager.instance.mapLevels[mapIndex];
        // Choosing level 1 when the stored level is already 1 clears it to 0; any other choice
        // stores the new level. So 1 then 1 gives 0, and 2 then 1 gives 1.
        if (prevLevel == 1 && level == 1)
            prevLevel = 0;
        else
            prevLevel = level;

        starManager.SetCompletion(prevLevel);
        DifficultyManager.instance.mapLevels[mapIndex] = prevLevel;
        Setup();
        OnLevelUpdate?.Invoke();
    }
}
