using UnityEngine;

// The role shared by the roulettes' result wheels.
public class Wheel_ResultSpinner : MonoBehaviour
{
    public void ResultBallSwap(string number)
    {
    }
}
