/*
 * Drives the client side of a 16-card betting round. Server messages arrive through JOIN_OLD_GAME,
 * START_NEW_ROUND, START_MAIN_TIMER, START_SPIN, WINNING_SCREEN and CONGO_WINNING, and each one
 * updates the board, the timer and the two spinners. While CLICK_ACTION is true, Update turns
 * mouse clicks on boxes into bet changes, and DISABLE_BUTTON_AFTER_10SEC toggles that flag
 * together with the action buttons. BET_SEND sends the bets from the non-Row/Column boxes over the
 * socket and stores box indices and amounts in PlayerPrefs, which a rejoin reads back for the
 * Repeat button. Each win card string is split into a type letter and a face name, and these pick
 * sprites and spinner angles.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Lucky16_Manager : MonoBehaviour
{
    /// <summary>
    /// Awake sets this with no duplicate check, so other scripts reach the manager that woke most
    /// recently.
    /// </summary>
    public static Lucky16_Manager Inst;
    public int Selected_Bet_Amount = 0;

    /// <summary>
    /// Seconds left in the betting window, as last reported by the server.
    /// </summary>
    internal int GameMainTimer = 0;
    /// <summary>
    /// Spin duration from the server, passed unchanged to both spinners.
    /// </summary>
    internal int GameSpinTimer = 0;

    internal int RoundStartTimer = 0;
    /// <summary>
    /// Server card text of the form "&lt;type&gt;-&lt;number&gt;", for example "k-13", which the
    /// parsing below turns into WinCardType "B" and WinCardName "K".
    /// </summary>
    internal string WinCard = "";

    /// <summary>
    /// Reward text from the spin message, used as a sprite name under Resources "XValues/".
    /// </summary>
    public string X_Value = "0";

    internal string WinCardName = "";
    internal string WinCardType = "";


    [SerializeField] private LuckySpin16Card Spinner_CardName;
    [SerializeField] private LuckySpin16Card Spinner_CardType;

    [SerializeField] private Lucky16_TimerHendler TimerHendler;
    [SerializeField] private List<AKQJ_Number_Henlder> AllBox_LIST;

    [SerializeField] List<GameObject> Play_leble_List;
    [SerializeField] GameObject SpinX_Value_OBJ;

    public Text TxtAdminText;
    [SerializeField] private Toggle Toggle_AC;

    [SerializeField] private Image CenterWinCardName;
    [SerializeField] private Image CenterWinType;

    [SerializeField] public Text TxtGameID;
    [SerializeField] public Text TxtTotalBalance;
    [SerializeField] public Text TxtWinChips;
    [SerializeField] public Text TxtPlayChips;
    [SerializeField] public Text Txt_DROW_TIME;

    [SerializeField] private InputField InputTicket_Text;


    /// <summary>
    /// Awake and JOIN_OLD_GAME both set this to true, and Start passes it to the game-info request.
    /// </summary>
    public bool GameType_isBET = true;
    /// <summary>
    /// When false, Update ignores every mouse click on the board; only DISABLE_BUTTON_AFTER_10SEC
    /// changes it in this class.
    /// </summary>
    public bool CLICK_ACTION = false;

    public Button BTN_INFO;
    public Button BTN_CLEAR;
    public Button BTN_REPET;
    public Button BTN_DOUBLE;
    public Button BTN_BET;

    /// <summary>
    /// Boxes that held a bet at the last BET_SEND, or boxes rebuilt from PlayerPrefs on rejoin;
    /// CLICK_REPET replays each one.
    /// </summary>
    [SerializeField] List<AKQJ_Number_Henlder> Last_BETBOX_LIST; //For Repeat


    public double TotalWin_Chips = 0;
    public double TotalPlay_Chips = 0;

    [Header("---------MININUM MAXIMUM----------")]
    [SerializeField] private Text TxtMin_IN;
    [SerializeField] private Text TxtMin_OUT;
    [SerializeField] private Text TxtMax_IN;
    [SerializeField] private Text TxtMax_OUT;

    public GameObject XANIM;
    [SerializeField] GameObject Spinner_Name_Circle;
    [SerializeField] GameObject Spinner_Type_Circle;

    public bool Play_Plus = false;

    /// <summary>
    /// Set once a bet has been sent this round with Print_V off, or on rejoin with a nonzero
    /// user_total_bet; START_MAIN_TIMER clears it.
    /// </summary>
    public bool BetPlaced= false;

    public Text Txt_UserName;

    public int Last_Total_PlayAmount = 0;

    /// <summary>
    /// GS.Inst and its user data must exist before this runs, because the welcome text reads the
    /// name. The repeat boxes are blanked so that no amounts from the serialized list show at load.
    /// </summary>
    private void Awake()
    {
        Inst = this;
        GameType_isBET = true;
        CLICK_ACTION = false;
        BetPlaced = false;
        Play_Plus = true;
        RoundStartTimer = 0;
        GameMainTimer = 0;
        GameSpinTimer = 0;

        WinCard = "";
        GameID = "";

        X_Value = "0";

        Txt_UserName.text = "Welcome," + GS.Inst._userData.Name;
        for (int k = 0; k < Last_BETBOX_LIST.Count; k++)
        {
            Last_BETBOX_LIST[k].Txt_MyBet.text = "";
            Last_BETBOX_LIST[k].My_Last_BetValue = "";
        }
    }

    /// <summary>
    /// The Print_V check runs second, so it alone decides the final scale of the bet button,
    /// whatever GameType_isBET holds.
    /// </summary>
    void Start()
    {
        if (GameType_isBET)
        {
            BTN_BET.gameObject.transform.localScale = Vector3.one;
        }
        else
        {
            BTN_BET.gameObject.transform.localScale = Vector3.zero;
        }

        if (GS.Inst.Print_V)
        {
            BTN_BET.gameObject.transform.localScale = Vector3.one;
        }
        else
        {
            BTN_BET.gameObject.transform.localScale = Vector3.zero;
        }

        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_GAME_INFO(GameType_isBET));

        // Reports the current AC toggle state to the server once at startup.
        AC(Toggle_AC.isOn);
    }

    public JSONObject Last_BetSelected_List = new JSONObject();
    /// <summary>
    /// Clicks count only while CLICK_ACTION is true and the game-info panel has zero x scale. A
    /// zero-direction ray at the world point under the cursor hits only a collider at that point.
    /// </summary>
    private void Update()
    {

        if (CLICK_ACTION)
        {
            if (Lucky16_GameInfo_Manager.Inst.transform.localScale.x <= 0)
            {
                if (Input.GetMouseButtonDown(0))
                {

                    Vector2 clickPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    RaycastHit2D hit = Physics2D.Raycast(clickPos, Vector2.zero);
                    if (hit.collider != null)
                    {
                        Lucky16_SoundManager.Inst.PlaySFX(0);
                        TxtWinChips.text = "WIN : ₹0";
                        // Every collider that can be hit must carry an AKQJ_Number_Henlder. A left
                        // click on a box turns Repeat off until CLICK_CLEAR or BET_SEND turns it
                        // back on.
                        hit.collider.gameObject.GetComponent<AKQJ_Number_Henlder>().ON_CLICK_LEFT_MOUSE_BUTTON();

                        if (BTN_REPET.interactable)
                            BTN_REPET.interactable = false;
                    }
                }

                if (Input.GetMouseButtonDown(1))
                {
                    // Box_Blank starts true, and after the right-click handler runs, any
                    // non-Row/Column box still showing a bet sets it false. For example, if the
                    // only bet box showed "10" and the right click empties it, Box_Blank stays
                    // true and Repeat is enabled again.
                    Box_Blank = true;
                    Vector2 clickPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    RaycastHit2D hit = Physics2D.Raycast(clickPos, Vector2.zero);
                    if (hit.collider != null)
                    {
                        Lucky16_SoundManager.Inst.PlaySFX(0);
                        hit.collider.gameObject.GetComponent<AKQJ_Number_Henlder>().ON_CLICK_RIGHT_MOUSE_BUTTON();

                        for (int k = 0; k < AllBox_LIST.Count; k++)
                        {
                            if (AllBox_LIST[k].BoxType != "Column" && AllBox_LIST[k].BoxType != "Row")
                            {
                                if (AllBox_LIST[k].Txt_MyBet.text != "")
                                {
                                    Box_Blank = false;
                                }
                            }
                        }

                        if (Box_Blank)
                        {
                            BTN_REPET.interactable = true;
                        }
                        else
                        {
                            BTN_REPET.interactable = false;
                        }
                    }
                }
            }

        }

    }


    /// <summary>
    /// Sends Toggle_AC.isOn as read at call time, so the call from Start and any toggle event both
    /// report the toggle's live state.
    /// </summary>
    public void AC(bool ac)
    {
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_16_AUTO_ON_OFF(Toggle_AC.isOn));
    }


    /// <summary>
    /// Rebuilds state when the player enters a round already under way. Numeric fields go through
    /// int.Parse or double.Parse after trimming, so a missing or non-numeric field throws and the
    /// rest of the setup does not run.
    /// </summary>
    public void JOIN_OLD_GAME(JSONObject data)
    {
        PreeLoader.Inst.Stop_Loader();

        string GameState = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        WinCard = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GS.Inst._userData.TotalChips = double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalPlay_Chips = double.Parse(data.GetField("user_total_bet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        GameType_isBET = true;
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // Card history is refreshed only when the server sent at least one past win.
        if (data.GetField("last_win_cards").Count > 0)
        {
            Lucky16_CardHistoryManager.Inst.SET_HISTO(data);
        }

        if (TotalPlay_Chips > 0 && !GS.Inst.Print_V)
        {
            BetPlaced = true;
        }

        SET_MIN_MAX
            (
            data.GetField("bet_config").GetField("min").GetField("in").ToString().Trim(Casino_Config.Inst.trim_char_arry),
            data.GetField("bet_config").GetField("min").GetField("out").ToString().Trim(Casino_Config.Inst.trim_char_arry),
            data.GetField("bet_config").GetField("max").GetField("in").ToString().Trim(Casino_Config.Inst.trim_char_arry),
            data.GetField("bet_config").GetField("max").GetField("out").ToString().Trim(Casino_Config.Inst.trim_char_arry)
            );

        // A card string without "-" is accepted here: _CardNo becomes 0, and WinCardName keeps its
        // previous value because no branch matches. For example, "l-12" gives WinCardType "L" and
        // WinCardName "Q".
        string[] SplitType = WinCard.Split(new[] { '-' });
        string _CardType = SplitType[0];
        int _CardNo = SplitType.Length > 1 ? int.Parse(SplitType[1]) : 0;

        if (_CardType.Equals("c"))
            WinCardType = "C";
        else if (_CardType.Equals("f"))
            WinCardType = "F";
        else if (_CardType.Equals("k"))
            WinCardType = "B";
        else if (_CardType.Equals("l"))
            WinCardType = "L";

        // Only 11 to 14 map to a face; any other number leaves WinCardName unchanged.
        if (_CardNo.Equals(11))
            WinCardName = "J";
        else if (_CardNo.Equals(12))
            WinCardName = "Q";
        else if (_CardNo.Equals(13))
            WinCardName = "K";
        else if (_CardNo.Equals(14))
            WinCardName = "A";


        // The result sprites and board text are set from the parsed card before the spinners are
        // rotated to rest on it.
        SHOW_SPINED_VALUE();
        Board_TEXT_DATA_SET();
        SET_SPIN_AT_START(WinCardType, WinCardName);
        switch (GameState)
        {
            // A timer of 1 or less skips all of this setup. At 10 seconds or fewer the board is
            // locked and the labels hidden, the same state Time_Count produces at 10 in a live
            // round.
            case "game_timer_start":
                GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                if (GameMainTimer > 1)
                {
                    TxtPlayChips.text = "0";
                    TxtAdminText.text = "Place your chips";
                    if (GameMainTimer <= 10)
                    {
                        PLAY_LEBLE_HIDE(true);
                        DISABLE_BUTTON_AFTER_10SEC(false);
                    }
                    else
                    {
                        PLAY_LEBLE_HIDE(false);
                        DISABLE_BUTTON_AFTER_10SEC(true);
                    }
                    // Rejoin mode over a fixed 90-second window: a timer of 30 starts the
                    // countdown at 30 and the fill bar at 60 of 90.
                    TimerHendler.StartTimerAnim(GameMainTimer, 90, true);

                    // This runs after DISABLE_BUTTON_AFTER_10SEC, so Repeat stays off even when
                    // that call has just enabled the board.
                    BTN_REPET.interactable = false;
                }

                break;
            case "start_spin":
                // Joining mid-spin locks the board and starts both spinners with the remaining
                // spin time.
                DISABLE_BUTTON_AFTER_10SEC(false);
                GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                Spinner_CardName.SPIN_PRESS(WinCardName, WinCardType, GameSpinTimer);
                Spinner_CardType.SPIN_PRESS(WinCardName, WinCardType, GameSpinTimer);
                break;
        }

        // Restores the last sent bet from PlayerPrefs. The saved values are positions in
        // AllBox_LIST, so reordering that list in the scene would put amounts on different boxes.
        // The two keys are read as an index-aligned pair, the way BET_SEND writes them.
        if (TotalPlay_Chips > 0 && !GS.Inst.Print_V)
        {
            if (PlayerPrefs.HasKey("lastChips16card_data"))
            {

                JSONObject lastChips = new JSONObject(PlayerPrefs.GetString("lastChips16card_data"));
                JSONObject lastBets = new JSONObject(PlayerPrefs.GetString("lastBet16card_data"));
                Last_BETBOX_LIST.Clear();
                for (int j = 0; j < lastChips.Count; j++)
                {
                    Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(lastChips[j].ToString())]);
                    Last_BETBOX_LIST[j].My_Last_BetValue = lastBets[j].ToString().Trim(Casino_Config.Inst.trim_char_arry);
                }
                TxtPlayChips.text = "0";
                for (int j = 0; j < Last_BETBOX_LIST.Count; j++)
                {
                    Last_BETBOX_LIST[j].REPET_LAST_BET_Start();
                }
                // DISABLE_BUTTON_AFTER_10SEC(false) also turns Repeat off, so the next line must
                // come after it to leave Repeat enabled.
                DISABLE_BUTTON_AFTER_10SEC(false);
                BTN_REPET.interactable = true;
            }
        }


    }

    /// <summary>
    /// CLICK_DOUBLE and CLICK_REPET parse the balance text as a float, so it must stay a plain
    /// number.
    /// </summary>
    public void Board_TEXT_DATA_SET()
    {
        TxtGameID.text = "GAME ID : " + GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
        TxtWinChips.text = "WIN : ₹" + TotalWin_Chips;
    }

    //Main Timer
    internal void START_MAIN_TIMER(JSONObject data)
    {
        // Opens a betting window. It clears the round flag and the win amount, unlocks the board
        // and labels, stops any pre-round countdown, and closes the congratulations popup. It then
        // counts down from the server timer while the fill bar rises from 0, and resets every box.
        BetPlaced = false;
        TotalWin_Chips = 0;
        DISABLE_BUTTON_AFTER_10SEC(true);
        PLAY_LEBLE_HIDE(false);
        Lucky16_SoundManager.Inst.PlaySFX_SPIN(3);
        STOP_ROUND_TIMER();
        Luky16_Congratulation.Inst.CLOSE_CONGRATS();
        GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TimerHendler.StartTimerAnim(0, GameMainTimer, false);

        CLEAR_FOR_NEW_ROUND();
        TxtPlayChips.text = "0";
    }

    //Time For Next Round
    internal void START_NEW_ROUND(JSONObject data)
    {
        // Any running countdown is cancelled first, so InvokeRepeating never stacks two tick
        // loops. For example, time 5 and msg "M" show "M in 5", then "M in 4", and so on; at 0 the
        // text becomes "Place your chips".
        STOP_ROUND_TIMER();
        RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer.ToString();
        InvokeRepeating("start_roundtimer", 1, 1);
    }

    /// <summary>
    /// Called once a second by InvokeRepeating; when the count reaches 0 it cancels itself.
    /// </summary>
    void start_roundtimer()
    {
        RoundStartTimer--;
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer.ToString();
        if (RoundStartTimer <= 0)
        {
            TxtAdminText.text = "";
            RoundStartTimer = 0;
            AdminMessage = "";
            CancelInvoke("start_roundtimer");
            TxtAdminText.text = "Place your chips";

        }
    }

    /// <summary>
    /// CancelInvoke with nothing scheduled does nothing, so this can run in any state.
    /// </summary>
    private void STOP_ROUND_TIMER()
    {
        TxtAdminText.text = "";
        RoundStartTimer = 0;
        AdminMessage = "";
        CancelInvoke("start_roundtimer");
    }



    public string GameID = "";
    private string AdminMessage = "";



    internal void START_SPIN(JSONObject data)
    {
        // Hides the previous result and win amount before the new spin values are read.
        RESET_WIN_AMOUNT();
        ClOSE_SPINED_VALUE();
        Lucky16_SoundManager.Inst.PlaySFX_SPIN(1);
        GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        WinCard = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        X_Value = data.GetField("reward").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        string[] SplitType = WinCard.Split(new[] { '-' });
        string _CardType = SplitType[0];
        // Needs the "<type>-<number>" form. Without a "-", SplitType[1] throws
        // IndexOutOfRangeException, and a non-numeric number throws FormatException.
        int _CardNo = int.Parse(SplitType[1]);

        if (_CardType.Equals("c"))
            WinCardType = "C";
        else if (_CardType.Equals("f"))
            WinCardType = "F";
        else if (_CardType.Equals("k"))
            WinCardType = "B";
        else if (_CardType.Equals("l"))
            WinCardType = "L";

        if (_CardNo.Equals(11))
            WinCardName = "J";
        else if (_CardNo.Equals(12))
            WinCardName = "Q";
        else if (_CardNo.Equals(13))
            WinCardName = "K";
        else if (_CardNo.Equals(14))
            WinCardName = "A";


        // Both spinners receive identical arguments, each taking the face name and the type
        // together.
        XANIM.SetActive(true);
        Spinner_CardName.SPIN_PRESS(WinCardName, WinCardType, GameSpinTimer);

        Spinner_CardType.SPIN_PRESS(WinCardName, WinCardType, GameSpinTimer);

    }

    /// <summary>
    /// Sprites load from Resources by name, for example "Cards/cardK" and "Cards/iconB".
    /// WinValueBox is looked up by name with GameObject.Find on every call, so an active object
    /// with that name must exist in the scene.
    /// </summary>
    public void SHOW_SPINED_VALUE()
    {
        CenterWinCardName.sprite = Resources.Load<Sprite>("Cards/card" + WinCardName);
        CenterWinType.sprite = Resources.Load<Sprite>("Cards/icon" + WinCardType);
        iTween.ScaleTo(GameObject.Find("WinValueBox"), iTween.Hash("x", 1f, "y", 1f, "z", 1, "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));

        // The reward image appears only when GS.Inst.is_x_band is set; otherwise that panel is
        // closed.
        if (GS.Inst.is_x_band)
        {
            SpinX_Value_OBJ.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("XValues/" + X_Value);
            GS.Inst.iTwin_Open(SpinX_Value_OBJ);
        }
        else
        {
            GS.Inst.iTwin_Close(SpinX_Value_OBJ, 0.1f);
        }

       
    }

    public void ClOSE_SPINED_VALUE()
    {
        // Scales the same object that SHOW_SPINED_VALUE opens back to zero over 0.5 seconds.
        iTween.ScaleTo(GameObject.Find("WinValueBox"), iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));
    }

    //Winning
    internal void WINNING_SCREEN(JSONObject data)
    {
        // Shows the stored TotalChips; this method does not change that value.
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Lucky16_CardHistoryManager.Inst.SET_HISTO(data);
    }

    internal void CONGO_WINNING(JSONObject data)
    {
        Lucky16_SoundManager.Inst.PlaySFX(2);
        // The win amount replaces TotalWin_Chips outright and appears in both the popup and the
        // WIN label.
        TotalWin_Chips = double.Parse(data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Luky16_Congratulation.Inst.OPEN_CONGRATS(TotalWin_Chips.ToString());
        TxtWinChips.text = "WIN : ₹" + TotalWin_Chips;
    }

    public void RESET_WIN_AMOUNT()
    {
        TxtWinChips.text = "WIN : ₹0";
        TotalWin_Chips = 0;
    }

    public void CLICK_DOUBLE()
    {
        Lucky16_SoundManager.Inst.PlaySFX(0);
        // Doubling needs a positive balance that covers the sum of all current bets. For example,
        // bets of 10 and 25 against a balance of 40 give a total of 35, so each box doubles;
        // against a balance of 30 the error shows. Every failing case, including a zero balance,
        // shows the same message.
        if (float.Parse(TxtTotalBalance.text) > 0 && Check_doubleUp())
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

    /// <summary>
    /// Sums every box with non-empty text, Row and Column boxes included, unlike BET_SEND. Any
    /// non-empty text must parse as a float.
    /// </summary>
    bool Check_doubleUp()
    {
        bool canDouble = false;
        float totalBet = 0f;
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            if (AllBox_LIST[i].Txt_MyBet.text != "")
            {
                totalBet = totalBet + float.Parse(AllBox_LIST[i].Txt_MyBet.text);
            }
        }

        if (float.Parse(TxtTotalBalance.text) >= totalBet)
        {
            canDouble = true;
        }

        return canDouble;
    }

    /// <summary>
    /// Clears every box and turns Repeat back on, so the last sent bet can be replayed onto the
    /// empty board.
    /// </summary>
    public void CLICK_CLEAR()
    {
        Lucky16_SoundManager.Inst.PlaySFX(0);
        TxtPlayChips.text = "0";
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
        BTN_REPET.interactable = true;
    }

    private void CLEAR_FOR_NEW_ROUND()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_RESET();
        }
    }

    public void CLICK_REPET()
    {
        Lucky16_SoundManager.Inst.PlaySFX(0);
        // The balance must be positive and at least Last_Total_PlayAmount. On success the play
        // total resets to "0" before each saved box replays, and Repeat then stays off until
        // CLICK_CLEAR or BET_SEND.
        if (float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Last_Total_PlayAmount)
        {
            TxtPlayChips.text = "0";

            for (int j = 0; j < Last_BETBOX_LIST.Count; j++)
            {
                Last_BETBOX_LIST[j].REPET_LAST_BET();
            }
            BTN_REPET.interactable = false;
        }
        else
        {
            CommenMSG.Inst.MSG("ERROR", "Insufficient balance please top up your wallet.!");
        }

    }

    public void BET_SEND()
    {
        Lucky16_SoundManager.Inst.PlaySFX(0);

        JSONObject data = new JSONObject();
        JSONObject send_bet = new JSONObject();
        JSONObject card_type = new JSONObject();

        JSONObject LastChip_LIST = new JSONObject();
        JSONObject Last_BET_LIST = new JSONObject();
        LastChip_LIST.Clear();
        Last_BET_LIST.Clear();
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            // Row and Column boxes are left out of the sent, saved and repeat data. Each bet is
            // sent as an integer keyed by the box's BoxType, so the bet text must parse as an int.
            if (AllBox_LIST[i].Txt_MyBet.text != "" && AllBox_LIST[i].BoxType != "Row" && AllBox_LIST[i].BoxType != "Column")
            {
                card_type.AddField(AllBox_LIST[i].BoxType, int.Parse(AllBox_LIST[i].Txt_MyBet.text));
                AllBox_LIST[i].My_Last_BetValue = AllBox_LIST[i].Txt_MyBet.text;
                // Saves the index into AllBox_LIST rather than the box itself, so JOIN_OLD_GAME
                // can map the value back.
                LastChip_LIST.Add(i);
                Last_BET_LIST.Add(AllBox_LIST[i].Txt_MyBet.text);
            }
        }

        // card_type gains fields only inside the loop above. The send is skipped when its text is
        // "null", which is what it has when no box qualified.
        if (card_type.ToString() != "null")
        {


            data.AddField("en", "LUCKY_CARD_PLACE_BET");
            data.AddField("_id", GS.Inst._userData.Id);
            send_bet.AddField("card_details", card_type);

            data.AddField("data", send_bet);
            data.AddField("AC", CHECK_AC());


            SocketHandler.Inst.SendData(data);

            // Written after the send. The chip and bet lists share positions (entry j of each
            // belongs to the same box), and JOIN_OLD_GAME relies on that.
            PlayerPrefs.SetString("lastChips16card_data", LastChip_LIST.ToString());
            PlayerPrefs.SetString("lastBet16card_data", Last_BET_LIST.ToString());
            PlayerPrefs.SetString("lastWining16card", WinCard);



            Last_BETBOX_LIST.Clear();

            // Uses the same filter in the same order as the loop above, so this list lines up with
            // the saved indices.
            for (int k = 0; k < AllBox_LIST.Count; k++)
            {
                if (AllBox_LIST[k].Txt_MyBet.text != "" && AllBox_LIST[k].BoxType != "Row" && AllBox_LIST[k].BoxType != "Column")
                {
                    Last_BETBOX_LIST.Add(AllBox_LIST[k]);
                }
            }
            // With Print_V the board is cleared and stays playable; otherwise the round is marked
            // as bet and the board is locked.
            if (GS.Inst.Print_V)
            {
                Clear_Old_Bet_List();
            }
            else
            {
                BetPlaced = true;

                DISABLE_BUTTON_AFTER_10SEC(false);

            }
            // Repeat ends enabled in both branches; in the locked branch it is the only one of the
            // four action buttons left on.
            BTN_REPET.interactable = true;

            Play_Plus = false;

        }

    }

    void Clear_Old_Bet_List()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
    }


    /// <summary>
    /// Returns Toggle_AC.isOn and plays the click sound.
    /// </summary>
    private bool CHECK_AC()
    {
        Lucky16_SoundManager.Inst.PlaySFX(0);
        bool autoOn = false;
        if (Toggle_AC.isOn)
        {
            autoOn = true;
        }
        else
        {
            autoOn = false;
        }
        return autoOn;
    }



    /// <summary>
    /// True enables board clicks and the Clear, Repeat, Double and Bet buttons; false disables all
    /// of them. Any caller that needs Repeat in a different state must set it afterwards.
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
        Lucky16_SoundManager.Inst.PlaySFX(0);
        // The bet system is cleared and the loader shown before the close request is sent.
        Lucky16_EventSetup.Inst.BET_SYSTEM_CLEAR();
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_CLOSE_GAME());
    }

    public void TICKET_CLAIM()
    {
        Lucky16_SoundManager.Inst.PlaySFX(0);

        // Input of three characters or fewer does nothing and shows no message.
        if (InputTicket_Text.text != "" && InputTicket_Text.text.Length > 3)
        {
            PreeLoader.Inst.Show();
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_CLAIM_TICKET(InputTicket_Text.text));
        }
    }

    public void SET_MIN_MAX(string min_IN, string min_OUT, string max_IN, string max_OUT)
    {
        TxtMin_IN.text = "IN :" + min_IN;
        TxtMin_OUT.text = "OUT :" + min_OUT;
        TxtMax_IN.text = "IN :" + max_IN;
        TxtMax_OUT.text = "OUT :" + max_OUT;
    }

    /// <summary>
    /// Turns each wheel to its rest angle in 22.5-degree steps. Any name or type other than the
    /// four listed leaves that wheel's rotation as it was.
    /// </summary>
    public void SET_SPIN_AT_START(string cType, string cName)
    {
        switch (cName)
        {
            case "A":
                Spinner_Name_Circle.transform.rotation = Quaternion.Euler(0, 0, 45);
                break;
            case "K":
                Spinner_Name_Circle.transform.rotation = Quaternion.Euler(0, 0, 67.5f);
                break;
            case "Q":
                Spinner_Name_Circle.transform.rotation = Quaternion.Euler(0, 0, 0);
                break;
            case "J":
                Spinner_Name_Circle.transform.rotation = Quaternion.Euler(0, 0, 22.5f);
                break;
        }

        switch (cType)
        {
            case "C":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, 67.5f);
                break;
            case "F":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, 0);
                break;
            case "B":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, 45);
                break;
            case "L":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, 22.5f);
                break;
        }
    }

    /// <summary>
    /// Shows or hides the labels through scale rather than SetActive, so their objects stay active.
    /// </summary>
    public void PLAY_LEBLE_HIDE(bool hide)
    {
        if (hide)
        {
            for (int i = 0; i < Play_leble_List.Count; i++)
            {
                Play_leble_List[i].transform.localScale = Vector3.zero;
            }
        }
        else
        {
            for (int i = 0; i < Play_leble_List.Count; i++)
            {
                Play_leble_List[i].transform.localScale = Vector3.one;
            }
        }
    }

    /// <summary>
    /// Scratch flag for the right-click scan in Update; it holds meaning only within that one call.
    /// </summary>
    bool Box_Blank = false;


}
