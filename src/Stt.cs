using UnityEngine;

/// <summary>
/// Shared game state read by ScoreControl; frame runs 1-10, with 11 for the bonus roll, and turn is
/// 1 or 2 within a frame.
/// </summary>
public class Stt {
	public static bool clickrun = false;
	public static bool rungame = false;
	public static float scalefont = 0.02f;
	public static int pin_number = 0;
	public static int frame = 1;
	public static int turn = 0;
}
