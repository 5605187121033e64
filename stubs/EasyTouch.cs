// Stand-in for the touch-input package: the static events the game subscribes to, and one
// method each for the engine's part in example/ to raise them.
using System;
using UnityEngine;

public class Gesture
{
	public Vector2 swipeVector;
}

public static class EasyTouch
{
	public static event Action<Gesture> On_SimpleTap;
	public static event Action<Gesture> On_Swipe;
	public static void RaiseSimpleTap(Gesture gesture) { On_SimpleTap?.Invoke(gesture); }
	public static void RaiseSwipe(Gesture gesture) { On_Swipe?.Invoke(gesture); }
}

public static class EasyButton
{
	public static event Action<string> On_ButtonUp;
	public static void RaiseButtonUp(string buttonName) { On_ButtonUp?.Invoke(buttonName); }
}
