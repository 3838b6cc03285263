/*
 * Coordinates a map's hotspots: each HotSpot registers in its Start, and after the first frame the
 * map lifts every icon 1080 units and flies them back one at a time. It also toggles the main info
 * panel, easing its size between its Awake size and WindowSize with the curve chosen in
 * HotSpotMapOptions, and closes other previews when one is toggled.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class HotSpotMap : MonoBehaviour
{
    public List<HotSpot> MapHotSpots;
    public RectTransform MainInfoPanel;
    public GameObject MainInfoPanelContent;

    public bool MainPanelOpen = false;

    [SerializeField]
    public HotSpotMapOptions HotSpotMapOptions;

    Vector2 _closedMainPanelSize;
    Vector2 _openMainPanelSize;

    void Awake()
    {
        // Created here so registrations from HotSpot.Start, which runs after every Awake, land in
        // a fresh list.
        MapHotSpots = new List<HotSpot>();
        _closedMainPanelSize = MainInfoPanel.sizeDelta;
    }

    void Start()
    {
        StartCoroutine(InitHotSpots());
    }

    public void RegisterHotSpot(HotSpot spotToRegister)
    {
        MapHotSpots.Add(spotToRegister);
    }

    public void ToggleMainInfo(HotSpot hotSpot)
    {
        MainPanelOpen = !MainPanelOpen;
        StartCoroutine(MainPanelOpen? OpenMainInfoPanel() : CloseMainInfoPanel());
    }

    public void ToggleActiveHotSpot(HotSpot hotSpot)
    {
        // Reference comparison skips the caller; each other hotspot gets ToggleHotspotInfo(false),
        // which ignores any still animating.
        foreach(var mapHotSpot in MapHotSpots.Where(x => x != hotSpot))
        {
            mapHotSpot.ToggleHotspotInfo(false);
        }
        // The last sibling draws on top in the UI.
        hotSpot.transform.SetAsLastSibling();
    }

    public void CloseMainInfo()
    {
        MainPanelOpen = false;
        StartCoroutine(CloseMainInfoPanel());
    }

    public IEnumerator OpenMainInfoPanel()
    {
        float i = 0.0f;
        float rate = 1.0f / HotSpotMapOptions.ExpandTime;
        while (i < 1.0f)
        {
            i += Time.deltaTime * rate;
            float t = HotSpotMapOptions.SetTimeStep(i, 1.0f);
            MainInfoPanel.sizeDelta = Vector2.Lerp(_closedMainPanelSize, HotSpotMapOptions.WindowSize, t);

            yield return new WaitForEndOfFrame();
        }
        // Stored so closing shrinks from wherever opening ended.
        _openMainPanelSize = MainInfoPanel.sizeDelta;
        MainInfoPanelContent.SetActive(true);
    }

    public IEnumerator CloseMainInfoPanel()
    {
        float i = 0.0f;
        float rate = 1.0f / HotSpotMapOptions.ExpandTime;
        MainInfoPanelContent.SetActive(false);
        while (i < 1.0f)
        {
            i += Time.deltaTime * rate;
            float t = HotSpotMapOptions.SetTimeStep(i, 1.0f);
            MainInfoPanel.sizeDelta = Vector2.Lerp(_openMainPanelSize, _closedMainPanelSize, t);

            yield return new WaitForEndOfFrame();
        }
    }

    IEnumerator InitHotSpots()
    {
        // Waits for the end of the first frame, by which every HotSpot in the level has registered.
        yield return new WaitForEndOfFrame();

        foreach(var mapHotSpot in MapHotSpots)
        {
            mapHotSpot.HotSpotIcon.anchoredPosition += new Vector2(0, 1080);
        }

        foreach(var mapHotSpot in MapHotSpots)
        {
            StartCoroutine(FlyIn(mapHotSpot.HotSpotAnimator, mapHotSpot.HotSpotIcon, mapHotSpot.PositionOnMap));
            // Staggers starts by 0.1 s: with 5 hotspots the last starts about 0.4 s after the
            // first.
            yield return new WaitForSeconds(0.1f);
        }
    }

    public IEnumerator FlyIn(Animator spotAnimator, RectTransform spotRect, Vector2 mapPos)
    {
        float i = 0.0f;
        float rate = 1.0f / HotSpotMapOptions.ExpandTime;
        Vector2 startPos = spotRect.anchoredPosition;

        while (i < 1.0f)
        {
            i += Time.deltaTime * rate;
            // Linear progress here, unlike the panel, which eases through SetTimeStep.
            spotRect.anchoredPosition = Vector2.Lerp(startPos, mapPos, i);

            yield return new WaitForEndOfFrame();
        }
        spotAnimator.SetTrigger("Wobble");
    }
}
