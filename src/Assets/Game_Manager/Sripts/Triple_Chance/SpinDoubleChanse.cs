/*
 * Spins the wheel in Spin_Rect to land on a given digit, then reveals this wheel's part of the
 * winning card. SPIN_PRESS stores the digit. AutomaticStartSpinner maps the digit to a slot for
 * this wheel's colour, builds a target angle from that slot plus a number of full turns, and
 * starts the SpinTheWheel coroutine. The coroutine eases the rotation along an animation curve and
 * then writes one dash-separated part of DoubleChanceHendler.WinCard into a Blue_Win_List box.
 * SPIN_COLOR must be "Deep", "Red" or "Green"; any other value gives slot 0, angle 0 and time 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SpinDoubleChanse : MonoBehaviour
{
    public static SpinDoubleChanse Inst;
    public List<AnimationCurve> animationCurves;
    public RectTransform Spin_Rect;
    private bool spinning;
    /// <summary>
    /// Set to 36 in Start, which makes 360 / 36 = 10 slots, one for each digit 0–9.
    /// </summary>
    private float anglePerItem;
    /// <summary>
    /// randomTime holds the number of full turns and itemNumber holds the target slot.
    /// </summary>
    int randomTime, itemNumber, SpinIndex;
    public List<Text> SpinValueList;
    public string SPIN_COLOR;

    int winDigit;
    void Start()
    {
        Inst = this;
        spinning = false; anglePerItem = 36;
    }
    public void SPIN_PRESS(int Index)
    {
        // The digit is stored first because GetIndex, called inside AutomaticStartSpinner, reads
        // it.
        winDigit = Index;
        AutomaticStartSpinner();
    }

    /// <summary>
    /// Returns the wheel slot for winDigit on this colour's wheel, or 0 when the colour is not
    /// recognised.
    /// </summary>
    private int GetIndex()
    {
        int index = 0;
        if (SPIN_COLOR.Equals("Deep"))
        {
            index = Get_Actual_SpinValue("Deep", winDigit);
        }
        if (SPIN_COLOR.Equals("Red"))
        {
            index = Get_Actual_SpinValue("Red", winDigit);
        }
        if (SPIN_COLOR.Equals("Green"))
        {
            index = Get_Actual_SpinValue("Green", winDigit);
        }
        return index;
    }

    private float GetMAXANGLE()
    {
        float maxAngle = 0f;
        if (SPIN_COLOR.Equals("Deep"))
        {
            // Target angle is 360 × full turns + slot × 36, e.g. 3 turns and slot 9 give 1080 +
            // 324 = 1404 degrees. The Red wheel uses negative turns, giving −1080 + 324 = −756, so
            // it spins the other way.
            maxAngle = (360) * randomTime + ((itemNumber) * anglePerItem);
        }
        if (SPIN_COLOR.Equals("Red"))
        {
            maxAngle = (360) * (-randomTime) + ((itemNumber) * anglePerItem);
        }
        if (SPIN_COLOR.Equals("Green"))
        {
            maxAngle = (360) * (randomTime) + ((itemNumber) * anglePerItem);
        }
        return maxAngle;
    }

    /// <summary>
    /// Each colour has its own speed factor (17, 22 or 26). The factor scales the coroutine's
    /// duration and its step rate equally, so it does not change the length of the spin.
    /// </summary>
    private float GetTime()
    {
        float time = 0f;
        if (SPIN_COLOR.Equals("Deep"))
        {
            time = 17f;
        }
        if (SPIN_COLOR.Equals("Red"))
        {
            time = 22;
        }
        if (SPIN_COLOR.Equals("Green"))
        {
            time = 26;
        }
        return time;
    }
    public void AutomaticStartSpinner()
    {
        // The wheel makes two fewer full turns than GameSpinTimer, e.g. a timer of 12 gives 10
        // turns.
        randomTime = DoubleChanceHendler.Inst.GameSpinTimer - 2;
        itemNumber = GetIndex();
        float maxAngle = GetMAXANGLE();
        // With Deep and 10 turns the duration is 170. The coroutine adds 17 per second, so the
        // spin lasts about 10 seconds, the same as the number of turns.
        StartCoroutine(SpinTheWheel(GetTime() * randomTime, maxAngle));
    }
    private IEnumerator SpinTheWheel(float time, float maxAngle)
    {
        spinning = true;
        float timer = 0.0f;
        // Subtracting the current z angle makes the final rotation land at maxAngle whatever angle
        // the wheel starts from.
        float startAngle = Spin_Rect.eulerAngles.z; maxAngle = maxAngle - startAngle;
        // The second curve is always used, so animationCurves needs at least two entries.
        int animationCurveNumber = 1;
        while (timer < time)
        {
            // The curve is sampled at the elapsed fraction, from 0 to 1, and its shape sets the
            // easing.
            float angle = maxAngle * animationCurves[animationCurveNumber].Evaluate(timer / time);
            Spin_Rect.eulerAngles = new Vector3(0.0f, 0.0f, angle + startAngle);
            timer += Time.deltaTime * GetTime(); // GetTime() a second: the wheel stops as its countdown ends
            yield return 0;
        }
        // The last frame can stop short of the target, so the rotation is snapped to the exact
        // final angle.
        Spin_Rect.eulerAngles = new Vector3(0.0f, 0.0f, maxAngle + startAngle);
        spinning = false;
        // WinCard needs at least three dash-separated parts: Deep shows part 0, Red part 1 and
        // Green part 2.
        string[] split = DoubleChanceHendler.Inst.WinCard.Split('-');
        if (SPIN_COLOR.Equals("Red"))
        {
            DoubleChanceHendler.Inst.Blue_Win_List[1].transform.localScale = Vector3.one;
            DoubleChanceHendler.Inst.Blue_Win_List[1].transform.GetChild(0).GetComponent<Text>().text = split[1];
            Tripple_Soundmanagere.Inst.StopSFX();
            if (!DoubleChanceHendler.Inst.Take)
            {
                // Called by name after two seconds and skipped when Take is set, so renaming
                // SHOW_VAL breaks it silently.
                Invoke("SHOW_VAL", 2);
            }
        }
        else if (SPIN_COLOR.Equals("Deep"))
        {
            DoubleChanceHendler.Inst.Blue_Win_List[0].transform.localScale = Vector3.one;
            DoubleChanceHendler.Inst.Blue_Win_List[0].transform.GetChild(0).GetComponent<Text>().text = split[0];
        }
        else if (SPIN_COLOR.Equals("Green"))
        {
            DoubleChanceHendler.Inst.Blue_Win_List[2].transform.localScale = Vector3.one;
            DoubleChanceHendler.Inst.Blue_Win_List[2].transform.GetChild(0).GetComponent<Text>().text = split[2];
        }
    }
    /// <summary>
    /// Hides the two spin animations before SHOW_SPINED_VALUE runs, then shows Diamond_Anim and
    /// turns on its first child.
    /// </summary>
    void SHOW_VAL()
    {
        DoubleChanceHendler.Inst.XANIM.SetActive(false);
        DoubleChanceHendler.Inst.BALLANIM.SetActive(false);
        DoubleChanceHendler.Inst.SHOW_SPINED_VALUE();
        DoubleChanceHendler.Inst.Diamond_Anim.transform.localScale = Vector3.one;
        DoubleChanceHendler.Inst.Diamond_Anim.transform.GetChild(0).gameObject.SetActive(true);
    }
    /// <summary>
    /// Fixed lookup from digit to wheel slot, one table per colour, each a different ordering of
    /// 0–9. For example, Deep digit 2 gives slot 7, which is 252 degrees past the full turns. A
    /// digit outside 0–9 gives slot 0.
    /// </summary>
    private int Get_Actual_SpinValue(string spinColor, int index)
    {
        int Selected_Spin_Value = 0;

        switch (spinColor)
        {
            case "Deep":
                switch (index)
                {
                    case 0:
                        Selected_Spin_Value = 1;
                        break;
                    case 1:
                        Selected_Spin_Value = 9;
                        break;
                    case 2:
                        Selected_Spin_Value = 7;
                        break;
                    case 3:
                        Selected_Spin_Value = 5;
                        break;
                    case 4:
                        Selected_Spin_Value = 3;
                        break;
                    case 5:
                        Selected_Spin_Value = 0;
                        break;
                    case 6:
                        Selected_Spin_Value = 2;
                        break;
                    case 7:
                        Selected_Spin_Value = 4;
                        break;
                    case 8:
                        Selected_Spin_Value = 6;
                        break;
                    case 9:
                        Selected_Spin_Value = 8;
                        break;
                }
                break;
            case "Red":
                switch (index)
                {
                    case 0:
                        Selected_Spin_Value = 3;
                        break;
                    case 1:
                        Selected_Spin_Value = 1;
                        break;
                    case 2:
                        Selected_Spin_Value = 9;
                        break;
                    case 3:
                        Selected_Spin_Value = 7;
                        break;
                    case 4:
                        Selected_Spin_Value = 5;
                        break;
                    case 5:
                        Selected_Spin_Value = 2;
                        break;
                    case 6:
                        Selected_Spin_Value = 4;
                        break;
                    case 7:
                        Selected_Spin_Value = 6;
                        break;
                    case 8:
                        Selected_Spin_Value = 8;
                        break;
                    case 9:
                        Selected_Spin_Value = 0;
                        break;
                }
                break;
            case "Green":
                switch (index)
                {
                    case 0:
                        Selected_Spin_Value = 8;
                        break;
                    case 1:
                        Selected_Spin_Value = 6;
                        break;
                    case 2:
                        Selected_Spin_Value = 4;
                        break;
                    case 3:
                        Selected_Spin_Value = 2;
                        break;
                    case 4:
                        Selected_Spin_Value = 0;
                        break;
                    case 5:
                        Selected_Spin_Value = 7;
                        break;
                    case 6:
                        Selected_Spin_Value = 9;
                        break;
                    case 7:
                        Selected_Spin_Value = 1;
                        break;
                    case 8:
                        Selected_Spin_Value = 3;
                        break;
                    case 9:
                        Selected_Spin_Value = 5;
                        break;
                }
                break;
        }
        return Selected_Spin_Value;
    }
}
