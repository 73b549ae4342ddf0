/*
 * Drives the level select screen, a horizontally scrolled row of map buttons. The button nearest a
 * centre marker becomes the current map; it is scaled up, and the row snaps to it while the player
 * is not dragging. Changing the selection refreshes the map name, description, price and the play
 * and unlock buttons from player state. Start wires player state events and the star displays, and
 * OnDestroy removes those handlers. Playing pays the map cost, records the map, fades out and
 * loads its scene, from an asset bundle when one is mapped for the key and otherwise by scene
 * name.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class LevelSelectManager : MonoBehaviour
{
    #region Ref
    [SerializeField]private CanvasRenderer mPanelCharHuman;
    [SerializeField]private CanvasRenderer mPanelCharWarehouse;
    [SerializeField]private CanvasRenderer mPanelShop;
    [SerializeField]private CanvasRenderer mPanelPlayer;
    [SerializeField]private CanvasRenderer mPanelPrize;
    [SerializeField]private CanvasRenderer mPanelSetup;
    [SerializeField]private LevelScrollItem[] levelVisualItems;
    [SerializeField]private PurchaseBaner baner;
    [Space]
    [SerializeField]private Text mPlayerNameText;
    [SerializeField]private Text mPlayerCoinsText;
    [SerializeField]private Text mPlayerDiamondsText;
    [SerializeField]private Image mPlayerImage;
    [Space]
    [SerializeField] private VHCameraFade fadeManager;
    [SerializeField] private CanvasRenderer panelBlock;
    [SerializeField] private CanvasRenderer adsBlock;
    #region Map GUI variables
    [SerializeField] private Text mapNameText;
    [SerializeField] private Text mapDescriptorText;
    [SerializeField] private Text mapPriceText;
    [SerializeField] private Button playButton;
    [SerializeField] private Image pricePanel;
    [SerializeField] private Button unlockButton;
    [Space]
    [SerializeField] private Scrollbar mScroll;
    [SerializeField] private RectTransform panel;
    [SerializeField] private Image[] bttn;
    [SerializeField] private RectTransform center;
    [SerializeField] private GameObject CycleLevelsDebugButton;
    [SerializeField] private float[] distance;
    [SerializeField] private float[] distReposition;
    [Space]
    [SerializeField] private Text notEnoughDiamondsToWithdrawText;
    [SerializeField] private Text youNeedToBeAuthenticatedText;
    #endregion
    private bool dragging = false;
    private int bttnDistance;
    private int bttnLen;
    private List<StarManager> starManagers;
    #endregion

    [SerializeField] private GameObject withdrawPanel;
    [SerializeField] private Text withdrawText;

    private int minButtonNum;
    private GameInstanceManager gm;
    private PlayerStateManager psm;
    private int startButton;

    /// <summary>
    /// Setting the index through this property also refreshes the map info. Start writes
    /// minButtonNum directly and then calls updateMapInfo itself.
    /// </summary>
    public int CurrentButtonNum
    {
        get { return minButtonNum; }
        private set
        {
            minButtonNum = value;
            updateMapInfo();
        }
    }

    void Awake ()
    {
        gm = GameInstanceManager.giInstance;
        psm = gm.GetPlayerStateManager();
        psm.OnTutorialAir(false);
        psm.actorPlayerState.RecalcActorStats(true, true);

        // This is a static event, so OnDestroy removes the handler; otherwise a destroyed manager
        // would still be called.
        LevelScrollItem.OnLevelUpdate += updateMapInfo;
        withdrawText.text = LocalizManager.L_Str("WithdrawText");
    }

    public void DebugCycleMapLevels()
    {
        // Moves every map to the next completion level, taken from map 0 and wrapping after 3, as
        // 0→1→2→3→0. For example, if map 0 is at 3, all maps become 0.
        int cur = DifficultyManager.instance.mapLevels[0];
        int next;
        if (cur >= 3)
        {
            next = 0;
        }
        else
        {
            next = cur + 1;
        }

        for (int i = 0; i < starManagers.Count; i++)
        {
            DifficultyManager.instance.mapLevels[i] = next;
            starManagers[i].SetCompletion(DifficultyManager.instance.mapLevels[i]);
        }
    }

    void Start ()
    {
        psm.onAllDiamondsWithdrawn += UpdatePlayerCoinsDiamonds;

        starManagers = new List<StarManager>();
        // There is one StarManager per button, in button order, so index i matches mapLevels[i].
        // mapLevels needs at least as many entries as bttn.
        foreach (Image button in bttn)
        {
            starManagers.Add(button.GetComponentInChildren<StarManager>());
        }

        for (int i = 0; i < starManagers.Count; i++)
        {
            starManagers[i].SetCompletion(DifficultyManager.instance.mapLevels[i]);
        }

        panelBlock.gameObject.SetActive(false);
        mPlayerNameText.text = psm.PlayerName;
        UpdatePlayerCoinsDiamonds();

        Texture2D profilePic = SocialManager.Instance.ProfilePic;
        if (null != profilePic)
        {
            mPlayerImage.sprite = Sprite.Create(profilePic, new Rect(0, 0, profilePic.width, profilePic.height), new Vector2(0.5f, 0.5f), 100);
        }

        bttnLen = bttn.Length;
        // Update writes into these arrays every frame, so they are sized to the button count here,
        // replacing any serialized contents.
        distance = new float[bttnLen];
        distReposition = new float[bttnLen];

        minButtonNum = startButton;

        psm.OnPlayerPurchase += PurchaseEvent;
        psm.TestColectionAsFull();
        psm.TestGameWon();

        updateMapInfo();

        psm.ReportAllScoreToSocial();

        // This is the spacing between neighbouring buttons, measured from the first two. It sets
        // the range over which Update scales a button, so at least two buttons are needed.
        bttnDistance = (int)Mathf.Abs(bttn[1].GetComponent<RectTransform>().anchoredPosition.x - bttn[0].GetComponent<RectTransform>().anchoredPosition.x);
        panel.anchoredPosition = new Vector2(startButton * -700, 0);
        // The debug cycling button is shown only for one specific player name.
        CycleLevelsDebugButton.SetActive(psm.PlayerName == "DebugUser42");
    }

    void OnDestroy()
    {
        psm.onAllDiamondsWithdrawn -= UpdatePlayerCoinsDiamonds;
        psm.OnPlayerPurchase -= PurchaseEvent;
        LevelScrollItem.OnLevelUpdate -= updateMapInfo;
    }

    #region PlayerProfile
    public void UpdatePlayerCoinsDiamonds ()
    {
        mPlayerCoinsText.text = psm.PlayerCoins.ToString();
        mPlayerDiamondsText.text = psm.PlayerDiamonds.ToString();
    }
    #endregion

    void PurchaseEvent(ITEM_ID iID)
    {
        UpdatePlayerCoinsDiamonds();
    }

    void Update()
    {
        for (int i = 0; i < bttn.Length; i++)
        {
            // This is the signed horizontal offset of each button from the centre marker, in world
            // position. Its absolute value drives the scale.
            distReposition[i] = center.GetComponent<RectTransform>().position.x - bttn[i].GetComponent<RectTransform>().position.x;
            distance[i] = Mathf.Abs(distReposition[i]);
            if (distance[i] > bttnDistance)
            {
                bttn[i].GetComponent<RectTransform>().localScale = new Vector3(0.5f, 0.5f, 1f);
            }
            else
            {
                // Scale falls linearly from 1 at the centre to 0.5 at one button spacing. With
                // spacing 700 and distance 350, scale = 1 - 0.5*0.5 = 0.75. Farther buttons stay
                // at 0.5.
                float scale = 1.0f - distance[i] / bttnDistance * 0.5f;
                bttn[i].GetComponent<RectTransform>().localScale = new Vector3(scale, scale, scale);
            }
        }

        float minDistance = Mathf.Min(distance);

        // The button nearest the centre becomes current. The index check keeps map info from being
        // refreshed every frame while the selection is unchanged.
        for (int a = 0; a < bttn.Length; a++)
        {
            if (minDistance == distance[a] && minButtonNum != a)
            {
                CurrentButtonNum = a;
            }
        }

        if (!dragging)
        {
            // Once released, the panel eases toward the negative of the selected button's x, so
            // that button sits under the centre.
            LerpToBttn(-bttn[minButtonNum].GetComponent<RectTransform>().anchoredPosition.x);
        }
    }

    void LerpToBttn(float pos)
    {
        // Each frame the panel covers a fraction deltaTime*5 of the remaining gap, about 0.08 at
        // 60 frames per second. The motion therefore slows as it nears the target.
        float newX = Mathf.Lerp(panel.anchoredPosition.x, pos, Time.deltaTime * 5f);
        Vector2 newPosition = new Vector2(newX, panel.anchoredPosition.y);
        panel.anchoredPosition = newPosition;
    }

    void updateMapInfo()
    {
        // Every scroll item rebuilds its own display first. This method also runs whenever
        // LevelScrollItem raises OnLevelUpdate.
        foreach(LevelScrollItem levelItem in levelVisualItems)
        {
            levelItem.Setup();
        }

        mapNameText.text = LocalizManager.L_Str(psm.getMapDescForIndex(minButtonNum));
        mapDescriptorText.text = LocalizManager.L_Str(psm.getMapDescForIndex(minButtonNum)+"desc");
        if (psm.MapIsUnlocked(psm.getMapTypeForIndex(minButtonNum)))
        {
            // For an unlocked map the price is the play cost for its type and index, and Play is
            // enabled only when coins cover it. For example, a cost of 50 with 40 coins disables
            // Play.
            int cost = DifficultyManager.instance.GetMapPlayCost(psm.getMapTypeForIndex(minButtonNum), minButtonNum);
            mapPriceText.text = cost.ToString();
            bool canPlay = cost <= psm.PlayerCoins;
            playButton.interactable = canPlay;
            unlockButton.gameObject.SetActive(false);
            pricePanel.gameObject.SetActive(true);
        }
        else
        {
            unlockButton.gameObject.SetActive(true);
            pricePanel.gameObject.SetActive(true);
            playButton.interactable = false;
            // A locked map shows its unlock price from the shop table, indexed by map type, and
            // Play stays disabled.
            mapPriceText.text = FabricShop.priceUnlockMaps[psm.getMapTypeForIndex(minButtonNum)].ToString();
        }
    }

    public void OnUnlock()
    {
        psm.UnlockMap(psm.getMapTypeForIndex(minButtonNum));
        updateMapInfo();
    }

    public void OnPlay()
    {
        if (!psm.MapIsUnlocked(psm.getMapTypeForIndex(minButtonNum)))
            return;

        // If payment fails, nothing happens. On success the choice is stored in player state and
        // DifficultyManager before the fade starts, and panelBlock is shown for the transition.
        if (psm.PayForPlayingOnMap(psm.getMapTypeForIndex(minButtonNum), minButtonNum))
        {
            UpdatePlayerCoinsDiamonds();
            psm.LastMapDisc = psm.getMapDescForIndex(minButtonNum);
            psm.LastMapIndex = minButtonNum;

            panelBlock.gameObject.SetActive(true);
            
            DifficultyManager.instance.currentMapIndex = minButtonNum;
            
            StartCoroutine(FadeToNextScene(psm.getSceneNameForForMapIndex(psm.LastMapIndex)));
        }
    }

    public void OnSetupShow()
    {
        mPanelSetup.gameObject.SetActive(true);
    }
    public void OnSetupHide(bool reinit)
    {
        mPanelSetup.gameObject.SetActive(false);
        if(reinit)
        {
            panelBlock.gameObject.SetActive(true);
            // Reloading the level select scene through the same fade rebuilds the screen.
            StartCoroutine(FadeToNextScene("kLEVELSELECT"));
        }
    }

    public void WithdrawMoney()
    {
        // Withdrawal needs at least 3000 diamonds and an authenticated social login. Without a
        // login it starts a login attempt instead of opening the panel.
        if(psm.PlayerDiamonds >= 3000)
        {
            if (SocialManager.Instance.isUserAuthenticated())
            {
                withdrawPanel.SetActive(true);
            }
            else
            {
                if (SocialManager.Instance != null)
                {
                    SocialManager.Instance.LoginPlayService();
                }
                print("You need to be authenticated to do this");
            }
        }
        else
        {
            notEnoughDiamondsToWithdrawText.gameObject.SetActive(true);
            print("You need at least 3000 diamond to do this");
        }
    }

    public void OnCharacterShow()
    {
        mPanelPlayer.gameObject.SetActive(true);
    }
    public void OnCharacterHide()
    {
        mPanelPlayer.gameObject.SetActive(false);
    }
    public void OnShopShow()
    {
        mPanelShop.gameObject.SetActive(true);
    }
    public void OnShopHide()
    {
        mPanelShop.gameObject.SetActive(false);
    }
    public void OnLiderboardShow()
    {
        mPanelPrize.gameObject.SetActive(true);
    }
    public void OnLiderboardHide()
    {
        mPanelPrize.gameObject.SetActive(false);
    }

    /// <summary>
    /// Update snaps the panel to the selected button only while dragging is false.
    /// </summary>
    public void StartDrag()
    {
        dragging = true;
    }

    public void StopDrag()
    {
        dragging = false;
    }

    IEnumerator FadeToNextScene(string sceneNameKey)
    {
        // The fade-out finishes before any loading begins.
        yield return StartCoroutine(fadeManager.BeginFadeOut(true));

        bool useBundles = true;

        // A key with an asset bundle URL loads from the bundle; any other key must exist in
        // mSceneNameForKey.
        if (useBundles && Predefine.mAssetBundleURLForKey.ContainsKey(sceneNameKey))
        {
            StartCoroutine(LoadFromAB(Predefine.mAssetBundleURLForKey[sceneNameKey]));
        }
        else
        {
            SceneManager.LoadSceneAsync(Predefine.mSceneNameForKey[sceneNameKey]);
        }
    }

    IEnumerator LoadFromAB(string sceneURL)
    {
        WWW bundleWWW = WWW.LoadFromCacheOrDownload(sceneURL, 302);
        yield return (bundleWWW);
        AssetBundle assetBundle = bundleWWW.assetBundle;
        // The WWW is disposed once the bundle reference is taken, and the bundle itself is kept in
        // LevelPrefabsManager for the loaded scene.
        bundleWWW.Dispose();

        if (assetBundle && assetBundle.isStreamedSceneAssetBundle)
        {
            string[] scenePaths = assetBundle.GetAllScenePaths();
            // Only the first scene in the bundle is loaded, by its file name without the
            // extension.
            string sceneName = System.IO.Path.GetFileNameWithoutExtension(scenePaths[0]);
            LevelPrefabsManager.instance.currentBundle = assetBundle;

            AsyncOperation asyncOp = SceneManager.LoadSceneAsync(sceneName);
            yield return (asyncOp);
        }
        else
        {
            // If the download gives no scene bundle, the player is sent back to the level select
            // scene.
            SceneManager.LoadSceneAsync(Predefine.mSceneNameForKey["kLEVELSELECT"]);
        }
    }
}
