using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The table of the wheel games (Spin to Win, Fun Target and the four roulettes), after Sorat_Manager: boxes that take chips,
// the round's countdown, the wheel turning to the drawn number, history, win popup; each game names its requests and parts.
public abstract class Wheel_Manager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the table that woke last receives the server events sent to Current.
    /// </summary>
    public static Wheel_Manager Current;

    public int Selected_Bet_Amount;
    public string GameID = "";
    public string X_Value = "0";
    public string Win_wheel_Number = "";
    /// <summary>
    /// CLICK_ACTION opens the board to clicks (see DISABLE_BUTTON_AFTER_10SEC). While Take is true,
    /// clicks are ignored too.
    /// </summary>
    public bool CLICK_ACTION, Play_Plus, Take, BetPlaced;
    public int Last_Total_PlayAmount;
    public double TotalWin_Chips;

    public Text TxtAdminText, TxtGameID, TxtTotalBalance, TxtWinChips, TxtPlayChips, Txt_DROW_TIME, TXT_Timer_Counter, Txt_UserName;
    public Button BTN_CLEAR, BTN_REPET, BTN_DOUBLE, BTN_BET;
    public Toggle Toggle_AC;
    public InputField InputTicket_Text;
    public List<Wheel_Number_Hendler> AllBox_LIST;
    public Sorat_Spinner Spinner;
    public GameObject Info_Screen;
    public GameObject Win_Popup;
    public Text TXT_WON_AMOUNT;

    private int RoundStartTimer, GameMainTimer;
    private string AdminMessage = "";

    protected abstract JSONObject GAME_INFO();
    protected abstract JSONObject PLACE_BET(int betValue, string card);
    protected abstract JSONObject AUTO_ON_OFF(bool ac);
    protected abstract JSONObject REPEAT_BET();
    protected abstract JSONObject CLOSE();
    protected abstract JSONObject CLAIM_TICKET(string ticketID);
    protected abstract void SET_HISTO(JSONObject data);

    protected virtual void PlaySFX(int clip) { }

    protected virtual void OPEN_CONGRATS(string amount)
    {
        TXT_WON_AMOUNT.text = amount;
        GS.Inst.iTwin_Open(Win_Popup);
    }

    protected virtual void CLOSE_CONGRATS()
    {
        GS.Inst.iTwin_Close(Win_Popup, 0.3f);
    }

    protected virtual void Awake()
    {
        Current = this;
        CLICK_ACTION = true;
        Play_Plus = true;
        Txt_UserName.text = "Welcome," + GS.Inst._userData.Name;
    }

    void Start()
    {
        BTN_BET.transform.localScale = GS.Inst.Print_V ? Vector3.one : Vector3.zero;
        SocketHandler.Inst.SendData(GAME_INFO());
        AC(Toggle_AC.isOn);
    }

    void Update()
    {
        // Clicks count only on an open board with the info screen shut, which is its scale x at 0.
        if (!CLICK_ACTION || Take || Info_Screen.transform.localScale.x > 0f)
            return;
        for (int button = 0; button < 2; button++)
        {
            if (!Input.GetMouseButtonDown(button))
                continue;
            // A zero-direction 2D ray hits only the collider under the pointer, so every such
            // collider must carry a Wheel_Number_Hendler.
            RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (hit.collider == null)
                continue;
            PlaySFX(0);
            Wheel_Number_Hendler box = hit.collider.gameObject.GetComponent<Wheel_Number_Hendler>();
            if (button == 0)
                box.ON_CLICK_LEFT_MOUSE_BUTTON();
            else
                box.On_Click_Right_Mouse();
            // Repeat adds the last bet on top of the board, so it is offered only while the board
            // holds no chips.
            BTN_REPET.interactable = Total_On_Board() == 0;
        }
    }

    int Total_On_Board()
    {
        int total = 0;
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            // An empty box text means no chips. Any other text must parse as a whole number.
            if (AllBox_LIST[i].Txt_MyBet.text != "")
                total += int.Parse(AllBox_LIST[i].Txt_MyBet.text);
        }
        return total;
    }

    public void AC(bool ac)
    {
        SocketHandler.Inst.SendData(AUTO_ON_OFF(Toggle_AC.isOn));
    }

    public void JOIN_OLD_GAME(JSONObject data)
    {
        PreeLoader.Inst.Stop_Loader();
        GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Win_wheel_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GS.Inst._userData.TotalChips = double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        // A rejoin with a bet already on the server counts as placed, so the 10 s auto-send does
        // not send it twice.
        BetPlaced = double.Parse(data.GetField("user_total_bet").ToString().Trim(Casino_Config.Inst.trim_char_arry)) > 0;
        TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        SET_HISTO(data);
        Board_TEXT_DATA_SET();
        string gameState = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        int timer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        if (gameState == "game_timer_start")
        {
            START_TIMER(timer);
            // The board reopens only with more than 10 s left and nothing bet, matching where
            // Time_Count closes it.
            DISABLE_BUTTON_AFTER_10SEC(timer > 10 && !BetPlaced);
        }
        else
        {
            DISABLE_BUTTON_AFTER_10SEC(false);
        }
    }

    public void Board_TEXT_DATA_SET()
    {
        TxtGameID.text = "GAME ID : " + GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
        TxtWinChips.text = "WIN : ₹ " + TotalWin_Chips;
    }

    public void START_NEW_ROUND(JSONObject data)
    {
        // Stopping first keeps a repeated message from running two countdowns at once.
        STOP_ROUND_TIMER();
        RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        // Invoked by method name, so renaming start_roundtimer silently stops the countdown. The
        // first tick comes after 1 s.
        InvokeRepeating("start_roundtimer", 1f, 1f);
    }

    private void start_roundtimer()
    {
        RoundStartTimer--;
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        if (RoundStartTimer <= 0)
        {
            STOP_ROUND_TIMER();
            TxtAdminText.text = "Place your chips";
        }
    }

    private void STOP_ROUND_TIMER()
    {
        TxtAdminText.text = "";
        RoundStartTimer = 0;
        CancelInvoke("start_roundtimer");
    }

    /// <summary>
    /// A new betting round clears the win, the chips and BetPlaced before the board opens.
    /// </summary>
    public void START_MAIN_TIMER(JSONObject data)
    {
        STOP_ROUND_TIMER();
        CLOSE_CONGRATS();
        BetPlaced = false;
        TotalWin_Chips = 0;
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_Reset();
        }
        TxtPlayChips.text = "0";
        Board_TEXT_DATA_SET();
        START_TIMER(int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry)));
        DISABLE_BUTTON_AFTER_10SEC(true);
    }

    void START_TIMER(int seconds)
    {
        GameMainTimer = seconds;
        TXT_Timer_Counter.text = GameMainTimer.ToString();
        // Cancelling first keeps a rejoin or a new round from ticking twice a second.
        CancelInvoke("Time_Count");
        InvokeRepeating("Time_Count", 1f, 1f);
    }

    // The betting countdown: the board closes at 10 s left, when the board's bet is sent unless tickets are printed or it is placed already.
    private void Time_Count()
    {
        GameMainTimer--;
        TXT_Timer_Counter.text = System.Math.Max(GameMainTimer, 0).ToString();
        // This uses equality, so the auto-send happens only at the tick that reaches exactly 10.
        // From 15 s that is the fifth tick.
        if (GameMainTimer == 10 && !GS.Inst.Print_V && GS.Inst.Last_10Sec_Bet && !BetPlaced)
            BET_SEND();
        if (GameMainTimer <= 10)
            DISABLE_BUTTON_AFTER_10SEC(false);
        if (GameMainTimer <= 0)
            CancelInvoke("Time_Count");
    }

    public void START_SPIN(JSONObject data)
    {
        // The board stays closed from the spin until START_MAIN_TIMER reopens it.
        DISABLE_BUTTON_AFTER_10SEC(false);
        PlaySFX(1);
        Win_wheel_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        X_Value = data.GetField("reward").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        for (int i = 0; i < Spinner.Sorat_List.Count; i++)
        {
            Spinner.Sorat_List[i].GetComponent<Animator>().enabled = false;
        }
        Spinner.Start_Spin(Win_wheel_Number);
    }

    public virtual void WINNING_SCREEN(JSONObject data)
    {
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        SET_HISTO(data);
    }

    public void CONGO_WINNING(JSONObject data)
    {
        PlaySFX(2);
        TotalWin_Chips = double.Parse(data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TxtWinChips.text = "WIN : ₹ " + TotalWin_Chips;
        OPEN_CONGRATS(TotalWin_Chips.ToString());
    }

    public void CLICK_CLEAR()
    {
        PlaySFX(0);
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_Reset();
        }
        TxtPlayChips.text = "0";
        // The board is empty after a clear, so Repeat is offered again.
        BTN_REPET.interactable = true;
    }

    public void CLICK_DOUBLE()
    {
        PlaySFX(0);
        // Doubling costs each box's own stake again, so the balance must cover the whole board.
        // With 200 on the board, it needs at least 200.
        if (float.Parse(TxtTotalBalance.text) >= Total_On_Board())
        {
            for (int i = 0; i < AllBox_LIST.Count; i++)
            {
                AllBox_LIST[i].IM_DOUBLE();
            }
        }
        else
        {
            CommenMSG.Inst.MSG("ERROR", "Insufficient balance please top up your wallet.!");
        }
    }

    // Places the last round's bet again, on the server; the boxes show it, and the board is closed as after BET_SEND.
    public void CLICK_REPET()
    {
        PlaySFX(0);
        // One request repeats the bet on the server. The boxes then show it locally.
        SocketHandler.Inst.SendData(REPEAT_BET());
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].REPET_LAST_BET_Start();
        }
        BetPlaced = true;
        Play_Plus = false;
        DISABLE_BUTTON_AFTER_10SEC(false);
    }

    // Sends a bet for each box that holds chips.
    public void BET_SEND()
    {
        PlaySFX(0);
        // With an empty board nothing is sent, and the board stays open with BetPlaced unchanged.
        if (Total_On_Board() == 0)
            return;
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            Wheel_Number_Hendler box = AllBox_LIST[i];
            // Every box records its stake, empty ones included, so a later repeat leaves those
            // boxes empty.
            box.My_Last_BetValue = box.Txt_MyBet.text;
            if (box.Txt_MyBet.text != "")
            {
                // The box's GameObject name is sent as the card, so box names must match the
                // server's card names.
                JSONObject bet = PLACE_BET(int.Parse(box.Txt_MyBet.text), box.name);
                bet.AddField("_id", GS.Inst._userData.Id);
                bet.AddField("AC", Toggle_AC.isOn);
                SocketHandler.Inst.SendData(bet);
            }
        }
        BetPlaced = true;
        Play_Plus = false;
        DISABLE_BUTTON_AFTER_10SEC(false);
    }

    public void TICKET_CLAIM()
    {
        // Ticket ids of 3 characters or fewer are not sent.
        if (InputTicket_Text.text.Length > 3)
        {
            PreeLoader.Inst.Show();
            SocketHandler.Inst.SendData(CLAIM_TICKET(InputTicket_Text.text));
        }
    }

    /// <summary>
    /// true opens the board and its buttons, false closes them. It also sets CLICK_ACTION, which
    /// gates board clicks in Update.
    /// </summary>
    internal void DISABLE_BUTTON_AFTER_10SEC(bool Enable_Disable)
    {
        CLICK_ACTION = Enable_Disable;
        BTN_CLEAR.interactable = Enable_Disable;
        BTN_REPET.interactable = Enable_Disable;
        BTN_DOUBLE.interactable = Enable_Disable;
        BTN_BET.interactable = Enable_Disable;
    }

    public void CLOSE_GAME()
    {
        PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(CLOSE());
    }
}
