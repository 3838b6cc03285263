/*
 * Drives one map hotspot: its icon, a peek panel that fills open as a preview, and a click that
 * opens the map's main info panel. Awake records the icon's resting position and sizes and pivots
 * the peek panel from HotSpotOptions; Start registers with the parent HotSpotMap. Preview toggles
 * arrive through Events.UI.OnHotSpotPreview while enabled, open and close run as coroutines, and
 * _isAnimating drops new toggles while one plays.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class HotSpot : MonoBehaviour, IPointerEnterHandler
{
    public HotSpotMap HotSpotMapController;
    public Animator HotSpotAnimator;
    public RectTransform HotSpotIcon;
    public RectTransform PanelPeekContent; 
    public RectTransform PeekInfoPanel;
    public RectTransform MainInfoPanel;
    public RectTransform MainInfoFadePanel;

    public Image PeekPanelImage;

    public Vector2 PositionOnMap;

    [SerializeField]
    public HotSpotOptions HotSpotOptions;

    bool _displayingPreview = false;
    bool _isAnimating;
    /// <summary>
    /// Latest preview coroutine, kept so a click can stop it before closing the preview.
    /// </summary>
    IEnumerator _currentCoroutine;

    void OnEnable()
    {
        Events.UI.OnHotSpotPreview += ToggleHotspotInfo;
    }

    void OnDisable()
    {
        Events.UI.OnHotSpotPreview -= ToggleHotspotInfo;
    }

    void Awake()
    {
        HotSpotMapController = GetComponentInParent<HotSpotMap>();
        // Recorded before the map lifts the icon for its fly-in, so this is the position FlyIn
        // brings it back to.
        PositionOnMap = HotSpotIcon.anchoredPosition;
        InitPeekContent();
        SetExpandDirection();
    }

    void Start()
    {
        if (HotSpotMapController != null)
        {
            HotSpotMapController.RegisterHotSpot(this);
        }
        else
        {
            Debug.LogError(string.Format("Parent of object {0} has no HotSpotMap component.", gameObject.name));
        }
    }

    void InitPeekContent()
    {
        PanelPeekContent.sizeDelta = HotSpotOptions.PreviewSize;
    }

    void SetExpandDirection()
    {
        // The pivot sits at the corner opposite the growth, e.g. UpLeft uses (1,0), the
        // bottom-right corner, so the panel grows up and left; other values leave the pivot
        // unchanged.
        switch(HotSpotOptions.ExpansionDirection)
        {
            case EExpandDirection.UpLeft:
                PeekInfoPanel.pivot = new Vector2(1, 0);
                break;

            case EExpandDirection.UpRight:
                PeekInfoPanel.pivot = new Vector2(0, 0);
                break;

            case EExpandDirection.DownLeft:
                PeekInfoPanel.pivot = new Vector2(1, 1);
                break;

            case EExpandDirection.DownRight:
                PeekInfoPanel.pivot = new Vector2(0, 1);
                break;
        }
    }

    public IEnumerator OpenPanelPreview()
    {
        float i = 0.0f;
        // Progress i climbs from 0 to 1 at 1/ExpandTime per second, so ExpandTime 0.5 fills in
        // about half a second; content appears only after the fill completes.
        float rate = 1.0f / HotSpotOptions.ExpandTime;
        _isAnimating = true;
        PeekPanelImage.fillClockwise = true;
        while (i < 1.0f)
        {
            i += Time.deltaTime * rate;
            PeekInfoPanel.sizeDelta = HotSpotOptions.PreviewSize;
            PeekPanelImage.fillAmount = Mathf.Lerp(0, 1, i);
            
            yield return new WaitForEndOfFrame();
        }
        _isAnimating = false;
        PanelPeekContent.gameObject.SetActive(true);
    }

    IEnumerator ClosePanelPreview()
    {
        float i = 0.0f;
        float rate = 1.0f / HotSpotOptions.ExpandTime;
        // Content is hidden before the fill shrinks; the size reset and clearing
        // _displayingPreview wait until the end.
        PanelPeekContent.gameObject.SetActive(false);
        _isAnimating = true;
        PeekPanelImage.fillClockwise = false;
        while (i < 1.0f)
        {
            i += Time.deltaTime * rate;
            PeekPanelImage.fillAmount = Mathf.Lerp(1f, 0, i);

            yield return new WaitForEndOfFrame();
        }
        _isAnimating = false;
        _displayingPreview = false;
        PeekInfoPanel.sizeDelta = Vector2.zero;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (HotSpotMapController.MainPanelOpen)
        {
            return;
        }

        HotSpotAnimator.SetTrigger("Wobble");
    }

    public void HotSpotClicked()
    {
        if (HotSpotMapController.MainPanelOpen)
        {
            return;
        }

        HotSpotMapController.ToggleMainInfo(this);

        // Disable preview as main panel is opening
        if (_currentCoroutine != null)
        {
            StopCoroutine(_currentCoroutine);
        }

        _currentCoroutine = ClosePanelPreview();
        StartCoroutine(_currentCoroutine);
    }

    public void ToggleHotspotInfo()
    {
        // Toggles arriving mid-animation are dropped, not queued.
        if (_isAnimating)
        {
            return;
        }
        // The map closes every other hotspot's preview and brings this one to the front before
        // this one flips its state.
        HotSpotMapController.ToggleActiveHotSpot(this);
        _displayingPreview = !_displayingPreview;

        _currentCoroutine = _displayingPreview ? OpenPanelPreview() : ClosePanelPreview();
        StartCoroutine(_currentCoroutine);
    }

    public void ToggleHotspotInfo(bool toggleValue)
    {
        if (_isAnimating)
        {
            return;
        }
        // Sets the state directly and does not call the map, so the map's close-others loop does
        // not recurse back into it.
        _displayingPreview = toggleValue;

        _currentCoroutine = _displayingPreview ? OpenPanelPreview() : ClosePanelPreview();
        StartCoroutine(_currentCoroutine);
    }
}
