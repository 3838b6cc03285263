/*
 * Unit checks of the extension and helper classes, each built on bare GameObjects and components
 * rather than a played game. The constructor calls Engine.Reset, and xUnit makes a new instance
 * per test, so every test starts from a reset engine. Time-driven helpers, such as coroutines and
 * the delayed scrollbar update, are advanced frame by frame with Engine.Step and
 * Program.FrameTime.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The helper classes, a test a class, on the engine stand-in.
/// </summary>
public class HelperTests
{
    public HelperTests()
    {
        Engine.Reset();
    }

    private static T Make<T>() where T : Component
    {
        // Names the new object after the component type, for example Animation.
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    [Fact]
    public void AnimationExtensionsPlayRewindAndHold()
    {
        var animation = Make<Animation>();
        animation.AddClip(new AnimationClip(), "Open");
        animation["Open"].normalizedTime = 1.5f;
        // PlayBackwards sets speed -1 and jumps to the end (time 1) even from 1.5; PlayForwards
        // sets speed 1 from time 0.
        animation.PlayBackwards("Open");
        Assert.Equal(-1, animation["Open"].speed);
        Assert.Equal(1, animation["Open"].normalizedTime);
        animation.PlayForwards("Open");
        Assert.Equal(1, animation["Open"].speed);
        Assert.Equal(0, animation["Open"].normalizedTime);
        animation.PlayBackwards("Open");
        Assert.Equal(1, animation["Open"].normalizedTime);
        // RewindAll leaves clips enabled with speed 0, and an unknown clip name must not throw.
        animation.RewindAll();
        Assert.Equal(0, animation["Open"].speed);
        Assert.True(animation["Open"].enabled);
        animation.PlayForwards("Missing");
    }

    [Fact]
    public void AnimatorExtensionsReadTheBaseLayer()
    {
        var animator = Make<Animator>();
        animator.runtimeAnimatorController = new RuntimeAnimatorController { animationClips = new[] { new AnimationClip { length = 2.5f } } };
        animator.currentState = new AnimatorStateInfo { stateName = "Wobble", normalizedTime = 1.2f };
        // The length comes from the controller's first clip. GetNormalizedTime gives -1 when the
        // current state has another name, and IsRunning is false during a transition.
        Assert.Equal(2.5f, animator.GetRuntimeAnimationLength(0));
        Assert.Equal(1.2f, animator.GetNormalizedTime("Wobble"));
        Assert.Equal(-1, animator.GetNormalizedTime("Idle"));
        Assert.True(animator.IsRunning());
        animator.inTransition = true;
        Assert.False(animator.IsRunning());
    }

    [Fact]
    public void ArrayExtensionsFindExtremes()
    {
        var values = new[] { 3f, -7f, 5f };
        Assert.Equal(5, values.HighestFloatValue());
        Assert.Equal(-7, values.LowestFloatValue());
        // The absolute highest of {3, -7, 5} is 7, from -7; an empty array gives 0 rather than
        // throwing.
        Assert.Equal(7, values.AbsoluteHighesValue());
        Assert.Equal(0, new float[0].HighestFloatValue());
    }

    [Fact]
    public void AudioSourceExtensionsPlayCuesAndFade()
    {
        var source = Make<AudioSource>();
        var clip = new AudioClip { length = 10 };
        // Passing true makes the clip loop.
        source.PlayClip(clip, true);
        Assert.True(source.isPlaying && source.loop);

        var cue = ScriptableObject.CreateInstance<AudioCue>();
        cue.clips = new[] { clip };
        // With min equal to max, pitch and pan are fixed at 1.5 and -0.5. An empty clip list makes
        // PlayCueRandom leave pitch untouched.
        cue.MinPitch = cue.MaxPitch = 1.5f;
        cue.MinPan = cue.MaxPan = -0.5f;
        source.PlayCue(cue, 0);
        Assert.Equal(1.5f, source.pitch);
        Assert.Equal(-0.5f, source.panStereo);
        cue.clips = new AudioClip[0];
        source.pitch = 1;
        source.PlayCueRandom(cue);
        Assert.Equal(1, source.pitch);

        var fading = source.gameObject.AddComponent<CoroutineController>();
        // The fade runs as a coroutine that only advances when Engine.Step moves time. Forty
        // frames must cover the 0.5 s fade, ending at volume 0 with playback stopped.
        fading.Run(source.FadeAudioOut(0.5f));
        for (var frame = 0; frame < 40; frame++)
        {
            Engine.Step(Program.FrameTime);
        }
        Assert.Equal(0, source.volume);
        Assert.False(source.isPlaying);

        // An ApplicationMaster with a CoroutineController is created before PlayRandomClip. The
        // 0.1 s clip must end within ten frames for the completion callback to run.
        new GameObject("ApplicationMaster").AddComponent<CoroutineController>();
        var completed = false;
        source.loop = false;
        source.PlayRandomClip(new[] { new AudioClip { length = 0.1f } }, () => completed = true);
        for (var frame = 0; frame < 10; frame++)
        {
            Engine.Step(Program.FrameTime);
        }
        Assert.True(completed);
    }

    [Fact]
    public void CollectionExtensionsAddFetchPickAndMove()
    {
        var list = new List<int> { 1, 2, 3 };
        // TryAdd refuses a duplicate. MoveItem with index 9, past the end, places item 1 last, so
        // {1,2,3,4} becomes {2,3,4,1}.
        Assert.False(list.TryAdd(2));
        Assert.True(list.TryAdd(4));
        list.MoveItem(0, 9);
        Assert.Equal(new[] { 2, 3, 4, 1 }, list);
        // Both helpers take indices. Index 3 (value 1) goes first, giving {1,2,3,4}; then index 1
        // (value 2) goes last, giving {1,3,4,2}.
        list.MoveItemToStart(3);
        list.MoveItemToEnd(1);
        Assert.Equal(new[] { 1, 3, 4, 2 }, list);
        Assert.Contains(list.Random(), list);
        // An empty list's Random gives the default 0.
        Assert.Equal(0, new List<int>().Random());

        var dictionary = new Dictionary<string, int> { { "a", 1 } };
        // GetOrCreate keeps an existing value and adds the given one for a new key; AddIfNoKey
        // never overwrites.
        Assert.Equal(1, dictionary.GetOrCreate("a", 5));
        Assert.Equal(5, dictionary.GetOrCreate("b", 5));
        dictionary.AddIfNoKey("a", 9);
        Assert.Equal(1, dictionary["a"]);
    }

    [Fact]
    public void ColorExtensionsSetChangeAndFormat()
    {
        var colour = new Color(0.5f, 0.25f, 1f, 1f);
        // SetR replaces red, and ChangeA adds -0.5 to alpha.
        Assert.Equal(new Color(0.1f, 0.25f, 1f, 1f), colour.SetR(0.1f));
        Assert.Equal(new Color(0.5f, 0.25f, 1f, 0.5f), colour.ChangeA(-0.5f));
        // Channels scale by 255 and drop the fraction: 0.5 gives 127 (7F) and 0.25 gives 63 (3F).
        // An out-of-range 1.2 gives 306, which is 132 in hex, so values are not clamped.
        Assert.Equal("7F3FFF", colour.ToStringHex());
        Assert.Equal("132", new Color(1.2f, 0, 0).ToStringHex().Substring(0, 3));
        var material = new Material();
        // SetColorG changes only green, leaving red, blue and alpha at 1.
        material.SetColorG(0);
        Assert.Equal(new Color(1, 0, 1, 1), material.color);
    }

    [Fact]
    public void DictionaryExtensionsShuffleACopy()
    {
        var dictionary = Enumerable.Range(0, 20).ToDictionary(i => i, i => i * 2);
        // Shuffle returns a new dictionary with the same pairs in another key order, and leaves
        // the source in insertion order 0 to 19.
        var shuffled = dictionary.Shuffle();
        Assert.Equal(dictionary.OrderBy(entry => entry.Key), shuffled.OrderBy(entry => entry.Key));
        Assert.NotEqual(dictionary.Keys, shuffled.Keys);
        Assert.Equal(Enumerable.Range(0, 20), dictionary.Keys);
    }

    [Fact]
    public void FileInfoExtensionsDropTheLastExtension()
    {
        // Only the last extension goes, so a.tar.gz becomes a.tar.
        Assert.Equal("a.tar", new FileInfo("a.tar.gz").NameWithoutExtension());
    }

    [Fact]
    public void FloatExtensionsFloorToPlacesAndFindNaN()
    {
        // ToPlaces floors rather than rounds: -1.234 × 100 = -123.4, floored to -124, gives -1.24.
        Assert.Equal(3.14f, 3.14159f.ToPlaces(2));
        Assert.Equal(-1.24f, (-1.234f).ToPlaces(2));
        Assert.True(float.NaN.IsNaN());
        Assert.False(1f.IsNaN());
    }

    [Fact]
    public void GameObjectExtensionsFindAddPlaceAndLayer()
    {
        var parent = new GameObject("Parent");
        var child = new GameObject("Child");
        child.transform.SetParent(parent.transform);
        new GameObject("Grandchild").transform.SetParent(child.transform);
        Component found;
        Assert.False(parent.TryGetComponent<Rigidbody>(out found));
        // GetOrAddComponent adds a Rigidbody once and returns the same one afterwards.
        // GetSafeComponent gives null when the component is absent.
        var body = parent.transform.GetOrAddComponent<Rigidbody>();
        Assert.Same(body, parent.transform.GetOrAddComponent<Rigidbody>());
        Assert.True(parent.HasRigidbody());
        Assert.False(parent.HasAnimation());
        Assert.Null(parent.GetSafeComponent<CoroutineController>());

        // With the parent at (1, 2, 3), setting the child's world x to 5 keeps y and z and gives a
        // local x of 4.
        parent.SetPosition(new Vector3(1, 2, 3));
        child.transform.SetPositionX(5);
        Assert.Equal(new Vector3(5, 2, 3), child.transform.position);
        Assert.Equal(4f, child.transform.localPosition.x);
        // GetChildren lists direct children only, while SetLayerRecursively reaches the
        // grandchild.
        Assert.Equal(new[] { child }, parent.GetChildren());
        parent.SetLayerRecursively(5);
        Assert.Equal(5, child.transform.GetChild(0).gameObject.layer);

        var animation = parent.AddComponent<Animation>();
        animation.AddClip(new AnimationClip { name = "Idle" }, "Idle");
        // SetAnimationSpeed sets the Idle state's speed to 2, and SetMaterial puts the material on
        // the Renderer.
        animation.SetAnimationSpeed(2);
        Assert.Equal(2, animation["Idle"].speed);
        var material = new Material();
        parent.AddComponent<Renderer>();
        parent.SetMaterial(material);
        Assert.Same(material, parent.GetComponent<Renderer>().material);
    }

    [Fact]
    public void InputFieldExtensionsFocusTheField()
    {
        // An EventSystem must exist first so that EventSystem.current is set; SetFocus then
        // focuses the field and selects its object.
        Make<EventSystem>();
        var field = Make<InputField>();
        field.SetFocus();
        Assert.True(field.isFocused);
        Assert.Same(field.gameObject, EventSystem.current.currentSelectedGameObject);
    }

    [Fact]
    public void IntExtensionsFormatAndTestBits()
    {
        // 5 is 101, padded to four digits. 8 is 1000, so bit 3 is set and bit 2 is not. Negative
        // values are checked for parity too.
        Assert.Equal("0101", 5.ToBin(4));
        Assert.True(8.IsBitSet(3));
        Assert.False(8.IsBitSet(2));
        Assert.True((-4).IsEven());
        Assert.True((-3).IsOdd());
    }

    [Fact]
    public void KeycodeExtensionsKnowLettersAndDigits()
    {
        // Letters, top-row digits and keypad digits all count; Space does not.
        Assert.True(KeyCode.Q.isAlphaNumeric());
        Assert.True(KeyCode.Alpha0.isAlphaNumeric());
        Assert.True(KeyCode.Keypad9.isAlphaNumeric());
        Assert.False(KeyCode.Space.isAlphaNumeric());
    }

    [Fact]
    public void ListExtensionsShuffleInPlace()
    {
        var list = Enumerable.Range(0, 20).ToList();
        // Shuffle works in place and keeps the same twenty values.
        list.Shuffle();
        Assert.Equal(Enumerable.Range(0, 20), list.OrderBy(i => i));
        Assert.NotEqual(Enumerable.Range(0, 20), list);
    }

    [Fact]
    public void RectExtensionsScaleToTheScreen()
    {
        var rect = new Rect(0.5f, 0.25f, 0.5f, 0.5f);
        // x and width scale by 100, y and height by 200: 0.25 × 200 = 50 and 0.5 × 200 = 100.
        // Without sizes, a width of 960 matches a 1920-pixel screen.
        var scaled = rect.ScreenRect(100, 200);
        Assert.Equal(new[] { 50f, 50f, 50f, 100f }, new[] { scaled.x, scaled.y, scaled.width, scaled.height });
        Assert.Equal(960f, rect.ScreenRect().width);
    }

    [Fact]
    public void ScrollBarExtensionsScrollToTheBottomAfterAFrame()
    {
        var scrollbar = Make<Scrollbar>();
        scrollbar.value = 1;
        var reported = -1f;
        scrollbar.onValueChanged.AddListener(value => reported = value);
        // ScrollToBottom waits a frame: the value stays 1 until Engine.Step, then becomes 0 and
        // the listener hears 0.
        scrollbar.ScrollToBottom();
        Assert.Equal(1, scrollbar.value);
        Engine.Step(Program.FrameTime);
        Assert.Equal(0, scrollbar.value);
        Assert.Equal(0, reported);
    }

    [Fact]
    public void ScrollRectExtensionsResetToEachEdge()
    {
        var scrollRect = Make<ScrollRect>();
        // Top and bottom set the vertical position to 1 and 0; left and right set the horizontal
        // position to 0 and 1.
        scrollRect.ResetToTop();
        scrollRect.ResetToLeft();
        Assert.Equal(new[] { 1f, 0f }, new[] { scrollRect.verticalNormalizedPosition, scrollRect.horizontalNormalizedPosition });
        scrollRect.ResetToBottom();
        scrollRect.ResetToRight();
        Assert.Equal(new[] { 0f, 1f }, new[] { scrollRect.verticalNormalizedPosition, scrollRect.horizontalNormalizedPosition });
    }

    [Fact]
    public void StringExtensionsCheckEmptyAndWrap()
    {
        Assert.True(((string)null).EmptyOrNull());
        Assert.True("".EmptyOrNull());
        Assert.False("a".EmptyOrNull());
        // The line breaks at the space after quick, and "the quick" is 9 characters.
        Assert.Equal("the quick\nbrown fox", "the quick brown fox".WrapString(10));
    }

    [Fact]
    public void TransformAndVectorExtensionsProjectRotateAndClamp()
    {
        var from = new GameObject("From").transform;
        var to = new GameObject("To").transform;
        to.position = new Vector3(3, 4, 0);
        // From the origin to (3, 4, 0), the scalar projection on (2, 0, 0) is 3, the x distance,
        // so the axis length does not scale it. Projecting on up gives (0, 4, 0).
        Assert.Equal(3f, from.ProjectScalar(to, new Vector3(2, 0, 0)));
        Assert.Equal(new Vector3(0, 4, 0), from.ProjectVector(to, Vector3.up));
        from.RotateAroundZ(90);
        Assert.Equal(90f, from.rotation.eulerAngles.z, 3);

        // LargerThan compares each component. With z ignored, 2 > 1 on x and y passes, but z 0 is
        // not larger than 1. Clamp works per component: 3 goes to 1, -1 to 0, and 0.5 is kept.
        Assert.True(new Vector3(2, 2, 0).LargerThan(Vector3.one, z: false));
        Assert.False(new Vector3(2, 2, 0).LargerThan(Vector3.one));
        Assert.Equal(new Vector3(1, 0, 0.5f), new Vector3(3, -1, 0.5f).Clamp(Vector3.zero, Vector3.one));
    }

    [Fact]
    public void TimeWaveFunctionsEaseFromZeroToOne()
    {
        // With second argument 1 and t = 0.5 or 0.3, the expected values are sin(0.5·π/2) =
        // 0.7071, 1 − cos(π/4) = 0.2929, 0.5² = 0.25, 3t² − 2t³ = 0.216 and 6t⁵ − 15t⁴ + 10t³ =
        // 0.1631. Time 2 with second argument 2 gives the end value 1.
        Assert.Equal(0.7071f, TimeWaveFunctions.Sinerp(0.5f, 1), 4);
        Assert.Equal(0.2929f, TimeWaveFunctions.Cosinerp(0.5f, 1), 4);
        Assert.Equal(0.25f, TimeWaveFunctions.Exponential(0.5f, 1), 4);
        Assert.Equal(0.216f, TimeWaveFunctions.Smoothstep(0.3f, 1), 4);
        Assert.Equal(0.1631f, TimeWaveFunctions.Smootherstep(0.3f, 1), 4);
        Assert.Equal(1f, TimeWaveFunctions.Smootherstep(2f, 2), 4);
    }
}
