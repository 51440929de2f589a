using UnityEngine;
using UnityEngine.UI;

public class UB_TimerHendler : MonoBehaviour
{
    public static UB_TimerHendler Inst;

    internal void StartTimerAnim(float startTimer, float endTimer, bool rejoin) { }

    void Start()
    {
        Inst = this;
    }
}
