/*
 * Turns a wheel of twelve equal slots so that it stops on a slot matching a given card. SPIN_PRESS
 * stores the winning rank and suit. AutomaticStartSpinner then picks a random slot from that
 * card's list, computes whole turns plus the slot's angle, and starts SpinTheWheel, which eases
 * the rotation along the first animation curve. SPIN_TYPE chooses whether the wheel follows the
 * rank ("digit") or the suit ("icon"); only the icon wheel reports the result to Lucky12_Manager
 * when it stops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class LuckySpin12Card : MonoBehaviour {

	public static LuckySpin12Card Inst;

	public List<AnimationCurve> animationCurves; 
	public RectTransform Spin_Rect;

	private bool spinning;

	private float anglePerItem;

	private int randomTime;

	private int itemNumber;

	private int SpinIndex;

	public List<int> K_Digit;
	public List<int> Q_Digit;
	public List<int> J_Digit;
	public List<int> F_icon;
	public List<int> L_icon;
	public List<int> B_icon;
	public List<int> S_icon;
	public string SPIN_TYPE;

	private string MyCardWinName;
	private string MyCardWinType;

	void Start () 
	{
		Inst = this;
		spinning = false;
		// 360 over 12 slots gives 30 degrees per slot.
		anglePerItem = 360/12;
	}

	public void SPIN_PRESS(string winCardName, string WinCardType, int timer)
	{
		MyCardWinName = winCardName;
		MyCardWinType = WinCardType;
		AutomaticStartSpinner (timer);
	}

	private int GetIndex()
	{
		int spnval = 0; 
		if (SPIN_TYPE.Equals ("digit")) {
			spnval = Get_Actual_SpinValue (SPIN_TYPE, MyCardWinName);
		} else if (SPIN_TYPE.Equals ("icon")) {
			spnval = Get_Actual_SpinValue (SPIN_TYPE, MyCardWinType);
		}
		return spnval;
	}

	private float GetMAXANGLE()
	{
		float MAXANGLE = 0;
		if (SPIN_TYPE.Equals ("digit")) {
			// The digit and icon wheels turn in opposite directions: time 5 and slot 4 give
			// 1800+120 = 1920 for digit and −1800+120 = −1680 for icon.
			MAXANGLE = (360 * randomTime) + (itemNumber * anglePerItem);
		} else if (SPIN_TYPE.Equals ("icon")) {
			MAXANGLE = (360 * (-randomTime)) + (itemNumber * anglePerItem);
		}
		return MAXANGLE;
	}

	private float GetTime()
	{
		float gettime = 0;
		if (SPIN_TYPE.Equals ("digit")) {
			gettime = 15f;
		} else if (SPIN_TYPE.Equals ("icon")) {
			gettime = 20f;
		}
		return gettime;
	}

	public void AutomaticStartSpinner(int time)
	{
		randomTime = time;
		itemNumber = GetIndex ();
		float MAXANGLE = GetMAXANGLE ();
		// With a time of 0, the coroutine skips its loop and jumps straight to the final angle.
		StartCoroutine(SpinTheWheel(GetTime() * randomTime, MAXANGLE));
	}

	IEnumerator SpinTheWheel(float time, float maxAngle)
	{
		spinning = true;

		float timer = 0f;

		float startAngle = Spin_Rect.eulerAngles.z;
		// The target becomes a change from the current angle, so a repeated spin still ends on the
		// slot's absolute angle.
		maxAngle = maxAngle - startAngle;

		int animationCurveNumber = 0;

		while (timer < time) 
		{
			//to calculate rotation
			float angle = maxAngle * animationCurves [animationCurveNumber].Evaluate (timer / time);
			Spin_Rect.eulerAngles = new Vector3 (0f, 0f, angle + startAngle);
			timer += Time.deltaTime * GetTime(); // GetTime() a second: the wheel stops as its countdown ends
			yield return 0;
		}
		Spin_Rect.eulerAngles = new Vector3 (0f, 0f, maxAngle + startAngle);
		spinning = false;
		if (SPIN_TYPE.Equals ("icon")) {
			Lucky12_SoundManager.Inst.StopSFX ();
			Lucky12_Manager.Inst.XANIM.SetActive (false);
			SHOW_VAL ();
		}
	}

	private void SHOW_VAL()
	{
		Lucky12_Manager.Inst.SHOW_SPINED_VALUE ();
	}

	private int Get_Actual_SpinValue(string spintype, string digitORicon)
	{
		int actualval = 0;
		switch (spintype) {
		case "digit":
			// An unlisted rank or suit, or a SPIN_TYPE other than digit or icon, gives slot 0;
			// suit "C" draws from S_icon.
			switch (digitORicon) {
			case "K":
				actualval = K_Digit [UnityEngine.Random.Range (0, K_Digit.Count)];
				break;
			case "Q":
				actualval = Q_Digit [UnityEngine.Random.Range (0, Q_Digit.Count)];
				break;
			case "J":
				actualval = J_Digit [UnityEngine.Random.Range (0, J_Digit.Count)];
				break;
			}
			break;
		case "icon":
			switch (digitORicon) 
			{
			case "F":
				actualval = F_icon [UnityEngine.Random.Range (0, F_icon.Count)];
				break;
			case "L":
				actualval = L_icon [UnityEngine.Random.Range (0, L_icon.Count)];
				break;
			case "B":
				actualval = B_icon [UnityEngine.Random.Range (0, B_icon.Count)];
				break;
			case "C":
				actualval = S_icon [UnityEngine.Random.Range (0, S_icon.Count)];
				break;
			}
			break;
		}

		return actualval;
	}
}
