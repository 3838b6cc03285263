/*
 * Drives the game through scripted player commands and checks both the text report it prints and
 * its live state. Each test begins with Play.Run, which starts the game through Program.Start and
 * runs its commands. Play.Then continues the same session, so commands build on each other in
 * order. Report lines read as parent/child name, a colon, then the shown text or animation
 * trigger, and each scene appears as a bracketed level name. State is read through statics such as
 * LevelLoader and Strings, and through the two modules' data managers on ApplicationMaster,
 * aliased Module1 and Module2.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Module1 = ISeeYouModule1.DataManager;
using Module2 = ISeeYouModule2.DataManager;

/// <summary>
/// One test a feature of the game, each played from the start by the player's commands.
/// </summary>
public class FeatureTests
{
    [Fact]
    public void StartShowsLoadingThenTheTitleScreen()
    {
        // At 0.6 s the loading screen still shows: its text starts as Loading and has gained a dot
        // by the last report. CurrentLevel already names TitleScreen, so the target level is set
        // before its scene appears.
        var output = Play.Run("wait 0.6");
        Assert.Contains("[Loading]\n  Canvas/LoadingText: Loading\n", output);
        Assert.EndsWith("Canvas/LoadingText: Loading.\n", output);
        Assert.Equal(ELevel.TitleScreen, LevelLoader.CurrentLevel);

        // One more second brings in the title scene; LastLevel stays None because no level was
        // shown before it.
        output = Play.Then("wait 1");
        Assert.Contains("[TitleScreen]", output);
        Assert.Equal("TitleScreen", LevelLoader.CurrentLevelName);
        Assert.Equal(ELevel.None, LevelLoader.LastLevel);
    }

    [Fact]
    public void LocalisationFillsTheStringsFromTheSheet()
    {
        // With no commands only start-up runs, and that is enough for the sheet to fill Strings,
        // including the per-location content dictionary keyed by ELocationIds.
        Play.Run();
        Assert.Equal("Critical Thinking", Strings.TitleScreen.MainTitle);
        Assert.Equal("Riverside", Strings.MapHotSpotContent.HotSpotContent[ELocationIds.LocationC].PreviewTitle);
        Assert.Equal("Close", Strings.Buttons.CloseButton);
        Assert.Equal(new[] { "en-GB", "en-LOL" }, LocalisationManager.GetAvailableLanguages());
    }

    [Fact]
    public void TitleScreenPlaysAndExits()
    {
        var output = Play.Run("wait 2");
        // The three title lines must appear in this order and next to each other.
        Assert.Contains("  Canvas/Title: Critical Thinking\n  Canvas/Play: Play\n  Canvas/Exit: Exit\n", output);
        Assert.Contains("[Intro]", Play.Then("click Play"));
        // Play.Run calls Program.Start again, so Exit is checked from a fresh title screen rather
        // than from the intro.
        Play.Run("wait 2", "click Exit");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void LevelChangesByLoadLevelEndGameSessionAndCheats()
    {
        Play.Run(Play.ToHotSpotMap);
        Assert.Equal(ELevel.HotSpotMap, LevelLoader.CurrentLevel);
        var cleared = false;
        // Subscribing before Finish proves that ending the session raises OnUserDataClear; the
        // game then sits on TitleScreen2.
        Events.Data.OnUserDataClear += () => cleared = true;
        Play.Then("click Finish");
        Assert.True(cleared);
        Assert.Equal(ELevel.TitleScreen2, LevelLoader.CurrentLevel);
        // Alpha1 is a cheat key that jumps straight to OfficeMap.
        Play.Then("key Alpha1");
        Assert.Equal(ELevel.OfficeMap, LevelLoader.CurrentLevel);
    }

    [Fact]
    public void ButtonsShowTheirLabelsAndPassClicksOn()
    {
        var output = Play.Run("wait 2", "click Play");
        // Continue is hidden while the intro conversation runs. The send command calls
        // KillItWithFire on IntroConversation to end it, after which the button appears with its
        // label.
        Assert.DoesNotContain("Continue", output);
        output = Play.Then("send IntroConversation KillItWithFire");
        Assert.Contains("Canvas/Continue: Continue", output);

        // The first three steps of ToIntro2 already ran, so Skip(3) leaves click Continue, wait 3,
        // click Finish and click Play, which lead to the Yes/No question.
        output = Play.Then(Play.ToIntro2.Skip(3).ToArray());
        Assert.Contains("  Canvas/Yes: Yes\n  Canvas/No: No\n", output);
        Play.Then("click No");
        Assert.Equal(ELevel.TitleScreen2, LevelLoader.CurrentLevel);
    }

    [Fact]
    public void ContinueFadesOutLoadsOnTheCallbackAndFadesIn()
    {
        Play.Run("wait 2", "click Play", "send IntroConversation KillItWithFire");
        var fadeImage = Play.Get<ScreenFader>("ScreenFader").FadeImage;
        Play.Then("click Continue");
        // Straight after the click the fade image is fully opaque and the level is already
        // HotSpotMap, the level loading in the fade-out callback. Two seconds later the fade-in
        // has made the image transparent and switched it off.
        Assert.Equal(1f, fadeImage.canvasRenderer.GetAlpha());
        Assert.Equal(ELevel.HotSpotMap, LevelLoader.CurrentLevel);
        Play.Then("wait 2");
        Assert.Equal(0f, fadeImage.canvasRenderer.GetAlpha());
        Assert.False(fadeImage.gameObject.activeSelf);
    }

    [Fact]
    public void HotSpotsFlyInWobbleAndOpenOnePreviewAtATime()
    {
        var output = Play.Run(Play.ToHotSpotMap);
        // LocationJ ends its fly-in at (720, 0) and plays Wobble. The map holds ten hotspots, and
        // hovering one triggers Wobble again.
        Assert.Contains("Map/LocationJ: trigger Wobble, at (720.0, 0.0)", output);
        Assert.Equal(10, Play.Get<HotSpotMap>("Map").MapHotSpots.Count);
        Assert.Contains("Map/LocationC: trigger Wobble", Play.Then("hover LocationC"));
        // The peek panel pivots on its top-left corner (0, 1).
        Assert.Equal(new Vector2(0, 1), Play.Get<HotSpot>("LocationC").PeekInfoPanel.pivot);

        // Clicking a hotspot fills its preview panel image completely and shows its title and
        // body. Clicking another hotspot closes the first preview, so only one is open at a time.
        output = Play.Then("click LocationC");
        Assert.Contains("LocationCPreviewContent/LocationCTitle: Riverside\n  LocationCPreviewContent/LocationCBody: A first look at the riverside.", output);
        Assert.Equal(1f, Play.Get<HotSpot>("LocationC").PeekPanelImage.fillAmount);
        output = Play.Then("click LocationD");
        Assert.DoesNotContain("LocationCTitle", output);
        Assert.Contains("LocationDTitle", output);

        output = Play.Then("click ShowPreviews");
        // Splitting on "Title: " yields one more piece than there are titles, so 11 pieces mean
        // all ten previews are shown.
        Assert.Equal(10, output.Split("Title: ").Length - 1);

        // A copy of the map made mid-game runs its own fly-in; 0.05 s in, its last icon sits
        // exactly 1080 units above its map position.
        var lateMap = UnityEngine.Object.Instantiate(GameObject.Find("Map")).GetComponent<HotSpotMap>();
        Play.Then("wait 0.05");
        var lateHotSpot = lateMap.MapHotSpots.Last();
        Assert.Equal(lateHotSpot.PositionOnMap + new Vector2(0, 1080), lateHotSpot.HotSpotIcon.anchoredPosition);
    }

    [Fact]
    public void LocationPanelOpensShowsTheLocationAndPages()
    {
        // More opens the main panel on page 1, closes the preview and records the location as
        // checked in Module1's LocationLog. Program.Report prints the current scene without
        // running a command.
        Play.Run(Play.ToHotSpotMap.Concat(new[] { "click LocationC", "click LocationCMore" }).ToArray());
        var output = Program.Report();
        Assert.Contains("Page1/Header: Riverside\n  Page1/Body: Everything the survey found at the riverside.\n  MainInfoContent/PageNumber: PAGE: 1", output);
        // The panel height is checked within 590 to 600 rather than exactly.
        Assert.InRange(Play.Get<HotSpotMap>("Map").MainInfoPanel.sizeDelta.y, 590, 600);
        Assert.DoesNotContain("LocationCTitle", output);
        Assert.True(Play.Master<Module1>().LocationLog[ELocationIds.LocationC]);

        Assert.Contains("PAGE: 2", Play.Then("click NextPage"));
        Assert.Contains("PAGE: 1", Play.Then("click PreviousPage"));
        // Going back from page 1 wraps to page 3, so the location has three pages.
        Assert.Contains("PAGE: 3", Play.Then("click PreviousPage"));
        Assert.DoesNotContain("PAGE", Play.Then("click Close"));
        Assert.False(Play.Get<HotSpotMap>("Map").MainPanelOpen);

        // ShowPreviews is fired through its onClick directly; after that, More on LocationC must
        // not bring the preview title back.
        Play.Then("click LocationC");
        Play.Get<Button>("ShowPreviews").onClick.Invoke();
        Play.Then("wait 0.1");
        Assert.DoesNotContain("LocationCTitle", Play.Then("click LocationCMore"));
    }

    [Fact]
    public void DocumentTabsOpenOneAtATimeAndMarkTheDocumentViewed()
    {
        Play.Run(Play.ToHotSpotMap);
        // Opening a tab shows its page, marks the document read in Module1's DocumentsLog and
        // scrolls the page to the top (vertical position 1).
        var output = Play.Then("click CompanyPolicyTab");
        Assert.Contains("Documents/CompanyPolicyTab: Company Policy\n  CompanyPolicyPage/CompanyPolicyText: The company's policy on new sites.", output);
        Assert.True(Play.Master<Module1>().DocumentsLog[EDocuments.CompanyPolicy]);
        Assert.Equal(1, Play.Get<ScrollRect>("CompanyPolicyPage").verticalNormalizedPosition);

        output = Play.Then("click CulturalBackgroundTab");
        // Once another tab is open, the first tab's label shortens to Policy and its page text
        // leaves the report.
        Assert.Contains("Documents/CompanyPolicyTab: Policy\n  Documents/CulturalBackgroundTab: Cultural Background", output);
        Assert.DoesNotContain("CompanyPolicyText", output);
    }

    [Fact]
    public void MessengerSelectsOneContactAndLogsFinishedConversations()
    {
        Play.Run(Play.ToHotSpotMap.Concat(new[] { "click LukasNovak", "click CiaraOBrien" }).ToArray());
        var output = Program.Report();
        // After Lukas and then Ciara are clicked, only Ciara's button is tinted and her
        // conversation shown; nothing of Lukas remains in the report.
        Assert.Contains("Messenger/CiaraOBrien: colour RGBA(0.200, 0.600, 1.000, 1.000)\n  Messenger/CiaraOBrienConversation: CiaraOBrien", output);
        Assert.DoesNotContain("LukasNovak", output);

        // Marking her conversation complete logs her alone in ConversationLog.
        Play.Then("send CiaraOBrienConversation MarkConversationComplete");
        Assert.True(Play.Master<Module1>().ConversationLog[ECharacters.CiaraOBrien]);
        Assert.False(Play.Master<Module1>().ConversationLog[ECharacters.LukasNovak]);
    }

    [Fact]
    public void SelectChoosesTheLocation()
    {
        Play.Run(Play.ToHotSpotMap.Concat(new[] { "click LocationE", "click LocationESelect" }).ToArray());
        Assert.Equal(ELocationIds.LocationE, Play.Master<Module1>().ChosenLocation);
    }

    private static string[] ToFullMarks()
    {
        // Visits each of the ten locations A to J by preview, More and Close, thirty commands in
        // all. It then reads all five documents, finishes both conversations, chooses LocationA
        // and opens the score.
        var visits = "ABCDEFGHIJ".SelectMany(letter => new[] { "click Location" + letter, "click Location" + letter + "More", "click Close" });
        return Play.ToHotSpotMap.Concat(visits).Concat(new[]
        {
            "click CompanyPolicyTab", "click CulturalBackgroundTab", "click CaseStudy1", "click CaseStudy2", "click CaseStudy3",
            "click LukasNovak", "send LukasNovakConversation MarkConversationComplete",
            "click CiaraOBrien", "send CiaraOBrienConversation MarkConversationComplete",
            "click LocationA", "click LocationASelect", "click Score"
        }).ToArray();
    }

    [Fact]
    public void ScorePopupShowsTheStarsAndTexts()
    {
        var popup = "ScorePanel/Star5: *\n"
            + "  ScorePanel/InteractionText: You checked every location, read every document and spoke with everyone.\n"
            + "  ScorePanel/LocationText: The harbour was an excellent choice: 2 points.\n"
            + "  ScorePanel/GradingText: Outstanding work.";
        // Full marks give five stars, the complete-interaction text and the harbour's 2 points.
        // Clicking Score again shows the same popup, and StarCount stays 5 rather than adding up.
        Assert.Contains(popup, Play.Run(ToFullMarks()));
        Assert.Equal(5, Play.Get<ScorePopup>("ScorePopup").StarCount);

        Assert.Contains(popup, Play.Then("click Score"));
        Assert.Equal(5, Play.Get<ScorePopup>("ScorePopup").StarCount);
    }

    [Fact]
    public void CertificateIsWrittenToTheDesktop()
    {
        // HOME points at a fresh temp folder, so the certificate lands in
        // HOME/Desktop/CriticalThinking and no earlier file forces a numbered name. The
        // certificate button is gone once it has been used.
        var home = Directory.CreateTempSubdirectory().FullName;
        Environment.SetEnvironmentVariable("HOME", home);
        Play.Run(ToFullMarks());
        Play.Then("click Certificate");
        var certificate = Path.Combine(home, "Desktop", "CriticalThinking", "CriticalThinkingCertificate.pdf");
        Assert.StartsWith("%PDF", File.ReadAllText(certificate));
        Assert.Null(GameObject.Find("Certificate"));
    }

    [Fact]
    public void ClearUserDataResetsTheModule1Data()
    {
        Play.Run(ToFullMarks());
        var data = Play.Master<Module1>();
        // All three flags are true after ToFullMarks. Finish resets them on the same data object,
        // along with every log entry and the chosen location, which becomes None.
        Assert.True(data.AllLocationsChecked && data.AllDocumentsRead && data.AllCharactersSpokenWith);
        Play.Then("click Finish");
        Assert.False(data.AllLocationsChecked || data.AllDocumentsRead || data.AllCharactersSpokenWith);
        Assert.DoesNotContain(true, data.LocationLog.Values.Concat(data.DocumentsLog.Values).Concat(data.ConversationLog.Values));
        Assert.Equal(ELocationIds.None, data.ChosenLocation);
    }

    [Fact]
    public void Module2LogsChoicesGoalsAndConversationsAndScoresThem()
    {
        Play.Run(Play.ToIntro2);
        // Each send calls the named method on that object: it logs the goal-setting intro choice,
        // unlocks DefinitionA and completes Stakeholder1's conversation, before Yes moves on.
        Play.Then("send GoalSettingChoice LogIntroChoice", "send UnlockDefinitionA LogGoalAsUnlocked", "send Stakeholder1 MarkConversationComplete", "click Yes");
        var data = Play.Master<Module2>();
        Assert.True(data.IntroChoices[EIntroChoices.GoalSetting]);
        Assert.True(data.UnlockedDefinitions[EGoalDefinitions.DefinitionA]);
        Assert.True(data.ConversationLog[ECharacters.Stakeholder1]);

        var phrases = Play.Get<GoalDefinitionActivity>("GoalActivity").Phrases;
        // Phrases are looked up by goal because their order is shuffled. Play.Log captures the
        // score line that Finish writes to Console.Error.
        var phraseA = phrases.First(phrase => phrase.GoalId == EGoalDefinitions.DefinitionA).name;
        var phraseD = phrases.First(phrase => phrase.GoalId == EGoalDefinitions.DefinitionD).name;
        Play.Then("drag " + phraseA + " Slot1", "drag " + phraseD + " Slot2");
        Assert.Contains("Module 2 score - 3", Play.Log("click Finish"));
    }

    [Fact]
    public void GoalPhrasesGoIntoFreeSlotsAndFinishRecordsThem()
    {
        Play.Run();
        // All definitions are unlocked before the office map loads. The activity therefore builds
        // every phrase, up to Phrase11, in an order that differs from the enum's.
        foreach (var goal in Play.Master<Module2>().UnlockedDefinitions.Keys.ToList())
        {
            Play.Master<Module2>().UnlockedDefinitions[goal] = true;
        }
        var output = Play.Then(Play.ToOfficeMap);
        var activity = Play.Get<GoalDefinitionActivity>("GoalActivity");
        Assert.Contains("Phrases/Phrase11: ", output);
        Assert.False(Enum.GetValues(typeof(EGoalDefinitions)).Cast<EGoalDefinitions>().SequenceEqual(activity.Phrases.Select(phrase => phrase.GoalId)));

        // A dropped phrase moves under its slot and its line is hidden.
        output = Play.Then("drag Phrase3 Slot2");
        Assert.Contains("Slot2/Phrase3: ", output);
        Assert.DoesNotContain("Phrase3Line", output);
        var line = Play.Get<UnityEngine.UI.Extensions.UILineRenderer>("Phrase1Line");
        Play.Then("wait 0.5");
        // Half a second later, Phrase1's line has its second point within one unit of its parent's
        // anchored position. The radial layout's MinAngle is 36.
        Assert.InRange(((Vector3)(line.DrawnPoints[1] - ((RectTransform)line.transform.parent).anchoredPosition)).magnitude, 0, 1);
        Assert.Equal(36f, activity.TheRadialLayout.MinAngle);
        var startAngle = activity.TheRadialLayout.StartAngle;
        // Finish records only the slotted phrase's goal, Phrases[2] being Phrase3, and changes the
        // layout's StartAngle.
        Play.Then("click Finish");
        Assert.Equal(new[] { activity.Phrases[2].GoalId }, Play.Master<Module2>().ChosenDefinitions);
        Assert.NotEqual(startAngle, activity.TheRadialLayout.StartAngle);
    }

    [Fact]
    public void ConveyorsAddMoveAndHandOverItems()
    {
        Play.Run(Play.ToOfficeMap);
        // A second AddUpper while a crate is on the belt adds nothing; the crate appears at (-300,
        // 200).
        var output = Play.Then("click AddUpper", "click AddUpper");
        Assert.Single(Play.Get<UpperConveyorBelt>("UpperBelt").ActiveConveyorItems);
        Assert.Contains("UpperItems/Crate(Clone): Crate, at (-300.0, 200.0)", output);
        // The move is started through onClick directly. At 0.25 s the crate is between -290 and
        // -110, and after another second it rests at x = -100, 200 units further on.
        Play.Get<Button>("MoveUpper").onClick.Invoke();
        Play.Then("wait 0.25");
        Assert.InRange(Play.Get<ConveyorItem>("Crate(Clone)").ConveyorRect.anchoredPosition.x, -290, -110);
        Assert.Contains("UpperItems/Crate(Clone): Crate, at (-100.0, 200.0)", Play.Then("wait 1"));
        // Two further moves carry the crate off the end into LowerSlot.
        Assert.Contains("LowerSlot/Crate(Clone): Crate\n", Play.Then("click MoveUpper", "click MoveUpper"));
    }

    [Fact]
    public void LuaValueChangeUnlocksAGoal()
    {
        Play.Run(Play.ToIntro2);
        // The lua command runs the given script. Raising the Test variable, treated as 0 when
        // unset through the or 0, unlocks DefinitionA.
        Play.Then("lua Variable['Test'] = (Variable['Test'] or 0) + 1");
        Assert.True(Play.Master<Module2>().UnlockedDefinitions[EGoalDefinitions.DefinitionA]);
    }

    [Fact]
    public void DestroyObjectEventAndRotateSprite()
    {
        Play.Run("wait 2", "click Play", "send IntroConversation KillItWithFire");
        // KillItWithFire destroys the conversation object itself.
        Assert.Null(GameObject.Find("IntroConversation"));

        // Skip(1) drops the opening wait already done, leaving the cheat key and the wait.
        Play.Then(Play.ToOfficeMap.Skip(1).ToArray());
        var angle = GameObject.Find("Cog").transform.localRotation.eulerAngles.z;
        Play.Then("wait 0.5");
        // In 0.5 s the cog's z angle falls by 45 degrees. Adding 360 and taking the remainder
        // keeps the expected angle within 0 to 360, so 20 gives 335; the check allows one decimal
        // place.
        Assert.Equal((angle - 45 + 360) % 360, GameObject.Find("Cog").transform.localRotation.eulerAngles.z, 1);
    }
}
