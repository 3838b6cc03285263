/*
 * Checks the rules behind the features: language choice and fallback, score tables, slot handling
 * of dropped phrases, certificate file numbering, the cheats switch, fader callbacks, wave
 * selection and guard cases. Most tests start the game through Play and drive it with commands; a
 * few call components directly.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Module1 = ISeeYouModule1.DataManager;

/// <summary>
/// The rules, branches and error paths that the features rest on.
/// </summary>
public class RuleTests
{
    private static void Localise(ELanguages language)
    {
        // The object stays inactive while the options are set. The manager's activation code runs
        // only once the object is activated, so it already sees OverrideSystemLanguage and
        // SelectedLanguage.
        var localisation = new GameObject("Localisation");
        localisation.SetActive(false);
        var manager = localisation.AddComponent<LocalisationManager>();
        manager.OverrideSystemLanguage = true;
        manager.SelectedLanguage = language;
        localisation.SetActive(true);
    }

    [Fact]
    public void LanguageChoiceAndFallbackForEmptyCells()
    {
        Play.Run();
        Localise(ELanguages.enLOL);
        // enLOL replaces Play, but its empty cells fall back to the English text, as for Exit and
        // the location content.
        Assert.Equal("PLAY LOL", Strings.Buttons.PlayButton);
        Assert.Equal("Exit", Strings.Buttons.ExitButton);
        Assert.Equal("Everything the survey found at the harbour.", Strings.MapHotSpotContent.LocationAMainContent);

        Localise(ELanguages.test);
        Assert.Equal("Play", Strings.Buttons.PlayButton);

        var manager = Play.Master<LocalisationManager>();
        // An unknown first code falls back to the second, en-LOL; when both are unknown, the
        // English text is used.
        manager.SetLanguage("xx-XX", "en-LOL");
        Assert.Equal("PLAY LOL", Strings.Buttons.PlayButton);
        manager.SetLanguage("xx-XX", "xx");
        Assert.Equal("Play", Strings.Buttons.PlayButton);
    }

    [Fact]
    public void ScoreTablesAgreeWithTheData()
    {
        Play.Run();
        foreach (var combo in new ISeeYouModule1.DataCombos().DataCombo)
        {
            // A combination's interaction score equals the count of its true flags, so three trues
            // give 3.
            Assert.Equal(combo.Value.Count(flag => flag), Scores.Interaction.InteractionScores[combo.Key]);
        }
        foreach (var location in Scores.LocationSelection.LocationScores)
        {
            // Each location's score text ends with the points given in LocationScores.
            Assert.EndsWith(": " + location.Value + " points.", Strings.LocationSelectionScore.LocationDictionary[location.Key]);
        }
        // Ordered by threshold, the star ratings run from 1 to 5.
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Scores.StarRating.StarRatingScores.OrderBy(rating => rating.Key).Select(rating => rating.Value));
    }

    [Fact]
    public void TotalScoreOfZeroGivesOneStar()
    {
        // Choosing the riverside with no other visits scores 0 and still gives one star.
        var output = Play.Run(Play.ToHotSpotMap.Concat(new[] { "click LocationC", "click LocationCSelect", "click Score" }).ToArray());
        Assert.Contains("  ScorePanel/Star1: *\n"
            + "  ScorePanel/InteractionText: You missed locations, documents and people.\n"
            + "  ScorePanel/LocationText: The riverside was a poor choice: 0 points.\n"
            + "  ScorePanel/GradingText: Keep practising.", output);
    }

    [Fact]
    public void PhrasesDroppedOnATakenSlotOrOutsideGoBackAndFreeTheirSlot()
    {
        Play.Run(Play.ToOfficeMap);
        var slot = Play.Get<GoalDefinitionSlot>("Slot1");
        // Phrase2 dropped on the taken Slot1 returns to Phrases, and Slot1 keeps Phrase1. Phrase1
        // dropped on the Canvas returns too, shows its line again, and leaves both Slot1 and its
        // own ContainingSlot empty.
        var output = Play.Then("drag Phrase1 Slot1", "drag Phrase2 Slot1");
        Assert.Contains("Phrases/Phrase2: ", output);
        Assert.Equal("Phrase1", slot.PhraseInSlot.name);

        output = Play.Then("drag Phrase1 Canvas");
        Assert.Contains("Phrases/Phrase1: ", output);
        Assert.Contains("Phrase1/Phrase1Line: line to", output);
        Assert.Null(slot.PhraseInSlot);
        Assert.Null(Play.Get<DraggablePhrase>("Phrase1").ContainingSlot);
    }

    [Fact]
    public void CertificateNameIsNumberedWhenTheFileExists()
    {
        var home = Directory.CreateTempSubdirectory().FullName;
        Environment.SetEnvironmentVariable("HOME", home);
        // Two certificate files already exist, so the new one is numbered 3.
        var folder = Directory.CreateDirectory(Path.Combine(home, "Desktop", "CriticalThinking")).FullName;
        File.WriteAllText(Path.Combine(folder, "CriticalThinkingCertificate.pdf"), string.Empty);
        File.WriteAllText(Path.Combine(folder, "CriticalThinkingCertificate2.pdf"), string.Empty);
        Play.Run(Play.ToHotSpotMap.Concat(new[] { "click LocationC", "click LocationCSelect", "click Score", "click Certificate" }).ToArray());
        Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(folder, "CriticalThinkingCertificate3.pdf")));
    }

    [Fact]
    public void CheatKeyIsIgnoredWhileCheatsAreOff()
    {
        Play.Run("wait 2");
        // With EnableCheats off, Alpha1 leaves the game on the title screen.
        GameObject.Find("GameCheats").GetComponent<GameCheats>().EnableCheats = false;
        Play.Then("key Alpha1");
        Assert.Equal(ELevel.TitleScreen, LevelLoader.CurrentLevel);
    }

    [Fact]
    public void FaderCallsTheCallbackOnceAndIgnoresInAndInThenOut()
    {
        Play.Run("wait 2");
        var fadeImage = Play.Get<ScreenFader>("ScreenFader").FadeImage;
        var calls = 0;
        // The In request's callback never runs, and the InThenOut request still ends with the
        // image inactive. An Out request calls its callback once and leaves the image opaque; a
        // second Out without a callback adds no call.
        Events.UI.FadeScreen(EFadeTypes.In, () => calls++);
        Events.UI.FadeScreen(EFadeTypes.InThenOut);
        Play.Then("wait 2.5");
        Assert.False(fadeImage.gameObject.activeSelf);
        Assert.Equal(0, calls);

        Events.UI.FadeScreen(EFadeTypes.Out, () => calls++);
        Play.Then("wait 2.5");
        Assert.Equal(1, calls);
        Assert.Equal(1f, fadeImage.canvasRenderer.GetAlpha());
        Events.UI.FadeScreen(EFadeTypes.Out);
        Play.Then("wait 2.5");
        Assert.Equal(1, calls);
    }

    [Fact]
    public void PanelFollowsTheChosenWaveFunction()
    {
        Func<float, float, float>[] waves = { TimeWaveFunctions.Sinerp, TimeWaveFunctions.Cosinerp, TimeWaveFunctions.Exponential, TimeWaveFunctions.Smoothstep, TimeWaveFunctions.Smootherstep };
        foreach (EWaveFunction wave in Enum.GetValues(typeof(EWaveFunction)))
        {
            // Indexes waves by the enum's integer value, so EWaveFunction must list the five
            // functions in this order from 0.
            Assert.Equal(waves[(int)wave](0.3f, 1), new HotSpotMapOptions { WaveFunction = wave }.SetTimeStep(0.3f, 1));
        }
    }

    [Fact]
    public void HoverIsIgnoredWhileTheMainPanelIsOpen()
    {
        Play.Run(Play.ToHotSpotMap.Concat(new[] { "click LocationC", "click LocationCMore" }).ToArray());
        // While the main panel is open, hovering another hotspot triggers no Wobble.
        Assert.DoesNotContain("Wobble", Play.Then("hover LocationD"));
    }

    [Fact]
    public void Module2ScoreFallsWithoutTheGoalSettingChoice()
    {
        Play.Run(Play.ToOfficeMap);
        // Finishing with no intro choice and no slotted phrases logs a score of 0.
        Assert.Contains("Module 2 score - 0", Play.Log("click Finish"));
    }

    [Fact]
    public void DestroyObjectEventWithoutATargetDoesNothing()
    {
        var holder = new GameObject("Holder");
        // With no target set, KillItWithFire leaves the holder alive; Unity's bool conversion of a
        // GameObject is false once it is destroyed.
        holder.AddComponent<DestroyObjectEvent>().KillItWithFire();
        Assert.True(holder);
    }
}
