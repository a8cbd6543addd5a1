/*
 * Cycles the download screen's background images and loading tips on timers. Start builds a
 * shuffled list of tip numbers and shows a tip, then loads one image package per DownloadScreenDef
 * in the game database and shows one image. Update swaps the image every imageSwapTime seconds
 * and, while CycleTips is on, plays the tip tween every tipSwapTime seconds and shows the next tip
 * when that tween ends. Each new image goes into m_TextureOne with its alignment as the pivot,
 * fades in through m_tweenOne, and is copied into m_SupportTexture when the fade ends, so it lies
 * under the next fade. The logo tweens switch only when a package's logo type differs from the
 * previous one.
 */
using System.Collections.Generic;
using Assets.Scripts.Database;
using UnityEngine;

public partial class BlendImagesInDownloadScreen : MonoBehaviour
{
    public class ImagePackage
    {
        public DownloadScreenDef.ELogoType logoType;
        public DownloadScreenDef.EAlignment alignment;
        public Texture Image;
        public Database.UnityResource imageResource;
    }

    [SerializeField]
    private UITexture m_TextureOne;

    [SerializeField]
    private UITexture m_SupportTexture;

    [SerializeField]
    private TweenAlpha m_tweenOne;

    [SerializeField]
    private TweenAlpha m_blackLogo;

    [SerializeField]
    private TweenAlpha m_whiteLogo;

    [SerializeField]
    private UILabel m_downloadProgress;

    [SerializeField]
    private UILabel m_tipOfTheDay;

    [SerializeField]
    private TweenAlpha m_tipOfTheDayTween;

    [SerializeField]
    private UISprite m_tipOfTheDayBackground;

    [SerializeField]
    private UILabel m_statLabel;

    [SerializeField]
    private UILabel m_MB;

    [SerializeField]
    private UIWidget m_Logo;

    [SerializeField]
    private TweenColor m_TOSLink;

    [SerializeField]
    private Assets.Scripts.UI.UIDownloadScreenDetails m_downloadScreenDetails;

    /// <summary>
    /// Seconds between image swaps, compared with a float counter that grows by Time.deltaTime.
    /// </summary>
    [SerializeField]
    private int imageSwapTime;

    [SerializeField]
    private int tipSwapTime;

    /// <summary>
    /// Incremented before use, so the first image shown is index 1, or index 0 when there is a
    /// single package.
    /// </summary>
    private int m_textureIndexOne;

    /// <summary>
    /// Grows with Time.deltaTime, so it follows the time scale. It is reset to 0 rather than
    /// reduced, so with a swap time of 3 and a counter of 3.02 the extra 0.02 is lost.
    /// </summary>
    private float m_imageCounter;

    private float m_tipCounter;

    private int m_currentTip;

    /// <summary>
    /// Set at the end of Start; before that, Update does nothing.
    /// </summary>
    private bool loaded;

    private List<ImagePackage> imagePackageList;

    /// <summary>
    /// Holds the tip numbers 1 to k_TipsOfTheDayCount in random order.
    /// </summary>
    private List<int> m_tipsOfTheDayList;

    /// <summary>
    /// Null until the first image is shown, so the first package always plays one pair of logo
    /// tweens.
    /// </summary>
    private bool? m_blackLogoActive;

    private bool m_cycleTips;

    public bool CycleTips
    {
        set
        {
            m_cycleTips = value;
        }
    }

    public string ScaleUnit
    {
        set
        {
            m_MB.text = value;
        }
    }

    public string StatText
    {
        set
        {
            m_statLabel.text = value;
        }
    }

    private void Start()
    {
        imagePackageList = new List<ImagePackage>();
        m_tipsOfTheDayList = new List<int>();
        GetTips();
        SetTextures();
        loaded = true;
    }

    private void Update()
    {
        if (loaded == false)
        {
            return;
        }

        m_imageCounter += Time.deltaTime;
        if (m_imageCounter >= imageSwapTime)
        {
            m_imageCounter = 0f;
            SetTextures();
        }

        if (m_cycleTips == false)
        {
            return;
        }

        m_tipCounter += Time.deltaTime;
        if (m_tipCounter >= tipSwapTime)
        {
            m_tipCounter = 0f;
            StartTipTween(SetTipOfTheDay);
        }
    }

    private void OnDestroy()
    {
        if (imagePackageList != null)
        {
            imagePackageList.Clear();
        }

        if (m_tipsOfTheDayList != null)
        {
            m_tipsOfTheDayList.Clear();
        }
    }

    /// <summary>
    /// Copies the image that just faded in to the texture beneath it and rewinds the fade for the
    /// next swap.
    /// </summary>
    private void TweenOneFinished()
    {
        m_SupportTexture.mainTexture = m_TextureOne.mainTexture;
        m_tweenOne.ResetToBeginning();
    }

    /// <summary>
    /// EventDelegate.Set replaces any earlier finish handler, so only the latest callback runs when
    /// the tween ends.
    /// </summary>
    public void StartTipTween(EventDelegate.Callback onFinished)
    {
        m_tipOfTheDayTween.ResetToBeginning();
        EventDelegate.Set(m_tipOfTheDayTween.onFinished, onFinished);
        m_tipOfTheDayTween.PlayForward();
    }

    /// <summary>
    /// A null or empty text also hides the tip's background.
    /// </summary>
    public void SetTipOfTheDay(string _text)
    {
        m_tipOfTheDay.text = _text;
        m_tipOfTheDayBackground.enabled = string.IsNullOrEmpty(_text) == false;
    }

    private void SetTopAlignmentForMainTexture()
    {
        m_TextureOne.pivot = UIWidget.Pivot.Top;
    }

    private void SetCenterAlignmentForMainTexture()
    {
        m_TextureOne.pivot = UIWidget.Pivot.Center;
    }

    private void SetBottomAlignmentForMainTexture()
    {
        m_TextureOne.pivot = UIWidget.Pivot.Bottom;
    }

    private void SetTopAlignmentForSupportTexture()
    {
        m_SupportTexture.pivot = UIWidget.Pivot.Top;
    }

    private void SetCenterAlignmentForSupportTexture()
    {
        m_SupportTexture.pivot = UIWidget.Pivot.Center;
    }

    private void SetBottomAlignmentForSupportTexture()
    {
        m_SupportTexture.pivot = UIWidget.Pivot.Bottom;
    }
    /// <summary>
    /// Tips are numbered from 1 through this count.
    /// </summary>
    private const int k_TipsOfTheDayCount = 10;

    // note: the tips are the localized texts LOADING_TIP_1 .. LOADING_TIP_n, shown in a random order
    private void GetTips()
    {
        m_tipsOfTheDayList.Clear();
        for (int i = 1; i <= k_TipsOfTheDayCount; ++i)
        {
            // Inserting each number at a random position from 0 to the current count shuffles the
            // list: with [1, 2], inserting 3 at position 0 gives [3, 1, 2].
            m_tipsOfTheDayList.Insert(Random.Range(0, m_tipsOfTheDayList.Count + 1), i);
        }
        // m_currentTip starts at 0 and SetTipOfTheDay increments it before reading, so the first
        // tip shown is the second one in the shuffled list.
        m_currentTip = 0;
        SetTipOfTheDay();
    }

    // note: shows the next tip, once its tween is done
    private void SetTipOfTheDay()
    {
        if (m_tipsOfTheDayList == null || m_tipsOfTheDayList.Count == 0)
        {
            SetTipOfTheDay(string.Empty);
            return;
        }
        // With 10 tips, index 9 wraps back to 0.
        m_currentTip = (m_currentTip + 1) % m_tipsOfTheDayList.Count;
        SetTipOfTheDay(new Assets.Scripts.UI.Localization.StringId("LOADING_TIP_" + m_tipsOfTheDayList[m_currentTip]).GetLocalizedString());
    }

    // note: the download screens of the game database, one after the other, with their alignment and logo
    private void SetTextures()
    {
        // The packages are built on the first call. If the database yields none, this call
        // returns, and each later call tries again.
        if (imagePackageList.Count == 0)
        {
            Startup startup = FindObjectOfType<Startup>();
            // A missing Startup or GameDB yields no packages.
            Database.GameDB.SubDB screens = startup != null && startup.GameDB != null ? startup.GameDB.GetSubDB(typeof(DownloadScreenDef)) : null;
            if (screens != null)
            {
                foreach (Database.DBEntry entry in screens.m_data.Values)
                {
                    DownloadScreenDef def = entry as DownloadScreenDef;
                    if (def != null)
                    {
                        imagePackageList.Add(new ImagePackage
                        {
                            logoType = def.LogoType,
                            alignment = def.Alignment,
                            imageResource = def.BackgroundScreen,
                            Image = def.BackgroundScreen != null && def.BackgroundScreen.IsLoaded() ? def.BackgroundScreen.GetObject<Texture>() : null
                        });
                    }
                }
            }
            if (imagePackageList.Count == 0)
            {
                return;
            }
        }

        m_textureIndexOne = (m_textureIndexOne + 1) % imagePackageList.Count;
        ImagePackage package = imagePackageList[m_textureIndexOne];
        // A texture that was not loaded when the list was built is taken here once its resource
        // has loaded; until then the texture is set to null.
        if (package.Image == null && package.imageResource != null && package.imageResource.IsLoaded())
        {
            package.Image = package.imageResource.GetObject<Texture>();
        }
        m_TextureOne.mainTexture = package.Image;
        // Top and Bottom set the matching pivots; any other alignment centers the texture.
        switch (package.alignment)
        {
            case DownloadScreenDef.EAlignment.Top:
                SetTopAlignmentForMainTexture();
                break;
            case DownloadScreenDef.EAlignment.Bottom:
                SetBottomAlignmentForMainTexture();
                break;
            default:
                SetCenterAlignmentForMainTexture();
                break;
        }

        bool blackLogo = package.logoType == DownloadScreenDef.ELogoType.Black;
        // Comparing the nullable flag with a bool is true while the flag is null, which is why the
        // first package always plays the tweens.
        if (m_blackLogoActive != blackLogo)
        {
            m_blackLogoActive = blackLogo;
            if (blackLogo)
            {
                m_blackLogo.PlayForward();
                m_whiteLogo.PlayReverse();
            }
            else
            {
                m_blackLogo.PlayReverse();
                m_whiteLogo.PlayForward();
            }
        }

        // Rewinding and replacing the finish handler restarts the fade from its beginning, even if
        // the previous fade was still running.
        m_tweenOne.ResetToBeginning();
        EventDelegate.Set(m_tweenOne.onFinished, TweenOneFinished);
        m_tweenOne.PlayForward();
    }
}
