using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A full-screen black Image on the same object. The scene fades in from black when it starts,
/// and BeginFadeOut darkens it again before a scene change.
/// </summary>
public class VHCameraFade : MonoBehaviour
{
    [SerializeField] float fadeTime = 0.5f;

    Image mImage;
    bool isFadingOut = false;

    public event Action OnFadeComplete;

    void Awake()
    {
        mImage = GetComponent<Image>();
        if (mImage == null)
        {
            Debug.LogError("Error init: VHCameraFade needs an Image");
        }
        SetAlpha(1f);
    }

    void Start()
    {
        StartCoroutine(FadeIn());
    }

    IEnumerator FadeIn()
    {
        // One frame first, so the scene's other Start methods can subscribe to OnFadeComplete.
        yield return null;
        for (float t = 0f; t < fadeTime; t += Time.deltaTime)
        {
            // A fade-out started meanwhile takes over the image.
            if (isFadingOut)
            {
                yield break;
            }
            SetAlpha(1f - t / fadeTime);
            yield return null;
        }
        if (isFadingOut)
        {
            yield break;
        }
        SetAlpha(0f);
        // A clear image is switched off, so it no longer covers the buttons.
        if (mImage != null)
        {
            mImage.enabled = false;
        }
        if (OnFadeComplete != null)
        {
            OnFadeComplete();
        }
    }

    /// <summary>
    /// keepBlack leaves the screen black for the scene change that follows; otherwise the image is
    /// cleared again at the end.
    /// </summary>
    public IEnumerator BeginFadeOut(bool keepBlack)
    {
        isFadingOut = true;
        if (mImage != null)
        {
            mImage.enabled = true;
        }
        for (float t = 0f; t < fadeTime; t += Time.deltaTime)
        {
            SetAlpha(t / fadeTime);
            yield return null;
        }
        SetAlpha(1f);
        if (!keepBlack)
        {
            SetAlpha(0f);
            if (mImage != null)
            {
                mImage.enabled = false;
            }
            isFadingOut = false;
        }
    }

    void SetAlpha(float a)
    {
        if (mImage != null)
        {
            Color c = mImage.color;
            c.a = a;
            mImage.color = c;
        }
    }
}
