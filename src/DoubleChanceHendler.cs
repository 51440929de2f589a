/*
 * Runs a three-wheel number betting screen: the player stacks chip amounts on single-digit,
 * two-digit and three-digit boxes, and the screen shows each round's countdown, spin, three-digit
 * win card, winning boxes and payout. Bets live as "number-amount" strings in twelve lists: one
 * single, one double and ten triple groups by hundreds. BET_SEND turns them into one
 * TRIPLE_PLACE_BET message, saves them to PlayerPrefs for SET_OLD_BET and copies them into the
 * LAST_BET lists that BTN_REBET reads. The internal handlers START_NEW_ROUND, START_MAIN_TIMER,
 * START_SPIN, WINNING_SCREEN and CONGO_WINNING each take a JSON payload for one phase, and
 * JOIN_OLD_GAME rebuilds the same state for a player who joins mid-round. While bets are edited,
 * the formatted balance text is parsed back as the working balance and reduced in place, and
 * Board_TEXT_DATA_SET resets it from the stored wallet; the Take flag stops bet editing and box
 * clicks while it is set, and TAKE sends the claim only then.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps all round, bet and UI state in fields that most methods read and write directly instead of
/// passing values, so the order in which handlers run decides what each one sees.
/// </summary>
public class DoubleChanceHendler : MonoBehaviour
{
    /// <summary>
    /// Set in Awake so other scripts reach the active screen through DoubleChanceHendler.Inst; a
    /// second instance would overwrite it.
    /// </summary>
    public static DoubleChanceHendler Inst;
    /// <summary>
    /// Compared with the parsed balance text in CLICK_REPET; repeat only runs when the balance is
    /// at least this amount.
    /// </summary>
    public int Selected_Bet_Amount;
    /// <summary>
    /// Seconds left in the betting phase, read from the payload's "timer" field; JOIN_OLD_GAME uses
    /// it to decide whether the betting controls stay open.
    /// </summary>
    internal int GameMainTimer;
    /// <summary>
    /// Spin-phase "timer" value; in JOIN_OLD_GAME a value of 0 or less starts the spin at once.
    /// </summary>
    internal int GameSpinTimer;
    /// <summary>
    /// Countdown shown in the admin text between rounds; start_roundtimer lowers it by one each
    /// second until it reaches 0.
    /// </summary>
    internal int RoundStartTimer;

    public double MyTotal_Balance;

    /// <summary>
    /// Start overwrites this with the scene object named TxtSpinValue; it shows the win card digits
    /// without dashes, e.g. "472".
    /// </summary>
    public Text TxtSpined_Value;

    /// <summary>
    /// Scaled to one only when GS.Inst.is_x_band is set; its first child's Image then gets the
    /// sprite XValues/ plus REWARD_X.
    /// </summary>
    public GameObject X_Center;

    public Text Txt_UserName;

    /// <summary>
    /// One label per win-card digit. In the rejoin betting branch each entry's first child Text
    /// gets the digit at the same index, so the list cannot have more entries than the win card has
    /// digits.
    /// </summary>
    public List<GameObject> Blue_Win_List;
    /// <summary>
    /// Enabled while a win waits to be taken and disabled again by TAKE.
    /// </summary>
    public Animator TakeAnimator;

    public Text TxtAdminText;

    public Sprite WinnerBox_IMG;

    public GameObject XANIM;
    /// <summary>
    /// Turned on for wins of 1800 or more and turned off by Stop_Coin.
    /// </summary>
    public GameObject CoinAnim;
    /// <summary>
    /// Diamond_Anim is scaled to one in the rejoin betting branch and to zero when a spin starts;
    /// its first child is switched off in both places and again by diamond_anim_stop.
    /// </summary>
    public GameObject BALLANIM, Diamond_Anim;

    /// <summary>
    /// Entries 0, 1 and 2 receive the first, second and third win-card digit in START_SPIN.
    /// </summary>
    public List<SpinDoubleChanse> All_Spinner;

    [SerializeField]
    Triple_Timer_Henlder TimerHendler;

    [SerializeField]
    List<NumberBox_Hendler> AllBox_LIST;

    [SerializeField]
    List<NumberBox_Hendler> Last_BETBOX_LIST;
    [SerializeField]
    List<NumberBox_Hendler> TOP_BLUE_BUTTON_LIST;

    /// <summary>
    /// True when sent with TRIPLE_GAME_INFO from Start, and set to false when a game is rejoined.
    /// </summary>
    public bool GameType_isBET;
    /// <summary>
    /// Gate for box clicks in Update. DISABLE_BUTTON_AFTER_10SEC writes it together with the button
    /// states, so false both locks the board and sends left clicks to ONCLICK_BLUE_LINE instead.
    /// </summary>
    public bool CLICK_ACTION;
    [SerializeField]
    UnityEngine.UI.Toggle Toggle_AC;

    [SerializeField]
    public Text TxtGameID, TxtTotalBalance, TxtWinChips, TxtPlayChips, Txt_DROW_TIME;

    [SerializeField]
    InputField InputTicket_Text;

    /// <summary>
    /// Win amount from CONGO_WINNING. Hide_WIN, CLICK_CLEAR, BTN_REBET and a sent bet zero it, and
    /// Stop_Coin shows it in the congratulation popup.
    /// </summary>
    public double TotalWin_Chips;
    public double TotalPlay_Chips;
    /// <summary>
    /// Win result as three dash-separated digits, e.g. "4-7-2". Every reader splits on '-' and
    /// parses the parts, so any other shape throws.
    /// </summary>
    internal string WinCard;
    /// <summary>
    /// REWARD_X names the sprite under XValues that SHOW_SPINED_VALUE loads; it comes from
    /// game_config on rejoin and from the reward field on spin.
    /// </summary>
    public string GameID = "", REWARD_X = "0";

    /// <summary>
    /// Server message kept so each countdown tick can rebuild the "&lt;msg&gt; in &lt;n&gt;" text.
    /// </summary>
    string AdminMessage = "";
    [SerializeField]
    GameObject Spinner_Circle1, Spinner_Circle2, Spinner_Circle3;

    public Button BTN_INFO_BTN, BTN_CLEAR_BTN, BTN_REPET_BTN, BTN_DOUBLE_BTN, BTN_BET_BTN, BTN_TAKE, BTN_INFO_BTN_2;

    /// <summary>
    /// Triple group currently on the board, "000" to "900". CHECK_AND_SET_ALREDY_CLICKET_BOX saves
    /// it to PlayerPrefs under LastTopBlueClick and SET_OLD_BET reads it back. BTN_DOUBLE leaves
    /// this group's list out of its doubling loops.
    /// </summary>
    public string selected_Tripple_TopNo;

    /// <summary>
    /// Current round's bets as "number-amount" strings, e.g. "7-20" for 20 on digit 7. Double00To99
    /// holds entries like "45-10", and the Tripple lists hold three-digit entries like "123-5".
    /// </summary>
    public List<string> Single0To9;
    public List<string> Double00To99;
    public List<string> Tripple000, Tripple100, Tripple200, Tripple300,
    Tripple400, Tripple500, Tripple600, Tripple700, Tripple800, Tripple900;

    /// <summary>
    /// Copy of the last sent bet. BET_SEND refills it after CLEAR_LAST_BET, and BTN_REBET copies it
    /// back into the current lists.
    /// </summary>
    public List<string> LAST_BET_Single0To9;
    public List<string> LAST_BET_Double00To99;
    public List<string> LAST_BET_Tripple000, LAST_BET_Tripple100, LAST_BET_Tripple200, LAST_BET_Tripple300,
    LAST_BET_Tripple400, LAST_BET_Tripple500, LAST_BET_Tripple600, LAST_BET_Tripple700, LAST_BET_Tripple800, LAST_BET_Tripple900;

    /// <summary>
    /// Markers for the ten triple groups, by index; SET_BET_BOX_TOP shows the marker of each group
    /// that holds at least one bet.
    /// </summary>
    public List<GameObject> TOP_BET_SET_IMG_OBJ;
    int spinTime = 0;
    /// <summary>
    /// Hold timing shared by both mouse buttons: startTime is set on a press, and timer grows by
    /// frame time while the button is held.
    /// </summary>
    float timer;
    /// <summary>
    /// Seconds a button must stay down before the held click repeats; with 0.4, a box is clicked
    /// again every frame after about 0.4 s of holding.
    /// </summary>
    public float holdTime = .4f;
    Coroutine _coroutine;
    /// <summary>
    /// False from a handled press until that button's release is read, so one press is handled only
    /// once and the hold branch runs only after a handled press.
    /// </summary>
    bool leftReleased = true, rightReleased = true;
    /// <summary>
    /// Take, when true, blocks bet editing and lets TAKE send the claim. BetPlaced is set when a
    /// bet is sent outside Print_V mode, or when a rejoin finds an existing bet.
    /// </summary>
    public bool Play_Plus, Take, BetPlaced;

    float startTime;
    float timerHold;
    /// <summary>
    /// Threshold for BTN_REBET: rebet runs only if the parsed balance text is at least this value.
    /// </summary>
    public int Last_Total_PlayAmount;

    public GameObject Black_BG;

    /// <summary>
    /// Scratch flag for the right-click scan; it stays true only if no counted box still shows a
    /// bet.
    /// </summary>
    bool Box_Blank;

    /// <summary>
    /// Windows API imports used to minimize the window; they resolve only where user32.dll exists.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    private static extern bool ShowWindow(System.IntPtr hWnd, int nCmdShow);

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    private static extern System.IntPtr GetActiveWindow();

    /// <summary>
    /// ShowWindow command value for minimize.
    /// </summary>
    const int SW_MINIMIZE = 6;

    /// <summary>
    /// Minimizes the window that is active for this thread, which is the game window while it has
    /// focus.
    /// </summary>
    public void MinimizeGameWindow()
    {
        ShowWindow(GetActiveWindow(), SW_MINIMIZE);
    }

    /// <summary>
    /// Runs before any Start, so other scripts can already use Inst in their Start. The selected
    /// group begins empty, which matches none of the group cases until a group is chosen or
    /// restored.
    /// </summary>
    private void Awake()
    {
        Inst = this;
        selected_Tripple_TopNo = "";
    }

    // Start is called before the first frame update
    void Start()
    {
        // Resets round state to a betting, no-take baseline before asking for game info; later
        // handlers overwrite these values with payload data.
        MyTotal_Balance = 200;
        GameType_isBET = true;
        CLICK_ACTION = false;
        Play_Plus = true;
        BetPlaced = false;
        RoundStartTimer = 0;
        GameMainTimer = 0;
        GameSpinTimer = 0;
        WinCard = "";
        GameID = "";
        Take = false;
        Txt_UserName.text = "," + GS.Inst._userData.Name;
        // GameObject.Find returns only active objects, so TxtSpinValue must be active when Start
        // runs or the GetComponent call throws.
        TxtSpined_Value = GameObject.Find("TxtSpinValue").GetComponent<Text>();
        #region BTN_CLICK
        // Buttons are looked up by object name, so renaming any of these objects makes Find return
        // null and this line throw. Three different close buttons share BTN_CLOSE.
        GameObject.Find("BTN_Double").GetComponent<Button>().onClick.AddListener(BTN_DOUBLE);
        GameObject.Find("BTN_Bet").GetComponent<Button>().onClick.AddListener(BTN_BET);
        GameObject.Find("BTN_REBet").GetComponent<Button>().onClick.AddListener(BTN_REBET);
        GameObject.Find("BTN_CLEAR").GetComponent<Button>().onClick.AddListener(BTN_CLEAR);
        GameObject.Find("BTN_Close").GetComponent<Button>().onClick.AddListener(BTN_CLOSE);
        GameObject.Find("BtnLobby").GetComponent<Button>().onClick.AddListener(BTN_CLOSE);
        GameObject.Find("BtnClose_Triplechanse_BTN").GetComponent<Button>().onClick.AddListener(BTN_CLOSE);

        #endregion
        // Box clicks open only after every listener is attached.
        CLICK_ACTION = true;
        // Print_V chooses which of the bet and double buttons is visible by scaling the other to
        // zero; it also changes what BET_SEND does after sending.
        if (GS.Inst.Print_V)
        {
            BTN_BET_BTN.gameObject.transform.localScale = Vector3.one;
            BTN_DOUBLE_BTN.gameObject.transform.localScale = Vector3.zero;
        }
        else
        {
            BTN_BET_BTN.gameObject.transform.localScale = Vector3.zero;
            BTN_DOUBLE_BTN.gameObject.transform.localScale = Vector3.one;
        }

        // Requests the current game state; AC then sends the state of the auto toggle.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_GAME_INFO(GameType_isBET));
        AC(Toggle_AC.isOn);
    }

    // Update is called once per frame
    void Update()
    {
        // Normal betting input runs only while clicks are enabled, no win waits to be taken, and
        // the info panel is collapsed, meaning its x scale is 0 or less.
        if (CLICK_ACTION && !Take && Tripple_GameInfoManager.Inst.transform.localScale.x <= 0f)
        {
            // A left press adds to the box under the cursor. The zero-direction 2D raycast is a
            // point test at the cursor's world x and y, and the hit object must carry a
            // NumberBox_Hendler.
            if (Input.GetMouseButtonDown(0) && leftReleased)//For Left mouse btn
            {
                startTime = Time.time;
                timer = startTime;
                leftReleased = false;

                Vector2 touchPos = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                RaycastHit2D hit = Physics2D.Raycast(touchPos, Vector2.zero);
                if (hit.collider != null)
                {
                    Tripple_Soundmanagere.Inst.PlaySFX(0);
                    hit.collider.gameObject.GetComponent<NumberBox_Hendler>().ON_CLICK_LEFT_MOUSE_BUTTON();
                    // Any added chip makes the board non-empty, so repeat is turned off.
                    if (BTN_REPET_BTN.interactable)
                    {
                        BTN_REPET_BTN.interactable = false;
                    }
                }
            }
            // A right press removes from the box under the cursor, then re-enables repeat only if
            // the board is now empty.
            if (Input.GetMouseButtonDown(1) && rightReleased)//For Right mouse btn
            {
                startTime = Time.time;
                timer = startTime;
                rightReleased = false;
                Box_Blank = true;
                Vector2 touchPos = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                RaycastHit2D hit = Physics2D.Raycast(touchPos, Vector2.zero);
                if (hit.collider != null)
                {
                    Tripple_Soundmanagere.Inst.PlaySFX(0);
                    hit.collider.gameObject.GetComponent<NumberBox_Hendler>().ON_CLICK_RIGHT_MOUSE_BUTTON();
                    // A box other than the Arrow and SNOTOP types counts as a remaining bet when
                    // its bet text is non-empty; one such box keeps repeat disabled.
                    for (int i = 0; i < AllBox_LIST.Count; i++)
                    {
                        if (AllBox_LIST[i].BoxType != "Arrow" && AllBox_LIST[i].BoxType != "SNOTOP" && AllBox_LIST[i].Txt_MyBet.text != "")
                        {
                            Box_Blank = false;

                        }
                    }
                    if (Box_Blank)
                        BTN_REPET_BTN.interactable = true;
                    else
                        BTN_REPET_BTN.interactable = false;
                }
            }

            // Hold repeat: timer starts equal to startTime, so once more than holdTime seconds of
            // held frames have passed (0.4 s by default), the click repeats every frame.
            if (Input.GetKey(KeyCode.Mouse0) && leftReleased == false)//Hold to
            {
                timer += Time.deltaTime;
                if (timer > startTime + holdTime)
                {
                    Vector2 touchPos = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                    RaycastHit2D hit = Physics2D.Raycast(touchPos, Vector2.zero);
                    if (hit.collider != null)
                    {
                        Tripple_Soundmanagere.Inst.PlaySFX(0);
                        hit.collider.gameObject.GetComponent<NumberBox_Hendler>().ON_CLICK_LEFT_MOUSE_BUTTON();
                        if (BTN_REPET_BTN.interactable)
                        {
                            BTN_REPET_BTN.interactable = false;
                        }
                    }
                }
            }

            // Same hold repeat for the right button, with the same empty-board check after each
            // removal.
            if (Input.GetKey(KeyCode.Mouse1) && rightReleased == false)//Hold to
            {
                timer += Time.deltaTime;
                if (timer > startTime + holdTime)
                {
                    Box_Blank = true;
                    Vector2 touchPos = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                    RaycastHit2D hit = Physics2D.Raycast(touchPos, Vector2.zero);
                    if (hit.collider != null)
                    {
                        Tripple_Soundmanagere.Inst.PlaySFX(0);
                        hit.collider.gameObject.GetComponent<NumberBox_Hendler>().ON_CLICK_RIGHT_MOUSE_BUTTON();
                        for (int i = 0; i < AllBox_LIST.Count; i++)
                        {
                            if (AllBox_LIST[i].BoxType != "Arrow" && AllBox_LIST[i].BoxType != "SNOTOP" && AllBox_LIST[i].Txt_MyBet.text != "")
                            {
                                Box_Blank = false;

                            }
                        }
                        if (Box_Blank)
                            BTN_REPET_BTN.interactable = true;
                        else
                            BTN_REPET_BTN.interactable = false;
                    }
                }
            }

            // Releases reset the press flags so the next press is handled as a new click.
            if (Input.GetMouseButtonUp(0))//Left click is up
            {
                leftReleased = true;
            }

            if (Input.GetMouseButtonUp(1))//Right click is up
            {
                rightReleased = true;
            }
        }
        else
        {
            // While betting is locked or a take is pending, a left click on a box only calls its
            // blue-line handler, and the info panel must still be collapsed.
            if (Tripple_GameInfoManager.Inst.transform.localScale.x <= 0f)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    Vector2 touchPos = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                    RaycastHit2D hit = Physics2D.Raycast(touchPos, Vector2.zero);
                    if (hit.collider != null)
                    {
                        Tripple_Soundmanagere.Inst.PlaySFX(0);
                        hit.collider.gameObject.GetComponent<NumberBox_Hendler>().ONCLICK_BLUE_LINE();
                    }
                }
            }
        }
    }

    #region JOIN_OLD_GAME_DATA
    /// <summary>
    /// Rebuilds the screen for a player joining a running game. It takes the wallet, totals and
    /// draw time from the payload, redraws the wheels and highlights from win_card, applies the
    /// timer or the spin that game_state calls for, and ends with the restored bets and button
    /// states. Each field is trimmed with the configured trim characters before parsing, and
    /// non-numeric text throws in Parse.
    /// </summary>
    public void JOIN_OLD_GAME(JSONObject data)
    {
        // Hides the loading overlay once the rejoin data is in hand.
        PreeLoader.Inst.Stop_Loader();

        Take = false;
        var gameState = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // The wallet goes into the shared user data, which Board_TEXT_DATA_SET then formats into
        // the balance text.
        GS.Inst._userData.TotalChips = double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalPlay_Chips = double.Parse(data.GetField("user_total_bet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalPlay_Chips += TotalWin_Chips;

        GameType_isBET = false;
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        REWARD_X = data.GetField("game_config").GetField("REWARD_X").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // Outside Print_V a positive bet total marks the bet as already placed; in either mode the
        // total is shown.
        if (TotalPlay_Chips > 0 && !GS.Inst.Print_V)
        {
            BetPlaced = true;
            TxtPlayChips.text = TotalPlay_Chips.ToString();
        }
        else if (TotalPlay_Chips > 0)
        {
            TxtPlayChips.text = TotalPlay_Chips.ToString();
        }
        Board_TEXT_DATA_SET();
        if (!Take)
        {
            // The last result is drawn without animation: the wheels snap to the digits, the value
            // is shown, winning boxes are marked, and history is filled from last_win_cards.
            WinCard = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
            SET_SPIN_AT_START();
            SHOW_SPINED_VALUE();
            SET_WIN_BOX_STAR();
            Tripple_WinHistoryManager.Inst.Playing_History_SET(data.GetField("last_win_cards"));
        }
        else
        { //Did not take the amount . when rejoin (refresh) then need to get won data from local storage (app data store machine)
            if (PlayerPrefs.HasKey("LastHistTRP_Data"))
            {
                //Old winning nos with show start for not get new win card data when take amount
                if (PlayerPrefs.HasKey("lastWiningTRP"))
                {
                    WinCard = PlayerPrefs.GetString("lastWiningTRP");
                }
                //Last winning data store
                JSONObject lastHistory = new JSONObject(PlayerPrefs.GetString("LastHistTRP_Data"));
                if (lastHistory != null)
                {
                    SET_SPIN_AT_START();
                    SHOW_SPINED_VALUE();
                    SET_WIN_BOX_STAR();
                    Tripple_WinHistoryManager.Inst.Playing_History_SET(lastHistory);
                }
                else
                {
                    WinCard = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
                    SET_SPIN_AT_START();
                    SHOW_SPINED_VALUE();
                    SET_WIN_BOX_STAR();
                    Tripple_WinHistoryManager.Inst.Playing_History_SET(data.GetField("last_win_cards"));
                }
            }
            else
            {
                WinCard = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
                SET_SPIN_AT_START();
                SHOW_SPINED_VALUE();
                SET_WIN_BOX_STAR();
                Tripple_WinHistoryManager.Inst.Playing_History_SET(data.GetField("last_win_cards"));
            }
        }

        // Only these two states are handled; any other game_state leaves the timers and the spin
        // untouched.
        switch (gameState)
        {
            case "game_timer_start":
                // With more than one second left, betting is shown. Ten seconds or less keeps the
                // board locked and more unlocks it, e.g. timer 8 locks and timer 25 unlocks.
                GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                if (GameMainTimer > 1)
                {
                    TxtPlayChips.text = "0";
                    TxtAdminText.text = "Place your chips";
                    if (GameMainTimer <= 10)
                    {
                        DISABLE_BUTTON_AFTER_10SEC(false);
                    }
                    else
                    {
                        DISABLE_BUTTON_AFTER_10SEC(true);
                    }

                    TimerHendler.StartTimerAnim(GameMainTimer, 120f, true);
                    Diamond_Anim.transform.localScale = Vector3.one;
                    Diamond_Anim.transform.GetChild(0).gameObject.SetActive(false);

                    // Puts each win-card digit in its label: "4-7-2" puts 4, 7 and 2 in labels 0,
                    // 1 and 2.
                    string[] numberSet = WinCard.Split('-');

                    for (var x = 0; x < Blue_Win_List.Count; x++)
                    {
                        Blue_Win_List[x].transform.localScale = Vector3.one;
                        Blue_Win_List[x].transform.GetChild(0).GetComponent<Text>().text = numberSet[x];
                    }
                }

                break;
            case "start_spin":
                // This case locks the board first. A timer of 0 or less starts the spin with this
                // same payload, which must then carry win_card and reward as well.
                DISABLE_BUTTON_AFTER_10SEC(false);
                GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                if (GameSpinTimer <= 0)
                {
                    START_SPIN(data);
                }
                X_Center.transform.localScale = Vector3.zero;

                break;
        }
        if (Take)
        {
            TakeAnimator.enabled = true;
            BTN_TAKE.interactable = true;
            SET_OLD_BET();
            BTN_REPET_BTN.interactable = false;
        }
        else
        {
            TakeAnimator.enabled = false;
            // Outside Print_V, an existing bet total restores the saved bets onto the board and
            // locks editing, then re-enables only the bet and repeat buttons.
            if (TotalPlay_Chips > 0 && !GS.Inst.Print_V)
            {
                SET_OLD_BET();
                TxtPlayChips.text = TotalPlay_Chips.ToString();
                DISABLE_BUTTON_AFTER_10SEC(false);
                BTN_BET_BTN.interactable = true;
                BTN_REPET_BTN.interactable = true;
            }
            else
            {
                BTN_REPET_BTN.interactable = false;
            }
        }
    }
    #endregion
    /// <summary>
    /// The balance text uses "n2", two decimals with group separators; under an English culture
    /// 1234.5 becomes "1,234.50". Other methods read this text back with float.Parse, so it serves
    /// as the working balance while bets are edited.
    /// </summary>
    public void Board_TEXT_DATA_SET()
    {
        TxtGameID.text = "Game Id " + GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString("n2");
    }

    /// <summary>
    /// Restores the last sent bet from PlayerPrefs. It reads the saved group selection, defaulting
    /// to "000", parses the twelve saved arrays into the current lists and paints matching single
    /// and double boxes. It then has CHECK_AND_SET_ALREDY_CLICKET_BOX paint the selected triple
    /// group and SET_BET_BOX_TOP show the group markers. Entries are appended, so the lists keep
    /// whatever they already held.
    /// </summary>
    public void SET_OLD_BET()
    {
        if (PlayerPrefs.HasKey("LastTopBlueClick"))
        {
            selected_Tripple_TopNo = PlayerPrefs.GetString("LastTopBlueClick");
        }
        else
        {
            selected_Tripple_TopNo = "000";
        }
        // Each key holds the array text that BET_SEND wrote, e.g. ["7-20","3-5"] for the single
        // list.
        JSONObject single0to9List = new JSONObject(PlayerPrefs.GetString("single0to9_Bet"));
        JSONObject double00to99List = new JSONObject(PlayerPrefs.GetString("double00to99_Bet"));
        JSONObject tripple000List = new JSONObject(PlayerPrefs.GetString("tripple000_Bet"));
        JSONObject tripple100List = new JSONObject(PlayerPrefs.GetString("tripple100_Bet"));
        JSONObject tripple200List = new JSONObject(PlayerPrefs.GetString("tripple200_Bet"));
        JSONObject tripple300List = new JSONObject(PlayerPrefs.GetString("tripple300_Bet"));
        JSONObject tripple400List = new JSONObject(PlayerPrefs.GetString("tripple400_Bet"));
        JSONObject tripple500List = new JSONObject(PlayerPrefs.GetString("tripple500_Bet"));
        JSONObject tripple600List = new JSONObject(PlayerPrefs.GetString("tripple600_Bet"));
        JSONObject tripple700List = new JSONObject(PlayerPrefs.GetString("tripple700_Bet"));
        JSONObject tripple800List = new JSONObject(PlayerPrefs.GetString("tripple800_Bet"));
        JSONObject tripple900List = new JSONObject(PlayerPrefs.GetString("tripple900_Bet"));

        for (int i = 0; i < single0to9List.Count; i++)
        {
            // Each element is trimmed with the configured characters before it is stored as a
            // "number-amount" string.
            Single0To9.Add(single0to9List[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
        }

        for (int i = 0; i < double00to99List.Count; i++)
        {
            Double00To99.Add(double00to99List[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
        }

        for (int i = 0; i < tripple000List.Count; i++)
        {
            Tripple000.Add(tripple000List[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
        }

        for (int i = 0; i < tripple100List.Count; i++)
        {
            Tripple100.Add(tripple100List[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
        }

        for (int i = 0; i < tripple200List.Count; i++)
        {
            Tripple200.Add(tripple200List[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
        }

        for (int i = 0; i < tripple300List.Count; i++)
        {
            Tripple300.Add(tripple300List[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
        }
        for (int i = 0; i < tripple400List.Count; i++)
        {
            Tripple400.Add(tripple400List[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
        }

        for (int i = 0; i < tripple500List.Count; i++)
        {
            Tripple500.Add(tripple500List[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
        }

        for (int i = 0; i < tripple600List.Count; i++)
        {
            Tripple600.Add(tripple600List[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
        }

        for (int i = 0; i < tripple700List.Count; i++)
        {
            Tripple700.Add(tripple700List[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
        }

        for (int i = 0; i < tripple800List.Count; i++)
        {
            Tripple800.Add(tripple800List[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
        }

        for (int i = 0; i < tripple900List.Count; i++)
        {
            Tripple900.Add(tripple900List[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
        }
        // Only SNO boxes take bets. A box whose number text equals an entry's number gets that
        // amount, the Selected sprite and white number text.
        for (int s = 0; s < SingleBoxHenlder.Inst._SingleBoxList.Count; s++)
        {
            if (SingleBoxHenlder.Inst._SingleBoxList[s].GetComponent<NumberBox_Hendler>().BoxType.Equals("SNO"))
            {
                for (int i = 0; i < Single0To9.Count; i++)
                {
                    // Splitting on '-' gives the number and the amount: "7-20" gives "7" and "20".
                    var NumberBet = Single0To9[i].Split('-');
                    var Number = NumberBet[0];
                    var BetAmount = NumberBet[1];

                    if (SingleBoxHenlder.Inst._SingleBoxList[s].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text.Equals(Number))
                    {
                        // The appended newline moves the number above the amount. The number text
                        // then no longer equals the bare number, so later entries in this pass
                        // cannot match the same box.
                        SingleBoxHenlder.Inst._SingleBoxList[s].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text = SingleBoxHenlder.Inst._SingleBoxList[s].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text + "\n";
                        SingleBoxHenlder.Inst._SingleBoxList[s].GetComponent<NumberBox_Hendler>().Txt_MyBet.text = BetAmount.ToString();
                        SingleBoxHenlder.Inst._SingleBoxList[s].GetComponent<NumberBox_Hendler>().GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/" + "Selected");
                        SingleBoxHenlder.Inst._SingleBoxList[s].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.color = Color.white;
                    }
                }
            }
        }


        for (int s = 0; s < DoubleBoxHendler.Inst._DoubleBoxList.Count; s++)
        {
            if (DoubleBoxHendler.Inst._DoubleBoxList[s].GetComponent<NumberBox_Hendler>().BoxType.Equals("SNO"))
            {

                for (int i = 0; i < Double00To99.Count; i++)
                {
                    var NumberBet = Double00To99[i].Split('-');
                    var Number = NumberBet[0];
                    var BetAmount = NumberBet[1];

                    if (DoubleBoxHendler.Inst._DoubleBoxList[s].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text.Equals(Number))
                    {
                        DoubleBoxHendler.Inst._DoubleBoxList[s].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text = DoubleBoxHendler.Inst._DoubleBoxList[s].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text + "\n";
                        DoubleBoxHendler.Inst._DoubleBoxList[s].GetComponent<NumberBox_Hendler>().Txt_MyBet.text = BetAmount.ToString();
                        DoubleBoxHendler.Inst._DoubleBoxList[s].GetComponent<NumberBox_Hendler>().GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/" + "Selected");
                    }
                }
            }
        }


        // Triple entries are painted only for the selected group, and the group markers are
        // refreshed afterwards.
        CHECK_AND_SET_ALREDY_CLICKET_BOX();
        SET_BET_BOX_TOP();
    }

    /// <summary>
    /// Snaps the three wheels to the win-card digits without animation. Each ring has its own
    /// digit-to-angle table, all in 36-degree steps; "4-7-2" turns the rings to 108, 216 and 144
    /// degrees. A digit outside 0 to 9 leaves that ring as it was, and a card with fewer than three
    /// parts throws.
    /// </summary>
    public void SET_SPIN_AT_START()
    {
        var numberSet = WinCard.Split('-');
        int spn1 = int.Parse(numberSet[0]);
        int spn2 = int.Parse(numberSet[1]);
        int spn3 = int.Parse(numberSet[2]);

        switch (spn1)
        {
            case 0:
                Spinner_Circle1.transform.rotation = Quaternion.Euler(0, 0, 36);
                break;
            case 1:
                Spinner_Circle1.transform.rotation = Quaternion.Euler(0, 0, -36);
                break;
            case 2:
                Spinner_Circle1.transform.rotation = Quaternion.Euler(0, 0, -108);
                break;
            case 3:
                Spinner_Circle1.transform.rotation = Quaternion.Euler(0, 0, -180);
                break;
            case 4:
                Spinner_Circle1.transform.rotation = Quaternion.Euler(0, 0, 108);
                break;
            case 5:
                Spinner_Circle1.transform.rotation = Quaternion.Euler(0, 0, 0);
                break;
            case 6:
                Spinner_Circle1.transform.rotation = Quaternion.Euler(0, 0, 72);
                break;
            case 7:
                Spinner_Circle1.transform.rotation = Quaternion.Euler(0, 0, 144);
                break;
            case 8:
                Spinner_Circle1.transform.rotation = Quaternion.Euler(0, 0, 216);
                break;
            case 9:
                Spinner_Circle1.transform.rotation = Quaternion.Euler(0, 0, 288);
                break;
        }
        switch (spn2)
        {
            case 0:
                Spinner_Circle2.transform.rotation = Quaternion.Euler(0, 0, 108);
                break;
            case 1:
                Spinner_Circle2.transform.rotation = Quaternion.Euler(0, 0, 36);
                break;
            case 2:
                Spinner_Circle2.transform.rotation = Quaternion.Euler(0, 0, -36);
                break;
            case 3:
                Spinner_Circle2.transform.rotation = Quaternion.Euler(0, 0, -108);
                break;
            case 4:
                Spinner_Circle2.transform.rotation = Quaternion.Euler(0, 0, -180);
                break;
            case 5:
                Spinner_Circle2.transform.rotation = Quaternion.Euler(0, 0, 72);
                break;
            case 6:
                Spinner_Circle2.transform.rotation = Quaternion.Euler(0, 0, 144);
                break;
            case 7:
                Spinner_Circle2.transform.rotation = Quaternion.Euler(0, 0, 216);
                break;
            case 8:
                Spinner_Circle2.transform.rotation = Quaternion.Euler(0, 0, 288);
                break;
            case 9:
                Spinner_Circle2.transform.rotation = Quaternion.Euler(0, 0, 0);
                break;

        }
        switch (spn3)
        {
            case 0:
                Spinner_Circle3.transform.rotation = Quaternion.Euler(0, 0, -72);
                break;
            case 1:
                Spinner_Circle3.transform.rotation = Quaternion.Euler(0, 0, 216);
                break;
            case 2:
                Spinner_Circle3.transform.rotation = Quaternion.Euler(0, 0, 144);
                break;
            case 3:
                Spinner_Circle3.transform.rotation = Quaternion.Euler(0, 0, 72);
                break;
            case 4:
                Spinner_Circle3.transform.rotation = Quaternion.Euler(0, 0, 0);
                break;
            case 5:
                Spinner_Circle3.transform.rotation = Quaternion.Euler(0, 0, 252);
                break;
            case 6:
                Spinner_Circle3.transform.rotation = Quaternion.Euler(0, 0, -36);
                break;
            case 7:
                Spinner_Circle3.transform.rotation = Quaternion.Euler(0, 0, 36);
                break;
            case 8:
                Spinner_Circle3.transform.rotation = Quaternion.Euler(0, 0, 108);
                break;
            case 9:
                Spinner_Circle3.transform.rotation = Quaternion.Euler(0, 0, 180);
                break;

        }
    }



    /// <summary>
    /// True enables board clicks and the clear, repeat, double and bet buttons together; false
    /// disables them all. Callers that need the repeat button in another state set it afterwards.
    /// </summary>
    internal void DISABLE_BUTTON_AFTER_10SEC(bool Enable_Disable)
    {
        CLICK_ACTION = Enable_Disable;
        BTN_CLEAR_BTN.interactable = Enable_Disable;
        BTN_REPET_BTN.interactable = Enable_Disable;
        BTN_DOUBLE_BTN.interactable = Enable_Disable;
        BTN_BET_BTN.interactable = Enable_Disable;
    }

    /// <summary>
    /// Opens a betting phase. It unlocks the controls, sets repeat from whether the last BET_SEND
    /// went out, cancels any between-round countdown, closes the congratulation popup, starts the
    /// timer animation and resets the board. The first group button is clicked before the current
    /// lists are cleared, and the play total goes back to 0.
    /// </summary>
    internal void START_MAIN_TIMER(JSONObject data)
    {
        BetPlaced = false;
        DISABLE_BUTTON_AFTER_10SEC(true);
        // BET_SEND sets Previes_Bet false, then true only when it actually sends, so repeat is
        // offered only after a bet went out.
        if (GS.Inst.Previes_Bet)
        {
            BTN_REPET_BTN.interactable = true;
        }
        else
        {
            BTN_REPET_BTN.interactable = false;
        }
        Tripple_Soundmanagere.Inst.PlaySFX_SPIN(3);

        STOP_ROUND_TIMER();
        Tripple_Congratulation.Inst.CLOSE_CONGRATS();
        GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TimerHendler.StartTimerAnim(0, GameMainTimer, false);

        // With a pending take the boxes are left as they are.
        if (!Take)
        { CLEAR_FOR_NEW_ROUND(); }

        // Clicks the group button at index 0 at the start of every betting phase.
        TOP_BLUE_BUTTON_LIST[0].ON_Box_Click();

        CLEAR_SELECTED_BET_FROM_ALL_LIST();
        TxtPlayChips.text = "0";
    }


    /// <summary>
    /// Wipes the board and the unsent bet lists unless a win waits to be taken. The balance text is
    /// rewritten from the stored wallet, which undoes any deductions made to the text while
    /// betting, and repeat is enabled again.
    /// </summary>
    public void CLICK_CLEAR()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        if (!Take)
        {
            TxtPlayChips.text = "0";
            TotalWin_Chips = 0;
            for (int i = 0; i < AllBox_LIST.Count; i++)
            {
                AllBox_LIST[i].RESET_DATA();
            }
            BTN_REPET_BTN.interactable = true;
            Board_TEXT_DATA_SET();
            CLEAR_SELECTED_BET_FROM_ALL_LIST();
            RESET_SET_BET_TOP();
        }
    }
    /// <summary>
    /// Resets the shown data of every box; the bet lists are left alone.
    /// </summary>
    public void CLEAR_FOR_NEW_ROUND()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].RESET_DATA();
        }
    }

    /// <summary>
    /// Acts only while a win is pending: sends the claim, resets boxes and bets, stops the take
    /// animation, and restores the take button's color and scale.
    /// </summary>
    public void TAKE()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        if (Take)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_CLAIM());
            CLEAR_FOR_NEW_ROUND();
            CLICK_CLEAR();
            TakeAnimator.enabled = false;
            BTN_REPET_BTN.interactable = true;
            BTN_TAKE.transform.gameObject.GetComponent<Image>().color = Color.white;
            BTN_TAKE.transform.localScale = Vector3.one;
        }

    }

    #region NEW_ROUND_START
    /// <summary>
    /// Starts the between-round countdown from the payload's time and msg fields. STOP_ROUND_TIMER
    /// runs first, so two repeating invokes never tick the same counter. With time 5 the text reads
    /// "&lt;msg&gt; in 5", then "&lt;msg&gt; in 4" a second later.
    /// </summary>
    internal void START_NEW_ROUND(JSONObject data)
    {
        RESET_SET_BET_TOP();
        STOP_ROUND_TIMER();
        RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        // The first tick comes after one second, then one every second.
        InvokeRepeating("start_roundtimer", 1, 1);
    }

    /// <summary>
    /// Each tick lowers the count. At 0 or below it cancels itself and shows the betting prompt.
    /// </summary>
    private void start_roundtimer()
    {
        RoundStartTimer--;//ADD at round start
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
    /// Cancels the countdown by method name and clears its text and counter; when no countdown is
    /// running, CancelInvoke has nothing to stop.
    /// </summary>
    private void STOP_ROUND_TIMER()
    {
        TxtAdminText.text = "";
        RoundStartTimer = 0;
        AdminMessage = "";
        CancelInvoke("start_roundtimer");
    }


    #endregion

    #region SPIN_BALL_IDEL

    /// <summary>
    /// Runs the spin phase. It hides the last win, the diamond effect, the digit labels and the
    /// shown value, reads timer, win_card and reward, and hands each digit to its spinner. WinCard
    /// is replaced here, so anything that reads it afterwards sees the new result.
    /// </summary>
    internal void START_SPIN(JSONObject data)
    {
        Hide_WIN();

        Diamond_Anim.transform.localScale = Vector3.zero;
        Diamond_Anim.transform.GetChild(0).gameObject.SetActive(false);
        for (int i = 0; i < Blue_Win_List.Count; i++)
        {
            Blue_Win_List[i].transform.localScale = Vector3.zero;
        }


        ClOSE_SPINED_VALUE();
        X_Center.transform.localScale = Vector3.zero;

        Tripple_Soundmanagere.Inst.PlaySFX_SPIN(1);

        GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        WinCard = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        REWARD_X = data.GetField("reward").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        // "0-4-7" gives 0, 4 and 7 for spinners 0, 1 and 2.
        var numberSet = WinCard.Split('-');
        int spn1 = int.Parse(numberSet[0]);
        int spn2 = int.Parse(numberSet[1]);
        int spn3 = int.Parse(numberSet[2]);

        TxtSpined_Value.text = "";
        XANIM.SetActive(true);
        All_Spinner[0].SPIN_PRESS(spn1);
        All_Spinner[1].SPIN_PRESS(spn2);
        All_Spinner[2].SPIN_PRESS(spn3);
    }

    /// <summary>
    /// Shows the result digits joined, so "4-7-2" becomes "472", grows the value text to full size
    /// over half a second, and marks the winning boxes. The multiplier badge appears only when
    /// GS.Inst.is_x_band is set.
    /// </summary>
    public void SHOW_SPINED_VALUE()
    {
        TxtSpined_Value.text = WinCard.Replace("-", "");
        if (GS.Inst.is_x_band)
        {
            X_Center.transform.localScale = Vector3.one;
            // The sprite path is XValues/ plus REWARD_X; Resources.Load returns null when no
            // sprite has that name.
            X_Center.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("XValues/" + REWARD_X);
        }

        // The grow starts from whatever scale ClOSE_SPINED_VALUE last left, which is zero after a
        // spin.
        iTween.ScaleTo(GameObject.Find("TxtSpinValue"), iTween.Hash("x", 1f, "y", 1f, "z", 1, "time", .5f, "easetype", iTween.EaseType.easeOutExpo));
        SET_WIN_BOX_STAR();
    }

    /// <summary>
    /// Shrinks the value text to zero over half a second, the reverse of the grow in
    /// SHOW_SPINED_VALUE.
    /// </summary>
    public void ClOSE_SPINED_VALUE()
    {
        iTween.ScaleTo(GameObject.Find("TxtSpinValue"), iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", .5f, "easetype", iTween.EaseType.easeOutExpo));
    }


    /// <summary>
    /// Resets all boxes, then tells each single, double and triple box the winning part that
    /// applies to it. For "4-7-2" the digits are "472": single boxes get "2" (the last digit),
    /// double boxes get "72" (the last two) and triple boxes get "472".
    /// </summary>
    private void SET_WIN_BOX_STAR()
    {
        CLEAR_FOR_NEW_ROUND();
        for (int W = 0; W < SingleBoxHenlder.Inst._SingleBoxList.Count; W++)
        {
            SingleBoxHenlder.Inst._SingleBoxList[W].GetComponent<NumberBox_Hendler>().IM_WINNER_BOX(WinCard.Replace("-", "").Substring(2, 1));
        }
        for (int W = 0; W < DoubleBoxHendler.Inst._DoubleBoxList.Count; W++)
        {
            DoubleBoxHendler.Inst._DoubleBoxList[W].GetComponent<NumberBox_Hendler>().IM_WINNER_BOX(WinCard.Replace("-", "").Substring(1, 2));
        }
        // Parsed as a number to pick the group button by hundreds: "472" is 472 and marks index 4,
        // while "0-4-7" parses to 47 and marks index 0.
        var TrippleWin = int.Parse(WinCard.Replace("-", ""));

        #region TOP_BOX_WIN_SET
        if (TrippleWin >= 000 && TrippleWin <= 099)
        {
            TOP_BLUE_BUTTON_LIST[0].SET_TRIPPLE_AND_WINSET();
        }
        else if (TrippleWin >= 100 && TrippleWin <= 199)
        {
            TOP_BLUE_BUTTON_LIST[1].SET_TRIPPLE_AND_WINSET();
        }
        else if (TrippleWin >= 200 && TrippleWin <= 299)
        {
            TOP_BLUE_BUTTON_LIST[2].SET_TRIPPLE_AND_WINSET();
        }
        else if (TrippleWin >= 300 && TrippleWin <= 399)
        {
            TOP_BLUE_BUTTON_LIST[3].SET_TRIPPLE_AND_WINSET();
        }
        else if (TrippleWin >= 400 && TrippleWin <= 499)
        {
            TOP_BLUE_BUTTON_LIST[4].SET_TRIPPLE_AND_WINSET();
        }
        else if (TrippleWin >= 500 && TrippleWin <= 599)
        {
            TOP_BLUE_BUTTON_LIST[5].SET_TRIPPLE_AND_WINSET();
        }
        else if (TrippleWin >= 600 && TrippleWin <= 699)
        {
            TOP_BLUE_BUTTON_LIST[6].SET_TRIPPLE_AND_WINSET();
        }
        else if (TrippleWin >= 700 && TrippleWin <= 799)
        {
            TOP_BLUE_BUTTON_LIST[7].SET_TRIPPLE_AND_WINSET();
        }
        else if (TrippleWin >= 800 && TrippleWin <= 899)
        {
            TOP_BLUE_BUTTON_LIST[8].SET_TRIPPLE_AND_WINSET();
        }
        else if (TrippleWin >= 900 && TrippleWin <= 999)
        {
            TOP_BLUE_BUTTON_LIST[9].SET_TRIPPLE_AND_WINSET();
        }
        #endregion

        //SET green BOX
        for (int W = 0; W < TripleBoxHendler.Inst._TripleBoxList.Count; W++)
        {
            TripleBoxHendler.Inst._TripleBoxList[W].GetComponent<NumberBox_Hendler>().IM_WINNER_BOX(WinCard.Replace("-", ""));
        }
    }


    #endregion
    /// <summary>
    /// Sends the auto toggle's state; the value sent is read from Toggle_AC.isOn, not from the ac
    /// argument.
    /// </summary>
    public void AC(bool ac)
    {
        SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_AUTO_ON_OFF(Toggle_AC.isOn));
    }
    /// <summary>
    /// Sends the typed ticket only when it has at least four characters, and shows the loader.
    /// </summary>
    public void TICKET_CLAIM()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        if (InputTicket_Text.text != "" && InputTicket_Text.text.Length > 3)
        {
            PreeLoader.Inst.Show();
            SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_CLAIM_TICKET(InputTicket_Text.text));
        }


    }
    /// <summary>
    /// Sends the current bets as one TRIPLE_PLACE_BET message and records them as the last bet.
    /// Each entry becomes a card_details field keyed by its digits joined with '-': "7-20" gives
    /// "7":20, "45-10" gives "4-5":10 and "123-5" gives "1-2-3":5. Nothing is sent while a win is
    /// pending or when no field was added.
    /// </summary>
    public void BET_SEND()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        if (!Take)
        {
            JSONObject send_info_json = new JSONObject();
            JSONObject data = new JSONObject();
            JSONObject single = new JSONObject();
            JSONObject singlelist = new JSONObject();
            JSONObject Doublelist = new JSONObject();
            JSONObject Tripple000list = new JSONObject();
            JSONObject Tripple100list = new JSONObject();
            JSONObject Tripple200list = new JSONObject();
            JSONObject Tripple300list = new JSONObject();
            JSONObject Tripple400list = new JSONObject();
            JSONObject Tripple500list = new JSONObject();
            JSONObject Tripple600list = new JSONObject();
            JSONObject Tripple700list = new JSONObject();
            JSONObject Tripple800list = new JSONObject();
            JSONObject Tripple900list = new JSONObject();

            // Cleared first and set again only when a message goes out, which START_MAIN_TIMER
            // reads to decide on repeat.
            GS.Inst.Previes_Bet = false;

            singlelist.Clear();
            Doublelist.Clear();
            single.Clear();
            Tripple000list.Clear();
            Tripple100list.Clear();
            Tripple200list.Clear();
            Tripple300list.Clear();
            Tripple400list.Clear();
            Tripple500list.Clear();
            Tripple600list.Clear();
            Tripple700list.Clear();
            Tripple800list.Clear();
            Tripple900list.Clear();


            string[] x;
            string number;
            string betval;
            if (Single0To9.Count > 0)
            {
                for (int i = 0; i < Single0To9.Count; i++)
                {
                    // The raw entries also go into per-list arrays that are saved for SET_OLD_BET.
                    singlelist.Add(Single0To9[i]);
                    x = Single0To9[i].Split('-');
                    number = x[0];
                    betval = x[1];
                    // int.Parse requires whole amounts; an amount like "2.5" throws here.
                    single.AddField(number, int.Parse(betval));

                }
            }
            if (Double00To99.Count > 0)
            {
                for (int i = 0; i < Double00To99.Count; i++)
                {
                    Doublelist.Add(Double00To99[i]);
                    x = Double00To99[i].Split('-');
                    number = x[0];
                    betval = x[1];
                    // Double numbers must have two characters; "45" becomes the key "4-5".
                    single.AddField(number.Substring(0, 1) + "-" + number.Substring(1, 1), int.Parse(betval));

                }
            }
            if (Tripple000.Count > 0)
            {
                for (int i = 0; i < Tripple000.Count; i++)
                {
                    Tripple000list.Add(Tripple000[i]);
                    x = Tripple000[i].Split('-');
                    number = x[0];
                    betval = x[1];
                    // Triple numbers must have three characters; "123" becomes the key "1-2-3".
                    single.AddField(number.Substring(0, 1) + "-" + number.Substring(1, 1) + "-" + number.Substring(2, 1), int.Parse(betval));

                }
            }
            if (Tripple100.Count > 0)
            {
                for (int i = 0; i < Tripple100.Count; i++)
                {
                    Tripple100list.Add(Tripple100[i]);
                    x = Tripple100[i].Split('-');
                    number = x[0];
                    betval = x[1];
                    single.AddField(number.Substring(0, 1) + "-" + number.Substring(1, 1) + "-" + number.Substring(2, 1), int.Parse(betval));

                }
            }
            if (Tripple200.Count > 0)
            {
                for (int i = 0; i < Tripple200.Count; i++)
                {
                    Tripple200list.Add(Tripple200[i]);
                    x = Tripple200[i].Split('-');
                    number = x[0];
                    betval = x[1];
                    single.AddField(number.Substring(0, 1) + "-" + number.Substring(1, 1) + "-" + number.Substring(2, 1), int.Parse(betval));

                }
            }
            if (Tripple300.Count > 0)
            {
                for (int i = 0; i < Tripple300.Count; i++)
                {
                    Tripple300list.Add(Tripple300[i]);
                    x = Tripple300[i].Split('-');
                    number = x[0];
                    betval = x[1];
                    single.AddField(number.Substring(0, 1) + "-" + number.Substring(1, 1) + "-" + number.Substring(2, 1), int.Parse(betval));

                }
            }
            if (Tripple400.Count > 0)
            {
                for (int i = 0; i < Tripple400.Count; i++)
                {
                    Tripple400list.Add(Tripple400[i]);
                    x = Tripple400[i].Split('-');
                    number = x[0];
                    betval = x[1];
                    single.AddField(number.Substring(0, 1) + "-" + number.Substring(1, 1) + "-" + number.Substring(2, 1), int.Parse(betval));

                }
            }
            if (Tripple500.Count > 0)
            {
                for (int i = 0; i < Tripple500.Count; i++)
                {
                    Tripple500list.Add(Tripple500[i]);
                    x = Tripple500[i].Split('-');
                    number = x[0];
                    betval = x[1];
                    single.AddField(number.Substring(0, 1) + "-" + number.Substring(1, 1) + "-" + number.Substring(2, 1), int.Parse(betval));

                }
            }
            if (Tripple600.Count > 0)
            {
                for (int i = 0; i < Tripple600.Count; i++)
                {
                    Tripple600list.Add(Tripple600[i]);
                    x = Tripple600[i].Split('-');
                    number = x[0];
                    betval = x[1];
                    single.AddField(number.Substring(0, 1) + "-" + number.Substring(1, 1) + "-" + number.Substring(2, 1), int.Parse(betval));

                }
            }
            if (Tripple700.Count > 0)
            {
                for (int i = 0; i < Tripple700.Count; i++)
                {
                    Tripple700list.Add(Tripple700[i]);
                    x = Tripple700[i].Split('-');
                    number = x[0];
                    betval = x[1];
                    single.AddField(number.Substring(0, 1) + "-" + number.Substring(1, 1) + "-" + number.Substring(2, 1), int.Parse(betval));
                }
            }
            if (Tripple800.Count > 0)
            {
                for (int i = 0; i < Tripple800.Count; i++)
                {
                    Tripple800list.Add(Tripple800[i]);
                    x = Tripple800[i].Split('-');
                    number = x[0];
                    betval = x[1];
                    single.AddField(number.Substring(0, 1) + "-" + number.Substring(1, 1) + "-" + number.Substring(2, 1), int.Parse(betval));
                }
            }
            if (Tripple900.Count > 0)
            {
                for (int i = 0; i < Tripple900.Count; i++)
                {
                    Tripple900list.Add(Tripple900[i]);
                    x = Tripple900[i].Split('-');
                    number = x[0];
                    betval = x[1];
                    single.AddField(number.Substring(0, 1) + "-" + number.Substring(1, 1) + "-" + number.Substring(2, 1), int.Parse(betval));
                }
            }

            // The object's text "null" is treated as no bets placed, and the rest of the method is
            // skipped.
            if (single.ToString() != "null")
            {
                GS.Inst.Previes_Bet = true;
                send_info_json.AddField("en", "TRIPLE_PLACE_BET");
                send_info_json.AddField("_id", GS.Inst._userData.Id);

                data.AddField("card_details", single);
                send_info_json.AddField("data", data);
                // AC carries the auto toggle; CHECK_AC also plays the click sound.
                send_info_json.AddField("AC", CHECK_AC());

                SocketHandler.Inst.SendData(send_info_json);
                // Saved under the keys SET_OLD_BET reads, so a rejoin can redraw this bet.
                PlayerPrefs.SetString("single0to9_Bet", singlelist.ToString());
                PlayerPrefs.SetString("double00to99_Bet", Doublelist.ToString());
                PlayerPrefs.SetString("tripple000_Bet", Tripple000list.ToString());
                PlayerPrefs.SetString("tripple100_Bet", Tripple100list.ToString());
                PlayerPrefs.SetString("tripple200_Bet", Tripple200list.ToString());
                PlayerPrefs.SetString("tripple300_Bet", Tripple300list.ToString());
                PlayerPrefs.SetString("tripple400_Bet", Tripple400list.ToString());
                PlayerPrefs.SetString("tripple500_Bet", Tripple500list.ToString());
                PlayerPrefs.SetString("tripple600_Bet", Tripple600list.ToString());
                PlayerPrefs.SetString("tripple700_Bet", Tripple700list.ToString());
                PlayerPrefs.SetString("tripple800_Bet", Tripple800list.ToString());
                PlayerPrefs.SetString("tripple900_Bet", Tripple900list.ToString());

                // The win card at send time is kept in PlayerPrefs under lastWiningTRP.
                PlayerPrefs.SetString("lastWiningTRP", WinCard);
                // Emptied before the copy below, so the LAST_BET lists hold only this send.
                CLEAR_LAST_BET();
                TotalWin_Chips = 0;

                #region  SetPlayAMTNew    
                // In Print_V mode the board clears at once for the next bet. Otherwise the bet
                // stays shown and controls stay locked until DISABLE_BUTTON_AFTER_10SEC(true) runs
                // again, as it does in START_MAIN_TIMER.
                if (GS.Inst.Print_V)
                {
                    CLEAR_FOR_NEW_ROUND();
                    TxtPlayChips.text = "0";

                }
                else
                {
                    BetPlaced = true;
                    DISABLE_BUTTON_AFTER_10SEC(false);
                }
                #endregion

                Play_Plus = false;


                #region SAVE_AS_LAST_BET
                // Copies each current list into its LAST_BET counterpart, entry by entry.
                if (Single0To9.Count > 0)
                {
                    for (int i = 0; i < Single0To9.Count; i++)
                    {
                        LAST_BET_Single0To9.Add(Single0To9[i]);
                    }
                }
                if (Double00To99.Count > 0)
                {
                    for (int i = 0; i < Double00To99.Count; i++)
                    {
                        LAST_BET_Double00To99.Add(Double00To99[i]);
                    }
                }

                if (Tripple000.Count > 0)
                {
                    for (int i = 0; i < Tripple000.Count; i++)
                    {
                        LAST_BET_Tripple000.Add(Tripple000[i]);
                    }
                }
                if (Tripple100.Count > 0)
                {
                    for (int i = 0; i < Tripple100.Count; i++)
                    {
                        LAST_BET_Tripple100.Add(Tripple100[i]);
                    }
                }

                if (Tripple200.Count > 0)
                {
                    for (int i = 0; i < Tripple200.Count; i++)
                    {
                        LAST_BET_Tripple200.Add(Tripple200[i]);
                    }
                }
                if (Tripple300.Count > 0)
                {
                    for (int i = 0; i < Tripple300.Count; i++)
                    {
                        LAST_BET_Tripple300.Add(Tripple300[i]);
                    }
                }
                if (Tripple400.Count > 0)
                {
                    for (int i = 0; i < Tripple400.Count; i++)
                    {
                        LAST_BET_Tripple400.Add(Tripple400[i]);
                    }
                }
                if (Tripple500.Count > 0)
                {
                    for (int i = 0; i < Tripple500.Count; i++)
                    {
                        LAST_BET_Tripple500.Add(Tripple500[i]);
                    }
                }
                if (Tripple600.Count > 0)
                {
                    for (int i = 0; i < Tripple600.Count; i++)
                    {
                        LAST_BET_Tripple600.Add(Tripple600[i]);
                    }
                }
                if (Tripple700.Count > 0)
                {
                    for (int i = 0; i < Tripple700.Count; i++)
                    {
                        LAST_BET_Tripple700.Add(Tripple700[i]);
                    }
                }
                if (Tripple800.Count > 0)
                {
                    for (int i = 0; i < Tripple800.Count; i++)
                    {
                        LAST_BET_Tripple800.Add(Tripple800[i]);
                    }
                }
                if (Tripple900.Count > 0)
                {
                    for (int i = 0; i < Tripple900.Count; i++)
                    {
                        LAST_BET_Tripple900.Add(Tripple900[i]);
                    }
                }
                #endregion

                // Current lists are emptied after the copy, so new clicks start a fresh bet while
                // rebet keeps the sent one.
                CLEAR_SELECTED_BET_FROM_ALL_LIST();
            }
        }
    }
    /// <summary>
    /// Empties the twelve last-bet lists; BET_SEND calls it before saving a new last bet.
    /// </summary>
    private void CLEAR_LAST_BET()
    {
        LAST_BET_Single0To9.Clear();
        LAST_BET_Double00To99.Clear();
        LAST_BET_Tripple000.Clear();
        LAST_BET_Tripple100.Clear();
        LAST_BET_Tripple200.Clear();
        LAST_BET_Tripple300.Clear();
        LAST_BET_Tripple400.Clear();
        LAST_BET_Tripple500.Clear();
        LAST_BET_Tripple600.Clear();
        LAST_BET_Tripple700.Clear();
        LAST_BET_Tripple800.Clear();
        LAST_BET_Tripple900.Clear();
    }
    /// <summary>
    /// Calls REPET_LAST_BET on each box in Last_BETBOX_LIST when the balance text parses above 0
    /// and at least Selected_Bet_Amount. The play total text restarts at 0 first, and repeat is
    /// disabled afterwards.
    /// </summary>
    public void CLICK_REPET()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);

        // The balance text carries "n2" group separators, and float.Parse accepts thousands
        // separators by default.
        if (float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount)
        {
            #region SetPlayAMTNew
            TxtPlayChips.text = "0";
            #endregion


            for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
            {
                Last_BETBOX_LIST[i].REPET_LAST_BET();
            }
            BTN_REPET_BTN.interactable = false;
        }

    }
    /// <summary>
    /// Stores the selected group in PlayerPrefs, then paints each SNO box whose number text equals
    /// an entry in that group's list. The ten cases differ only in the list they use; a selection
    /// outside "000" to "900", such as the initial "", paints nothing.
    /// </summary>
    public void CHECK_AND_SET_ALREDY_CLICKET_BOX()
    {
        Debug.Log("SELECTED BOX :" + selected_Tripple_TopNo);
        PlayerPrefs.SetString("LastTopBlueClick", selected_Tripple_TopNo);

        switch (selected_Tripple_TopNo)
        {
            case "000":
                for (int i = 0; i < AllBox_LIST.Count; i++)
                {
                    if (AllBox_LIST[i].BoxType.Equals("SNO"))
                    {
                        for (int j = 0; j < Tripple000.Count; j++)
                        {
                            var NumberBet = Tripple000[j].Split('-');
                            var Number = NumberBet[0];
                            var BetAmount = NumberBet[1];

                            if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(Number))
                            {
                                // As in SET_OLD_BET, the appended newline keeps later entries from
                                // matching the same box during this call.
                                AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
                                AllBox_LIST[i].Txt_MyBet.text = BetAmount.ToString();
                                AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/" + "Selected");
                                AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
                            }
                        }
                    }
                }
                break;
            case "100":
                for (int i = 0; i < AllBox_LIST.Count; i++)
                {
                    if (AllBox_LIST[i].BoxType.Equals("SNO"))
                    {
                        for (int j = 0; j < Tripple100.Count; j++)
                        {
                            var NumberBet = Tripple100[j].Split('-');
                            var Number = NumberBet[0];
                            var BetAmount = NumberBet[1];

                            if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(Number))
                            {
                                AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
                                AllBox_LIST[i].Txt_MyBet.text = BetAmount.ToString();
                                AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/" + "Selected");
                                AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
                            }
                        }
                    }
                }
                break;
            case "200":
                for (int i = 0; i < AllBox_LIST.Count; i++)
                {
                    if (AllBox_LIST[i].BoxType.Equals("SNO"))
                    {
                        for (int j = 0; j < Tripple200.Count; j++)
                        {
                            var NumberBet = Tripple200[j].Split('-');
                            var Number = NumberBet[0];
                            var BetAmount = NumberBet[1];

                            if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(Number))
                            {
                                AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
                                AllBox_LIST[i].Txt_MyBet.text = BetAmount.ToString();
                                AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/" + "Selected");
                                AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
                            }
                        }
                    }
                }
                break;
            case "300":
                for (int i = 0; i < AllBox_LIST.Count; i++)
                {
                    if (AllBox_LIST[i].BoxType.Equals("SNO"))
                    {
                        for (int j = 0; j < Tripple300.Count; j++)
                        {
                            var NumberBet = Tripple300[j].Split('-');
                            var Number = NumberBet[0];
                            var BetAmount = NumberBet[1];

                            if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(Number))
                            {
                                AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
                                AllBox_LIST[i].Txt_MyBet.text = BetAmount.ToString();
                                AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/" + "Selected");
                                AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
                            }
                        }
                    }
                }
                break;
            case "400":
                for (int i = 0; i < AllBox_LIST.Count; i++)
                {
                    if (AllBox_LIST[i].BoxType.Equals("SNO"))
                    {
                        for (int j = 0; j < Tripple400.Count; j++)
                        {
                            var NumberBet = Tripple400[j].Split('-');
                            var Number = NumberBet[0];
                            var BetAmount = NumberBet[1];

                            if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(Number))
                            {
                                AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
                                AllBox_LIST[i].Txt_MyBet.text = BetAmount.ToString();
                                AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/" + "Selected");
                                AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
                            }
                        }
                    }
                }
                break;
            case "500":
                for (int i = 0; i < AllBox_LIST.Count; i++)
                {
                    if (AllBox_LIST[i].BoxType.Equals("SNO"))
                    {
                        for (int j = 0; j < Tripple500.Count; j++)
                        {
                            var NumberBet = Tripple500[j].Split('-');
                            var Number = NumberBet[0];
                            var BetAmount = NumberBet[1];

                            if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(Number))
                            {
                                AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
                                AllBox_LIST[i].Txt_MyBet.text = BetAmount.ToString();
                                AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/" + "Selected");
                                AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
                            }
                        }
                    }
                }
                break;
            case "600":
                for (int i = 0; i < AllBox_LIST.Count; i++)
                {
                    if (AllBox_LIST[i].BoxType.Equals("SNO"))
                    {
                        for (int j = 0; j < Tripple600.Count; j++)
                        {
                            var NumberBet = Tripple600[j].Split('-');
                            var Number = NumberBet[0];
                            var BetAmount = NumberBet[1];

                            if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(Number))
                            {
                                AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
                                AllBox_LIST[i].Txt_MyBet.text = BetAmount.ToString();
                                AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/" + "Selected");
                                AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
                            }
                        }
                    }
                }
                break;
            case "700":
                for (int i = 0; i < AllBox_LIST.Count; i++)
                {
                    if (AllBox_LIST[i].BoxType.Equals("SNO"))
                    {
                        for (int j = 0; j < Tripple700.Count; j++)
                        {
                            var NumberBet = Tripple700[j].Split('-');
                            var Number = NumberBet[0];
                            var BetAmount = NumberBet[1];

                            if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(Number))
                            {
                                AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
                                AllBox_LIST[i].Txt_MyBet.text = BetAmount.ToString();
                                AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/" + "Selected");
                                AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
                            }
                        }
                    }
                }
                break;
            case "800":
                for (int i = 0; i < AllBox_LIST.Count; i++)
                {
                    if (AllBox_LIST[i].BoxType.Equals("SNO"))
                    {
                        for (int j = 0; j < Tripple800.Count; j++)
                        {
                            var NumberBet = Tripple800[j].Split('-');
                            var Number = NumberBet[0];
                            var BetAmount = NumberBet[1];

                            if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(Number))
                            {
                                AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
                                AllBox_LIST[i].Txt_MyBet.text = BetAmount.ToString();
                                AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/" + "Selected");
                                AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
                            }
                        }
                    }
                }
                break;
            case "900":
                for (int i = 0; i < AllBox_LIST.Count; i++)
                {
                    if (AllBox_LIST[i].BoxType.Equals("SNO"))
                    {
                        for (int j = 0; j < Tripple900.Count; j++)
                        {
                            var NumberBet = Tripple900[j].Split('-');
                            var Number = NumberBet[0];
                            var BetAmount = NumberBet[1];

                            if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(Number))
                            {
                                AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
                                AllBox_LIST[i].Txt_MyBet.text = BetAmount.ToString();
                                AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/" + "Selected");
                                AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
                            }
                        }
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Adds each triple entry's amount to the play total text and takes it off the balance text,
    /// then paints the 000 list's entries on SNO boxes. With play "0", balance "100.00", and
    /// entries "123-5" and "456-10" in two groups, play becomes "15" and balance "85.00".
    /// </summary>
    public void CHECK_AND_SET_ALREDY_CLICKET_BOX_REBET()
    {
        for (int j = 0; j < Tripple000.Count; j++)
        {
            var NumberBet = Tripple000[j].Split('-');
            var BetAmount = NumberBet[1];
            // For the 000 list an entry is also skipped when the balance text is not above 0 or is
            // below the amount.
            if (BetAmount != "" && float.Parse(BetAmount) != 0 && float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= float.Parse(BetAmount))
            {
                // The play total is kept as whole numbers through int.Parse; the balance is a
                // float, rewritten with "n2".
                TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(BetAmount)).ToString();
                TxtTotalBalance.text = (float.Parse(TxtTotalBalance.text) - float.Parse(BetAmount)).ToString("n2");

            }
        }
        for (int j = 0; j < Tripple100.Count; j++)
        {
            var NumberBet = Tripple100[j].Split('-');
            var BetAmount = NumberBet[1];
            if (BetAmount != "" && int.Parse(BetAmount) != 0)
            {
                TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(BetAmount)).ToString();
                TxtTotalBalance.text = (float.Parse(TxtTotalBalance.text) - float.Parse(BetAmount)).ToString("n2");

            }
        }
        for (int j = 0; j < Tripple200.Count; j++)
        {
            var NumberBet = Tripple200[j].Split('-');
            var BetAmount = NumberBet[1];
            if (BetAmount != "" && int.Parse(BetAmount) != 0)
            {
                TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(BetAmount)).ToString();
                TxtTotalBalance.text = (float.Parse(TxtTotalBalance.text) - float.Parse(BetAmount)).ToString("n2");

            }
        }
        for (int j = 0; j < Tripple300.Count; j++)
        {
            var NumberBet = Tripple300[j].Split('-');
            var BetAmount = NumberBet[1];
            if (BetAmount != "" && int.Parse(BetAmount) != 0)
            {
                TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(BetAmount)).ToString();
                TxtTotalBalance.text = (float.Parse(TxtTotalBalance.text) - float.Parse(BetAmount)).ToString("n2");

            }
        }
        for (int j = 0; j < Tripple400.Count; j++)
        {
            var NumberBet = Tripple400[j].Split('-');
            var BetAmount = NumberBet[1];
            if (BetAmount != "" && int.Parse(BetAmount) != 0)
            {
                TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(BetAmount)).ToString();
                TxtTotalBalance.text = (float.Parse(TxtTotalBalance.text) - float.Parse(BetAmount)).ToString("n2");

            }
        }
        for (int j = 0; j < Tripple500.Count; j++)
        {
            var NumberBet = Tripple500[j].Split('-');
            var BetAmount = NumberBet[1];
            if (BetAmount != "" && int.Parse(BetAmount) != 0)
            {
                TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(BetAmount)).ToString();
                TxtTotalBalance.text = (float.Parse(TxtTotalBalance.text) - float.Parse(BetAmount)).ToString("n2");

            }
        }
        for (int j = 0; j < Tripple600.Count; j++)
        {
            var NumberBet = Tripple600[j].Split('-');
            var BetAmount = NumberBet[1];
            if (BetAmount != "" && int.Parse(BetAmount) != 0)
            {
                TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(BetAmount)).ToString();
                TxtTotalBalance.text = (float.Parse(TxtTotalBalance.text) - float.Parse(BetAmount)).ToString("n2");

            }
        }
        for (int j = 0; j < Tripple700.Count; j++)
        {
            var NumberBet = Tripple700[j].Split('-');
            var BetAmount = NumberBet[1];
            if (BetAmount != "" && int.Parse(BetAmount) != 0)
            {
                TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(BetAmount)).ToString();
                TxtTotalBalance.text = (float.Parse(TxtTotalBalance.text) - float.Parse(BetAmount)).ToString("n2");

            }
        }
        for (int j = 0; j < Tripple800.Count; j++)
        {
            var NumberBet = Tripple800[j].Split('-');
            var BetAmount = NumberBet[1];
            if (BetAmount != "" && int.Parse(BetAmount) != 0)
            {
                TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(BetAmount)).ToString();
                TxtTotalBalance.text = (float.Parse(TxtTotalBalance.text) - float.Parse(BetAmount)).ToString("n2");

            }
        }
        for (int j = 0; j < Tripple900.Count; j++)
        {
            var NumberBet = Tripple900[j].Split('-');
            var BetAmount = NumberBet[1];
            if (BetAmount != "" && int.Parse(BetAmount) != 0)
            {
                TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(BetAmount)).ToString();
                TxtTotalBalance.text = (float.Parse(TxtTotalBalance.text) - float.Parse(BetAmount)).ToString("n2");

            }
        }




        // Painting in this method uses only the 000 list.
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            if (AllBox_LIST[i].BoxType.Equals("SNO"))
            {
                for (int j = 0; j < Tripple000.Count; j++)
                {
                    var NumberBet = Tripple000[j].Split('-');
                    var Number = NumberBet[0];
                    var BetAmount = NumberBet[1];

                    if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(Number))
                    {
                        AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
                        AllBox_LIST[i].Txt_MyBet.text = BetAmount.ToString();
                        AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/" + "Selected");
                        AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Hides all ten group markers, then shows marker i for each non-empty group list; bets only in
    /// Tripple300 show only marker 3.
    /// </summary>
    public void SET_BET_BOX_TOP()
    {
        for (int i = 0; i < TOP_BET_SET_IMG_OBJ.Count; i++)
        {
            TOP_BET_SET_IMG_OBJ[i].transform.localScale = Vector3.zero;
        }
        if (Tripple000.Count > 0)
        {
            TOP_BET_SET_IMG_OBJ[0].transform.localScale = Vector3.one;
        }
        if (Tripple100.Count > 0)
        {
            TOP_BET_SET_IMG_OBJ[1].transform.localScale = Vector3.one;
        }
        if (Tripple200.Count > 0)
        {
            TOP_BET_SET_IMG_OBJ[2].transform.localScale = Vector3.one;
        }
        if (Tripple300.Count > 0)
        {
            TOP_BET_SET_IMG_OBJ[3].transform.localScale = Vector3.one;
        }
        if (Tripple400.Count > 0)
        {
            TOP_BET_SET_IMG_OBJ[4].transform.localScale = Vector3.one;
        }
        if (Tripple500.Count > 0)
        {
            TOP_BET_SET_IMG_OBJ[5].transform.localScale = Vector3.one;
        }
        if (Tripple600.Count > 0)
        {
            TOP_BET_SET_IMG_OBJ[6].transform.localScale = Vector3.one;
        }
        if (Tripple700.Count > 0)
        {
            TOP_BET_SET_IMG_OBJ[7].transform.localScale = Vector3.one;
        }
        if (Tripple800.Count > 0)
        {
            TOP_BET_SET_IMG_OBJ[8].transform.localScale = Vector3.one;
        }
        if (Tripple900.Count > 0)
        {
            TOP_BET_SET_IMG_OBJ[9].transform.localScale = Vector3.one;
        }
    }
    /// <summary>
    /// Hides every group marker; START_NEW_ROUND and CLICK_CLEAR call this.
    /// </summary>
    public void RESET_SET_BET_TOP()
    {
        for (int i = 0; i < TOP_BET_SET_IMG_OBJ.Count; i++)
        {
            TOP_BET_SET_IMG_OBJ[i].transform.localScale = Vector3.zero;
        }
    }

    #region WinningResult
    /// <summary>
    /// Shows the result payload: the balance from the stored wallet, written with plain ToString
    /// rather than "n2", and the next draw time. When no take is pending, it also saves the win
    /// card and refreshes history. diamond_anim_stop switches the diamond child off three seconds
    /// later.
    /// </summary>
    internal void WINNING_SCREEN(JSONObject data)
    {
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        if (!Take)
        {
            PlayerPrefs.SetString("lastWiningTRP", WinCard);
            Tripple_WinHistoryManager.Inst.Playing_History_SET(data.GetField("last_win_cards"));
        }
        Invoke("diamond_anim_stop", 3);
    }

    public void diamond_anim_stop()
    {
        Diamond_Anim.transform.GetChild(0).gameObject.SetActive(false);
    }


    /// <summary>
    /// Shows a win when no take is pending: it stores win_amount, writes "WIN : &lt;amount&gt;" and
    /// saves the win card. An amount of 1800 or more, such as 2000, plays the coin animation and
    /// opens the popup 3.2 seconds later through Stop_Coin; a smaller amount such as 500 opens the
    /// popup at once.
    /// </summary>
    internal void CONGO_WINNING(JSONObject data)
    {

        if (!Take)
        {
            Take = false;
            TotalWin_Chips = double.Parse(data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
            TxtWinChips.text = "WIN : " + TotalWin_Chips;
            PlayerPrefs.SetString("lastWiningTRP", WinCard);
            if (TotalWin_Chips >= 1800)
            {
                Tripple_Soundmanagere.Inst.PlaySFX(5);
                CoinAnim.SetActive(true);
                Invoke("Stop_Coin", 3.2f);
            }
            else
            {
                Tripple_Congratulation.Inst.OPEN_CONGRATS(TotalWin_Chips.ToString());
                Tripple_Soundmanagere.Inst.PlaySFX(2);
            }
            if (Take)
            {
                BTN_TAKE.interactable = true;
                TakeAnimator.enabled = true;
            }
        }
    }

    /// <summary>
    /// Clears the win text and amount; START_SPIN calls this before each spin.
    /// </summary>
    public void Hide_WIN()
    {
        TxtWinChips.text = "";
        TotalWin_Chips = 0;
    }
    /// <summary>
    /// Ends the coin animation and opens the popup with TotalWin_Chips as it is when this runs, not
    /// when it was scheduled.
    /// </summary>
    public void Stop_Coin()
    {
        CoinAnim.SetActive(false);
        Tripple_Congratulation.Inst.OPEN_CONGRATS(TotalWin_Chips.ToString());
    }

    #endregion





    /// <summary>
    /// Returns the auto toggle's state and plays the click sound as a side effect.
    /// </summary>
    private bool CHECK_AC()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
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

    #region BTN_CLICK
    /// <summary>
    /// Doubles every current bet when no take is pending and Check_doubleUp finds the balance text
    /// covers the current total. The single, double and triple box handlers double their own bets,
    /// and the loops below double the amounts in the triple lists, except the selected group's
    /// list; "123-5" becomes "123-10".
    /// </summary>
    private void BTN_DOUBLE()
    {
        if (!Take)
        {
            Debug.Log("FLLLL:"+Check_doubleUp());
            if (float.Parse(TxtTotalBalance.text) > 0 && Check_doubleUp())
            {
                SingleBoxHenlder.Inst.Double();
                DoubleBoxHendler.Inst.Double();
                TripleBoxHendler.Inst.Double();


                #region ADD_DOUBLE_TRIPPLE
                // Each group's entries other than the selected one are rewritten in place with the
                // amount added to itself.
                if (Tripple000.Count > 0 && selected_Tripple_TopNo != "000")
                {
                    for (int i = 0; i < Tripple000.Count; i++)
                    {
                        var NumberBet = Tripple000[i].Split('-');
                        var Number = NumberBet[0];
                        var BetAmount = int.Parse(NumberBet[1]);
                        var NEw_BetAmount = BetAmount + BetAmount;


                        Tripple000[i] = Number + "-" + NEw_BetAmount;
                    }
                }

                if (Tripple100.Count > 0 && selected_Tripple_TopNo != "100")
                {
                    for (int i = 0; i < Tripple100.Count; i++)
                    {
                        var NumberBet = Tripple100[i].Split('-');
                        var Number = NumberBet[0];
                        var BetAmount = int.Parse(NumberBet[1]);
                        var NEw_BetAmount = BetAmount + BetAmount;


                        Tripple100[i] = Number + "-" + NEw_BetAmount;
                    }
                }

                if (Tripple200.Count > 0 && selected_Tripple_TopNo != "200")
                {
                    for (int i = 0; i < Tripple200.Count; i++)
                    {
                        var NumberBet = Tripple200[i].Split('-');
                        var Number = NumberBet[0];
                        var BetAmount = int.Parse(NumberBet[1]);
                        var NEw_BetAmount = BetAmount + BetAmount;


                        Tripple200[i] = Number + "-" + NEw_BetAmount;
                    }
                }

                if (Tripple300.Count > 0 && selected_Tripple_TopNo != "300")
                {
                    for (int i = 0; i < Tripple300.Count; i++)
                    {
                        var NumberBet = Tripple300[i].Split('-');
                        var Number = NumberBet[0];
                        var BetAmount = int.Parse(NumberBet[1]);
                        var NEw_BetAmount = BetAmount + BetAmount;


                        Tripple300[i] = Number + "-" + NEw_BetAmount;
                    }
                }

                if (Tripple400.Count > 0 && selected_Tripple_TopNo != "400")
                {
                    for (int i = 0; i < Tripple400.Count; i++)
                    {
                        var NumberBet = Tripple400[i].Split('-');
                        var Number = NumberBet[0];
                        var BetAmount = int.Parse(NumberBet[1]);
                        var NEw_BetAmount = BetAmount + BetAmount;


                        Tripple400[i] = Number + "-" + NEw_BetAmount;
                    }
                }

                if (Tripple500.Count > 0 && selected_Tripple_TopNo != "500")
                {
                    for (int i = 0; i < Tripple500.Count; i++)
                    {
                        var NumberBet = Tripple500[i].Split('-');
                        var Number = NumberBet[0];
                        var BetAmount = int.Parse(NumberBet[1]);
                        var NEw_BetAmount = BetAmount + BetAmount;


                        Tripple500[i] = Number + "-" + NEw_BetAmount;
                    }
                }

                if (Tripple600.Count > 0 && selected_Tripple_TopNo != "600")
                {
                    for (int i = 0; i < Tripple600.Count; i++)
                    {
                        var NumberBet = Tripple600[i].Split('-');
                        var Number = NumberBet[0];
                        var BetAmount = int.Parse(NumberBet[1]);
                        var NEw_BetAmount = BetAmount + BetAmount;


                        Tripple600[i] = Number + "-" + NEw_BetAmount;
                    }
                }

                if (Tripple700.Count > 0 && selected_Tripple_TopNo != "700")
                {
                    for (int i = 0; i < Tripple700.Count; i++)
                    {
                        var NumberBet = Tripple700[i].Split('-');
                        var Number = NumberBet[0];
                        var BetAmount = int.Parse(NumberBet[1]);
                        var NEw_BetAmount = BetAmount + BetAmount;


                        Tripple700[i] = Number + "-" + NEw_BetAmount;
                    }
                }

                if (Tripple800.Count > 0 && selected_Tripple_TopNo != "800")
                {
                    for (int i = 0; i < Tripple800.Count; i++)
                    {
                        var NumberBet = Tripple800[i].Split('-');
                        var Number = NumberBet[0];
                        var BetAmount = int.Parse(NumberBet[1]);
                        var NEw_BetAmount = BetAmount + BetAmount;


                        Tripple800[i] = Number + "-" + NEw_BetAmount;
                    }
                }

                if (Tripple900.Count > 0 && selected_Tripple_TopNo != "900")
                {
                    for (int i = 0; i < Tripple900.Count; i++)
                    {
                        var NumberBet = Tripple900[i].Split('-');
                        var Number = NumberBet[0];
                        var BetAmount = int.Parse(NumberBet[1]);
                        var NEw_BetAmount = BetAmount + BetAmount;


                        Tripple900[i] = Number + "-" + NEw_BetAmount;
                    }
                }
                #endregion
            }
            else
            {
                // Shown when the balance text is 0 or less, or cannot cover a second copy of the
                // current stake.
                CommenMSG.Inst.MSG("ERROR", "Insufficient balance please top up your wallet.!");
            }
        }

    }

    /// <summary>
    /// Sums the current stake: the single and double handlers' placed totals plus every triple
    /// entry's amount. Returns true when the balance text is at least that sum, so a second copy
    /// fits; a balance of 100 returns true with 60 staked and false with 120 staked.
    /// </summary>
    bool Check_doubleUp()
    {
        bool canDouble = false;
        float CurrentBetAmount = 0;
        #region CurrentBalace
        CurrentBetAmount += SingleBoxHenlder.Inst.Current_total_placed_bet() + DoubleBoxHendler.Inst.Current_total_placed_bet();

        if (Tripple000.Count > 0)
        {
            for (int i = 0; i < Tripple000.Count; i++)
            {
                var NumberBet = Tripple000[i].Split('-');
                CurrentBetAmount += float.Parse(NumberBet[1]);
            }
        }

        if (Tripple100.Count > 0)
        {
            for (int i = 0; i < Tripple100.Count; i++)
            {
                var NumberBet = Tripple100[i].Split('-');
                CurrentBetAmount += float.Parse(NumberBet[1]);
            }
        }

        if (Tripple200.Count > 0)
        {
            for (int i = 0; i < Tripple200.Count; i++)
            {
                var NumberBet = Tripple200[i].Split('-');
                CurrentBetAmount += float.Parse(NumberBet[1]);
            }
        }

        if (Tripple300.Count > 0)
        {
            for (int i = 0; i < Tripple300.Count; i++)
            {
                var NumberBet = Tripple300[i].Split('-');
                CurrentBetAmount += float.Parse(NumberBet[1]);
            }
        }

        if (Tripple400.Count > 0)
        {
            for (int i = 0; i < Tripple400.Count; i++)
            {
                var NumberBet = Tripple400[i].Split('-');
                CurrentBetAmount += float.Parse(NumberBet[1]);
            }
        }

        if (Tripple500.Count > 0)
        {
            for (int i = 0; i < Tripple500.Count; i++)
            {
                var NumberBet = Tripple500[i].Split('-');
                CurrentBetAmount += float.Parse(NumberBet[1]);
            }
        }

        if (Tripple600.Count > 0)
        {
            for (int i = 0; i < Tripple600.Count; i++)
            {
                var NumberBet = Tripple600[i].Split('-');
                CurrentBetAmount += float.Parse(NumberBet[1]);
            }
        }

        if (Tripple700.Count > 0)
        {
            for (int i = 0; i < Tripple700.Count; i++)
            {
                var NumberBet = Tripple700[i].Split('-');
                CurrentBetAmount += float.Parse(NumberBet[1]);
            }
        }

        if (Tripple800.Count > 0)
        {
            for (int i = 0; i < Tripple800.Count; i++)
            {
                var NumberBet = Tripple800[i].Split('-');
                CurrentBetAmount += float.Parse(NumberBet[1]);
            }
        }

        if (Tripple900.Count > 0)
        {
            for (int i = 0; i < Tripple900.Count; i++)
            {
                var NumberBet = Tripple900[i].Split('-');
                CurrentBetAmount += float.Parse(NumberBet[1]);
            }
        }


        if (float.Parse(TxtTotalBalance.text) >= CurrentBetAmount)
        {
            canDouble = true;
        }
        #endregion
            return canDouble;
    }
    /// <summary>
    /// The bet button forwards to BET_SEND.
    /// </summary>
    private void BTN_BET()
    {
        BET_SEND();
    }
    /// <summary>
    /// Rebuilds the last sent bet as the current bet when the balance text is above 0 and at least
    /// Last_Total_PlayAmount; otherwise it shows the insufficient balance message. The balance text
    /// is reset from the wallet, the current lists are cleared and refilled from LAST_BET, triple
    /// amounts are charged, and single and double boxes are painted and charged one entry at a
    /// time.
    /// </summary>
    private void BTN_REBET()
    {
        if (float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Last_Total_PlayAmount)
        {

            TotalWin_Chips = 0;
            // Resetting the balance text from the wallet drops any unsent deductions before this
            // bet is charged.
            Board_TEXT_DATA_SET();
            CLEAR_SELECTED_BET_FROM_ALL_LIST();
            // Copies go into lists emptied just above, so the current bet equals the last sent
            // bet.
            for (int i = 0; i < LAST_BET_Single0To9.Count; i++)
            {
                Single0To9.Add(LAST_BET_Single0To9[i]);
            }
            for (int i = 0; i < LAST_BET_Double00To99.Count; i++)
            {
                Double00To99.Add(LAST_BET_Double00To99[i]);
            }

            for (int i = 0; i < LAST_BET_Tripple000.Count; i++)
            {
                Tripple000.Add(LAST_BET_Tripple000[i]);
            }
            for (int i = 0; i < LAST_BET_Tripple100.Count; i++)
            {
                Tripple100.Add(LAST_BET_Tripple100[i]);
            }

            for (int i = 0; i < LAST_BET_Tripple200.Count; i++)
            {
                Tripple200.Add(LAST_BET_Tripple200[i]);
            }
            for (int i = 0; i < LAST_BET_Tripple300.Count; i++)
            {
                Tripple300.Add(LAST_BET_Tripple300[i]);
            }
            for (int i = 0; i < LAST_BET_Tripple400.Count; i++)
            {
                Tripple400.Add(LAST_BET_Tripple400[i]);
            }
            for (int i = 0; i < LAST_BET_Tripple500.Count; i++)
            {
                Tripple500.Add(LAST_BET_Tripple500[i]);
            }
            for (int i = 0; i < LAST_BET_Tripple600.Count; i++)
            {
                Tripple600.Add(LAST_BET_Tripple600[i]);
            }
            for (int i = 0; i < LAST_BET_Tripple700.Count; i++)
            {
                Tripple700.Add(LAST_BET_Tripple700[i]);
            }
            for (int i = 0; i < LAST_BET_Tripple800.Count; i++)
            {
                Tripple800.Add(LAST_BET_Tripple800[i]);
            }
            for (int i = 0; i < LAST_BET_Tripple900.Count; i++)
            {
                Tripple900.Add(LAST_BET_Tripple900[i]);
            }

            // Triple amounts are charged before the single and double boxes are painted, so the
            // later balance checks see the reduced balance.
            CHECK_AND_SET_ALREDY_CLICKET_BOX_REBET();

            for (int s = 0; s < SingleBoxHenlder.Inst._SingleBoxList.Count; s++)
            {
                if (SingleBoxHenlder.Inst._SingleBoxList[s].GetComponent<NumberBox_Hendler>().BoxType.Equals("SNO"))
                {
                    for (int i = 0; i < LAST_BET_Single0To9.Count; i++)
                    {
                        var NumberBet = LAST_BET_Single0To9[i].Split('-');
                        var Number = NumberBet[0];
                        float BetAmount = float.Parse(NumberBet[1]);

                        // Each entry is checked against the shrinking balance text; with a balance
                        // of 30 and two entries of 20 on different boxes, only the first is
                        // placed.
                        if (SingleBoxHenlder.Inst._SingleBoxList[s].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text.Equals(Number) && float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= BetAmount)
                        {
                            SingleBoxHenlder.Inst._SingleBoxList[s].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text = SingleBoxHenlder.Inst._SingleBoxList[s].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text + "\n";
                            SingleBoxHenlder.Inst._SingleBoxList[s].GetComponent<NumberBox_Hendler>().Txt_MyBet.text = BetAmount.ToString();
                            SingleBoxHenlder.Inst._SingleBoxList[s].GetComponent<NumberBox_Hendler>().GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/" + "Selected");
                            SingleBoxHenlder.Inst._SingleBoxList[s].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.color = Color.white;
                            TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + BetAmount).ToString();
                            TxtTotalBalance.text = (float.Parse(TxtTotalBalance.text) - BetAmount).ToString("n2");

                        }
                    }
                }
            }
            // Double entries go through the same per-entry balance check, with the amount added to
            // the play total through int.Parse.
            for (int s = 0; s < DoubleBoxHendler.Inst._DoubleBoxList.Count; s++)
            {
                if (DoubleBoxHendler.Inst._DoubleBoxList[s].GetComponent<NumberBox_Hendler>().BoxType.Equals("SNO"))
                {
                    for (int i = 0; i < LAST_BET_Double00To99.Count; i++)
                    {
                        var NumberBet = LAST_BET_Double00To99[i].Split('-');
                        var Number = NumberBet[0];
                        var BetAmount = NumberBet[1];

                        if (DoubleBoxHendler.Inst._DoubleBoxList[s].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text.Equals(Number) && float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= float.Parse(BetAmount))
                        {
                            DoubleBoxHendler.Inst._DoubleBoxList[s].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text = DoubleBoxHendler.Inst._DoubleBoxList[s].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text + "\n";
                            DoubleBoxHendler.Inst._DoubleBoxList[s].GetComponent<NumberBox_Hendler>().Txt_MyBet.text = BetAmount.ToString();
                            DoubleBoxHendler.Inst._DoubleBoxList[s].GetComponent<NumberBox_Hendler>().GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/" + "Selected");
                            DoubleBoxHendler.Inst._DoubleBoxList[s].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.color = Color.white;
                            TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(BetAmount)).ToString();
                            TxtTotalBalance.text = (float.Parse(TxtTotalBalance.text) - float.Parse(BetAmount)).ToString("n2");
                        }
                    }
                }
            }
            BTN_REPET_BTN.interactable = false;
        }
        else
        {
            CommenMSG.Inst.MSG("ERROR", "Insufficient balance please top up your wallet.!");
        }
    }

    private void BTN_CLEAR()
    {
        CLICK_CLEAR();
    }
    /// <summary>
    /// Covers the screen, shows the loader, sends the close-game message and clears number state
    /// through EventSetup.
    /// </summary>
    public void BTN_CLOSE()
    {
        Black_BG.SetActive(true);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_CLOSE_GAME());
        EventSetup.Inst.EVENT_SYSTEM_NUMBER_CLEAR();
    }
    #endregion
    /// <summary>
    /// Empties the twelve current bet lists; the LAST_BET lists are kept.
    /// </summary>
    public void CLEAR_SELECTED_BET_FROM_ALL_LIST()
    {
        Single0To9.Clear();
        Double00To99.Clear();
        Tripple000.Clear();
        Tripple100.Clear();
        Tripple200.Clear();
        Tripple300.Clear();
        Tripple400.Clear();
        Tripple500.Clear();
        Tripple600.Clear();
        Tripple700.Clear();
        Tripple800.Clear();
        Tripple900.Clear();
    }
}
