/*
 * Counts a round's remaining seconds down on TXT_Timer_Counter, once per second and padded to two
 * digits. StartTimerAnim resets the counter, picks the starting count and schedules Time_Count. At
 * 10 seconds or fewer, each tick disables the buttons and turns the text red, and the first such
 * tick plays a sound. At exactly 10 a bet may be sent, and at 0 the counter shows "00" and stops.
 */
using UnityEngine;
using UnityEngine.UI;

public class Triple_Timer_Henlder : MonoBehaviour
{
    public static Triple_Timer_Henlder Inst;
    public float Current_Ammount;
    public float End_Ammount, TimerCountEndAmount;
    [SerializeField] private Text TXT_Timer_Counter;
    internal bool check;
    void Start()
    {
        Inst = this;
    }

    internal void StartTimerAnim(float startTimer, float endTimer,bool rejoin)
    {
        reset_turn_timer();
        // When rejoining, the count starts from startTimer; otherwise it starts from endTimer.
        if (rejoin)
        {
            Current_Ammount = endTimer- startTimer;
            TimerCountEndAmount = startTimer;
        }
        else
        {
            TimerCountEndAmount = endTimer;
            Current_Ammount = startTimer;
        }
        check = false;
        End_Ammount = endTimer;
        // Counts below 10 get a leading zero, e.g. 7 shows as "07" while 12 shows as "12".
        if (TimerCountEndAmount >= 10)
        {
            TXT_Timer_Counter.text = TimerCountEndAmount.ToString();
        }
        else
        {
            TXT_Timer_Counter.text = "0" + TimerCountEndAmount.ToString();
        }
        // The first tick comes one second after starting, so the initial value stays on screen for
        // a full second.
        InvokeRepeating("Time_Count", 1, 1f);
    }

    void Time_Count()
    {
        if (TimerCountEndAmount>0)
        {
            TimerCountEndAmount--;
            if (TimerCountEndAmount >= 10)
            {
                TXT_Timer_Counter.text = TimerCountEndAmount.ToString();
            }
            else
            {
                TXT_Timer_Counter.text = "0" + TimerCountEndAmount.ToString();
            }
            if (TimerCountEndAmount <= 10)
            {
                // This runs on every tick at or below 10, not just once.
                DoubleChanceHendler.Inst.DISABLE_BUTTON_AFTER_10SEC(false);
            }
            if (TimerCountEndAmount <= 10)
            {
                TXT_Timer_Counter.color = Color.red;
                // check limits the sound to one play per countdown, and StartTimerAnim clears it.
                if (!check)
                {
                    check = true;
                    Tripple_Soundmanagere.Inst.PlaySFX_SPIN(4);
                }
            }
            // A bet is sent automatically only at exactly 10 seconds, and only when GS has Print_V
            // off and Last_10Sec_Bet on.
            if (TimerCountEndAmount == 10 && !GS.Inst.Print_V && GS.Inst.Last_10Sec_Bet)
            {
                DoubleChanceHendler.Inst.BET_SEND();
                return;
            }
        }
        else
        {
            TXT_Timer_Counter.text = "00";
            CancelInvoke("Time_Count");
        }
    }

    public void reset_turn_timer()
    {
        TXT_Timer_Counter.color = Color.yellow;
        // Any earlier schedule is cancelled so two repeating counters never run at the same time.
        CancelInvoke("Time_Count");
        TXT_Timer_Counter.text = "00";
        Current_Ammount = 0;
        check = false;
        TimerCountEndAmount = 0;
        End_Ammount = 0f;
    }
}
