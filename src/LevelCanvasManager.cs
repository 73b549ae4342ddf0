/*
 * Builds the level HUD by creating seven panel prefabs as children of this canvas. Each instance
 * gets a fixed name instead of Unity's "(Clone)" suffix.
 */
using UnityEngine;

public class LevelCanvasManager : MonoBehaviour {
    [SerializeField] GameObject prefPanelBlockUI;
    [SerializeField] GameObject prefPanelLevelOut;
    [SerializeField] GameObject prefPanelChar;
    [SerializeField] GameObject prefPanelUpLeft;
    [SerializeField] GameObject prefPanelUpCentr;
    [SerializeField] GameObject prefPanelUpRight;
    [SerializeField] GameObject prefPanelKeys;


    // Use this for initialization
    public void SetupPanels() {
        GameObject panelLeft = Instantiate(prefPanelUpLeft, transform);
        panelLeft.name = "PanelLeft";

        GameObject panelCentr = Instantiate(prefPanelUpCentr, transform);
        panelCentr.name = "PanelCentr";

        GameObject panelRigth = Instantiate(prefPanelUpRight, transform);
        panelRigth.name = "PanelRigth";

        GameObject panelInput = Instantiate(prefPanelKeys, transform);
        panelInput.name = "PanelInputUI";

        GameObject charPanel = Instantiate(prefPanelChar, transform);
        charPanel.name = "PanelChar";
        charPanel.SetActive(false);

        GameObject outPanel = Instantiate(prefPanelLevelOut, transform);
        outPanel.name = "PanelLevelOut";

        GameObject blockUserPanel = Instantiate(prefPanelBlockUI, transform);
        blockUserPanel.name = "PanelBlockUserUI";
        blockUserPanel.SetActive(false);
        

    }

}
