/*
 * Runs the betting countdown. StartTimerAnim sets the numbers, Update grows a fill bar every
 * frame, and Time_Count, invoked once a second, lowers the shown seconds and calls back into
 * Lucky16_Manager near the end. reset_turn_timer clears both parts and runs at every start, so a
 * new timer never runs beside an old one.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lucky16_TimerHendler : MonoBehaviour
{
    public static Lucky16_TimerHendler Inst;

    [SerializeField] Text TXT_Timer_Counter;
    [SerializeField] Image FillerIMG;

    public bool Timer_flag = false;
    public float Current_Ammount = 0.0f;

    public float speed = 1.0f;
    public float End_Ammount = 0;
    public float TimerCountEndAmount = 0;

    internal bool check;

    // Use this for initialization
    void Start()
    {
        Inst = this;
    }

    /// <summary>
    /// In rejoin mode the bar starts at endTimer - startTimer and the count at startTimer; for
    /// example, (30, 90) gives a bar at 60 of 90 and a count of 30. Otherwise the bar starts at
    /// startTimer and the count starts at endTimer.
    /// </summary>
    internal void StartTimerAnim(float startTimer, float endTimer,bool rejoin)
    {
        reset_turn_timer();
        if(rejoin)
        {
            Current_Ammount = (endTimer - startTimer) ;
            TimerCountEndAmount = startTimer;

            FillerIMG.fillAmount = startTimer / endTimer;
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

        InvokeRepeating("Time_Count", 1, 1);



    }

    // Update is called once per frame
    void Update()
    {
        if (Timer_flag)
        {
            if (Current_Ammount <= End_Ammount)
            {
                Current_Ammount += speed * Time.deltaTime;
                FillerIMG.fillAmount = Current_Ammount / End_Ammount;
                if (FillerIMG.fillAmount >= 1 && !check)
                {
                    Lucky16_Manager.Inst.PLAY_LEBLE_HIDE(true);
                    check = true;
                }
            }
            else
            {
                reset_turn_timer();
            }
        }
    }

    /// <summary>
    /// At 11 seconds left an automatic BET_SEND can fire, depending on GS flags, one tick before
    /// the board locks at 10; reaching 0 stops the ticks.
    /// </summary>
    void Time_Count()
    {
        if (TimerCountEndAmount > 0)
        {
            TimerCountEndAmount--;
            TXT_Timer_Counter.text = TimerCountEndAmount.ToString();

            if (TimerCountEndAmount == 10)
            {
                Lucky16_SoundManager.Inst.PlaySFX_SPIN(4);
                Lucky16_Manager.Inst.DISABLE_BUTTON_AFTER_10SEC(false);

            }

            if (TimerCountEndAmount == 11)
            {
                if (!GS.Inst.Print_V && GS.Inst.Last_10Sec_Bet)
                {
                    Lucky16_Manager.Inst.BET_SEND();
                }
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
        FillerIMG.fillAmount = 0.0f;
        Current_Ammount = 0.0f;
        TimerCountEndAmount = 0.0f;
        End_Ammount = 0;
    }
}
