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

    [SerializeField]
    private int imageSwapTime;

    [SerializeField]
    private int tipSwapTime;

    private int m_textureIndexOne;

    private float m_imageCounter;

    private float m_tipCounter;

    private int m_currentTip;

    private bool loaded;

    private List<ImagePackage> imagePackageList;

    private List<int> m_tipsOfTheDayList;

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

    private void TweenOneFinished()
    {
        m_SupportTexture.mainTexture = m_TextureOne.mainTexture;
        m_tweenOne.ResetToBeginning();
    }

    public void StartTipTween(EventDelegate.Callback onFinished)
    {
        m_tipOfTheDayTween.ResetToBeginning();
        EventDelegate.Set(m_tipOfTheDayTween.onFinished, onFinished);
        m_tipOfTheDayTween.PlayForward();
    }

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
}
