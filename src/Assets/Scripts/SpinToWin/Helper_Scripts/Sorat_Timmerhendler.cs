/*
 * Counts a round down on screen. StartTimerAnim clears the old state, sets the displayed count and
 * starts Time_Count once per second. Update separately advances Current_Ammount toward End_Ammount
 * and resets everything once it passes. At 10 or fewer, each tick calls
 * Sorat_Manager.Inst.DISABLE_BUTTON_AFTER_10SEC(false), and check makes spin sound 4 play only
 * once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sorat_Timmerhendler : MonoBehaviour
{
    public static Sorat_Timmerhendler Inst;

    public bool Timer_flag;
    public float Current_Ammount, End_Ammount;
    public float TimerCountEndAmount;
    internal bool check;

    [SerializeField]
    private Text TXT_Timer_Counter;
    void Start()
    {
        Inst = this;
    }


    internal void StartTimerAnim(float startTimer, float endTimer, bool rejoin)
    {

        reset_turn_timer();
        // On rejoin the display starts at startTimer and progress at endTimer - startTimer; for
        // example, start 25 and end 60 show 25 and begin progress at 35 toward 60.
        if (rejoin)
        {
            Current_Ammount = endTimer - startTimer;
            TimerCountEndAmount = startTimer;
        }
        else
        {
            TimerCountEndAmount = endTimer;
            Current_Ammount = startTimer;
        }

        End_Ammount = endTimer;

        Timer_flag = true;
        check = false;
        TXT_Timer_Counter.text = TimerCountEndAmount.ToString();
        InvokeRepeating("Time_Count", 1f, 1f);

    }

    public float speed = 1.0f;
    void Update()
    {
        if (Timer_flag)
        {
            if (Current_Ammount <= End_Ammount)
            {
                Current_Ammount += speed * Time.deltaTime;
            }
            else
            {
                // Once progress passes End_Ammount, this also cancels Time_Count, so the display
                // drops to 0 even if the count was still above zero.
                reset_turn_timer();

            }
        }
    }
    void Time_Count()
    {
        if (TimerCountEndAmount > 0)
        {
            TimerCountEndAmount--;
            TXT_Timer_Counter.text = TimerCountEndAmount.ToString();
            if (TimerCountEndAmount <= 10)
            {
                Sorat_Manager.Inst.DISABLE_BUTTON_AFTER_10SEC(false);
                if (!check)
                {
                    check = true;
                    Sorat_SoundManager.Inst.PlaySFX_SPIN(4);
                }

            }
            // A bet is sent automatically only on the tick that reaches exactly 10, and only when
            // GS.Inst.Print_V is false and GS.Inst.Last_10Sec_Bet is true.
            if (TimerCountEndAmount == 10 && !GS.Inst.Print_V && GS.Inst.Last_10Sec_Bet)
            {
                Sorat_Manager.Inst.BET_SEND();
            }
        }
        else
        {
            TXT_Timer_Counter.text = "0";
            CancelInvoke("Time_Count");
        }
    }
    public void reset_turn_timer()
    {
        CancelInvoke("Time_Count");
        TXT_Timer_Counter.text = "0";
        Timer_flag = false;
        check = false;
        Current_Ammount = 0;
        TimerCountEndAmount = 0;
        End_Ammount = 0;
    }
}
