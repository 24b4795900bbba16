// Does the engine's part and no more: builds the objects, sets the serialized fields, sends the
// messages and runs coroutine frames, then prints what the scripts computed.
using System;
using System.Collections;
using System.Reflection;
using Rentetor.Extensions;
using Rentetor.Extensions.UI;
using Rentetor.Tools;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

// Drives each Rentetor helper once in a console run and prints what it produced. The layer part
// builds a parent with three children, fills a private field and then sends Awake. The two fades
// share one sprite and are stepped through Run with a fixed frame time. The button, singleton and
// numeric extensions are called directly.
GameObject parent = new GameObject();
LayerAutoOrder layers = parent.AddComponent<LayerAutoOrder>();
// _startOrder is private and nothing deserializes it here, so reflection sets it, and this has to
// happen before Awake is sent.
typeof(LayerAutoOrder).GetField("_startOrder", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(layers, 5);
GameObject[] children = { new GameObject(), new GameObject(), new GameObject() };
foreach (GameObject child in children) child.transform.SetParent(parent.transform);
SortingGroup group = children[1].AddComponent<SortingGroup>();
SpriteRenderer sprite = children[2].AddComponent<SpriteRenderer>();
// SendMessage reaches only the parent's own components, LayerAutoOrder among them; the children's
// components get no Awake.
parent.SendMessage("Awake");
Console.WriteLine($"LayerAutoOrder from 5, children [neither, SortingGroup, SpriteRenderer]: {group.sortingOrder}, {sprite.sortingOrder}");

// The fades run one after the other on the same sprite, so the colour fade starts from the alpha
// that LerpAlpha left.
sprite.color = new Color(1f, 1f, 1f, 1f);
Run("LerpAlpha to 0", sprite.LerpAlpha(0f, 1f));
Run("Lerp to red", sprite.Lerp(new Color(1f, 0f, 0f, 1f), 1f));

Button button = new GameObject().AddComponent<Button>();
button.SetInteractable(false);
Console.WriteLine($"Button interactable after SetInteractable(false): {button.interactable}");

Settings settings = ScriptableObject.CreateInstance<Settings>();
Console.WriteLine($"Settings.Instance is the created asset: {Settings.Instance == settings}");

Console.WriteLine($"-1.5 mod 4 = {(-1.5f).PositiveModulo(4f)}, -3 mod 5 = {(-3).PositiveModulo(5)}");
Console.WriteLine($"Clamp01(1.5) = {1.5f.Clamp01()}, Clamp(7, 0, 5) = {7.Clamp(0, 5)}, 1 in (1, 2) = {1f.InRange(1f, 2f, true)}");
Console.WriteLine($"Less(2, 5) = {EIntComparer.Less.Compare(2, 5)}, 90.5 s = {90.5f.SecondsToTimeSpan()}");

// Acts as the frame loop. Each pass sets a 0.25 s frame, advances the fade one step and prints the
// colour, including after the final MoveNext that returns false.
void Run(string name, IEnumerator fade)
{
    bool running;
    do
    {
        Time.deltaTime = 0.25f;
        running = fade.MoveNext();
        Console.WriteLine($"{name}: r {sprite.color.r}, g {sprite.color.g}, b {sprite.color.b}, a {sprite.color.a}");
    } while (running);
}

class Settings : SingletonScriptableObject<Settings> { }
