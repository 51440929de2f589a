/*
 * Runs the table screen of a card-spin betting round. Server messages arrive through
 * JOIN_OLD_GAME, START_NEW_ROUND, START_MAIN_TIMER, START_SPIN, CONGO_WINNING and WINNING_SCREEN,
 * which update the timers, spinners and text. Player input reaches the bet boxes through Update's
 * mouse raycasts and the Clear, Double, Repeat and Bet buttons. Update acts only while
 * CLICK_ACTION is true, and DISABLE_BUTTON_AFTER_10SEC sets that flag together with button
 * interactability. BET_SEND sends the boxes' amounts over the socket and stores the chosen box
 * indices and amounts in PlayerPrefs, so JOIN_OLD_GAME can rebuild Last_BETBOX_LIST and replay
 * those bets on rejoin. Other components reach this one through the static Inst.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Lucky12_Manager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake to the most recently awakened instance; other scripts reach the manager
    /// through it.
    /// </summary>
    public static Lucky12_Manager Inst;
    public string GameID = "";
    public int Selected_Bet_Amount;
    internal int GameMainTimer;
    internal int GameSpinTimer;
    internal int RoundStartTimer;
    /// <summary>
    /// The server's card code in "type-number" form, such as "k-12"; JOIN_OLD_GAME and START_SPIN
    /// split it into WinCardType and WinCardName.
    /// </summary>
    internal string WinCard;
    public string X_Value;
    /// <summary>
    /// Display letters decoded from WinCard that build sprite paths and spinner angles; when a code
    /// part isn't matched, they keep their previous value.
    /// </summary>
    internal string WinCardName;
    internal string WinCardType;
    [SerializeField] private LuckySpin12Card Spinner_CardName;
    [SerializeField] private LuckySpin12Card Spinner_CardType;
    [SerializeField] private Lucky12_TimerHendler TimerHendler;
    /// <summary>
    /// Every clickable bet box. A box's index here is what BET_SEND saves to PlayerPrefs, so
    /// reordering this list in the scene changes which boxes a saved bet restores to.
    /// </summary>
    [SerializeField] private List<KQJ_Number_Henlder> AllBox_LIST;
    [SerializeField] private List<GameObject> Play_leble_List;

    [SerializeField] private GameObject SpinX_Value_OBJ;
    [Space]
    [Space]
    public Text TxtAdminText;
    private string AdminMessage = "";
    [SerializeField] private Toggle Toggle_AC;
    public Text Txt_UserName;
    [SerializeField] private Image CenterWinCardName;
    [SerializeField] private Image CenterWinType;
    [SerializeField] public Text TxtGameID;
    [SerializeField] public Text TxtTotalBalance;
    [SerializeField] public Text TxtWinChips;
    [SerializeField] public Text TxtPlayChips;
    [SerializeField] public Text Txt_DROW_TIME;
    [SerializeField] private InputField InputTicket_Text;
    public bool GameType_isBET;
    public bool CLICK_ACTION;
    public Button BTN_INFO, BTN_CLEAR, BTN_REPET, BTN_DOUBLE, BTN_BET;
    /// <summary>
    /// Boxes that took part in the last sent bet; CLICK_REPET and the rejoin path call
    /// REPET_LAST_BET on each.
    /// </summary>
    [SerializeField] private List<KQJ_Number_Henlder> Last_BETBOX_LIST;
    public JSONObject Last_BetSelected_List = new JSONObject();
    public double TotalWin_Chips;
    public double TotalPlay_Chips;



    [Space]
    [Space]
    [Space]
    [Header("---------MININUM MAXIMUM----------")]
    [SerializeField] private Text TxtMin_IN;
    [SerializeField] private Text TxtMin_OUT;
    [SerializeField] private Text TxtMax_IN;
    [SerializeField] private Text TxtMax_OUT;

    public Image SoundONOFF_IMG;
    [SerializeField] private Sprite Sprite_SoundON;
    [SerializeField] private Sprite Sprite_SoundOFF;
    public GameObject XANIM;

    [SerializeField] private GameObject Spinner_Name_Circle, Spinner_Type_Circle;

    public bool Play_Plus;
    public bool BetPlaced;
    public int Last_Total;
    public int Last_Total_PlayAmount;
    /// <summary>
    /// Set during right-click handling; it stays true only while no box other than Row and Column
    /// boxes holds a bet.
    /// </summary>
    bool Box_Blank;


    void Awake()
    {
        Inst = this;

        GameType_isBET = true;
        CLICK_ACTION = false;
        Play_Plus = true;
        BetPlaced = false;

        RoundStartTimer = 0;
        GameMainTimer = 0;
        GameSpinTimer = 0;

        WinCard = "";
        GameID = "";
        X_Value = "0";

        // GS.Inst and its _userData must exist before Awake runs, or this line throws.
        Txt_UserName.text = "Welcome," + GS.Inst._userData.Name;
        // The icon is refreshed only when a sound preference already exists; without the key the
        // image keeps its scene sprite.
        if (PlayerPrefs.HasKey("sound"))
        {
            if (PlayerPrefs.GetInt("sound") == 1)
            {
                PlayerPrefs.SetInt("sound", 1);
                SoundONOFF_IMG.sprite = Sprite_SoundON;
            }
            else
            {
                PlayerPrefs.SetInt("sound", 0);
                SoundONOFF_IMG.sprite = Sprite_SoundOFF;
            }
        }


        // Clears any amounts on whatever boxes the scene serialized into Last_BETBOX_LIST.
        for (int a = 0; a < Last_BETBOX_LIST.Count; a++)
        {
            Last_BETBOX_LIST[a].Txt_MyBet.text = "";
            Last_BETBOX_LIST[a].My_Last_BetValue = "";
        }
    }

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


        // This check runs after the GameType_isBET check, so Print_V alone decides the final scale
        // of BTN_BET.
        if (GS.Inst.Print_V)
        {
            BTN_BET.gameObject.transform.localScale = Vector3.one;
        }
        else
        {
            BTN_BET.gameObject.transform.localScale = Vector3.zero;
        }
        // Requests game info for the current mode, then sends the current auto-deal toggle state.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_GAME_INFO(GameType_isBET));
        AC(Toggle_AC.isOn);
    }


    void Update()
    {
        // Clicks count only while betting is open and the info panel is collapsed to zero scale on
        // x.
        if (CLICK_ACTION && Lucky12_GameInfo_Manager.Inst.transform.localScale.x <= 0)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // A zero-direction 2D raycast returns the collider under the cursor. The hit
                // object must carry KQJ_Number_Henlder, or GetComponent returns null and the call
                // throws.
                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (hit.collider != null)
                {
                    Lucky12_SoundManager.Inst.PlaySFX(0);
                    TxtWinChips.text = "WIN : ₹0";
                    hit.collider.gameObject.GetComponent<KQJ_Number_Henlder>().ON_CLICK_LEFT_MOUSE_BUTTON();
                    // Any manual chip placement turns Repeat off.
                    if (BTN_REPET.interactable)
                    {
                        BTN_REPET.interactable = false;
                    }
                }
            }

            if (Input.GetMouseButtonDown(1))
            {
                Box_Blank = true;
                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (hit.collider != null)
                {
                    Lucky12_SoundManager.Inst.PlaySFX(0);
                    hit.collider.gameObject.GetComponent<KQJ_Number_Henlder>().ON_CLICK_RIGHT_MOUSE_BUTTON();
                    // After a chip is removed, this scans the non-Row/Column boxes and re-enables
                    // Repeat only if every one is empty. For example, removing the last chip from
                    // the only filled box turns Repeat back on.
                    for (int a = 0; a < AllBox_LIST.Count; a++)
                    {
                        if (AllBox_LIST[a].BoxType != "Column" && AllBox_LIST[a].BoxType != "Row" && AllBox_LIST[a].Txt_MyBet.text != "")
                        {
                            Box_Blank = false;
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








    public void AC(bool ac)
    {
        //TURN ON / OFF AUTO_DEAL
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_AUTO_ON_OFF(Toggle_AC.isOn));
    }

    /// <summary>
    /// Restores state on join in this order: wallet, totals, draw time, history, limits and the
    /// current win card. It then branches on game_state to resume the betting timer or the spin.
    /// Finally it replays the saved bet if the server reports a stake for this round.
    /// </summary>
    public void JOIN_OLD_GAME(JSONObject data)
    {
        PreeLoader.Inst.Stop_Loader();

        string gameState = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        // An empty win card from the server falls back to the one BET_SEND saved, so the centre
        // display still has a card to show.
        WinCard = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        if (PlayerPrefs.HasKey("lastWining12card"))
        {
            if (WinCard == "")
            {
                WinCard = PlayerPrefs.GetString("lastWining12card");
            }
        }
        // double.Parse throws on a non-numeric field, which stops the rest of the join.
        GS.Inst._userData.TotalChips = double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalPlay_Chips = double.Parse(data.GetField("user_total_bet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        GameType_isBET = true;

        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        if (data.GetField("last_win_cards").Count > 0)
        {
            Lucky12_CardHistoryManager.Inst.SET_HISTO(data);
        }

        // A nonzero stake marks the round as already bet, unless Print_V is on.
        if (TotalPlay_Chips > 0 && !GS.Inst.Print_V)
        {
            BetPlaced = true;
        }

        SET_MIN_MAX(data.GetField("bet_config").GetField("min").GetField("in").ToString().Trim(Casino_Config.Inst.trim_char_arry),
                    data.GetField("bet_config").GetField("min").GetField("out").ToString().Trim(Casino_Config.Inst.trim_char_arry),
                    data.GetField("bet_config").GetField("max").GetField("in").ToString().Trim(Casino_Config.Inst.trim_char_arry),
                    data.GetField("bet_config").GetField("max").GetField("out").ToString().Trim(Casino_Config.Inst.trim_char_arry));




        // An empty WinCard splits to a single "", so the length guard yields number 0 and neither
        // letter changes. "l-11" gives WinCardType "L" and WinCardName "J".
        string[] WIN_VAL = WinCard.Split('-');
        string cardType = WIN_VAL[0];
        int cardNumber = WIN_VAL.Length > 1 ? int.Parse(WIN_VAL[1]) : 0;
        if (cardType.Equals("c"))
        {
            WinCardType = "C";
        }
        else if (cardType.Equals("f"))
        {
            WinCardType = "F";
        }
        else if (cardType.Equals("k"))
        {
            WinCardType = "B";
        }
        else if (cardType.Equals("l"))
        {
            WinCardType = "L";
        }

        if (cardNumber.Equals(11))
        {
            WinCardName = "J";
        }
        else if (cardNumber.Equals(12))
        {
            WinCardName = "Q";
        }
        else if (cardNumber.Equals(13))
        {
            WinCardName = "K";
        }

        // Shows the centre card and sets both wheels directly to the result, without spinning.
        SHOW_SPINED_VALUE();

        Board_TEXT_DATA_SET();
        SET_SPIN_AT_START(WinCardType, WinCardName);

        switch (gameState)
        {
            case "game_timer_start":
                GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                // With one second or less remaining, this branch changes nothing.
                if (GameMainTimer > 1)
                {
                    TxtPlayChips.text = "0";
                    TxtAdminText.text = "Place your chips";
                    // In the last 10 seconds betting is closed on rejoin, with labels hidden and
                    // input off. A timer of 8 closes betting; a timer of 45 opens it.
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

                    TimerHendler.StartTimerAnim(GameMainTimer, 90, true);
                    BTN_REPET.interactable = false;
                }
                break;

            // Joining mid-spin starts both spinners with the remaining seconds and keeps input
            // closed.
            case "start_spin":
                DISABLE_BUTTON_AFTER_10SEC(false);
                GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                Spinner_CardName.SPIN_PRESS(WinCardName, WinCardType, GameSpinTimer);
                Spinner_CardType.SPIN_PRESS(WinCardName, WinCardType, GameSpinTimer);
                break;
        }

        // Replays saved bets when the server reports a stake. Stored indices point into
        // AllBox_LIST, and amounts pair with them by position: chips [2,5] and bets ["10","50"]
        // put 10 on box 2 and 50 on box 5.
        if (TotalPlay_Chips > 0 && !GS.Inst.Print_V)
        {
            if (PlayerPrefs.HasKey("lastChips12card_data"))
            {
                JSONObject Last_Chips_List = new JSONObject(PlayerPrefs.GetString("lastChips12card_data"));
                JSONObject Last_BetSelected_List = new JSONObject(PlayerPrefs.GetString("lastBet12card_data"));
                Last_BETBOX_LIST.Clear();
                for (int i = 0; i < Last_Chips_List.Count; i++)
                {
                    Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(Last_Chips_List[i].ToString())]);
                    Last_BETBOX_LIST[i].My_Last_BetValue = Last_BetSelected_List[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
                }
                TxtPlayChips.text = "0";
                for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
                {
                    Last_BETBOX_LIST[i].REPET_LAST_BET();
                }
                // Input is closed first because DISABLE_BUTTON_AFTER_10SEC also turns Repeat off;
                // the next line turns only Repeat back on.
                DISABLE_BUTTON_AFTER_10SEC(false);
                BTN_REPET.interactable = true;
                TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
            }
        }

    }
    /// <summary>
    /// Refreshes the game ID, balance and win text from the current fields; call it after those
    /// fields change.
    /// </summary>
    public void Board_TEXT_DATA_SET()
    {
        TxtGameID.text = "GAME ID : " + GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
        TxtWinChips.text = "WIN : ₹" + TotalWin_Chips;
    }

    //START_MAIN_TIMER
    internal void START_MAIN_TIMER(JSONObject data)
    {
        // Opens a new betting period. It resets the flags and win total, opens input, shows the
        // play labels, stops any pre-round countdown and closes the congratulation panel before
        // the timer starts.
        BetPlaced = false;
        TotalWin_Chips = 0;
        DISABLE_BUTTON_AFTER_10SEC(true);
        Inst.PLAY_LEBLE_HIDE(false);
        Lucky12_SoundManager.Inst.PlaySFX_SPIN(3);
        STOP_ROUND_TIMER();
        Luky12_Congratulation.Inst.CLOSE_CONGRATS();

        GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TimerHendler.StartTimerAnim(0f, GameMainTimer, false);
        // IM_RESET on every box wipes the previous round's chips.
        CLEAR_FOR_NEW_ROUND();
        TxtPlayChips.text = "0";
    }

    //START_NEW_ROUND
    internal void START_NEW_ROUND(JSONObject data)
    {
        // Any running countdown is cancelled first, so two InvokeRepeating loops never tick at
        // once.
        STOP_ROUND_TIMER();
        RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        // Calls start_roundtimer once per second, starting after a one-second delay.
        InvokeRepeating("start_roundtimer", 1f, 1f);
    }
    /// <summary>
    /// With time 3 the text reads "msg in 3", then 2, then 1. At 0 the method cancels itself and
    /// prompts "Place your chips".
    /// </summary>
    private void start_roundtimer()
    {
        RoundStartTimer--;
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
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
    /// Shared reset, used before a new countdown starts and when the betting timer starts.
    /// </summary>
    private void STOP_ROUND_TIMER()
    {
        TxtAdminText.text = "";
        RoundStartTimer = 0;
        AdminMessage = "";
        CancelInvoke("start_roundtimer");
    }

    //START_SPIN
    internal void START_SPIN(JSONObject data)
    {
        // Hides the previous result box before the new spin begins.
        ClOSE_SPINED_VALUE();
        Lucky12_SoundManager.Inst.PlaySFX_SPIN(1);
        GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        WinCard = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        X_Value = data.GetField("reward").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        string[] WIN_VAL = WinCard.Split('-');
        string cardType = WIN_VAL[0];
        // Unlike the rejoin path, this line requires a "-" in win_card; a code without one throws
        // here.
        int cardNumber = int.Parse(WIN_VAL[1]);
        if (cardType.Equals("c"))
        {
            WinCardType = "C";
        }
        else if (cardType.Equals("f"))
        {
            WinCardType = "F";
        }
        else if (cardType.Equals("k"))
        {
            WinCardType = "B";
        }
        else if (cardType.Equals("l"))
        {
            WinCardType = "L";
        }

        if (cardNumber.Equals(11))
        {
            WinCardName = "J";
        }
        else if (cardNumber.Equals(12))
        {
            WinCardName = "Q";
        }
        else if (cardNumber.Equals(13))
        {
            WinCardName = "K";
        }
        XANIM.SetActive(true);

        // Both spinners receive the same name, type and duration.
        Spinner_CardName.SPIN_PRESS(WinCardName, WinCardType, GameSpinTimer);
        Spinner_CardType.SPIN_PRESS(WinCardName, WinCardType, GameSpinTimer);
    }
    /// <summary>
    /// Sprite paths come from the decoded letters: WinCardName "Q" loads "Cards/cardQ" and type "B"
    /// loads "Cards/iconB". If the resource is missing, the Image gets no sprite.
    /// </summary>
    public void SHOW_SPINED_VALUE()
    {
        CenterWinCardName.sprite = Resources.Load<Sprite>("Cards/card" + WinCardName);
        CenterWinType.sprite = Resources.Load<Sprite>("Cards/icon" + WinCardType);
        // GameObject.Find returns only active objects, so WinValueBox must stay active;
        // ClOSE_SPINED_VALUE hides it by scaling it to zero.
        iTween.ScaleTo(GameObject.Find("WinValueBox"), iTween.Hash("x", 1f, "y", 1f, "z", 1, "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));

        // The multiplier badge shows only when is_x_band is set, and its sprite is named by
        // X_Value, for example "XValues/2".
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
        iTween.ScaleTo(GameObject.Find("WinValueBox"), iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));
    }

    //WINNING_SCREEN
    internal void WINNING_SCREEN(JSONObject data)
    {
        // The balance text uses TotalChips as already stored; this method reads no wallet field.
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();

        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Lucky12_CardHistoryManager.Inst.SET_HISTO(data);
    }

    //WINNING TRIGGER
    internal void CONGO_WINNING(JSONObject data)
    {
        // Only a present, non-empty, nonzero win_amount updates TotalWin_Chips, the win text and
        // the congratulation panel; every other case shows an error message instead.
        Lucky12_SoundManager.Inst.PlaySFX(2);
        if (data.HasField("win_amount"))
        {
            if (data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry) != "")
            {
                if (data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry) != "0")
                {
                    TotalWin_Chips = double.Parse(data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    Luky12_Congratulation.Inst.OPEN_CONGRATS(TotalWin_Chips.ToString());
                    TxtWinChips.text = "WIN : ₹" + TotalWin_Chips;
                }
                else
                {
                    CommenMSG.Inst.MSG("ERROR", "win_amount is 0 found.!");
                }
            }
            else
            {
                CommenMSG.Inst.MSG("ERROR", "win_amount is null found.!");
            }
        }
        else
        {
            CommenMSG.Inst.MSG("ERROR", "win_amount key not found.!");
        }
    }

    /// <summary>
    /// Clears the displayed win and the stored total together.
    /// </summary>
    public void RESET_WIN_AMOUNT()
    {
        TxtWinChips.text = "WIN : ₹0";
        TotalWin_Chips = 0;
    }

    //DOUBLE UP CASINO LUCKY CARD 12
    public void CLICK_DOUBLE()
    {
        // Doubling needs a positive balance that also covers the current sum of bets; IM_DOUBLE is
        // then called on every box.
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (float.Parse(TxtTotalBalance.text) > 0 && Check_doubleUp())
        {
            for (int a = 0; a < AllBox_LIST.Count; a++)
            {
                AllBox_LIST[a].IM_DOUBLE();
            }
        }
        else
        {
            CommenMSG.Inst.MSG("ERROR", "Insufficient balance please top up your wallet.!");
        }
    }
    /// <summary>
    /// Sums every box's bet text, Row and Column boxes included, and compares the sum with the
    /// balance text. With a balance of 500 and bets of 100 and 200, the sum is 300 and doubling is
    /// allowed; a balance of 250 would refuse it. Both values are parsed from UI text, so a
    /// non-numeric label throws.
    /// </summary>
    bool Check_doubleUp()
    {
        bool canDouble = false;

        float totalBet = 0;
        for (int a = 0; a < AllBox_LIST.Count; a++)
        {
            if (AllBox_LIST[a].Txt_MyBet.text != "")
            {
                totalBet += float.Parse(AllBox_LIST[a].Txt_MyBet.text);
            }
        }

        if (float.Parse(TxtTotalBalance.text) >= totalBet)
        {
            canDouble = true;
        }

        return canDouble;
    }


    //CLEAR LUCKY CARD 12
    public void CLICK_CLEAR()
    {
        // Clears every box and re-enables Repeat.
        Lucky12_SoundManager.Inst.PlaySFX(0);
        TxtPlayChips.text = "0";
        for (int a = 0; a < AllBox_LIST.Count; a++)
        {
            AllBox_LIST[a].IM_CLEAR();
        }
        BTN_REPET.interactable = true;
    }

    /// <summary>
    /// Called at the start of each betting timer.
    /// </summary>
    void CLEAR_FOR_NEW_ROUND()
    {
        for (int a = 0; a < AllBox_LIST.Count; a++)
        {
            AllBox_LIST[a].IM_RESET();
        }
    }


    //REPET LUCKY CARD 12
    public void CLICK_REPET()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        // The balance must be positive and at least Last_Total_PlayAmount; this class only reads
        // that field.
        if (float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Last_Total_PlayAmount)
        {
            TxtPlayChips.text = "0";
            for (int a = 0; a < Last_BETBOX_LIST.Count; a++)
            {
                Last_BETBOX_LIST[a].REPET_LAST_BET();
            }
            BTN_REPET.interactable = false;
        }
        else
        {
            CommenMSG.Inst.MSG("ERROR", "Insufficient balance please top up your wallet.!");
        }
    }


    /// <summary>
    /// Builds a card_details object keyed by each box's BoxType with its integer amount, skipping
    /// empty, Row and Column boxes, so two filled boxes give two fields. In the same pass it
    /// collects the matching box indices and amount strings, in order, for PlayerPrefs.
    /// </summary>
    public void BET_SEND()
    {
        JSONObject data = new JSONObject();
        JSONObject send_bet = new JSONObject();

        JSONObject card_type = new JSONObject();

        JSONObject lastChips = new JSONObject();
        JSONObject lastBets = new JSONObject();
        lastChips.Clear();
        lastBets.Clear();

        for (int a = 0; a < AllBox_LIST.Count; a++)
        {
            if (AllBox_LIST[a].Txt_MyBet.text != "" && AllBox_LIST[a].BoxType != "Row" && AllBox_LIST[a].BoxType != "Column")
            {
                // int.Parse throws on fractional or non-numeric bet text, and then nothing is
                // sent.
                card_type.AddField(AllBox_LIST[a].BoxType, int.Parse(AllBox_LIST[a].Txt_MyBet.text));

                AllBox_LIST[a].My_Last_BetValue = AllBox_LIST[a].Txt_MyBet.text;

                lastChips.Add(a);
                lastBets.Add(AllBox_LIST[a].Txt_MyBet.text);
            }
        }
        // When no box qualified, card_type got no field and its text is "null", so the method
        // returns without sending or saving.
        if (card_type.ToString() != "null")
        {
            Lucky12_SoundManager.Inst.PlaySFX(0);
            data.AddField("en", "LUCKY_CARD_12_PLACE_BET");
            data.AddField("_id", GS.Inst._userData.Id);
            send_bet.AddField("card_details", card_type);

            data.AddField("data", send_bet);
            data.AddField("AC", CHECK_AC());
            SocketHandler.Inst.SendData(data);
            // JOIN_OLD_GAME reads these keys to replay the bet after a rejoin; each successful
            // send overwrites them.
            PlayerPrefs.SetString("lastChips12card_data", lastChips.ToString());
            PlayerPrefs.SetString("lastBet12card_data", lastBets.ToString());
            PlayerPrefs.SetString("lastWining12card", WinCard);

            // Rebuilt with the same filter as above, so its order matches the saved indices.
            Last_BETBOX_LIST.Clear();
            for (int a = 0; a < AllBox_LIST.Count; a++)
            {
                if (AllBox_LIST[a].Txt_MyBet.text != "" && AllBox_LIST[a].BoxType != "Row" && AllBox_LIST[a].BoxType != "Column")
                {
                    Last_BETBOX_LIST.Add(AllBox_LIST[a]);
                }
            }
            // With Print_V the board is cleared for another entry; otherwise input stays closed
            // for the rest of the round.
            if (GS.Inst.Print_V)
            {
                Clear_Old_Bet_List();
            }
            else
            {
                BetPlaced = true;
                DISABLE_BUTTON_AFTER_10SEC(false);
            }

            BTN_REPET.interactable = true;
            Play_Plus = false;

        }

    }
    void Clear_Old_Bet_List()
    {
        for (int a = 0; a < AllBox_LIST.Count; a++)
        {
            AllBox_LIST[a].IM_CLEAR();
        }
    }
    /// <summary>
    /// Returns the toggle's state; it also plays the click sound each time a bet message is built.
    /// </summary>
    bool CHECK_AC()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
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
    /// True opens betting and false closes it. It sets CLICK_ACTION, which Update checks, and all
    /// four action buttons at once.
    /// </summary>
    internal void DISABLE_BUTTON_AFTER_10SEC(bool Enable_Disable)
    {
        CLICK_ACTION = Enable_Disable;
        BTN_CLEAR.interactable = Enable_Disable;
        BTN_REPET.interactable = Enable_Disable;
        BTN_DOUBLE.interactable = Enable_Disable;
        BTN_BET.interactable = Enable_Disable;
    }

    /// <summary>
    /// Clears the bet system and shows the loader, then asks the server to close the game.
    /// </summary>
    public void CLOSE_GAME()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        Lucky12_EventSetup.Inst.BET_SYSTEM_CLEAR();
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_CLOSE_GAME());
    }

    public void TICKET_CLAIM()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        // Ticket codes of three characters or fewer are ignored without any message.
        if (InputTicket_Text.text != "" && InputTicket_Text.text.Length > 3)
        {
            PreeLoader.Inst.Show();
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_CLAIM_TICKET(InputTicket_Text.text));
        }
    }


    /// <summary>
    /// Values are shown exactly as received; nothing here parses or checks them.
    /// </summary>
    public void SET_MIN_MAX(string min_IN, string min_OUT, string max_IN, string max_OUT)
    {
        TxtMin_IN.text = "IN :" + min_IN;
        TxtMin_OUT.text = "OUT :" + min_OUT;
        TxtMax_IN.text = "IN :" + max_IN;
        TxtMax_OUT.text = "OUT :" + max_OUT;
    }


    /// <summary>
    /// Sets the wheels directly to a result in 30-degree steps about Z: K -30, Q 0, J 30, and C 0,
    /// F 30, B -30, L 60. Unknown letters leave the wheel where it is.
    /// </summary>
    public void SET_SPIN_AT_START(string cType, string cName)
    {
        switch (cName)
        {
            case "K":
                Spinner_Name_Circle.transform.rotation = Quaternion.Euler(0, 0, -30);
                break;
            case "Q":
                Spinner_Name_Circle.transform.rotation = Quaternion.Euler(0, 0, 0);
                break;
            case "J":
                Spinner_Name_Circle.transform.rotation = Quaternion.Euler(0, 0, 30);
                break;
            default:
                break;
        }

        switch (cType)
        {
            case "C":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, 0);
                break;
            case "F":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, 30);
                break;
            case "B":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, -30);
                break;
            case "L":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, 60);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Hides by scaling to zero rather than deactivating, so the objects stay active.
    /// </summary>
    public void PLAY_LEBLE_HIDE(bool hide)
    {
        if (hide)
        {
            for (int a = 0; a < Play_leble_List.Count; a++)
            {
                Play_leble_List[a].transform.localScale = Vector3.zero;
            }
        }
        else
        {
            for (int a = 0; a < Play_leble_List.Count; a++)
            {
                Play_leble_List[a].transform.localScale = Vector3.one;
            }
        }
    }
    /// <summary>
    /// The toggle reads the current sprite's asset name, so Sprite_SoundON must be named "SoundON";
    /// otherwise every press turns sound on.
    /// </summary>
    public void BTN_SOUND_ON_OFF()
    {
        if (SoundONOFF_IMG.sprite.name.Equals("SoundON"))
        {
            PlayerPrefs.SetInt("sound", 0);
            SoundONOFF_IMG.sprite = Sprite_SoundOFF;
        }
        else
        {
            PlayerPrefs.SetInt("sound", 1);
            SoundONOFF_IMG.sprite = Sprite_SoundON;
        }
    }
}
