/*
 * Drives the client side of a ten-box number betting round. It reads mouse clicks on the board,
 * keeps the per-box bets, and sends bet, claim, auto and close messages through SocketHandler. It
 * also reacts to server events that start the main timer, start a spin, show the result and report
 * a win. JOIN_OLD_GAME rebuilds a round on entry from a server snapshot plus the bets and last
 * result saved in PlayerPrefs, which BET_SEND and the result handlers write. The Take flag,
 * CLICK_ACTION and the Repeat button's interactable state are shared by input handling and the
 * commands, and together they decide what the player may do at each moment.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Sorat_Manager : MonoBehaviour {
    /// <summary>
    /// The live instance, set in Awake; other scripts reach the manager through it.
    /// </summary>
    public static Sorat_Manager Inst;
    public string GameID = "";
    private string AdminMessage = "";
    public int Selected_Bet_Amount;
    /// <summary>
    /// Seconds reported by the server for the betting countdown, the spin and the pre-round
    /// message; start_roundtimer counts RoundStartTimer down by one each second.
    /// </summary>
    internal int GameMainTimer, GameSpinTimer, RoundStartTimer;
    /// <summary>
    /// Result digit as text, "0" to "9" once set; it drives the centre text and the wheel's resting
    /// angle.
    /// </summary>
    internal string Win_Number;
    public JSONObject Last_BetSelected_List = new JSONObject();

    /// <summary>
    /// Multiplier sent with a spin, kept as text; "0" hides the multiplier, and any other value
    /// must parse as an int and name a sprite under Resources/XValues.
    /// </summary>
    public string X_Value;
    /// <summary>
    /// Seconds the left button must stay down before a held press starts adding a bet every frame.
    /// </summary>
    public float holdTime = 0.4f;
    /// <summary>
    /// False from a left press until its release, so a press is handled once as a click before the
    /// hold logic takes over.
    /// </summary>
    private bool leftReleased = true;

    public bool GameType_isBET; //false ==>BETTING ON   : true ==>BETTING OFF
    /// <summary>
    /// When false, Update ignores all board clicks; DISABLE_BUTTON_AFTER_10SEC sets it together
    /// with the buttons.
    /// </summary>
    public bool CLICK_ACTION;

    public Button BTN_INFO;
    public Button BTN_CLEAR, BTN_REPET, BTN_DOUBLE, BTN_BET, BTN_TAKE;

    [SerializeField] private Sorat_Spinner Spinner;
    [SerializeField] private Sorat_Timmerhendler TimerHendler;
    [SerializeField] private List<Sorat_0_To_9_NumberHendler> AllBox_LIST;
    [SerializeField] private GameObject SpinX_Value_OBJ;
    [SerializeField] private Text Txt_CenterSpin_Number;
    public Animator TakeAnimator;
    public Text TxtAdminText;
    [SerializeField] private Toggle Toggle_AC;

    [SerializeField] public Text TxtGameID;
    [SerializeField] public Text TxtTotalBalance;
    [SerializeField] public Text TxtWinChips, TxtPlayChips;
    [SerializeField] public Text Txt_DROW_TIME;


    [SerializeField] private GameObject Spinner_Circle;

    /// <summary>
    /// Boxes that held a bet in the last send or restore; each keeps its amount in My_Last_BetValue
    /// so Repeat can replay it.
    /// </summary>
    [SerializeField] private List<Sorat_0_To_9_NumberHendler> Last_BETBOX_LIST;

    public double TotalWin_Chips;
    public double TotalPlay_Chips;
    public bool Play_Plus;

    public bool Take;
    public bool BetPlaced;
    /// <summary>
    /// startTime is the press time and timer grows by deltaTime while held; their difference is
    /// compared with holdTime.
    /// </summary>
    float startTime;
    float timer;
    private bool Box_Blank;

    [Header("---------MININUM MAXIMUM----------")]
    [SerializeField] private Text TxtMin_IN;
    [SerializeField] private Text TxtMax_IN;
    public Text Txt_UserName;

    private void Awake() {
        Inst = this;
        Win_Number = "";
        GameType_isBET = true;
        CLICK_ACTION = true;
        Play_Plus = true;
        BetPlaced = false;
        RoundStartTimer = 0;
        GameMainTimer = 0;
        GameSpinTimer = 0;
        GameID = "";
        X_Value = "0";
        Take = false;

        // Reads GS.Inst._userData, so the user data must already be loaded when this object wakes.
        Txt_UserName.text = "Welcome," + GS.Inst._userData.Name;
    }

    /// <summary>
    /// The bet button is shown or hidden by scale, not by deactivation. The info request goes out
    /// with GameType_isBET still true from Awake, followed by the auto toggle's state.
    /// </summary>
    private void Start() {
        if (GS.Inst.Print_V) {
            BTN_BET.gameObject.transform.localScale = Vector3.one;
        } else {
            BTN_BET.gameObject.transform.localScale = Vector3.zero;
        }
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_GAME_INFO(GameType_isBET));
        AC(Toggle_AC.isOn);

    }
    private void Update() {
        if (CLICK_ACTION) {
            // Board input runs only when no take is pending and the game info panel is scaled to
            // zero; every collider hit is expected to carry a Sorat_0_To_9_NumberHendler.
            if ((!Take) && (Sorat_GameInfo.Inst.transform.localScale.x <= 0f)) {
                if (Input.GetMouseButtonDown(0) && leftReleased) {
                    startTime = Time.time;
                    timer = startTime;
                    leftReleased = false;

                    // A raycast with a zero direction only tests the point under the cursor, so it
                    // returns the 2D collider containing that point.
                    RaycastHit2D raycastHit2d =
                        Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    if (raycastHit2d.collider != null) {
                        Sorat_SoundManager.Inst.PlaySFX(0);
                        TxtWinChips.text = "0";
                        raycastHit2d.collider.gameObject.GetComponent<Sorat_0_To_9_NumberHendler>().ON_CLICK_LEFT_MOUSE_BUTTON();
                        // A new bet disables Repeat, so the last bet cannot be stacked on top of
                        // fresh ones.
                        if (BTN_REPET.interactable) {
                            BTN_REPET.interactable = false;
                        }
                    }
                }

                if (Input.GetMouseButtonDown(1)) {
                    Box_Blank = true;
                    RaycastHit2D raycastHit2d =
                        Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    if (raycastHit2d.collider != null) {
                        Sorat_SoundManager.Inst.PlaySFX(0);
                        raycastHit2d.collider.gameObject.GetComponent<Sorat_0_To_9_NumberHendler>().On_Click_Right_Mouse();

                        // After a removal every box is scanned, and Repeat returns only when no
                        // box shows a bet. For example, with bets on two boxes, removing one keeps
                        // Repeat off; removing the second turns it back on.
                        for (int i = 0; i < AllBox_LIST.Count; i++) {
                            if (AllBox_LIST[i].Txt_MyBet.text != "") {
                                Box_Blank = false;
                            }
                        }

                        if (Box_Blank) {
                            BTN_REPET.interactable = true;
                        } else {
                            BTN_REPET.interactable = false;
                        }

                    }
                }

                // With a press at startTime 10.0 and holdTime 0.4, nothing more happens until
                // timer passes 10.4. After that a bet is added on every frame while the button
                // stays down over a box.
                if (Input.GetKey(KeyCode.Mouse0) && !leftReleased) {
                    timer += Time.deltaTime;
                    if (timer > startTime + holdTime) {
                        RaycastHit2D raycastHit2d =
                          Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                        if (raycastHit2d.collider != null) {
                            Sorat_SoundManager.Inst.PlaySFX(0);
                            raycastHit2d.collider.gameObject.GetComponent<Sorat_0_To_9_NumberHendler>().ON_CLICK_LEFT_MOUSE_BUTTON();
                            if (BTN_REPET.interactable) {
                                BTN_REPET.interactable = false;
                            }
                        }
                    }
                }
                if (Input.GetMouseButtonUp(0)) {
                    leftReleased = true;
                }
            }
        }
    }

    /// <summary>
    /// Sends the toggle's current isOn value; the ac argument is not read.
    /// </summary>
    public void AC(bool ac) {

        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_AUTO_ON_OFF(Toggle_AC.isOn));
    }

    /// <summary>
    /// True re-enables board clicks and the Clear, Repeat, Double and Bet buttons; false blocks
    /// them. Take is left as it is.
    /// </summary>
    internal void DISABLE_BUTTON_AFTER_10SEC(bool Enable_Disable) {
        CLICK_ACTION = Enable_Disable;

        BTN_CLEAR.interactable = Enable_Disable;
        BTN_REPET.interactable = Enable_Disable;
        BTN_DOUBLE.interactable = Enable_Disable;
        BTN_BET.interactable = Enable_Disable;
    }

    public void BET_SEND() {
        Sorat_SoundManager.Inst.PlaySFX(0);
        if (!Take) {
            JSONObject MyJSON_MAIN = new JSONObject();

            JSONObject MyJSON_DATA = new JSONObject();
            JSONObject MyJSON_BET_DATA = new JSONObject();
            JSONObject MyJSON_LastbetSelectedList = new JSONObject();
            JSONObject MyJSON_LastChipSelectedList = new JSONObject();
            // Rebuilt on every send, so Repeat always replays the most recently sent bet.
            Last_BETBOX_LIST.Clear();

            MyJSON_LastbetSelectedList.Clear();
            MyJSON_LastChipSelectedList.Clear();

            // Each non-empty box adds a field keyed by its GameObject name, so a box named "3"
            // holding "20" gives {"3":20}. Its list index and amount also go into two parallel
            // arrays for saving.
            for (int i = 0; i < AllBox_LIST.Count; i++) {
                if (AllBox_LIST[i].Txt_MyBet.text != "") {
                    MyJSON_BET_DATA.AddField(AllBox_LIST[i].name, int.Parse(AllBox_LIST[i].Txt_MyBet.text));
                    AllBox_LIST[i].My_Last_BetValue = AllBox_LIST[i].Txt_MyBet.text;
                    Last_BETBOX_LIST.Add(AllBox_LIST[i]);

                    MyJSON_LastbetSelectedList.Add(i);
                    MyJSON_LastChipSelectedList.Add(AllBox_LIST[i].Txt_MyBet.text);

                }
            }

            // The comparison with "null" skips the send and the save when no box added a field.
            if (MyJSON_BET_DATA.ToString() != "null") {
                // Message shape: {"en":"LUCKY_SORAT_PLACE_BET","data":{"_id":user
                // id,"card_details":{box:amount},"AC":auto state}}.
                MyJSON_MAIN.AddField("en", "LUCKY_SORAT_PLACE_BET");

                MyJSON_DATA.AddField("_id", GS.Inst._userData.Id);
                MyJSON_DATA.AddField("card_details", MyJSON_BET_DATA);
                MyJSON_DATA.AddField("AC", CHECK_AC());
                MyJSON_MAIN.AddField("data", MyJSON_DATA);
                SocketHandler.Inst.SendData(MyJSON_MAIN);

                // Box indices are stored under "lastChipsSR_data" and amounts under
                // "lastBetSR_data". JOIN_OLD_GAME pairs them by position and looks the indices up
                // in AllBox_LIST, so that list's order must stay the same between sessions.
                PlayerPrefs.SetString("lastChipsSR_data", MyJSON_LastbetSelectedList.ToString());
                PlayerPrefs.SetString("lastBetSR_data", MyJSON_LastChipSelectedList.ToString());
                PlayerPrefs.SetString("lastWiningSR_Number", Win_Number);
                // With Print_V set, the board is cleared right after sending. Otherwise the bets
                // stay on screen, BetPlaced is set, and betting stays locked until
                // START_MAIN_TIMER re-enables it.
                if (GS.Inst.Print_V) {
                    Clear_Old_Bet_List();

                    TxtPlayChips.text = "0";
                    TxtWinChips.text = "0";
                    TotalWin_Chips = 0;
                    TotalPlay_Chips = 0;
                } else {
                    BetPlaced = true;
                    DISABLE_BUTTON_AFTER_10SEC(false);
                }

                // Repeat comes back on so the same bet can be placed again.
                BTN_REPET.interactable = true;
                Play_Plus = false;
            }


        }
    }

    private void Clear_Old_Bet_List() {
        for (int i = 0; i < AllBox_LIST.Count; i++) {
            AllBox_LIST[i].IM_CLEAR();
        }
    }

    /// <summary>
    /// Returns the auto toggle's state; it also plays the click sound on every call.
    /// </summary>
    private bool CHECK_AC() {
        Sorat_SoundManager.Inst.PlaySFX(0);
        bool Check;
        if (Toggle_AC.isOn) {
            Check = true;
        } else {
            Check = false;
        }
        return Check;
    }


    /// <summary>
    /// Rebuilds the screen from a server snapshot in this order: ids, balances, limits, history,
    /// then the last result and wheel angle, then the phase from game_state, then the saved bets.
    /// </summary>
    public void JOIN_OLD_GAME(JSONObject data) {
        PreeLoader.Inst.Stop_Loader();
        Take = false;
        string gameState = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        if (!Take) {
            // A result saved on this device takes precedence over the snapshot's win_card.
            if ((!PlayerPrefs.HasKey("lastWiningSR_Number"))) {
                Win_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);  // THIS IS WIN POSITION FOR NEXT TAKE
            } else {
                Win_Number = PlayerPrefs.GetString("lastWiningSR_Number");
            }
        } else {
            Win_Number = PlayerPrefs.GetString("lastWiningSR_Number");
        }

        // Each value is trimmed of Casino_Config's trim characters before parsing; a non-numeric
        // value makes double.Parse throw.
        GS.Inst._userData.TotalChips = double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalPlay_Chips = double.Parse(data.GetField("user_total_bet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        GameType_isBET = false;

        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        SET_MIN_MAX(
                 data.GetField("bet_config").GetField("min").GetField("in").ToString().Trim(Casino_Config.Inst.trim_char_arry),
                 data.GetField("bet_config").GetField("max").GetField("in").ToString().Trim(Casino_Config.Inst.trim_char_arry)
                 );
        // A non-zero total bet in the snapshot means this player already bet in this round.
        if (TotalPlay_Chips > 0) {
            BetPlaced = true;
        }
        if (!Take) {
            Sorat_History.Inst.SET_HISTO(data);
        } else {
            JSONObject MyHist = new JSONObject(PlayerPrefs.GetString("LastHistSR_Data"));
            Sorat_History.Inst.SET_HISTO(MyHist);
        }


        Board_TEXT_DATA_SET();
        SHOW_SPINED_VALUE(Win_Number);
        SET_SPIN_AT_START(Win_Number);


        // Only two states are handled; any other leaves the timers and buttons unchanged. In
        // game_timer_start, 25 seconds left keeps betting open and 8 left locks it, since the last
        // ten seconds are closed. A value of 1 or less sets nothing up.
        switch (gameState) {
            case 
            "game_timer_start":  //main timer running
            GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
            if (GameMainTimer > 1) {
                TxtPlayChips.text = "0";
                if (GameMainTimer <= 10) {
                    DISABLE_BUTTON_AFTER_10SEC(false);
                } else {
                    DISABLE_BUTTON_AFTER_10SEC(true);
                }
                TimerHendler.StartTimerAnim(GameMainTimer, 90, true);
                BTN_REPET.interactable = false;
            }

            break;

            case "start_spin":  // Spin time start after main timer is over, so Btn_Clear btn_repet btn_bet.....disable
            DISABLE_BUTTON_AFTER_10SEC(false);
            GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
            break;

        }

        if (Take) {
            TakeAnimator.enabled = true;
            BTN_TAKE.interactable = true;


            // Restores the saved bet onto its boxes; entry i is written right after being added,
            // which assumes Last_BETBOX_LIST starts empty.
            if (PlayerPrefs.HasKey("lastChipsSR_data")) {
                JSONObject last_chipsSELECTLIST = new JSONObject(PlayerPrefs.GetString("lastChipsSR_data"));
                JSONObject last_betSELECTLIST = new JSONObject(PlayerPrefs.GetString("lastBetSR_data"));
                for (int i = 0; i < last_chipsSELECTLIST.Count; i++) {
                    Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(last_chipsSELECTLIST[i].ToString())]);
                    Last_BETBOX_LIST[i].My_Last_BetValue = last_betSELECTLIST[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
                }
                TxtPlayChips.text = "0";
                for (int i = 0; i < Last_BETBOX_LIST.Count; i++) {
                    Last_BETBOX_LIST[i].REPET_LAST_BET_Start();
                }
                BTN_REPET.interactable = false;
            }

        }
        else {
            TakeAnimator.enabled = false;
            // When the player has already bet this round, the saved bet is redrawn and betting
            // locked. This matches what BET_SEND leaves on screen without Print_V.
            if (TotalPlay_Chips > 0 && !GS.Inst.Print_V) {
               
                if (PlayerPrefs.HasKey("lastChipsSR_data")) {
                    JSONObject last_chipsSELECTLIST = new JSONObject(PlayerPrefs.GetString("lastChipsSR_data"));
                    JSONObject last_betSELECTLIST = new JSONObject(PlayerPrefs.GetString("lastBetSR_data"));
                    for (int i = 0; i < last_chipsSELECTLIST.Count; i++) {
                        Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(last_chipsSELECTLIST[i].ToString())]);
                        Last_BETBOX_LIST[i].My_Last_BetValue = last_betSELECTLIST[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
                    }
                    TxtPlayChips.text = "0";
                    for (int i = 0; i < Last_BETBOX_LIST.Count; i++) {
                        Last_BETBOX_LIST[i].REPET_LAST_BET_Start();
                    }
                    DISABLE_BUTTON_AFTER_10SEC(false);
                    BTN_REPET.interactable = true;
                }
            }
        }
    }

    public void SET_MIN_MAX(string min_IN, string max_IN) {
        TxtMin_IN.text = min_IN;
        TxtMax_IN.text = max_IN;
    }

    public void Board_TEXT_DATA_SET() {
        TxtGameID.text = "GAME ID : " + GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString(); 
        TxtWinChips.text = TotalWin_Chips.ToString();
    }


    /// <summary>
    /// Sets the wheel straight to a fixed z angle for each digit: "9" leaves it at 0 degrees and
    /// "2" turns it to 180. Any other string, including "", leaves the rotation unchanged.
    /// </summary>
    public void SET_SPIN_AT_START(string no) {
        switch (no) {
            case "0":
            Spinner_Circle.transform.rotation = Quaternion.Euler(0f, 0f, -144f);
            break;
            case "1":
            Spinner_Circle.transform.rotation = Quaternion.Euler(0f, 0f, 108f);
            break;
            case "2":
            Spinner_Circle.transform.rotation = Quaternion.Euler(0f, 0f, 180f);
            break;
            case "3":
            Spinner_Circle.transform.rotation = Quaternion.Euler(0f, 0f, 252f);
            break;
            case "4":
            Spinner_Circle.transform.rotation = Quaternion.Euler(0f, 0f, 326f);
            break;
            case "5":
            Spinner_Circle.transform.rotation = Quaternion.Euler(0f, 0f, 431f);
            break;
            case "6":
            Spinner_Circle.transform.rotation = Quaternion.Euler(0f, 0f, 144f);
            break;
            case "7":
            Spinner_Circle.transform.rotation = Quaternion.Euler(0f, 0f, 35f);
            break;
            case "8":
            Spinner_Circle.transform.rotation = Quaternion.Euler(0f, 0f, 288f);
            break;
            case "9":
            Spinner_Circle.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
            break;
        }
    }

    #region COMMANDS
    /// <summary>
    /// Opens a betting round: stops the pre-round countdown, hides the congratulation and result
    /// boxes, clears the boxes unless a take is pending, and re-enables betting.
    /// </summary>
    internal void START_MAIN_TIMER(JSONObject data) {
        Sorat_SoundManager.Inst.PlaySFX_SPIN(3);
        for (int i = 0; i < AllBox_LIST.Count; i++) {
            AllBox_LIST[i].Reset_WinAnim();
        }
        STOP_ROUND_TIMER();
        Sorat_Congratulation.Inst.CLOSE_CONGRATS();
        ClOSE_SPINED_VALUE();
        GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TimerHendler.StartTimerAnim(0, GameMainTimer, false);
        if (!Take) {
            CLEAR_FOR_NEW_ROUND();
        }
        TxtPlayChips.text = "0";
        DISABLE_BUTTON_AFTER_10SEC(true);
    }
    internal void START_NEW_ROUND(JSONObject data) {
       
        // Stopping first keeps only one repeating call alive. With time 5 the text reads "<msg> in
        // 5", then counts down to 1 once a second, and at 0 switches to "Place your chips".
        STOP_ROUND_TIMER();
        RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtAdminText.text = "" + AdminMessage + " in " + RoundStartTimer;
        InvokeRepeating("start_roundtimer", 1f, 1f);
    }

    void start_roundtimer() {
        RoundStartTimer--;
        TxtAdminText.text = "" + AdminMessage + " in " + RoundStartTimer;
        if (RoundStartTimer <= 0) {
            TxtAdminText.text = "";
            RoundStartTimer = 0;
            AdminMessage = "";
            CancelInvoke("start_roundtimer");

            TxtAdminText.text = "Place your chips";
        }
    }

    private void STOP_ROUND_TIMER() {
        TxtAdminText.text = "";
        RoundStartTimer = 0;
        AdminMessage = "";
        CancelInvoke("start_roundtimer");
    }

    /// <summary>
    /// Win_Number and X_Value stored here are what WINNING_SCREEN later shows through
    /// SHOW_SPINED_VALUE; the spinner is started with the same digit.
    /// </summary>
    internal void START_SPIN(JSONObject data) {
        Sorat_SoundManager.Inst.PlaySFX_SPIN(1);
        GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Win_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        X_Value = data.GetField("reward").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Sorat_Spinner.Inst.Start_Spin(Win_Number);
    }

    public void SHOW_SPINED_VALUE(string no) {
        Txt_CenterSpin_Number.text = "" + no;
        // "WinValueBox" is looked up by name on every call, so an active object with that name
        // must exist in the scene.
        iTween.ScaleTo(GameObject.Find("WinValueBox"
            ).gameObject, iTween.Hash(
                "x", 1f,
                "y", 1f,
                "z", 1,
                "time", 0.5f,
                "easetype", iTween.EaseType.easeOutExpo
            ));
        // A non-zero multiplier loads its sprite and pops its panel open; zero closes the panel.
        if (int.Parse(X_Value) != 0) {
            SpinX_Value_OBJ.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("XValues/" + X_Value);
            GS.Inst.iTwin_Open(SpinX_Value_OBJ);
        } else {
            GS.Inst.iTwin_Close(SpinX_Value_OBJ, 0.1f);
        }

    }

    public void ClOSE_SPINED_VALUE() {
        iTween.ScaleTo(GameObject.Find("WinValueBox"
           ).gameObject, iTween.Hash(
               "x", 0f,
               "y", 0f,
               "z", 0f,
               "time", 0.5f,
               "easetype", iTween.EaseType.easeOutExpo
           ));

    }
    #endregion


    /// <summary>
    /// The balance is read back from the TotalBalance text. For example, a balance of 50 with a
    /// chip of 10 lets every box double, while a balance of 0 does nothing.
    /// </summary>
    public void CLICK_DOUBLE() {
        Sorat_SoundManager.Inst.PlaySFX(0);
        if (Take == false) {
            if ((float.Parse(TxtTotalBalance.text) > 0) && (float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount)) {
                for (int i = 0; i < AllBox_LIST.Count; i++) {
                    AllBox_LIST[i].IM_DOUBLE();
                }
            }
        }
    }

    /// <summary>
    /// Sends the ticket code typed into the scan panel's input.
    /// </summary>
    public void BTN_CLAIM() {
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_CLAIM_TICKET(Sorat_ScenTicket.Inst.Input_Claim_Ticket.text));
    }


    /// <summary>
    /// Removes all unsent bets and re-enables Repeat; Board_TEXT_DATA_SET then shows TotalWin_Chips
    /// again in the win text.
    /// </summary>
    public void CLICK_CLEAR() {
        Sorat_SoundManager.Inst.PlaySFX(0);

        if (!Take) {

            TxtPlayChips.text = "0";
            for (int i = 0; i < AllBox_LIST.Count; i++) {
                AllBox_LIST[i].IM_CLEAR();
            }
            BTN_REPET.interactable = true;
            Board_TEXT_DATA_SET();
        }
    }

    private void CLEAR_FOR_NEW_ROUND() {
        for (int i = 0; i < AllBox_LIST.Count; i++) {
            AllBox_LIST[i].IM_CLEAR();
        }
    }

    /// <summary>
    /// Replays every box of the last sent bet and then disables Repeat, so one press adds the last
    /// bet once.
    /// </summary>
    public void CLICK_REPET() {
        Sorat_SoundManager.Inst.PlaySFX(0);
        if (!Take) {
            if ((float.Parse(TxtTotalBalance.text) > 0) && (float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount)) {
                TxtPlayChips.text = "0";
                for (int i = 0; i < Last_BETBOX_LIST.Count; i++) {
                    Last_BETBOX_LIST[i].REPET_LAST_BET();
                }
                BTN_REPET.interactable = false;
            }
        }
    }


    /// <summary>
    /// Sends the claim, empties the board, stops the take animation and resets the Take button's
    /// look.
    /// </summary>
    public void TAKE() {
        Sorat_SoundManager.Inst.PlaySFX(0);
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_CLAIM());
        CLEAR_FOR_NEW_ROUND();
        TakeAnimator.enabled = false;
        BTN_REPET.interactable = true;
        BTN_TAKE.transform.gameObject.GetComponent<Image>().color = Color.white;
        BTN_TAKE.transform.localScale = Vector3.one;
    }

    #region COMMANDS
    /// <summary>
    /// The balance shown comes from GS user data, not from this event. While no take is pending,
    /// the result saved here is the one JOIN_OLD_GAME prefers on the next entry.
    /// </summary>
    internal void WINNING_SCREEN(JSONObject data) {
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
        
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        if (!Take) {
            PlayerPrefs.SetString("lastWiningSR_Number", Win_Number); // WIN POSITION FOR NEXT TAKE
            Sorat_History.Inst.SET_HISTO(data);
            SHOW_SPINED_VALUE(Win_Number);
        }



    }

    /// <summary>
    /// The congratulation popup opens only while the auto toggle is on; the amount is written to
    /// the win text and the result saved either way.
    /// </summary>
    internal void CONGO_WINNING(JSONObject data) {

        if (!Take) {



            Sorat_SoundManager.Inst.PlaySFX(2);
            Take = false;
            TotalWin_Chips = double.Parse(data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
            if (CHECK_AC()) {
                Sorat_Congratulation.Inst.OPEN_CONGRATS(TotalWin_Chips.ToString());
            }
            TxtWinChips.text = TotalWin_Chips.ToString();
            PlayerPrefs.SetString("lastWiningSR_Number", Win_Number);
            if (Take) {
                BTN_TAKE.interactable = true;
                TakeAnimator.enabled = true;
                Take = false;
            }

        }
    }
    #endregion

    /// <summary>
    /// Clears the bet system, shows the loader and tells the server the game is closing.
    /// </summary>
    public void CLOSE_GAME() {
        Sorat_SoundManager.Inst.PlaySFX(2);
        Sorat_EventSystem.Inst.BET_SYSTEM_CLEAR();
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_CLOSE_GAME());
    }
}
