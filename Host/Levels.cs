// The levels, built as their scenes would be: each level's objects are made inactive under its
// Canvas, their fields and button events wired, then the Canvas is activated.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

/// <summary>
/// Level builders registered with Engine by name; they share no fields, so each call makes a fresh
/// hierarchy, and the small helpers below only create objects and add components.
/// </summary>
public static class Levels
{
    /// <summary>
    /// Program.Start loads this name right after Register, so it must stay equal to the name
    /// BuildFirstLevel is registered under.
    /// </summary>
    public const string FirstLevel = "Start";

    public static void Register()
    {
        Engine.RegisterLevel(FirstLevel, BuildFirstLevel);
        Engine.RegisterLevel(Strings.LevelNames.Loading, Loading);
        // The title screen is registered twice, and each lambda fixes the ELevel that the Play
        // button's StartGame receives: Intro here, Intro2 for the second title screen.
        Engine.RegisterLevel(Strings.LevelNames.TitleScreen, () => TitleScreen(ELevel.Intro));
        Engine.RegisterLevel(Strings.LevelNames.Intro, Intro);
        Engine.RegisterLevel(Strings.LevelNames.HotSpotMap, HotSpotMap);
        Engine.RegisterLevel(Strings.LevelNames.TitleScreen2, () => TitleScreen(ELevel.Intro2));
        Engine.RegisterLevel(Strings.LevelNames.Intro2, Intro2);
        Engine.RegisterLevel(Strings.LevelNames.OfficeMap, OfficeMap);
    }

    /// <summary>
    /// Every component and child is added while the master is inactive and configured before the
    /// final SetActive(true), so the values set here are in place when the object becomes active.
    /// </summary>
    private static void BuildFirstLevel()
    {
        var master = new GameObject("ApplicationMaster");
        master.SetActive(false);
        master.AddComponent<CoroutineController>();
        master.AddComponent<LevelLoader>();
        master.AddComponent<LocalisationManager>();
        master.AddComponent<ISeeYouModule1.DataManager>();
        master.AddComponent<ISeeYouModule2.DataManager>();
        master.AddComponent<ApplicationStart>().LevelToStart = ELevel.TitleScreen;
        Make<EventSystem>("EventSystem", master);
        var fader = Make<ScreenFader>("ScreenFader", master);
        fader.FadeTime = 1;
        fader.FadeDelayTime = 1.5f;
        fader.FadeImage = Make<Image>("FadeImage", fader.gameObject);
        fader.FadeImage.gameObject.SetActive(false);
        var cheats = Make<GameCheats>("GameCheats", master);
        cheats.EnableCheats = true;
        cheats.SkipToLevel = ELevel.OfficeMap;
        master.SetActive(true);
    }

    /// <summary>
    /// Each level builder takes its root from here and must call SetActive(true) on it last, once
    /// every child and listener is wired; while the root is inactive, all its children are inactive
    /// in the hierarchy too.
    /// </summary>
    private static GameObject Canvas()
    {
        var canvas = new GameObject("Canvas");
        canvas.SetActive(false);
        return canvas;
    }

    private static GameObject Make(string name, GameObject parent)
    {
        var gameObject = new GameObject(name);
        // worldPositionStays is false, so the child keeps its default local position, rotation and
        // scale under the parent.
        gameObject.transform.SetParent(parent.transform, false);
        return gameObject;
    }

    private static T Make<T>(string name, GameObject parent) where T : Component
    {
        return Make(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// Text defaults to empty, and Program.Shows skips empty Text, so such a label stays out of the
    /// report until something fills it.
    /// </summary>
    private static Text Label(string name, GameObject parent, string text = "")
    {
        var label = Make<Text>(name, parent);
        label.text = text;
        return label;
    }

    /// <summary>
    /// A button with its label, the Text that the button scripts fill.
    /// </summary>
    private static Button Button(string name, GameObject parent, params UnityAction[] onClick)
    {
        var button = Make<Button>(name, parent);
        // The label Text sits on the button's own object, which is where HotSpotMap fetches the
        // Close button's Text with GetComponent<Text>(); it starts empty, so the button isn't
        // reported until its text is written.
        button.gameObject.AddComponent<Text>();
        // Listeners are added in the order given; with none, onClick stays empty and the caller
        // wires its own.
        foreach (var call in onClick)
        {
            button.onClick.AddListener(call);
        }
        return button;
    }

    /// <summary>
    /// Puts the script on the same GameObject as the given component, so button scripts sit beside
    /// the Button they react to and are found under the same name.
    /// </summary>
    private static T Add<T>(Component component) where T : Component
    {
        return component.gameObject.AddComponent<T>();
    }

    /// <summary>
    /// Returns the LoadLevel so the caller can hook its LoadTheLevel to whichever event should
    /// change the level.
    /// </summary>
    private static LoadLevel LevelLoad(Component component, ELevel level)
    {
        var loadLevel = Add<LoadLevel>(component);
        loadLevel.LevelToLoad = level;
        return loadLevel;
    }

    private static void Loading()
    {
        var canvas = Canvas();
        // LoadingText is a sibling label under the canvas, not a child of the LoadingScreen
        // object.
        Make<LoadingScreen>("LoadingScreen", canvas).LoadingText = Label("LoadingText", canvas, "Loading");
        canvas.SetActive(true);
    }

    private static void TitleScreen(ELevel startingLevel)
    {
        var canvas = Canvas();
        // The Title label starts empty, so the title appears in the report only once something
        // fills MainTitleText.
        Make<MainTitle>("MainTitle", canvas).MainTitleText = Label("Title", canvas);
        var play = Button("Play", canvas);
        var startGame = Add<StartGame>(play);
        startGame.StartingLevel = startingLevel;
        play.onClick.AddListener(startGame.StartTheGame);
        var exit = Button("Exit", canvas);
        exit.onClick.AddListener(Add<ExitGame>(exit).QuitGame);
        canvas.SetActive(true);
    }

    private static void Intro()
    {
        var canvas = Canvas();
        var continueButton = Button("Continue", canvas);
        // The level change is chained through the fade: ContinueButton.OnButtonPress starts
        // ScreenFade, and only when OnFadeoutComplete fires does the LoadLevel to HotSpotMap run;
        // the Button's own onClick gets no listener here.
        var fade = Add<ScreenFadeCallbackEvent>(continueButton);
        fade.FadeType = EFadeTypes.OutThenIn;
        fade.OnFadeoutComplete.AddListener(LevelLoad(continueButton, ELevel.HotSpotMap).LoadTheLevel);
        Add<ContinueButton>(continueButton).OnButtonPress.AddListener(fade.ScreenFade);
        var conversation = Make<HideContinue>("IntroConversation", canvas);
        conversation.Continue = continueButton;
        // The DestroyObjectEvent points at the conversation's own GameObject, which also carries
        // the HideContinue that holds the Continue button.
        Add<DestroyObjectEvent>(conversation).ObjectToDestroy = conversation.gameObject;
        canvas.SetActive(true);
    }

    private static void HotSpotMap()
    {
        var canvas = Canvas();
        var mapObject = Make("Map", canvas);
        // map is assigned only after the HotSpot loop; the Close lambda captures the variable
        // rather than its value, so by the time the button fires it calls the HotSpotMap added
        // below.
        HotSpotMap map = null;

        var mainPanel = Make<HotSpotMainInfo>("MainInfoPanel", mapObject);
        var mainContent = Make("MainInfoContent", mainPanel.gameObject);
        mainContent.SetActive(false);
        // Three pages sit under the inactive content object. Only Page1 starts active, and Pages
        // keeps them in order Page1 to Page3, so Pages[0] below is the first page.
        for (var page = 1; page <= 3; page++)
        {
            var pageObject = Make("Page" + page, mainContent);
            pageObject.SetActive(page == 1);
            mainPanel.Pages.Add(pageObject);
        }
        mainPanel.HeaderTitle = Label("Header", mainPanel.Pages[0]);
        mainPanel.BodyContent = Label("Body", mainPanel.Pages[0]);
        mainPanel.CurrentPageText = Label("PageNumber", mainContent);
        // NextPage and PreviousPage are passed straight in as onClick listeners, so these two
        // buttons need no script of their own.
        Button("NextPage", mainContent, mainPanel.NextPage);
        Button("PreviousPage", mainContent, mainPanel.PreviousPage);
        var close = Button("Close", mainContent);
        Add<CloseButton>(close).OnButtonPress.AddListener(() => map.CloseMainInfo());
        mainPanel.CloseButtonText = close.GetComponent<Text>();

        // One hotspot for each ELocationIds value except the first that Enum.GetValues returns.
        // The enum's integer value lays out the icons as x = index * 160 - 880 and y = index % 3 *
        // 200 - 200, so index 1 sits at (-720, 0), index 2 at (-560, 200) and index 3 at (-400,
        // -200).
        foreach (var location in Enum.GetValues(typeof(ELocationIds)).Cast<ELocationIds>().Skip(1))
        {
            var index = (int)location;
            // The icon is named after the location, and that is the name Program's click command
            // looks up.
            var icon = Button(location.ToString(), mapObject);
            var hotSpot = Add<HotSpot>(icon);
            icon.onClick.AddListener(hotSpot.ToggleHotspotInfo);
            hotSpot.HotSpotAnimator = Add<Animator>(icon);
            hotSpot.HotSpotIcon = (RectTransform)icon.transform;
            hotSpot.HotSpotIcon.anchoredPosition = new Vector2(index * 160 - 880, index % 3 * 200 - 200);
            hotSpot.MainInfoPanel = (RectTransform)mainPanel.transform;
            // The direction cycles through the enum values 0 to 3 as the index grows.
            hotSpot.HotSpotOptions.ExpansionDirection = (EExpandDirection)(index % 4);
            hotSpot.HotSpotOptions.PreviewSize = new Vector2(300, 200);
            hotSpot.HotSpotOptions.ExpandTime = 0.5f;
            hotSpot.PeekPanelImage = Make<Image>(location + "Preview", icon.gameObject);
            // A fill of 0 keeps the preview out of the report, since Program.Shows lists fills
            // only strictly between 0 and 1.
            hotSpot.PeekPanelImage.fillAmount = 0;
            hotSpot.PeekInfoPanel = (RectTransform)hotSpot.PeekPanelImage.transform;
            var peekContent = Make<HotSpotContent>(location + "PreviewContent", hotSpot.PeekPanelImage.gameObject);
            // The preview content starts inactive, so its Title, Body, More and Select objects
            // can't be found by name until it is activated.
            peekContent.gameObject.SetActive(false);
            peekContent.LocationId = location;
            peekContent.Title = Label(location + "Title", peekContent.gameObject);
            peekContent.Body = Label(location + "Body", peekContent.gameObject);
            hotSpot.PanelPeekContent = (RectTransform)peekContent.transform;
            var more = Button(location + "More", peekContent.gameObject);
            var locationEvent = Add<LocationEvent>(more);
            locationEvent.LocationId = location;
            var moreButton = Add<MoreButton>(more);
            // HotSpotClicked is added before MarkAsVisited, so a press runs them in that order.
            moreButton.OnButtonPress.AddListener(hotSpot.HotSpotClicked);
            moreButton.OnButtonPress.AddListener(locationEvent.MarkAsVisited);
            var select = Button(location + "Select", peekContent.gameObject);
            var chosenEvent = Add<LocationChosenEvent>(select);
            chosenEvent.LocationId = location;
            Add<SelectButton>(select).OnButtonPress.AddListener(chosenEvent.ChooseLocation);
        }
        // Added after its HotSpots, so that their Start comes first, as the scene's script
        // execution order has it.
        map = mapObject.AddComponent<HotSpotMap>();
        map.MainInfoPanel = (RectTransform)mainPanel.transform;
        map.MainInfoPanelContent = mainContent;
        map.HotSpotMapOptions.ExpandTime = 0.5f;
        map.HotSpotMapOptions.WindowSize = new Vector2(800, 600);
        map.HotSpotMapOptions.WaveFunction = EWaveFunction.Smoothstep;

        // One loop makes two buttons: ShowPreviews carries TogglePreviewState true and
        // HidePreviews carries false, each wired to its own ToggleHotspotPreviewEvent.
        foreach (var preview in new[] { true, false })
        {
            var toggle = Button(preview ? "ShowPreviews" : "HidePreviews", canvas);
            var previewEvent = Add<ToggleHotspotPreviewEvent>(toggle);
            previewEvent.TogglePreviewState = preview;
            toggle.onClick.AddListener(previewEvent.ToggleHotspotPreview);
        }

        var documents = Make<TabManager>("Documents", canvas);
        foreach (var document in new[] { EDocuments.CompanyPolicy, EDocuments.CulturalBackground })
        {
            // Each tab is a ResizableTab on a button named after its document, and Tabs receives
            // them in order CompanyPolicy, then CulturalBackground.
            var tab = Add<ResizableTab>(Button(document + "Tab", documents.gameObject));
            tab.DocumentType = document;
            tab.TabButton.onClick.AddListener(tab.OpenTab);
            // The tab's page is a sibling of its button under Documents. It starts inactive and
            // carries the scroll view, the DocumentPage with its text label, and a DocumentEvent
            // with EnableOnAwake set.
            tab.TabContent = Make(document + "Page", documents.gameObject);
            tab.TabContent.SetActive(false);
            tab.TabContent.AddComponent<ScrollRect>();
            tab.TabContent.AddComponent<ScrollRectReset>();
            var page = tab.TabContent.AddComponent<DocumentPage>();
            page.DocumentType = document;
            page.PageContent = Label(document + "Text", tab.TabContent);
            var documentEvent = tab.TabContent.AddComponent<DocumentEvent>();
            documentEvent.DocumentId = document;
            documentEvent.EnableOnAwake = true;
            documents.Tabs.Add(tab);
        }
        // Case studies get no tab, only a button whose click calls MarkAsViewed on a DocumentEvent
        // for that document.
        foreach (var document in new[] { EDocuments.CaseStudy1, EDocuments.CaseStudy2, EDocuments.CaseStudy3 })
        {
            var caseStudy = Button(document.ToString(), documents.gameObject);
            var documentEvent = Add<DocumentEvent>(caseStudy);
            documentEvent.DocumentId = document;
            caseStudy.onClick.AddListener(documentEvent.MarkAsViewed);
        }

        var messenger = Make<MessengerController>("Messenger", canvas);
        // Program.Shows lists any Image colour other than white, so a contact background set to
        // SelectedColor shows as a colour in the report, while the white DeselectedColor does not.
        messenger.SelectedColor = new Color(0.2f, 0.6f, 1f);
        messenger.DeselectedColor = Color.white;
        foreach (var character in new[] { ECharacters.LukasNovak, ECharacters.CiaraOBrien })
        {
            var contactButton = Button(character.ToString(), messenger.gameObject);
            var contact = Add<MessengerContact>(contactButton);
            contact.Controller = messenger;
            contact.BackgroundImage = Add<Image>(contactButton);
            contactButton.onClick.AddListener(contact.OpenConversation);
            // The conversation is a label holding the character's name. It starts inactive and is
            // tagged with a CharacterEvent for that character.
            var conversation = Label(character + "Conversation", messenger.gameObject, character.ToString());
            conversation.gameObject.SetActive(false);
            Add<CharacterEvent>(conversation).CharacterId = character;
            contact.ConversationObject = conversation.gameObject;
            messenger.Contacts.Add(contact);
        }

        var popup = Make<ScorePopup>("ScorePopup", canvas);
        popup.Popup = Make("ScorePanel", popup.gameObject);
        popup.Popup.SetActive(false);
        // Five star labels with the text "*" are added to Stars in order Star1 to Star5, all
        // inside the inactive ScorePanel.
        for (var star = 1; star <= 5; star++)
        {
            popup.Stars.Add(Label("Star" + star, popup.Popup, "*").gameObject);
        }
        popup.InteractionText = Label("InteractionText", popup.Popup);
        popup.LocationText = Label("LocationText", popup.Popup);
        popup.GradingText = Label("GradingText", popup.Popup);
        var certificate = Button("Certificate", popup.Popup);
        // The certificate button calls GeneratePDF on a SimplePDF bound to this popup, with Width
        // and yPos set here.
        var pdf = Add<SimplePDF>(certificate);
        pdf.ScorePopup = popup;
        pdf.Width = 400;
        pdf.yPos = 340;
        certificate.onClick.AddListener(pdf.GeneratePDF);
        // The ScoreManager is created inline, and its DisplayPopup becomes the Score button's only
        // listener.
        Button("Score", canvas, Make<ISeeYouModule1.ScoreManager>("ScoreManager", canvas).DisplayPopup);

        var finish = Button("Finish", canvas);
        var endSession = Add<EndGameSession>(finish);
        // EndGameSession gets ClearUserData and TitleScreen2, and EndGame is reached through
        // FinishButton.OnButtonPress rather than onClick.
        endSession.ClearUserData = true;
        endSession.LevelToLoad = ELevel.TitleScreen2;
        Add<FinishButton>(finish).OnButtonPress.AddListener(endSession.EndGame);
        canvas.SetActive(true);
    }

    private static void Intro2()
    {
        var canvas = Canvas();
        // One ConversationChoiceEvent object is made for each EIntroChoices value, named after the
        // choice.
        foreach (var choice in Enum.GetValues(typeof(EIntroChoices)).Cast<EIntroChoices>())
        {
            Make<ConversationChoiceEvent>(choice + "Choice", canvas).IntroId = choice;
        }
        foreach (var stakeholder in new[] { ECharacters.Stakeholder1, ECharacters.Stakeholder2, ECharacters.Stakeholder3 })
        {
            Make<CharacterEvent>(stakeholder.ToString(), canvas).CharacterId = stakeholder;
        }
        // Every goal definition gets an UnlockGoalDefinitionEvent, but only DefinitionA also gets
        // a WatchLuaValue whose OnValueChangedEvent calls LogGoalAsUnlocked.
        foreach (var goal in Enum.GetValues(typeof(EGoalDefinitions)).Cast<EGoalDefinitions>())
        {
            var unlock = Make<UnlockGoalDefinitionEvent>("Unlock" + goal, canvas);
            unlock.GoalDefinitionId = goal;
            if (goal == EGoalDefinitions.DefinitionA)
            {
                Add<WatchLuaValue>(unlock).OnValueChangedEvent.AddListener(unlock.LogGoalAsUnlocked);
            }
        }

        var yes = Button("Yes", canvas);
        var fade = Add<ScreenFadeEvent>(yes);
        fade.FadeType = EFadeTypes.OutThenIn;
        // Unlike in Intro, the level load hangs on OnStartFade, so LoadTheLevel runs as the fade
        // begins rather than after the fade-out.
        fade.OnStartFade.AddListener(LevelLoad(yes, ELevel.OfficeMap).LoadTheLevel);
        Add<YesButton>(yes).OnButtonPress.AddListener(fade.ScreenFade);
        var no = Button("No", canvas);
        // No loads the second title screen directly, with no fade.
        Add<NoButton>(no).OnButtonPress.AddListener(LevelLoad(no, ELevel.TitleScreen2).LoadTheLevel);
        canvas.SetActive(true);
    }

    private static void OfficeMap()
    {
        var canvas = Canvas();
        var activityObject = Make("GoalActivity", canvas);
        var container = Make<RadialLayout>("Phrases", activityObject);
        // 360 / 11 is integer division, so MinAngle is 32.
        container.MinAngle = 360 / 11;
        var rotation = Add<RadialLayoutRotation>(container);
        rotation.RadialLayout = container;
        rotation.ShouldRotate = true;
        rotation.RotationMultiplier = 10;
        var activity = activityObject.AddComponent<GoalDefinitionActivity>();
        activity.TheRadialLayout = container;
        activity.PhraseContainer = container.transform;
        // Eleven phrases, each inactive, with its Text on its own object and a child
        // UILineRenderer of two points. That child's LineController joins the container's centre
        // to the phrase, and Program.Shows reports an enabled line as "line to" its second drawn
        // point.
        for (var number = 1; number <= 11; number++)
        {
            var phrase = Make<DraggablePhrase>("Phrase" + number, container.gameObject);
            phrase.gameObject.SetActive(false);
            phrase.PhraseText = Add<Text>(phrase);
            var line = Make<UILineRenderer>("Phrase" + number + "Line", phrase.gameObject);
            line.Points = new Vector2[2];
            phrase.PhraseLine = Add<LineController>(line);
            phrase.PhraseLine.TheLineRenderer = line;
            phrase.PhraseLine.CentreAnchor = (RectTransform)container.transform;
            phrase.PhraseLine.PhraseAnchor = (RectTransform)phrase.transform;
            activity.Phrases.Add(phrase);
        }
        for (var number = 1; number <= 3; number++)
        {
            var slot = Make<GoalDefinitionSlot>("Slot" + number, activityObject);
            slot.Container = slot.transform;
            ((RectTransform)slot.transform).anchoredPosition = new Vector2(number * 300 - 600, -400);
            activity.PhraseSlots.Add(slot);
        }

        var score = Make<ISeeYouModule2.ScoreManager>("ScoreManager", canvas);
        Add<Strings.GoalDefinitionStrings>(score);
        // Finish runs three listeners in the order added: FinishGoalSelection first, then the two
        // scoring calls on the ISeeYouModule2 ScoreManager.
        var finish = Add<FinishButton>(Button("Finish", canvas)).OnButtonPress;
        finish.AddListener(activity.FinishGoalSelection);
        finish.AddListener(score.DefineIntroDecisionScore);
        finish.AddListener(score.DefineSelectedGoalsScore);
        var close = Button("Close", canvas);
        var endSession = Add<EndGameSession>(close);
        // This EndGameSession loads TitleScreen and leaves ClearUserData at its default.
        endSession.LevelToLoad = ELevel.TitleScreen;
        Add<CloseButton>(close).OnButtonPress.AddListener(endSession.EndGame);

        var conveyors = Make("Conveyors", canvas);
        var prefabs = Make("Prefabs", canvas);
        // Prefabs is inactive, so the Crate under it serves as a template: both belts get this
        // same object as the ConveyorItem they spawn copies of.
        prefabs.SetActive(false);
        var crate = Make<ConveyorItem>("Crate", prefabs);
        Add<Text>(crate).text = "Crate";
        var lowerSlot = Make<ConveyorSlot>("LowerSlot", conveyors);
        var upper = Belt<UpperConveyorBelt>("Upper", conveyors, crate.gameObject, 200);
        upper.LowerConveyorSlot = (RectTransform)lowerSlot.transform;
        var lower = Belt<LowerConveyorBelt>("Lower", conveyors, crate.gameObject, -200);
        var manager = conveyors.AddComponent<ConveyorManager>();
        manager.UpperBelt = upper;
        manager.LowerBelt = lower;
        // The four control buttons are handed to ConveyorManager with no listeners added here.
        manager.UpperConveyorControl = Button("MoveUpper", conveyors);
        manager.LowerConveyorControl = Button("MoveLower", conveyors);
        manager.AddMaterialUpper = Button("AddUpper", conveyors);
        manager.AddMaterialLower = Button("AddLower", conveyors);

        var cog = Make<RotateSprite>("Cog", canvas);
        // Program.Shows reports the cog's z rotation as "turned N degrees" once it passes 0.01.
        cog.Speed = 90;
        cog.Clockwise = true;
        canvas.SetActive(true);
    }

    /// <summary>
    /// Builds a belt with four station children at y = height and x = station * 200 - 300, giving
    /// -300, -100, 100 and 300. ConveyorBelt.Awake runs once the canvas is activated, after the
    /// stations exist, and takes the last index, 3, as the belt's end. With a TransitionTime of 0.5
    /// s, each step takes about 30 frames at 1/60 s.
    /// </summary>
    private static T Belt<T>(string name, GameObject parent, GameObject item, float height) where T : ConveyorBelt
    {
        var belt = Make<T>(name + "Belt", parent);
        for (var station = 0; station < 4; station++)
        {
            var stationObject = Make(name + "Station" + station, belt.gameObject);
            ((RectTransform)stationObject.transform).anchoredPosition = new Vector2(station * 200 - 300, height);
            belt.ConveyorStations.Add((RectTransform)stationObject.transform);
        }
        belt.ItemContainer = Make(name + "Items", belt.gameObject);
        belt.ConveyorItem = item;
        belt.Options.TransitionTime = 0.5f;
        return belt;
    }
}
