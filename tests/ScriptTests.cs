/*
 * Checks the Rentetor extensions with xUnit against the stub engine. Fades are stepped by hand,
 * setting the static Time.deltaTime and calling MoveNext as a frame loop would. LayerAutoOrder is
 * driven through Order, which sets its private fields by reflection and then sends Awake.
 */
using System;
using System.Collections;
using System.Reflection;
using Rentetor.Extensions;
using Rentetor.Extensions.UI;
using Rentetor.Tools;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using Xunit;

public class ScriptTests
{
    class Settings : SingletonScriptableObject<Settings> { }

    [Fact]
    public void BoundsFloats()
    {
        // A difference of 1e-7 must count as equal, and one of 1e-3 must not.
        Assert.True(1f.Approximately(1.0000001f));
        Assert.False(1f.Approximately(1.001f));
        Assert.Equal(2f, 5f.Clamp(0f, 2f));
        Assert.Equal(1f, 1.5f.Clamp01());
        // Bounds are included by default; passing true excludes them, so 1 fails and 1.5 passes.
        Assert.True(1f.InRange(1f, 2f));
        Assert.False(1f.InRange(1f, 2f, true));
        Assert.True(1.5f.InRange(1f, 2f, true));
    }

    [Fact]
    public void WrapsFloats()
    {
        // The result must lie in [0, 4): -1.5 + 4 = 2.5, where C#'s % would give -1.5.
        Assert.Equal(2.5f, (-1.5f).PositiveModulo(4f));
        Assert.Equal(1.5f, 5.5f.PositiveModulo(4f));
        // A zero modulus must return the value unchanged; a plain % would give NaN here and throw
        // for the int case.
        Assert.Equal(3f, 3f.PositiveModulo(0f));
    }

    [Fact]
    public void ConvertsSecondsToTimeSpan()
    {
        // 90.5 s is 1 minute, 30 seconds and 500 milliseconds.
        Assert.Equal(new TimeSpan(0, 0, 1, 30, 500), 90.5f.SecondsToTimeSpan());
    }

    [Fact]
    public void BoundsInts()
    {
        Assert.Equal(2, 5.Clamp(0, 2));
        Assert.True(1.InRange(1, 2));
        Assert.False(1.InRange(1, 2, true));
    }

    [Fact]
    public void WrapsInts()
    {
        Assert.Equal(2, (-3).PositiveModulo(5));
        Assert.Equal(2, 7.PositiveModulo(5));
        Assert.Equal(3, 3.PositiveModulo(0));
    }

    [Fact]
    public void ComparesInts()
    {
        Assert.True(EIntComparer.Equals.Compare(5, 5));
        Assert.False(EIntComparer.Equals.Compare(2, 5));
        Assert.True(EIntComparer.NotEquals.Compare(2, 5));
        Assert.True(EIntComparer.LessOrEquals.Compare(5, 5));
        Assert.False(EIntComparer.LessOrEquals.Compare(6, 5));
        Assert.True(EIntComparer.Less.Compare(2, 5));
        Assert.False(EIntComparer.Less.Compare(5, 5));
        Assert.True(EIntComparer.GreaterOrEquals.Compare(5, 5));
        Assert.False(EIntComparer.GreaterOrEquals.Compare(2, 5));
        Assert.True(EIntComparer.Greater.Compare(5, 2));
        Assert.False(EIntComparer.Greater.Compare(5, 5));
        // A value outside the named members gives false, even for equal operands.
        Assert.False(((EIntComparer)99).Compare(5, 5));
    }

    [Fact]
    public void SetsAlpha()
    {
        SpriteRenderer renderer = new GameObject().AddComponent<SpriteRenderer>();
        renderer.color = new Color(0.2f, 0.4f, 0.6f, 1f);
        renderer.SetAlpha(0.5f);
        Assert.Equal(new Color(0.2f, 0.4f, 0.6f, 0.5f), renderer.color);
        renderer.SetAlpha(2f);
        Assert.Equal(1f, renderer.color.a);
    }

    [Fact]
    public void FadesColour()
    {
        SpriteRenderer renderer = new GameObject().AddComponent<SpriteRenderer>();
        Color origin = new Color(1f, 0f, 0f, 1f), target = new Color(0f, 0f, 1f, 0f);
        renderer.color = origin;
        IEnumerator fade = renderer.Lerp(target, 1f);
        // With a 1 s duration and 0.5 s frames, the first step yields before any change. The
        // second lands halfway at (0.5, 0, 0.5, 0.5), and the third ends exactly on the target and
        // finishes.
        Time.deltaTime = 0.5f;
        Assert.True(fade.MoveNext());
        Assert.Equal(origin, renderer.color);
        Assert.True(fade.MoveNext());
        Assert.Equal(new Color(0.5f, 0f, 0.5f, 0.5f), renderer.color);
        Assert.False(fade.MoveNext());
        Assert.Equal(target, renderer.color);

        renderer.color = origin;
        // A zero duration sets the target without yielding. A null renderer finishes without
        // yielding and without throwing.
        Assert.False(renderer.Lerp(target, 0f).MoveNext());
        Assert.Equal(target, renderer.color);
        Assert.False(((SpriteRenderer)null).Lerp(target, 1f).MoveNext());
    }

    [Fact]
    public void FadesAlpha()
    {
        SpriteRenderer renderer = new GameObject().AddComponent<SpriteRenderer>();
        renderer.color = new Color(0.2f, 0.4f, 0.6f, 0f);
        IEnumerator fade = renderer.LerpAlpha(0.5f, 1f);
        Time.deltaTime = 0.5f;
        Assert.True(fade.MoveNext());
        Assert.Equal(0f, renderer.color.a);
        // The stepping is the same as in the colour fade: alpha goes 0, 0.25, 0.5 while r, g and b
        // stay as they were.
        Assert.True(fade.MoveNext());
        Assert.Equal(new Color(0.2f, 0.4f, 0.6f, 0.25f), renderer.color);
        Assert.False(fade.MoveNext());
        Assert.Equal(0.5f, renderer.color.a);

        // The target 2 ends as alpha 1.
        Assert.False(renderer.LerpAlpha(2f, 0f).MoveNext());
        Assert.Equal(1f, renderer.color.a);
        Assert.False(((SpriteRenderer)null).LerpAlpha(1f, 1f).MoveNext());
    }

    [Fact]
    public void SetsInteractable()
    {
        Button button = new GameObject().AddComponent<Button>();
        button.SetInteractable(false);
        Assert.False(button.interactable);
        button.SetInteractable(true);
        Assert.True(button.interactable);
    }

    [Fact]
    public void SingletonIsTheLastEnabledAsset()
    {
        // Instance is null until an asset is enabled. In the stub, CreateInstance sends OnEnable,
        // and the newest asset replaces the earlier one.
        Assert.Null(Settings.Instance);
        Settings first = ScriptableObject.CreateInstance<Settings>();
        Assert.Same(first, Settings.Instance);
        Settings second = ScriptableObject.CreateInstance<Settings>();
        Assert.Same(second, Settings.Instance);
    }

    [Fact]
    public void OrdersLayers()
    {
        // The empty child takes no number, and the SpriteRenderer under the SortingGroup ends at 0
        // in both cases. With all settings at 0, the others get 0, 1 and 2.
        Assert.Equal((0, 1, 0, 2), Order(0, 0, 0));
        // With _order and _startFrom at 1 and _startOrder at 10, the numbers run 8, 9, 10 in child
        // order, and the last counted child gets _startOrder.
        Assert.Equal((8, 9, 0, 10), Order(1, 1, 10));
    }

    // Children: a SpriteRenderer, nothing, a SortingGroup with a SpriteRenderer, a SpriteRenderer.
    static (int, int, int, int) Order(int order, int startFrom, int startOrder)
    {
        GameObject parent = new GameObject();
        LayerAutoOrder layers = parent.AddComponent<LayerAutoOrder>();
        foreach ((string name, int value) in new[] { ("_order", order), ("_startFrom", startFrom), ("_startOrder", startOrder) })
            typeof(LayerAutoOrder).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(layers, value);
        GameObject[] children = { new GameObject(), new GameObject(), new GameObject(), new GameObject() };
        foreach (GameObject child in children) child.transform.SetParent(parent.transform);
        SortingGroup group = children[2].AddComponent<SortingGroup>();
        SpriteRenderer first = children[0].AddComponent<SpriteRenderer>(), grouped = children[2].AddComponent<SpriteRenderer>(), last = children[3].AddComponent<SpriteRenderer>();
        parent.SendMessage("Awake");
        return (first.sortingOrder, group.sortingOrder, grouped.sortingOrder, last.sortingOrder);
    }
}
