/*
 * Settings screen for music and effects volume, language and player name. Changes go straight to
 * GameInstanceManager. needReinit records whether the name or the language changed, and the flag
 * is reported to whichever owner closes the screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SetupManager : MonoBehaviour
{
    [SerializeField]
    PresentationManager closeDelegate;

    [SerializeField]
    LevelSelectManager  lsm;

    [SerializeField]
    InputField nameField;

    [SerializeField]
    Text nameFieldText;

    [SerializeField]
    Button editNameButton;

    [SerializeField]
    Text nameButtonText;

    [SerializeField]
    Slider musicSlider;

    [SerializeField]
    Slider soundFxSlider;

    [SerializeField]
    Text settingText;

    GameInstanceManager gm;
    bool                needReinit;


    /// <summary>
    /// Sliders and name text are seeded from the current settings, and the name input stays hidden
    /// until editing starts.
    /// </summary>
    void Start()
    {
        gm = GameInstanceManager.giInstance;

        musicSlider.value = gm.GetAudioManager().GetMusicVolume();
        soundFxSlider.value = gm.GetAudioManager().GetSoundFxVolume();
        settingText.text = LocalizManager.L_Str("setting");

        editNameButton.interactable = true;
        nameButtonText.text = gm.GetPlayerStateManager().PlayerName;
        nameField.gameObject.SetActive(false);
    }

    public void OnNameChange()
    {
        string s = nameField.text;
        needReinit = true;
    }

    /// <summary>
    /// lsm takes priority over closeDelegate. If neither is set, closing does nothing.
    /// </summary>
    public void CloseScreenSettings()
    {
        if (lsm != null)
            lsm.OnSetupHide(needReinit);
        else if (closeDelegate != null)
            closeDelegate.OnSetupHide(needReinit);
    }

    /// <summary>
    /// Ends the edit started by OnStartEditName: stores the typed name, shows it on the button,
    /// re-enables the button and hides the field.
    /// </summary>
    public void OnEndEditName()
    {
        nameButtonText.text = nameField.text;
        editNameButton.interactable = true;
        gm.GetPlayerStateManager().PlayerName = nameField.text;
        nameField.gameObject.SetActive(false);
    }

    /// <summary>
    /// Only the settings title is re-localized here. Other texts rely on needReinit being acted on
    /// at close.
    /// </summary>
    public void OnChangeLang(string ln) {
        gm.SetLang(ln);
        needReinit = true;

        settingText.text =  LocalizManager.L_Str("setting");
    }


    /// <summary>
    /// The field is pre-filled with the current name and focused, and the edit button is disabled
    /// until OnEndEditName.
    /// </summary>
    public void OnStartEditName()
    {
        nameField.gameObject.SetActive(true);
        editNameButton.interactable = false;
        nameField.text = gm.GetPlayerStateManager().PlayerName;
        nameField.Select();
    }

    public void OnMusicChange()
    {
        gm.GetAudioManager().SetMusicFxVolume(musicSlider.value);
    }

    public void OnSoundFxChange()
    {
        gm.GetAudioManager().SetSoundFxVolume(soundFxSlider.value);

    }
}
