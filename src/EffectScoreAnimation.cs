using UnityEngine;

/// <summary>
/// Shows the rating of the last roll ("perfect", "good", "normal" or "fail") and hides it again a
/// moment later.
/// </summary>
public class EffectScoreAnimation : MonoBehaviour {
	public GUIText t_effect;

	public void setTrangThai(string trangthai)
	{
		t_effect.text = trangthai;
		t_effect.enabled = true;
		Invoke("hideEffect", 1);
	}

	void hideEffect()
	{
		t_effect.enabled = false;
	}
}
