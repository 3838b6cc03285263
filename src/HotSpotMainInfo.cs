/*
 * Runs the main info panel: page objects cycled with next and previous, plus a header and body
 * filled when a location is viewed. Awake shows the first page and builds PageInfo, a title and
 * main-content pair per location, and while enabled the panel listens to
 * Events.Location.OnLocationViewed to copy the viewed location's pair into its texts.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HotSpotMainInfo : MonoBehaviour
{
    public Text HeaderTitle;
    public Text BodyContent;
    public Text CloseButtonText;
    public Text CurrentPageText;
    public Text ContinueButtonText;
    /// <summary>
    /// Holds the highest page index, Pages.Count - 1, rather than the count.
    /// </summary>
    public int PageCount;

    public List<GameObject> Pages;

    public Dictionary<ELocationIds, string[]> PageInfo;
    int _currentPageNumber;
    /// <summary>
    /// Page shown before the last move, which InitPage hides; it starts at 0, so the first InitPage
    /// hides and then shows page 0.
    /// </summary>
    int _lastPageNumber;

    public void OnEnable()
    {
        Events.Location.OnLocationViewed += SetText;
    }

    public void OnDisable()
    {
        Events.Location.OnLocationViewed -= SetText;
    }

    void Awake()
    {
        PageCount = Pages.Count - 1;
        _currentPageNumber = 0;
        InitPage();
        // Built in Awake, which Unity runs before OnEnable attaches SetText, so the table exists
        // before any location event reaches it.
        InitDictionary();
    }

    public void NextPage()
    {
        _lastPageNumber = _currentPageNumber;
        // Wraps around: with 3 pages, PageCount is 2 and next from index 2 goes to 0.
        if (_currentPageNumber < PageCount)
        {
            _currentPageNumber++;
        }
        else
        {
            _currentPageNumber = 0;
        }
        InitPage();
    }

    public void PreviousPage()
    {
        _lastPageNumber = _currentPageNumber;
        // Previous from 0 wraps to PageCount, the last page.
        if (_currentPageNumber > 0)
        {
            _currentPageNumber--;
        }
        else
        {
            _currentPageNumber = PageCount;
        }
        InitPage();
    }

    void InitPage()
    {
        Pages[_lastPageNumber].SetActive(false);
        Pages[_currentPageNumber].SetActive(true);
        // Shown one-based: index 0 reads PAGE: 1.
        CurrentPageText.text = string.Format("PAGE: {0}", _currentPageNumber + 1);
    }

    public void InitDictionary()
    {
        // Each entry is a two-element array, the preview title at 0 and the main content at 1,
        // read by position in SetText; only LocationA to LocationJ are listed.
        PageInfo = new Dictionary<ELocationIds, string[]>
        {
            { ELocationIds.LocationA, new string[] {
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationA].PreviewTitle,
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationA].MainContent } },

            { ELocationIds.LocationB, new string[] {
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationB].PreviewTitle,
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationB].MainContent } },

            { ELocationIds.LocationC, new string[] {
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationC].PreviewTitle,
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationC].MainContent } },

            { ELocationIds.LocationD, new string[] {
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationD].PreviewTitle,
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationD].MainContent } },

            { ELocationIds.LocationE, new string[] {
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationE].PreviewTitle,
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationE].MainContent } },

            { ELocationIds.LocationF, new string[] {
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationF].PreviewTitle,
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationF].MainContent } },

            { ELocationIds.LocationG, new string[] {
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationG].PreviewTitle,
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationG].MainContent } },

            { ELocationIds.LocationH, new string[] {
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationH].PreviewTitle,
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationH].MainContent } },

            { ELocationIds.LocationI, new string[] {
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationI].PreviewTitle,
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationI].MainContent } },

            { ELocationIds.LocationJ, new string[] {
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationJ].PreviewTitle,
                Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationJ].MainContent } }
        };
    }

    void SetText(ELocationIds locationId)
    {
        // A location id not in PageInfo throws KeyNotFoundException.
        HeaderTitle.text = PageInfo[locationId][0];
        BodyContent.text = PageInfo[locationId][1];
    }

}
