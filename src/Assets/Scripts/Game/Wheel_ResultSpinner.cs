using UnityEngine;
using UnityEngine.UI;

// The roulettes' result wheel: the ball lands on the drawn number, shown on the wheel.
public class Wheel_ResultSpinner : MonoBehaviour
{
    public Text TxtResult_Number;

    public void ResultBallSwap(string number)
    {
        TxtResult_Number.text = number;
    }
}
