/*
 * Runs the client side of an Andar Bahar betting table: it reads taps on the bet boxes, sends
 * bets, cancels and claims over the socket, and updates the board from server events. Start asks
 * the server for game info. JOIN_OLD_GAME then restores a round in progress. START_NEW_ROUND,
 * START_MAIN_TIMER, START_SPIN, WINNING_SCREEN and CONGO_WINNING handle each later phase in turn.
 * Bet state lives in the AllBox_LIST boxes' Txt_MyBet text and is copied into Last_BETBOX_LIST and
 * PlayerPrefs. Those copies let bets be repeated or rebuilt after a rejoin. CLICK_ACTION, Take and
 * the button interactable flags together decide what input is accepted at each moment.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using TMPro;

public class UB_Manager : MonoBehaviour
{
    /// <summary>
    /// Singleton handle set in Awake; other scripts and this class reach the table through it, so
    /// only one instance should be live.
    /// </summary>
    public static UB_Manager Inst;
    public int Selected_Bet_Amount;
    internal int GameMainTimer, GameSpinTimer, RoundStartTimer;
    internal string Win_Number;
    public string X_Value;
    public bool GameType_isBET;
    public bool CLICK_ACTION;
    public Button BTN_INFO, BTN_CENCEL_BET, BTN_REPET, BTN_BET, BTN_TAKE;
    [SerializeField] private UB_TimerHendler TimerHendler;
    /// <summary>
    /// Every bet box on the board. Saved bets store positions in this list, so its order must stay
    /// the same between sessions for a restored bet to land on the right box.
    /// </summary>
    [SerializeField] private List<UB_Number_Hendler> AllBox_LIST;
    public GameObject BetSelection_Ring;
    public GameObject Girl_Active;
    public GameObject CenterCardAnim;
    public Image Center_WinCardImage;
    public Animator TakeAnimator;
    public Text TxtAdminText;

    [SerializeField] public Text TxtGameID, TxtTotalBalance, Txt_DROW_TIME, TxtTotalWin, TxtPlayChips;
    public double TotalWin_Chips, TotalPlay_Chips;

    /// <summary>
    /// Boxes that held chips when the last bet was sent or restored; CLICK_REPET replays chips onto
    /// exactly these.
    /// </summary>
    [SerializeField] private List<UB_Number_Hendler> Last_BETBOX_LIST;
    public string GameID = "";
    public bool Play_Plus, Take, BetPlaced;
    private string AdminMessage = "";
    public JSONObject Last_BetSelected_List = new JSONObject();
    public JSONObject ThrowCardJsonList = new JSONObject();
    public UB_Number_Hendler Andar_NumberHendler, Bahar_NumberHendler;
    private float startTime, timer;
    /// <summary>
    /// Seconds the left button must stay down before a held press starts adding chips every frame.
    /// </summary>
    public float holdTime = 0.4f;
    /// <summary>
    /// True while no left press is being tracked; cleared on press and set again on release, so one
    /// press counts once as a click.
    /// </summary>
    private bool held = true;
    /// <summary>
    /// Compared with the shown balance in CLICK_REPET before a repeat is allowed.
    /// </summary>
    public int Last_Total_PlayAmount;

    private void Awake()
    {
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
    }
    private void Start()
    {
        // The bet button is shown or hidden by scaling it to one or zero, so its layout slot stays
        // in place either way.
        if (GS.Inst.Print_V)
        {
            BTN_BET.gameObject.transform.localScale = Vector3.one;
        }
        else
        {
            BTN_BET.gameObject.transform.localScale = Vector3.zero;
        }
        // GameType_isBET was set true in Awake, which Unity runs before Start, so the first info
        // request always carries true.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_GAME_INFO(GameType_isBET));
    }

    /// <summary>
    /// Scratch flag for the right-click pass: starts true and turns false as soon as any box still
    /// shows a bet.
    /// </summary>
    private bool Box_Blank;
    //Game_TOUCH
    private void Update()
    {
        // Input is read only while clicks are allowed, no claim is pending, and the info panel is
        // scaled to zero on x.
        if (CLICK_ACTION && !Take && UB_GameInfo.Inst.transform.localScale.x <= 0)
        {
            if (Input.GetMouseButtonDown(0) && held)
            {
                startTime = Time.time;
                timer = startTime;
                held = false;
                // A zero-direction 2D raycast picks whatever collider sits under the cursor. Every
                // collider hit here is expected to carry a UB_Number_Hendler.
                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (hit.collider != null)
                {
                    Lucky12_SoundManager.Inst.PlaySFX(0);
                    // A box of Type "U" resets Bahar_NumberHendler and one of Type "B" resets
                    // Andar_NumberHendler, so a chip placed on one side clears the other side
                    // first.
                    if (hit.collider.gameObject.GetComponent<UB_Number_Hendler>().Type.Equals("U"))
                    {
                        Bahar_NumberHendler.IM_Reset();
                    }
                    else if (hit.collider.gameObject.GetComponent<UB_Number_Hendler>().Type.Equals("B"))
                    {
                        Andar_NumberHendler.IM_Reset();
                    }
                    hit.collider.gameObject.GetComponent<UB_Number_Hendler>().ON_CLICK_LEFT_MOUSE_BUTTON();
                    // Once a chip is placed by hand, repeating the last bet is switched off so the
                    // two can't stack.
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
                    // After the right-click handler changes the box, the scan below turns Repeat
                    // on only when every box is empty.
                    hit.collider.gameObject.GetComponent<UB_Number_Hendler>().On_Click_Right_Mouse();
                    for (int i = 0; i < AllBox_LIST.Count; i++)
                    {
                        if (AllBox_LIST[i].Txt_MyBet.text != "")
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


            // Held-press handling: timer grows by frame time from startTime. With holdTime 0.4,
            // from about 0.4 s after the press each frame repeats the left-click logic and adds
            // another chip.
            if (Input.GetKey(KeyCode.Mouse0) && !held)
            {
                timer += Time.deltaTime;
                if (timer > startTime + holdTime)
                {
                    RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    if (hit.collider != null)
                    {
                        Lucky12_SoundManager.Inst.PlaySFX(0);
                        if (hit.collider.gameObject.GetComponent<UB_Number_Hendler>().Type.Equals("U"))
                        {
                            Bahar_NumberHendler.IM_Reset();
                        }
                        else if (hit.collider.gameObject.GetComponent<UB_Number_Hendler>().Type.Equals("B"))
                        {
                            Andar_NumberHendler.IM_Reset();
                        }
                        hit.collider.gameObject.GetComponent<UB_Number_Hendler>().ON_CLICK_LEFT_MOUSE_BUTTON();
                        if (BTN_REPET.interactable)
                        {
                            BTN_REPET.interactable = false;
                        }
                    }
                }
            }
            if (Input.GetMouseButtonUp(0))
            {
                held = true;
            }
        }
    }


    /// <summary>
    /// Switches box clicks and the cancel, repeat and bet buttons together. Callers that need
    /// cancel in a different state set it again right after this call.
    /// </summary>
    internal void DISABLE_BUTTON_AFTER_10SEC(bool Enable_Disable)
    {
        CLICK_ACTION = Enable_Disable;
        BTN_CENCEL_BET.interactable = Enable_Disable;
        BTN_REPET.interactable = Enable_Disable;
        BTN_BET.interactable = Enable_Disable;
    }

    /// <summary>
    /// Sends every non-empty box as one bet. The payload keys are box GameObject names and the
    /// values are the integer amounts parsed from Txt_MyBet. The box text must hold a whole number,
    /// or int.Parse throws.
    /// </summary>
    public void BET_SEND()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (!Take)
        {
            JSONObject Data = new JSONObject();
            JSONObject JSN_Data = new JSONObject();
            JSONObject Bet_data = new JSONObject();

            JSONObject ALLIDS = new JSONObject();
            JSONObject ALLChipsAmount = new JSONObject();
            ALLIDS.Clear();
            ALLChipsAmount.Clear();

            for (int i = 0; i < AllBox_LIST.Count; i++)
            {
                if (AllBox_LIST[i].Txt_MyBet.text != "")
                {
                    Bet_data.AddField(AllBox_LIST[i].name, int.Parse(AllBox_LIST[i].Txt_MyBet.text));
                    // Each sent amount is kept on its box as My_Last_BetValue for later repeat.
                    AllBox_LIST[i].My_Last_BetValue = AllBox_LIST[i].Txt_MyBet.text;
                    // ALLIDS stores list positions rather than names; JOIN_OLD_GAME maps them back
                    // through AllBox_LIST.
                    ALLIDS.Add(i);
                    ALLChipsAmount.Add(AllBox_LIST[i].Txt_MyBet.text);
                }
            }

            // The send and all bookkeeping below are skipped when Bet_data prints as "null".
            if (Bet_data.ToString() != "null")
            {
                Data.AddField("en", "ANDAR_BAHAR_PLACE_BET");
                Data.AddField("_id", GS.Inst._userData.Id);
                JSN_Data.AddField("card_details", Bet_data);
                Data.AddField("data", JSN_Data);
                SocketHandler.Inst.SendData(Data);

                // The box positions, amounts and current winning number are saved together. A
                // rejoin reads the positions and amounts by index as matching pairs.
                PlayerPrefs.SetString("lastChipsUB_data", ALLIDS.ToString());
                PlayerPrefs.SetString("lastBetUB_data", ALLChipsAmount.ToString());
                PlayerPrefs.SetString("lastWiningUB_Number", Win_Number);

                Last_BETBOX_LIST.Clear();
                Play_Plus = false;
                BetPlaced = true;
                BTN_REPET.interactable = true;
                DISABLE_BUTTON_AFTER_10SEC(false);
                // Input is locked after sending, but cancel stays usable only while more than 10
                // remains on the timer. For example, at 15 it is enabled and at 8 it is not.
                BTN_CENCEL_BET.interactable = TimerHendler.TimerCountEndAmount > 10;
                for (int i = 0; i < AllBox_LIST.Count; i++)
                {
                    if (AllBox_LIST[i].Txt_MyBet.text != "")
                    {
                        Last_BETBOX_LIST.Add(AllBox_LIST[i]);
                    }
                }
            }
        }
    }

    private void Clear_Old_Bet_List()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
    }

    /// <summary>
    /// Rebuilds the table from a join payload. It sets wallet, bet and win totals, history and
    /// timer state, then restores the chips from the last saved bet when that applies. Every field
    /// is read with ToString and trimmed with the configured character array before parsing.
    /// </summary>
    public void JOIN_OLD_GAME(JSONObject data)
    {
        PreeLoader.Inst.Stop_Loader();
        Take = false;
        string gameState = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // Take was just cleared, so the server's win_card is used only when no winning number was
        // saved locally; otherwise the saved one wins.
        if (!Take && !PlayerPrefs.HasKey("lastWiningUB_Number"))
        {
            Win_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        }
        else
        {
            Win_Number = PlayerPrefs.GetString("lastWiningUB_Number");
        }
        GS.Inst._userData.TotalChips = Double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalPlay_Chips = Double.Parse(data.GetField("user_total_bet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalWin_Chips = Double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        GameType_isBET = false;
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // Any positive bet total on the server marks this player as already in the round.
        if (TotalPlay_Chips > 0)
        {
            BetPlaced = true;
        }
        if (!Take || PlayerPrefs.GetString("LastHistUB_Data").Equals("null"))
        {
            UB_History.Inst.SET_HISTO(data);
        }
        else
        {
            JSONObject JData = new JSONObject(PlayerPrefs.GetString("LastHistUB_Data"));
            UB_History.Inst.SET_HISTO(JData);
        }
        Debug.Log("INFO 4 >>>>>>>>>>>>");
        Board_TEXT_DATA_SET();
        // The state selects the timer behaviour. In "game_timer_start", more than 10 seconds left
        // leaves betting open, while 2–10 locks it. For example, timer 25 opens and timer 8 locks.
        // A timer of 1 or less skips the timer setup entirely.
        switch (gameState)
        {
            case "game_timer_start":
                GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                if (GameMainTimer > 1)
                {
                    TxtPlayChips.text = "0";
                    if (GameMainTimer <= 10)
                    {
                        DISABLE_BUTTON_AFTER_10SEC(false);
                        BTN_CENCEL_BET.interactable = false;
                    }
                    else
                    {
                        DISABLE_BUTTON_AFTER_10SEC(true);
                        BTN_CENCEL_BET.interactable = true;
                    }
                    TimerHendler.StartTimerAnim(GameMainTimer, 90f, true);
                    BTN_REPET.interactable = false;
                }
                break;
            // During a spin, input is locked and the dealer animation starts only when win_info
            // carries under_cards. In that case under_cards and bahar_cards are passed to the card
            // setter.
            case "start_spin":
                DISABLE_BUTTON_AFTER_10SEC(false);
                GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                if (Take)
                {
                    if (data.GetField("win_info").HasField("under_cards"))
                    {
                        Debug.Log("AB Card FOUNDS ::::::::");
                        Girl_Active.SetActive(true);
                        string andarCards = data.GetField("win_info").GetField("under_cards").ToString().Trim(Casino_Config.Inst.trim_char_arry);
                        string baharCards = data.GetField("win_info").GetField("bahar_cards").ToString().Trim(Casino_Config.Inst.trim_char_arry);
                        UB_Girl_Start.Inst.AndarBaharCard_SET(andarCards, baharCards);
                    }
                }
                else
                {
                    if (data.GetField("win_info").HasField("under_cards"))
                    {
                        Debug.Log("AB Card FOUNDS ::::::::");
                        Girl_Active.SetActive(true);
                        string andarCards = data.GetField("win_info").GetField("under_cards").ToString().Trim(Casino_Config.Inst.trim_char_arry);
                        string baharCards = data.GetField("win_info").GetField("bahar_cards").ToString().Trim(Casino_Config.Inst.trim_char_arry);
                        UB_Girl_Start.Inst.AndarBaharCard_SET(andarCards, baharCards);
                    }
                }
                break;
        }
        if (Take)
        {
            TakeAnimator.enabled = true;
            BTN_TAKE.interactable = true;
            string LastWinningCard;
            // Each saved position is paired with the amount at the same index and shown again
            // through REPET_LAST_BET_Start.
            if (PlayerPrefs.HasKey("lastChipsUB_data"))
            {
                JSONObject LastRoundSelectedChips = new JSONObject(PlayerPrefs.GetString("lastChipsUB_data"));
                JSONObject LastRoundBetAmount = new JSONObject(PlayerPrefs.GetString("lastBetUB_data"));
                for (int i = 0; i < LastRoundSelectedChips.Count; i++)
                {
                    Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(LastRoundSelectedChips[i].ToString())]);
                    Last_BETBOX_LIST[i].My_Last_BetValue = LastRoundBetAmount[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
                }
                for (int a = 0; a < Last_BETBOX_LIST.Count; a++)
                {
                    Last_BETBOX_LIST[a].REPET_LAST_BET_Start();
                }
                BTN_REPET.interactable = false;
            }
            JSONObject Data = new JSONObject(PlayerPrefs.GetString("LastHistUB_Data"));
            // The sprite name is the text before the first '|' of the first last_win_cards entry;
            // for "A|B" that is "A".
            LastWinningCard = Data.GetField("last_win_cards")[0].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
            Center_WinCardImage.sprite = Resources.Load<Sprite>("UnderBahar/CenterCardAnimation/" + LastWinningCard);
        }
        else
        {
            TakeAnimator.enabled = false;
            // Chips are redrawn only when the server reports a bet this round and positions were
            // saved. Input is then locked but Repeat is left on.
            if (TotalPlay_Chips > 0 && PlayerPrefs.HasKey("lastChipsUB_data"))
            {
                JSONObject ALLIDS = new JSONObject(PlayerPrefs.GetString("lastChipsUB_data"));
                JSONObject ALLChipsAmount = new JSONObject(PlayerPrefs.GetString("lastBetUB_data"));
                for (int i = 0; i < ALLIDS.Count; i++)
                {
                    Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(ALLIDS[i].ToString())]);
                    Last_BETBOX_LIST[i].My_Last_BetValue = ALLChipsAmount[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
                }
                for (int a = 0; a < Last_BETBOX_LIST.Count; a++)
                {
                    Last_BETBOX_LIST[a].REPET_LAST_BET_Start();
                }
                DISABLE_BUTTON_AFTER_10SEC(false);
                BTN_REPET.interactable = true;
            }
            string LastWinningCard = data.GetField("last_win_cards")[0].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
            Center_WinCardImage.sprite = Resources.Load<Sprite>("UnderBahar/CenterCardAnimation/" + LastWinningCard);
        }
    }
    /// <summary>
    /// Redraws game ID, balance and win total from the stored values. CLICK_DOUBLE and CLICK_REPET
    /// later parse the balance text, so it must stay numeric.
    /// </summary>
    public void Board_TEXT_DATA_SET()
    {
        TxtGameID.text ="GAME ID : "+GameID;
        TxtTotalBalance.text =GS.Inst._userData.TotalChips.ToString();
        TxtTotalWin.text =TotalWin_Chips.ToString();
    }


    /// <summary>
    /// Starts the betting phase. It stops any pre-round countdown, closes the congratulation popup
    /// and runs the timer from zero toward the given seconds. It then unlocks input and removes the
    /// last round's thrown cards.
    /// </summary>
    internal void START_MAIN_TIMER(JSONObject data)
    {
        Lucky12_SoundManager.Inst.PlaySFX_SPIN(3);
        STOP_ROUND_TIMER();
        UB_Congratulation.Inst.CLOSE_CONGRATS();
        GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TimerHendler.StartTimerAnim(0, GameMainTimer, false);
        // While a claim is pending, the boxes are left intact so the winnings can still be taken.
        if (!Take)
        {
            CLEAR_FOR_NEW_ROUND();
        }
        TxtPlayChips.text = "0";
        DISABLE_BUTTON_AFTER_10SEC(true);
        BTN_CENCEL_BET.interactable = true;
        Girl_Active.SetActive(false);
        UB_Girl_Start.Inst.Destroyee_Old_ThrowCards();
    }

    /// <summary>
    /// Shows a pre-round message with a per-second countdown. Stopping first keeps a second
    /// InvokeRepeating from stacking, which would otherwise make the count drop twice a second.
    /// </summary>
    internal void START_NEW_ROUND(JSONObject data)
    {
        STOP_ROUND_TIMER();
        RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        InvokeRepeating("start_roundtimer", 1f, 1f);
    }
    /// <summary>
    /// Called once a second. With time 3 the text reads "msg in 2", then "in 1", and at 0 it turns
    /// into "Place your chips" and the repeat is cancelled.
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
    private void STOP_ROUND_TIMER()
    {
        TxtAdminText.text = "";
        RoundStartTimer = 0;
        AdminMessage = "";
        CancelInvoke("start_roundtimer");
    }

    /// <summary>
    /// Starts the reveal: it stores the winning card and the deal_card list for the dealer
    /// animation, then plays the centre card animation. X_Value is set after the animation starts,
    /// but the card swap waits 2 s.
    /// </summary>
    internal void START_SPIN(JSONObject data)
    {
        RESET_WIN_AMOUNT();
        Win_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        ThrowCardJsonList.Clear();
        ThrowCardJsonList = data.GetField("deal_card");
        Start_Center_Anim();
        X_Value = data.GetField("reward").ToString().Trim(Casino_Config.Inst.trim_char_arry);
    }
    public void Start_Center_Anim()
    {
        CenterCardAnim.SetActive(true);
        Invoke("Stop_And_Set_CenterCard", 2f);
    }
    /// <summary>
    /// Runs 2 s after Start_Center_Anim. It swaps the centre image to the Resources sprite named by
    /// Win_Number, then hands over to the card-throw animation.
    /// </summary>
    void Stop_And_Set_CenterCard()
    {
        Center_WinCardImage.sprite = Resources.Load<Sprite>("UnderBahar/CenterCardAnimation/" + Win_Number);
        CenterCardAnim.SetActive(false);
        Girl_Active.SetActive(true);
        UB_Girl_Start.Inst.Card_Throw_Anim_Start();
    }


    public void SHOW_SPINED_VALUE(string no)
    {
        // Grows the object named WinValueBox to full size over 0.5 s; ClOSE_SPINED_VALUE shrinks
        // it back to zero the same way.
        iTween.ScaleTo(GameObject.Find("WinValueBox"), iTween.Hash("x", 1f, "y", 1f, "z", 1, "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));
        int.Parse(X_Value);
    }
    public void ClOSE_SPINED_VALUE()
    {
        iTween.ScaleTo(GameObject.Find("WinValueBox"), iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));
    }

    /// <summary>
    /// Doubles every box only when the shown balance is positive and covers the chips already on
    /// the board, since doubling adds that same amount again.
    /// </summary>
    public void CLICK_DOUBLE()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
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
    /// Sums every non-empty box and compares the total with the shown balance. For example, boxes
    /// of 10 and 20 give 30, so a balance of 30 passes and 29 fails.
    /// </summary>
    private bool Check_doubleUp()
    {
        bool canDouble = false;
        float Total_In_Box = 0;
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            if (AllBox_LIST[i].Txt_MyBet.text != "")
            {
                Total_In_Box = Total_In_Box + float.Parse(AllBox_LIST[i].Txt_MyBet.text);
            }
        }
        if (float.Parse(TxtTotalBalance.text) >= Total_In_Box)
        {
            canDouble = true;
        }
        return canDouble;
    }

    /// <summary>
    /// Clears all chips locally and turns Repeat back on. It sends nothing to the server, so it
    /// only affects bets not yet sent.
    /// </summary>
    public void CLICK_CLEAR()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (!Take)
        {
            TxtPlayChips.text = "0";
            for (int i = 0; i < AllBox_LIST.Count; i++)
            {
                AllBox_LIST[i].IM_CLEAR();
            }
            BTN_REPET.interactable = true;
            Board_TEXT_DATA_SET();
        }
    }
    private void CLEAR_FOR_NEW_ROUND()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
    }

    public void CLICK_REPET()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        // A repeat needs a positive balance that is at least Last_Total_PlayAmount. Each
        // remembered box then replays its own last value.
        if (float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Last_Total_PlayAmount)
        {
            for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
            {
                Last_BETBOX_LIST[i].REPET_LAST_BET();
            }
            BTN_REPET.interactable = false;
        }
        else
        {
            CommenMSG.Inst.MSG("ERROR", "Insufficient balance please top up your wallet.!");
        }
    }

    /// <summary>
    /// Asks the server to cancel and restores the pre-bet flags, so BET_SEND can be used again this
    /// round.
    /// </summary>
    public void CLICK_CENCEL_BET()
    {
        if (!Take)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_CANCEL_BET_BUTTON());
            Play_Plus = true;
            BetPlaced = false;
            DISABLE_BUTTON_AFTER_10SEC(true);
        }
    }

    /// <summary>
    /// Acts only while a claim is pending. It sends the claim, empties the boxes, stops the take
    /// animation, and returns the button to white at normal scale.
    /// </summary>
    public void TAKE()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (Take)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_CLAIM());
            CLEAR_FOR_NEW_ROUND();
            TakeAnimator.enabled = false;
            BTN_REPET.interactable = true;
            BTN_TAKE.transform.gameObject.GetComponent<Image>().color = Color.white;
            BTN_TAKE.transform.localScale = Vector3.one;
        }
    }
    /// <summary>
    /// Updates balance text from the user data and the next draw time. Outside a pending claim, it
    /// also saves the winning number and rebuilds history from this payload.
    /// </summary>
    internal void WINNING_SCREEN(JSONObject data)
    {
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        if (!Take)
        {
            PlayerPrefs.SetString("lastWiningUB_Number", Win_Number);
            UB_History.Inst.SET_HISTO(data);
        }
    }
    /// <summary>
    /// Outside a pending claim, shows the win popup with win_amount and saves the winning number
    /// used for the next rejoin.
    /// </summary>
    internal void CONGO_WINNING(JSONObject data)
    {
       
        if (!Take)
        {
            
            Lucky12_SoundManager.Inst.PlaySFX(2);
            Take = false;
            TotalWin_Chips = Double.Parse(data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
            UB_Congratulation.Inst.OPEN_CONGRATS(TotalWin_Chips.ToString());
            TxtTotalWin.text = TotalWin_Chips.ToString();
            PlayerPrefs.SetString("lastWiningUB_Number", Win_Number);
            if (Take)
            {
                BTN_TAKE.interactable = true;
                TakeAnimator.enabled = true;
            }
        }
    }
    /// <summary>
    /// Clears both the win total and its label; START_SPIN calls this first so a new reveal starts
    /// from zero.
    /// </summary>
    public void RESET_WIN_AMOUNT()
    {
        TxtTotalWin.text = "0";
        TotalWin_Chips = 0;
    }

    /// <summary>
    /// Clears the bet system, shows the loader, then tells the server the player is leaving.
    /// </summary>
    public void CLOSE_GAME()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        UB_EvenetSystem.Inst.BET_SYSTEM_CLEAR();
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_CLOSE_GAME());
    }
}
