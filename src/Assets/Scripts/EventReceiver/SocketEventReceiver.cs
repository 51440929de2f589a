/*
 * Dispatches each JSON message from the socket layer to shared state, scene changes or the
 * singleton controller of one game, chosen by the message's "en" name. One component instance
 * stores itself in a static Inst field and subscribes its ReceiveData handler to
 * SocketHandler.OnSocketResponse while it is enabled. ReceiveData splits each message into its
 * name and its "data" payload, logs the name, then runs a single large switch. Most game cases
 * share one shape: read the top-level "err" flag, show the top-level "msg" in a popup when it is
 * true, and otherwise pass "data" or fields parsed from it to that game's manager, info panel or
 * history component.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Derives from MonoBehaviour so the Unity lifecycle drives registration: messages reach this class
/// through the subscription made in OnEnable, and every case reaches other screens through their
/// own static Inst or Instance fields. Those fields must point at live objects when a matching
/// message arrives. A game-specific case that arrives while that game's scene is not loaded would
/// therefore touch a controller that may not exist.
/// </summary>
public class SocketEventReceiver : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and never reset in this class. If more than one instance wakes, the last one to
    /// run Awake is the one stored. Destroying this object leaves the field referring to the
    /// destroyed component.
    /// </summary>
    public static SocketEventReceiver Inst;
    /// <summary>
    /// Unity runs Awake before OnEnable on the same object, so Inst is already assigned by the time
    /// the handler is subscribed and the first message can arrive.
    /// </summary>
    void Awake()
    {
        Inst = this;
    }

    /// <summary>
    /// Each enable adds exactly one registration and each disable removes it. Toggling the object
    /// therefore never stacks duplicate handlers, and a disabled receiver gets no messages.
    /// </summary>
    void OnEnable()
    {
        SocketHandler.OnSocketResponse += ReceiveData;
    }

    void OnDisable()
    {
        // The event is static, so SocketHandler would otherwise keep a reference to this instance.
        // A disabled or destroyed receiver would then keep being invoked. Removing the handler
        // here is the counterpart of the += in OnEnable.
        SocketHandler.OnSocketResponse -= ReceiveData;
    }

    /// <summary>
    /// Entry point for every parsed socket message. Cases read "en" and usually "data", plus the
    /// top-level "err", "msg" or "flag" fields for some events. A message whose name matches no
    /// case is only logged. Values are read as JSON text and parsed with bool.Parse, int.Parse or
    /// double.Parse. These throw FormatException on text they cannot parse, which abandons the rest
    /// of that case, so earlier steps in the same case stay applied and later ones are skipped.
    /// </summary>
    internal void ReceiveData(JSONObject e)
    {
        // ToString gives the serialized JSON form of the name, including its surrounding double
        // quotes. Trim('"') strips quote characters from both ends, so the serialized text "hb" in
        // quotes becomes the bare hb that the case labels below compare against.
        string en = e.GetField("en").ToString().Trim('"');
        // The payload is taken once here and shared by every case. Cases that only need the
        // top-level err and msg never read it.
        JSONObject data = e.GetField("data");


        // Logged before the switch, so names that no case handles still appear in the log with the
        // same prefix.
        Debug.Log("event name-----" + en);

        // C# string switches compare exactly and case-sensitively. A label must match the server's
        // name character for character, and with no default branch an unknown name falls through
        // silently.
        switch (en)
        {
            #region   --------------------------- Authentication ------------------------- //
            // Login reply. When err is true, the loader is stopped and the server's msg is shown
            // under the LOGIN title, and no user data is written. Otherwise the user's identity,
            // balances, table, restriction flag and blocked-game list are copied into GS.Inst
            // before the app moves to the Home scene.
            case "AppLunchDetails": // login done and get your basic data and start app

                // Every field in this file is trimmed with Casino_Config.Inst.trim_char_arry
                // before parsing. bool.Parse then accepts "true" or "false" in any letter case and
                // throws FormatException for anything else.
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    PreeLoader.Inst.Stop_Loader();
                    CommenMSG.Inst.MSG("LOGIN", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    // The parsed rejoin value is kept in GS.Inst.Rejoin. It does not change the
                    // steps this case takes, because both of the branches below do the same work.
                    GS.Inst.Rejoin = bool.Parse(data.GetField("rejoin").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                    GS.Inst._userData.Id = data.GetField("_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
                    GS.Inst._userData.Name = data.GetField("user_name").ToString().Trim(Casino_Config.Inst.trim_char_arry);

                    // double.Parse follows the current culture's number format, so "chips" and
                    // "game_winning" must use the decimal separator that culture expects.
                    GS.Inst._userData.TotalChips = double.Parse(data.GetField("chips").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    GS.Inst._userData.WonChips = double.Parse(data.GetField("game_winning").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    GS.Inst._userData.CurrentTableId = data.GetField("table_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);

                    // Adds the winnings onto the chip balance, so the stored total includes both.
                    // For example, chips 500 and game_winning 120 give TotalChips 620. This line
                    // must stay after both parses above, because it reads the WonChips value just
                    // assigned.
                    GS.Inst._userData.TotalChips = GS.Inst._userData.TotalChips + GS.Inst._userData.WonChips;
                    // The same flag is overwritten later by the USER_X_BLOCK case, so this is only
                    // its value at login.
                    GS.Inst.is_x_band = bool.Parse(data.GetField("is_x_band").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                    // Kept as the raw JSONObject rather than converted. GS.Inst.IsBlock_Game
                    // consults it in the GAME_BLOCK case, and that case replaces it wholesale
                    // whenever the server sends a new list.
                    GS.Inst.Block_Game_List = data.GetField("block_games");

                    // Both outcomes of Rejoin take the same steps. Each shows the login screen's
                    // Black_BG only when the last recorded scene is Login, then loads Home by
                    // name.
                    if (GS.Inst.Rejoin)
                    {
                        // The check limits the LoginHendler.Inst access to when the last recorded
                        // scene name is "Login". Every game's GAME_INFO case below overwrites that
                        // name with its own scene name.
                        if (GS.Inst.LastScene_name == "Login")
                        {
                            LoginHendler.Inst.Black_BG.SetActive(true);
                        }

                        // LoadScene by name needs "Home" in the build's scene list. Unity
                        // completes the switch on a later frame, so the rest of this call still
                        // runs in the current scene.
                        UnityEngine.SceneManagement.SceneManager.LoadScene("Home");
                    }
                    else
                    {
                        if (GS.Inst.LastScene_name == "Login")
                        {
                            LoginHendler.Inst.Black_BG.SetActive(true);
                        }

                        UnityEngine.SceneManagement.SceneManager.LoadScene("Home");
                    }
                }
                break;
            // Heartbeat reply. It sets the two connection-health fields on SocketHandler.Inst,
            // marking the socket Running and recording that a pong arrived. The payload is not
            // read.
            case "hb":      // check server connection status
                SocketHandler.Inst._socketState = SocketState.Running;
                SocketHandler.Inst.isPongReceived = true;
                break;
            #endregion

            #region   --------------------------- Manager ------------------------- //
            // Replaces the block list first, then handles only the scene that is active. It asks
            // IsBlock_Game with that game's key and closes the game if the key is now blocked. The
            // order matters because IsBlock_Game consults the list just stored. Scenes with no
            // branch here only get the list updated, including Home and the Roulate_0,
            // Roulate_Mini and European_Roullate scenes.
            case "GAME_BLOCK":
                GS.Inst.Block_Game_List = data.GetField("block_games");

                // Scene names and block keys differ: "16LuckyCards" is checked under
                // "lucky_cards_16", and "SpinToWin" under "single_chance". Renaming either string
                // without the other breaks the match, and that game stays open when blocked.
                if (SceneManager.GetActiveScene().name == "16LuckyCards")
                {
                    if (GS.Inst.IsBlock_Game("lucky_cards_16"))
                        Lucky16_Manager.Inst.CLOSE_GAME();
                }
                else if (SceneManager.GetActiveScene().name == "12LuckyCards")
                {
                    if (GS.Inst.IsBlock_Game("lucky_cards_12"))
                        Lucky12_Manager.Inst.CLOSE_GAME();
                }
                else if (SceneManager.GetActiveScene().name == "DoubleChance")
                {
                    // The DoubleChance scene is checked under the "triple_chance" key and closed
                    // through BTN_CLOSE on its handler. Other games use a CLOSE_GAME method.
                    if (GS.Inst.IsBlock_Game("triple_chance"))
                        DoubleChanceHendler.Inst.BTN_CLOSE();
                }
                else if (SceneManager.GetActiveScene().name == "SpinToWin")
                {
                    if (GS.Inst.IsBlock_Game("single_chance"))
                        Spintowin_Manager.Inst.CLOSE_GAME();
                }
                else if (SceneManager.GetActiveScene().name == "FunTarget")
                {
                    // FunTarget maps to "single_chance_3d", the same naming family as its
                    // SINGLE_CHANCE_3D_ events further down.
                    if (GS.Inst.IsBlock_Game("single_chance_3d"))
                        Fun_Manager.Inst.CLOSE_GAME();
                }
                else if (SceneManager.GetActiveScene().name == "Sorat")
                {
                    if (GS.Inst.IsBlock_Game("lucky_sorat"))
                        Sorat_Manager.Inst.CLOSE_GAME();
                }
                else if (SceneManager.GetActiveScene().name == "Roulate_00")
                {
                    // Only the Roulate_00 scene is covered among the roulette variants, under the
                    // key "roulette".
                    if (GS.Inst.IsBlock_Game("roulette"))
                        Roullate00_Manager.Inst.CLOSE_GAME();
                }
                else if (SceneManager.GetActiveScene().name == "UndeBahar")
                {
                    if (GS.Inst.IsBlock_Game("andar_bahar"))
                        UB_Manager.Inst.CLOSE_GAME();
                }
                break;
            // Refreshes the restriction flag first set at login. No screen is updated here, so
            // anything showing the flag picks up the new value only when it next reads
            // GS.Inst.is_x_band.
            case "USER_X_BLOCK":
                GS.Inst.is_x_band = bool.Parse(data.GetField("is_x_band").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                break;

            // Unlike most cases, this one uses break inside the error block to end the case early,
            // so none of the success steps run after a failure. On success the change-password
            // screen closes before the loader stops and the server's msg is shown under PASSWORD
            // RESET.
            case "RESET_PASSWORD":
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    PreeLoader.Inst.Stop_Loader();
                    CommenMSG.Inst.MSG("RESET PASSWORD ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    break;
                }
                HomeHendler.Inst.Close_Changepass_SC();
                PreeLoader.Inst.Stop_Loader();
                CommenMSG.Inst.MSG("PASSWORD RESET", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                break;

            // Reads both is_block and message from data rather than from the top level. When
            // is_block is false nothing happens at all. When it is true, the message is always
            // shown, and the user is also sent away unless the active scene is Login.
            case "USER_BLOCK":
                if (bool.Parse(data.GetField("is_block").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    if (SceneManager.GetActiveScene().name == "Login")
                    {
                        CommenMSG.Inst.MSG("USER BLOCK", data.GetField("message").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        CommenMSG.Inst.MSG("USER BLOCK", data.GetField("message").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                        // Leaves for the scene at build index 1. Skipping this on Login avoids
                        // reloading the screen the user is already on.
                        UnityEngine.SceneManagement.SceneManager.LoadScene(1);
                    }
                }
                break;

            // On success the parsed is_game_stop flag goes to HomeHendler.Inst.LoadGames, so this
            // case needs the Home scene's handler to be present. On error only a popup appears.
            case "GAME_STOP":
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME STOP", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    HomeHendler.Inst.LoadGames(bool.Parse(data.GetField("is_game_stop").ToString().Trim(Casino_Config.Inst.trim_char_arry)));
                }
                break;

            #endregion

            #region   --------------------------- User Wallet ------------------------- //
            // Uses the top-level flag rather than err. The top-up popup opens only when flag
            // parses as false, and it receives the whole data object. A true flag does nothing.
            case "USER_WALLET_UPDATE_INSTANCE":
                if (!bool.Parse(e.GetField("flag").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    TopUpBalance_Pop.Inst.MSG(data);
                }
                break;

            // ALL_REPORT and GET_REPORTS are handled identically. Only element 0 of data's
            // game_lists is handed to HomeHendler.Inst.REPORT_DATA_SET, so any further elements
            // are ignored.
            case "ALL_REPORT":
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("REPORT DATA ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    HomeHendler.Inst.REPORT_DATA_SET(data.GetField("game_lists")[0]);
                }
                break;

            case "GET_REPORTS":
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("REPORT DATA ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    HomeHendler.Inst.REPORT_DATA_SET(data.GetField("game_lists")[0]);
                }
                break;


            // Sets the balance straight from chips, with no game_winning added as at login; for
            // example, chips "750" gives TotalChips 750. Then exactly one refresh runs, picked by
            // the active scene's name. Home uses UPDATE_BALANCE and each game scene uses its
            // manager's Board_TEXT_DATA_SET. A scene with no branch keeps the new value until
            // something else redraws.
            case "UPDATED_WALLET":      // Balance is Updated
                GS.Inst._userData.TotalChips = double.Parse(data.GetField("chips").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                // The else-if chain stops at the first matching name. Each scene name must equal
                // the one its game's GAME_INFO case stores in LastScene_name for the same game to
                // be refreshed.
                if (SceneManager.GetActiveScene().name == "Home")
                    HomeHendler.Inst.UPDATE_BALANCE();

                else if (SceneManager.GetActiveScene().name == "16LuckyCards")
                    Lucky16_Manager.Inst.Board_TEXT_DATA_SET();

                else if (SceneManager.GetActiveScene().name == "12LuckyCards")
                    Lucky12_Manager.Inst.Board_TEXT_DATA_SET();

                else if (SceneManager.GetActiveScene().name == "DoubleChance")
                    DoubleChanceHendler.Inst.Board_TEXT_DATA_SET();

                else if (SceneManager.GetActiveScene().name == "Roulate_00")
                    Roullate00_Manager.Inst.Board_TEXT_DATA_SET();

                else if (SceneManager.GetActiveScene().name == "Roulate_0")
                    Roullate_0_Manager.Inst.Board_TEXT_DATA_SET();

                else if (SceneManager.GetActiveScene().name == "Roulate_Mini")
                    Roullate_Mini_Manager.Inst.Board_TEXT_DATA_SET();

                else if (SceneManager.GetActiveScene().name == "SpinToWin")
                    Spintowin_Manager.Inst.Board_TEXT_DATA_SET();

                else if (SceneManager.GetActiveScene().name == "FunTarget")
                    Fun_Manager.Inst.Board_TEXT_DATA_SET();

                else if (SceneManager.GetActiveScene().name == "UndeBahar")
                    UB_Manager.Inst.Board_TEXT_DATA_SET();

                else if (SceneManager.GetActiveScene().name == "European_Roullate")
                    EU_Manager.Inst.Board_TEXT_DATA_SET();

                else if (SceneManager.GetActiveScene().name == "Sorat")
                    Sorat_Manager.Inst.Board_TEXT_DATA_SET();

                break;
            #endregion


            #region   --------------------------- Lucky 16 Cards Manager ------------------------- //
            // Full-state message for the 16-card game. Recording "16LuckyCards" as the last scene
            // before joining is what later login handling compares against "Login". JOIN_OLD_GAME
            // then receives the complete payload to rebuild the table.
            case "LUCKY_CARD_GAME_INFO":            // get all game data and start game
                GS.Inst.LastScene_name = "16LuckyCards";
                Lucky16_Manager.Inst.JOIN_OLD_GAME(data);
                break;

            // Start of a new round. The whole payload goes to START_NEW_ROUND, and nothing here
            // checks err.
            case "LUCKY_CARD_INIT_GAME":            // get game data and start game
                Lucky16_Manager.Inst.START_NEW_ROUND(data);
                break;

            // The admin text is set before START_MAIN_TIMER runs. Any text the timer method writes
            // to the same label replaces this one, because it runs second.
            case "LUCKY_CARD_GAME_TIMER_START":         // get game data and start game
                Lucky16_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                Lucky16_Manager.Inst.START_MAIN_TIMER(data);
                break;

            // On success, total_bet_amount is stored as the last total played. int.Parse rejects
            // fractional text such as "10.5" with FormatException, which would also skip the
            // status text and printing that follow. A ticket is printed only when GS.Inst.Print_V
            // is true, and the printer gets the full data object.
            case "LUCKY_CARD_PLACE_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Lucky16_Manager.Inst.Last_Total_PlayAmount = int.Parse(data.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    Lucky16_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                    if (GS.Inst.Print_V)
                        PrintingManager.Instance.GetTicketDataForPrint(data);
                }
                break;

            // Only failure is acted on. A successful repeat bet changes nothing here, and any
            // board update must come from other events.
            case "LUCKY_CARD_REPEAT_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                break;

            // Hands the spin payload to the manager. No err check is made for spin, winner or win
            // events in any game.
            case "LUCKY_CARD_START_SPIN":           // show Animation and set boolean for condition
                Lucky16_Manager.Inst.START_SPIN(data);
                break;

            case "LUCKY_CARD_WINNER_DECLARE":

                // WINNER_DECLARE shows the result screen through WINNING_SCREEN. The separate WIN
                // event below drives CONGO_WINNING for the user's own payout.
                Lucky16_Manager.Inst.WINNING_SCREEN(data);
                break;

            case "LUCKY_CARD_WIN":              // check if user win or loss and start loader
                Lucky16_Manager.Inst.CONGO_WINNING(data);
                break;

            // The loss event is recognized but triggers nothing for this game, so it falls out of
            // the switch without effect.
            case "LUCKY_CARD_LOSE":
                break;

            // The loader is stopped before err is checked, so it closes on both outcomes. A
            // successful cancel re-runs CLICK_GAME_HISTORY on the info panel so the ticket list
            // reflects the cancelled bet.
            case "LUCKY_CARD_16_CANCEL_BET":        // if has bet and remove chip reset var
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Lucky16_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                }
                break;

            // A successful leave loads the scene at build index 2. A failed leave keeps the player
            // in the game with the server's message, after the loader has already been stopped.
            case "LUCKY_CARD_CLOSE_GAME":           // return to home game list
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    UnityEngine.SceneManagement.SceneManager.LoadScene(2);
                }
                break;

            // Three outcomes. Error shows a popup, with no Stop_Loader call in this case. A
            // non-empty game_lists is handed to GAME_HISTORY_DATA_SET. An empty list clears the
            // panel with Destroyee_junk and then stops the loader. The error popup reuses the
            // TICKET CLAIM ERROR title.
            case "LUCKY_CARD_16_GAME_HISTORY":          // show game history
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else if (data.GetField("game_lists").Count > 0)
                {
                    Lucky16_GameInfo_Manager.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    Lucky16_GameInfo_Manager.Inst.Destroyee_junk();
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            // Same three-way shape as the history case, with GAME_REPORT_DATA_SET for the
            // non-empty branch. The emptiness test is the Count of data's game_lists.
            case "LUCKY_CARD_16_REPORT":         // show other user report
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else if (data.GetField("game_lists").Count > 0)
                {
                    Lucky16_GameInfo_Manager.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    Lucky16_GameInfo_Manager.Inst.Destroyee_junk();
                    PreeLoader.Inst.Stop_Loader();
                }

                break;

            // Claim reply. The loader stops first on either outcome. On success BetPlaced is
            // cleared, the ticket history is reloaded, the card history strip is rebuilt from the
            // payload, and the play-chips label returns to "0".
            case "LUCKY_CARD_16_CLAIM":          // Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Lucky16_Manager.Inst.BetPlaced = false;

                    Lucky16_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    Lucky16_CardHistoryManager.Inst.SET_HISTO(data);
                    // Indexes the tenth entry of last_win_cards (index 9), trims it and splits it
                    // on '|'. This step needs the list to hold at least ten entries; for example,
                    // an entry "a|b" yields the parts "a" and "b".
                    var data_lst = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|');
                    Lucky16_Manager.Inst.TxtPlayChips.text = "0";
                }
                break;

            // Claiming all tickets only reloads the ticket history. Unlike the single claim above,
            // it leaves BetPlaced, the card history and the chip labels untouched.
            case "LUCKY_CARD_16_ALL_CLAIM":     // All Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Lucky16_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                }
                break;
            #endregion



            #region   --------------------------- DoubleChance Manager ------------------------- //
            // The DoubleChance scene's events carry the TRIPLE_ prefix and go to
            // DoubleChanceHendler. Its ticket list and win history live in Tripple_GameInfoManager
            // and Tripple_WinHistoryManager.
            case "TRIPLE_GAME_INFO":            // get all game data and start game
                GS.Inst.LastScene_name = "DoubleChance";
                DoubleChanceHendler.Inst.JOIN_OLD_GAME(data);
                break;

            case "TRIPLE_START_SPIN":           // show Animation and set boolean for condition
                DoubleChanceHendler.Inst.START_SPIN(data);
                break;

            // Same order as the other games: the status text is set first, then START_MAIN_TIMER,
            // so the timer call has the last word on that label.
            case "TRIPLE_GAME_TIMER_START":         // get game data and start game
                DoubleChanceHendler.Inst.TxtAdminText.text = "Timer Strarted";
                DoubleChanceHendler.Inst.START_MAIN_TIMER(data);
                break;

            case "TRIPLE_INIT_GAME":            // get game data and start game
                DoubleChanceHendler.Inst.START_NEW_ROUND(data);
                break;

            case "TRIPLE_CLOSE_GAME":           // return to home game list
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    UnityEngine.SceneManagement.SceneManager.LoadScene(2);
                }
                break;

            // The result screen for this game runs on every declare event. Unlike the roulette,
            // Fun and Andar Bahar cases, nothing here checks Take first.
            case "TRIPLE_WINNER_DECLARE":              // check if user win or loss and start loader
                DoubleChanceHendler.Inst.WINNING_SCREEN(data);
                break;

            case "TRIPLE_WIN":              // check if user win or loss and start loader
                DoubleChanceHendler.Inst.CONGO_WINNING(data);
                break;

            // The loss event clears Take. Among the games whose loss event does anything, only
            // TRIPLE, ROULETTE and ANDAR_BAHAR force it false. The zero-roulette, mini and
            // European variants copy it from the payload.
            case "TRIPLE_LOSE":
                DoubleChanceHendler.Inst.Take = false;
                break;

            // Same success path as the 16-card game: the last total is stored with int.Parse, the
            // status text is set, and a ticket is printed when Print_V is on.
            case "TRIPLE_PLACE_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    DoubleChanceHendler.Inst.Last_Total_PlayAmount = int.Parse(data.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    DoubleChanceHendler.Inst.TxtAdminText.text = "Bet successfully placed";
                    if (GS.Inst.Print_V)
                        PrintingManager.Instance.GetTicketDataForPrint(data);
                }
                break;

            // The fullest claim handler. It clears BetPlaced and Take, reloads the ticket list and
            // rebuilds the win history from last_win_cards. It then reads the totals, redraws the
            // board, shows the spun value and zeroes the play-chips label.
            case "TRIPLE_CLAIM":          // Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    DoubleChanceHendler.Inst.BetPlaced = false;
                    DoubleChanceHendler.Inst.Take = false;

                    Tripple_GameInfoManager.Inst.CLICK_GAME_HISTORY();

                    Tripple_WinHistoryManager.Inst.Playing_History_SET(data.GetField("last_win_cards"));

                    // total_bet and win are parsed with double.Parse into the handler's totals.
                    // For example, total_bet "200" and win "0" give TotalPlay_Chips 200 and
                    // TotalWin_Chips 0, which the board redraw then shows.
                    DoubleChanceHendler.Inst.TotalPlay_Chips = double.Parse(data.GetField("total_bet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    DoubleChanceHendler.Inst.TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    // Board_TEXT_DATA_SET runs after both assignments so the redraw uses the new
                    // totals. Moving it above them would show the previous values.
                    DoubleChanceHendler.Inst.Board_TEXT_DATA_SET();

                    DoubleChanceHendler.Inst.SHOW_SPINED_VALUE();
                    DoubleChanceHendler.Inst.TxtPlayChips.text = "0";
                }

                break;

            // Same three-way history shape as the card games, keyed on the Count of game_lists.
            // The empty branch clears the panel before stopping the loader.
            case "TRIPLE_GAME_HISTORY":          // show game history
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else if (data.GetField("game_lists").Count > 0)
                {
                    Tripple_GameInfoManager.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    Tripple_GameInfoManager.Inst.Destroyee_junk();
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            case "TRIPLE_REPORT":         // show other user report
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else if (data.GetField("game_lists").Count > 0)
                {
                    Tripple_GameInfoManager.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    Tripple_GameInfoManager.Inst.Destroyee_junk();
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            // The loader stops before the err test. A successful cancel reloads the ticket history
            // through Tripple_GameInfoManager, as the card games do through their own info
            // managers.
            case "TRIPLE_CANCEL_BET":        // if has bet and remove chip reset var
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Tripple_GameInfoManager.Inst.CLICK_GAME_HISTORY();
                }
                break;

            #endregion



            #region   --------------------------- 12 Lucky Cards Manager ------------------------- //
            // The 12-card game mirrors the 16-card flow with LUCKY_CARD_12_ names, recording
            // "12LuckyCards" as the last scene before JOIN_OLD_GAME rebuilds the table.
            case "LUCKY_CARD_12_GAME_INFO":            // get all game data and start game
                GS.Inst.LastScene_name = "12LuckyCards";
                Lucky12_Manager.Inst.JOIN_OLD_GAME(data);
                break;

            case "LUCKY_CARD_12_INIT_GAME":
                Lucky12_Manager.Inst.START_NEW_ROUND(data);
                break;

            case "LUCKY_CARD_12_GAME_TIMER_START":
                Lucky12_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                Lucky12_Manager.Inst.START_MAIN_TIMER(data);
                break;

            case "LUCKY_CARD_12_PLACE_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    // int.Parse of total_bet_amount applies here as in the other card games.
                    // Fractional text throws, and the status text and printing after it are then
                    // skipped.
                    Lucky12_Manager.Inst.Last_Total_PlayAmount = int.Parse(data.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    Lucky12_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                    if (GS.Inst.Print_V)
                        PrintingManager.Instance.GetTicketDataForPrint(data);
                }
                break;

            case "LUCKY_CARD_12_REPEAT_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                break;

            case "LUCKY_CARD_12_START_SPIN":           // show Animation and set boolean for condition
                Lucky12_Manager.Inst.START_SPIN(data);
                break;


            case "LUCKY_CARD_12_WINNER_DECLARE":

                Lucky12_Manager.Inst.WINNING_SCREEN(data);
                break;


            case "LUCKY_CARD_12_WIN":              // check if user win or loss and start loader
                Lucky12_Manager.Inst.CONGO_WINNING(data);
                break;

            // Recognized with no action, like the 16-card loss event.
            case "LUCKY_CARD_12_LOSE":
                break;

            case "LUCKY_CARD_12_CANCEL_BET":        // if has bet and remove chip reset var
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Lucky12_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                }
                break;

            case "LUCKY_CARD_12_CLOSE_GAME":           // return to home game list
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    UnityEngine.SceneManagement.SceneManager.LoadScene(2);
                }
                break;

            case "LUCKY_CARD_12_GAME_HISTORY":          // show game history
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else if (data.GetField("game_lists").Count > 0)
                {
                    Lucky12_GameInfo_Manager.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    Lucky12_GameInfo_Manager.Inst.Destroyee_junk();
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            case "LUCKY_CARD_12_REPORT":         // show other user report
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else if (data.GetField("game_lists").Count > 0)
                {
                    Lucky12_GameInfo_Manager.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    Lucky12_GameInfo_Manager.Inst.Destroyee_junk();
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            // A lighter claim than the 16-card game: it only clears BetPlaced and reloads the
            // ticket history. No win-card history or chip label is touched here.
            case "LUCKY_CARD_12_CLAIM":          // Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Lucky12_Manager.Inst.BetPlaced = false;

                    Lucky12_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();

                }
                break;

            // Unlike the 16-card ALL_CLAIM, this one also clears BetPlaced before reloading the
            // history.
            case "LUCKY_CARD_12_ALL_CLAIM":     // All Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Lucky12_Manager.Inst.BetPlaced = false;
                    Lucky12_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                }
                break;
            #endregion


            #region   --------------------------- Roullate00_Manager ------------------------- //

            // Handlers for the Roulate_00 scene, whose events use the plain ROULETTE_ prefix and
            // go to Roullate00_Manager and its companion info, history and result-spinner
            // components.
            case "ROULETTE_GAME_INFO":            // get all game data and start game
                GS.Inst.LastScene_name = "Roulate_00";
                Roullate00_Manager.Inst.JOIN_OLD_GAME(data);
                break;

            case "ROULETTE_INIT_GAME":            // get game data and start game
                Roullate00_Manager.Inst.START_NEW_ROUND(data);
                break;

            case "ROULETTE_GAME_TIMER_START":         // get game data and start game
                Roullate00_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                Roullate00_Manager.Inst.START_MAIN_TIMER(data);
                break;

            // Stores the last total with int.Parse and prints when Print_V is on, like the card
            // games. The zero, mini and European roulette variants below do neither.
            case "ROULETTE_PLACE_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Roullate00_Manager.Inst.Last_Total_PlayAmount = int.Parse(data.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    Roullate00_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                    if (GS.Inst.Print_V)
                        PrintingManager.Instance.GetTicketDataForPrint(data);
                }
                break;

            case "ROULETTE_REPEAT_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                break;

            case "ROULETTE_START_SPIN":           // show Animation and set boolean for condition
                Roullate00_Manager.Inst.START_SPIN(data);
                break;


            // When Take is false, the result ball is moved to Win_wheel_Number before the result
            // screen opens. The number used is whatever the field holds at that moment, which the
            // ROULETTE_CLAIM case below also writes.
            case "ROULETTE_WINNER_DECLARE":

                if (!Roullate00_Manager.Inst.Take)
                {
                    // Only the Roulate_00 and Roulate_Mini scenes call ResultBallSwap, and for
                    // Roulate_Mini only in the claim case. Roulate_00 calls it both here and on
                    // claim.
                    Roullate00_Result_Spinner.Inst.ResultBallSwap(Roullate00_Manager.Inst.Win_wheel_Number);
                }

                Roullate00_Manager.Inst.WINNING_SCREEN(data);
                break;


            case "ROULETTE_WIN":              // check if user win or loss and start loader
                Roullate00_Manager.Inst.CONGO_WINNING(data);
                break;

            // Forces Take back to false, so the next declare event runs the ball swap above.
            case "ROULETTE_LOSE":
                Roullate00_Manager.Inst.Take = false;
                break;



            case "ROULETTE_CANCEL_BET":        // if has bet and remove chip reset var
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Roullate00_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                }
                break;

            case "ROULETTE_CLOSE_GAME":           // return to home game list
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    UnityEngine.SceneManagement.SceneManager.LoadScene(2);
                }
                break;

            // Branches on the info panel's horizontal scale being above zero, not on the size of
            // game_lists. A panel scaled to zero is cleared and the loader stopped, whatever the
            // payload holds.
            case "ROULETTE_GAME_HISTORY":          // show game history
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else if (Roullate00_GameInfo_Manager.Inst.transform.localScale.x > 0)
                {
                    Roullate00_GameInfo_Manager.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    Roullate00_GameInfo_Manager.Inst.Destroyee_junk();
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            case "ROULETTE_REPORT":         // show other user report
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else if (data.GetField("game_lists").Count > 0)
                {
                    Roullate00_GameInfo_Manager.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    Roullate00_GameInfo_Manager.Inst.Destroyee_junk();
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            // Clears BetPlaced and Take, reloads the ticket list and rebuilds the number history.
            // It then takes the latest winning number, stores it in Win_wheel_Number and swaps the
            // result ball to it before zeroing the play-chips label.
            case "ROULETTE_CLAIM":          // Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Roullate00_Manager.Inst.BetPlaced = false;
                    Roullate00_Manager.Inst.Take = false;

                    Roullate00_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    Roullate00_NumberHistory_Manager.Inst.SET_HISTO(data);
                    // Takes entry index 9 of last_win_cards and splits it on '|'. The part before
                    // the first bar becomes both the stored wheel number and the ball position;
                    // for example, "a|b" yields "a". The list must hold at least ten entries.
                    var Number = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|');
                    Roullate00_Manager.Inst.Win_wheel_Number = Number[0];
                    Roullate00_Result_Spinner.Inst.ResultBallSwap(Number[0]);
                    Roullate00_Manager.Inst.TxtPlayChips.text = "0";
                }
                break;

            case "ROULETTE_ALL_CLAIM":     // All Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Roullate00_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                }
                break;

            #endregion


            #region   --------------------------- Roullate_0_Manager ------------------------- //

            // Handlers for the Roulate_0 scene with ROULETTE_ZERO_ names. The success path of its
            // bet event only sets the status text, storing no total and printing no ticket.
            case "ROULETTE_ZERO_GAME_INFO":            // get all game data and start game
                GS.Inst.LastScene_name = "Roulate_0";
                Roullate_0_Manager.Inst.JOIN_OLD_GAME(data);
                break;

            case "ROULETTE_ZERO_INIT_GAME":            // get game data and start game
                Roullate_0_Manager.Inst.START_NEW_ROUND(data);
                break;

            case "ROULETTE_ZERO_GAME_TIMER_START":         // get game data and start game
                Roullate_0_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                Roullate_0_Manager.Inst.START_MAIN_TIMER(data);
                break;

            case "ROULETTE_ZERO_PLACE_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Roullate_0_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                }
                break;

            case "ROULETTE_ZERO_REPEAT_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                break;

            case "ROULETTE_ZERO_START_SPIN":           // show Animation and set boolean for condition
                Roullate_0_Manager.Inst.START_SPIN(data);
                break;


            case "ROULETTE_ZERO_WINNER_DECLARE":

                Roullate_0_Manager.Inst.WINNING_SCREEN(data);
                break;


            case "ROULETTE_ZERO_WIN":              // check if user win or loss and start loader
                Roullate_0_Manager.Inst.CONGO_WINNING(data);
                break;

            // Take is copied from the payload's take field rather than forced false. A true value
            // there keeps the game's Take state set after a loss.
            case "ROULETTE_ZERO_LOSE":
                Roullate_0_Manager.Inst.Take = bool.Parse(data.GetField("take").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                break;



            case "ROULETTE_ZERO_CANCEL_BET":        // if has bet and remove chip reset var
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Roullate_0_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                }
                break;

            case "ROULETTE_ZERO_CLOSE_GAME":           // return to home game list
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    UnityEngine.SceneManagement.SceneManager.LoadScene(2);
                }
                break;

            // Gated on the panel's horizontal scale like the Roulate_00 history case. The fallback
            // here only stops the loader and does not call Destroyee_junk.
            case "ROULETTE_ZERO_GAME_HISTORY":          // show game history
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                }
                else if (Roullate_0_GameInfo_Manager.Inst.transform.localScale.x > 0)
                {
                    Roullate_0_GameInfo_Manager.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            // The report check uses the Count of game_lists. When it is empty, only the loader is
            // stopped, again without clearing the panel.
            case "ROULETTE_ZERO_REPORT":         // show other user report
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                }
                else if (data.GetField("game_lists").Count > 0)
                {
                    Roullate_0_GameInfo_Manager.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            // Take comes from the payload instead of being reset. The latest number from entry
            // index 9 is stored in Win_wheel_Number, but no result-ball swap runs here. Both chip
            // labels are reset, the win label to "WIN : ₹ 0".
            case "ROULETTE_ZERO_CLAIM":          // Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Roullate_0_Manager.Inst.BetPlaced = false;
                    Roullate_0_Manager.Inst.Take = bool.Parse(data.GetField("take").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                    Roullate_0_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    Roullate_0_10Card_History.Inst.SET_HISTO(data);

                    var Number_0 = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|');
                    Roullate_0_Manager.Inst.Win_wheel_Number = Number_0[0];

                    Roullate_0_Manager.Inst.TxtWinChips.text = "WIN : ₹ 0";
                    Roullate_0_Manager.Inst.TxtPlayChips.text = "0";
                }
                break;

            // Resets the win label to the bare "0", without the "WIN : ₹ " prefix used by the
            // single claim above, so the two claim paths leave the label in different formats.
            case "ROULETTE_ZERO_ALL_CLAIM":     // All Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Roullate_0_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();

                    Roullate_0_Manager.Inst.TxtWinChips.text = "0";
                    Roullate_0_Manager.Inst.TxtPlayChips.text = "0";

                }
                break;
            #endregion

            #region   --------------------------- Roullate_Mini_Manager ------------------------- //

            // The Roulate_Mini scene uses ROULETTE_ZERO_3D_ names. Its loss event is spelled with
            // LOSS rather than LOSE, so the label must stay spelled as the server sends it.
            case "ROULETTE_ZERO_3D_GAME_INFO":            // get all game data and start game
                GS.Inst.LastScene_name = "Roulate_Mini";
                Roullate_Mini_Manager.Inst.JOIN_OLD_GAME(data);
                break;

            case "ROULETTE_ZERO_3D_INIT_GAME":            // get game data and start game
                Roullate_Mini_Manager.Inst.START_NEW_ROUND(data);
                break;

            case "ROULETTE_ZERO_3D_GAME_TIMER_START":         // get game data and start game
                Roullate_Mini_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                Roullate_Mini_Manager.Inst.START_MAIN_TIMER(data);
                break;

            case "ROULETTE_ZERO_3D_PLACE_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Roullate_Mini_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                }
                break;

            case "ROULETTE_ZERO_3D_REPEAT_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                break;

            case "ROULETTE_ZERO_3D_START_SPIN":           // show Animation and set boolean for condition
                Roullate_Mini_Manager.Inst.START_SPIN(data);
                break;


            case "ROULETTE_ZERO_3D_WINNER_DECLARE":

                Roullate_Mini_Manager.Inst.WINNING_SCREEN(data);
                break;


            case "ROULETTE_ZERO_3D_WIN":              // check if user win or loss and start loader
                Roullate_Mini_Manager.Inst.CONGO_WINNING(data);
                break;

            // As in the zero-roulette game, Take is taken from the payload's take field.
            case "ROULETTE_ZERO_3D_LOSS":
                Roullate_Mini_Manager.Inst.Take = bool.Parse(data.GetField("take").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                break;



            case "ROULETTE_ZERO_3D_CANCEL_BET":        // if has bet and remove chip reset var
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Roullate_Mini_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                }
                break;

            case "ROULETTE_ZERO_3D_CLOSE_GAME":           // return to home game list
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    UnityEngine.SceneManagement.SceneManager.LoadScene(2);
                }
                break;

            // Gated on the mini info panel's horizontal scale. The fallback only stops the loader.
            case "ROULETTE_ZERO_3D_GAME_HISTORY":          // show game history
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                }
                else if (Roullate_Mini_GameInfo_Manager.Inst.transform.localScale.x > 0)
                {
                    Roullate_Mini_GameInfo_Manager.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            case "ROULETTE_ZERO_3D_REPORT":         // show other user report
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                }
                else if (data.GetField("game_lists").Count > 0)
                {
                    Roullate_Mini_GameInfo_Manager.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            // Combines the zero-roulette claim with the Roulate_00 ball swap. Take comes from the
            // payload, and the first part of entry index 9 is stored and passed to
            // Roullate_Mini_ResultSpinner.ResultBallSwap. Both chip labels are then reset.
            case "ROULETTE_ZERO_3D_CLAIM":          // Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Roullate_Mini_Manager.Inst.BetPlaced = false;
                    Roullate_Mini_Manager.Inst.Take = bool.Parse(data.GetField("take").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                    Roullate_Mini_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    Roullate_Mini_10CardHiistory.Inst.SET_HISTO(data);

                    var Number_3D = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|');
                    Roullate_Mini_Manager.Inst.Win_wheel_Number = Number_3D[0];

                    Roullate_Mini_ResultSpinner.Inst.ResultBallSwap(Number_3D[0]);

                    Roullate_Mini_Manager.Inst.TxtWinChips.text = "WIN : ₹ 0";
                    Roullate_Mini_Manager.Inst.TxtPlayChips.text = "0";
                }

                break;

            case "ROULETTE_ZERO_3D_ALL_CLAIM":     // All Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Roullate_Mini_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                }
                break;
            #endregion

            #region   --------------------------- EU_Manager ------------------------- //

            // European roulette events use the ROULETTE_EUROPEAN_ prefix and record
            // "European_Roullate" as the last scene. Their ticket panel is EU_GameInfo and their
            // history strip EU_10Card_History.
            case "ROULETTE_EUROPEAN_GAME_INFO":            // get all game data and start game
                GS.Inst.LastScene_name = "European_Roullate";
                EU_Manager.Inst.JOIN_OLD_GAME(data);
                break;

            case "ROULETTE_EUROPEAN_INIT_GAME":            // get game data and start game
                EU_Manager.Inst.START_NEW_ROUND(data);
                break;

            case "ROULETTE_EUROPEAN_GAME_TIMER_START":         // get game data and start game
                EU_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                EU_Manager.Inst.START_MAIN_TIMER(data);
                break;

            case "ROULETTE_EUROPEAN_PLACE_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    EU_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                }
                break;

            case "ROULETTE_EUROPEAN_REPEAT_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                break;

            case "ROULETTE_EUROPEAN_START_SPIN":           // show Animation and set boolean for condition
                EU_Manager.Inst.START_SPIN(data);
                break;


            case "ROULETTE_EUROPEAN_WINNER_DECLARE":

                EU_Manager.Inst.WINNING_SCREEN(data);
                break;


            case "ROULETTE_EUROPEAN_WIN":              // check if user win or loss and start loader
                EU_Manager.Inst.CONGO_WINNING(data);
                break;

            // Loss sets Take from the payload, matching the other zero-style roulette games.
            case "ROULETTE_EUROPEAN_LOSS":
                EU_Manager.Inst.Take = bool.Parse(data.GetField("take").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                break;



            case "ROULETTE_EUROPEAN_CANCEL_BET":        // if has bet and remove chip reset var
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    EU_GameInfo.Inst.CLICK_GAME_HISTORY();
                }
                break;

            case "ROULETTE_EUROPEAN_CLOSE_GAME":           // return to home game list
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    UnityEngine.SceneManagement.SceneManager.LoadScene(2);
                }
                break;

            // History is gated on EU_GameInfo's horizontal scale. The fallback only stops the
            // loader.
            case "ROULETTE_EUROPEAN_GAME_HISTORY":          // show game history
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                }
                else if (EU_GameInfo.Inst.transform.localScale.x > 0)
                {
                    EU_GameInfo.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            case "ROULETTE_EUROPEAN_REPORT":         // show other user report
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                }
                else if (data.GetField("game_lists").Count > 0)
                {
                    EU_GameInfo.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            // Clears BetPlaced, copies Take from the payload, reloads the ticket list and rebuilds
            // the history strip. It then resets the win and play labels. Entry index 9 of
            // last_win_cards is read and split here, so fewer than ten entries would stop the case
            // before the labels reset.
            case "ROULETTE_EUROPEAN_CLAIM":          // Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    EU_Manager.Inst.BetPlaced = false;
                    EU_Manager.Inst.Take = bool.Parse(data.GetField("take").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                    EU_GameInfo.Inst.CLICK_GAME_HISTORY();
                    EU_10Card_History.Inst.SET_HISTO(data);

                    var Number_EU = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|');

                    EU_Manager.Inst.TxtWinChips.text = "WIN : ₹ 0";
                    EU_Manager.Inst.TxtPlayChips.text = "0";
                }
                break;

            // As with the zero-roulette ALL_CLAIM, the win label becomes the bare "0" rather than
            // the prefixed form.
            case "ROULETTE_EUROPEAN_ALL_CLAIM":     // All Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    EU_GameInfo.Inst.CLICK_GAME_HISTORY();

                    EU_Manager.Inst.TxtWinChips.text = "0";
                    EU_Manager.Inst.TxtPlayChips.text = "0";

                }
                break;
            #endregion

            #region   --------------------------- Spintowin_Manager ------------------------- //

            // The SpinToWin scene's events use the SINGLE_CHANCE_ prefix. Its bet event prints a
            // ticket when Print_V is on but stores no total.
            case "SINGLE_CHANCE_GAME_INFO":            // get all game data and start game
                GS.Inst.LastScene_name = "SpinToWin";
                Spintowin_Manager.Inst.JOIN_OLD_GAME(data);
                break;

            case "SINGLE_CHANCE_INIT_GAME":            // get game data and start game
                Spintowin_Manager.Inst.START_NEW_ROUND(data);
                break;

            case "SINGLE_CHANCE_GAME_TIMER_START":         // get game data and start game
                Spintowin_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                Spintowin_Manager.Inst.START_MAIN_TIMER(data);
                break;

            case "SINGLE_CHANCE_PLACE_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Spintowin_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                    if (GS.Inst.Print_V)
                        PrintingManager.Instance.GetTicketDataForPrint(data);
                }
                break;

            case "SINGLE_CHANCE_REPEAT_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                break;

            case "SINGLE_CHANCE_START_SPIN":           // show Animation and set boolean for condition
                Spintowin_Manager.Inst.START_SPIN(data);
                break;


            case "SINGLE_CHANCE_WINNER_DECLARE":

                Spintowin_Manager.Inst.WINNING_SCREEN(data);
                break;


            case "SINGLE_CHANCE_WIN":              // check if user win or loss and start loader
                Spintowin_Manager.Inst.CONGO_WINNING(data);
                break;

            // Recognized with no action for this game.
            case "SINGLE_CHANCE_LOSS":
                break;



            case "SINGLE_CHANCE_CANCEL_BET":        // if has bet and remove chip reset var
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Spintowin_GameInfo.Inst.CLICK_GAME_HISTORY();
                }
                break;

            case "SINGLE_CHANCE_CLOSE_GAME":           // return to home game list
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    UnityEngine.SceneManagement.SceneManager.LoadScene(2);
                }
                break;

            case "SINGLE_CHANCE_GAME_HISTORY":          // show game history
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                }
                else if (data.GetField("game_lists").Count > 0)
                {
                    Spintowin_GameInfo.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            case "SINGLE_CHANCE_REPORT":         // show other user report
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else if (data.GetField("game_lists").Count > 0)
                {
                    Spintowin_GameInfo.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            // Clears BetPlaced and Take, reloads the ticket list, rebuilds the history from the
            // payload and resets both chip labels. Entry index 9 of last_win_cards is indexed and
            // split first, so that entry must exist for the label resets to run.
            case "SINGLE_CHANCE_CLAIM":          // Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Spintowin_Manager.Inst.BetPlaced = false;
                    Spintowin_Manager.Inst.Take = false;

                    Spintowin_GameInfo.Inst.CLICK_GAME_HISTORY();
                    Spintowin_History.Inst.SET_HISTO(data);

                    var data_lst_SPW = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|');

                    Spintowin_Manager.Inst.TxtWinChips.text = "WIN : ₹ 0";
                    Spintowin_Manager.Inst.TxtPlayChips.text = "0";
                }
                break;

            case "SINGLE_CHANCE_ALL_CLAIM":     // All Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Spintowin_GameInfo.Inst.CLICK_GAME_HISTORY();
                }
                break;
            #endregion

            #region   --------------------------- Fun_Manager ------------------------- //

            // FunTarget uses the SINGLE_CHANCE_3D_ prefix and the Fun_Manager, Fun_GameInfo and
            // Fun_History components.
            case "SINGLE_CHANCE_3D_GAME_INFO":            // get all game data and start game
                GS.Inst.LastScene_name = "FunTarget";
                Fun_Manager.Inst.JOIN_OLD_GAME(data);
                break;

            case "SINGLE_CHANCE_3D_INIT_GAME":            // get game data and start game
                Fun_Manager.Inst.START_NEW_ROUND(data);
                break;

            case "SINGLE_CHANCE_3D_GAME_TIMER_START":         // get game data and start game
                Fun_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                Fun_Manager.Inst.START_MAIN_TIMER(data);
                break;

            case "SINGLE_CHANCE_3D_PLACE_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Fun_Manager.Inst.TxtAdminText.text = "Bet successfully placed";

                    if (GS.Inst.Print_V)
                        PrintingManager.Instance.GetTicketDataForPrint(data);

                }
                break;

            case "SINGLE_CHANCE_3D_REPEAT_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                break;

            case "SINGLE_CHANCE_3D_START_SPIN":           // show Animation and set boolean for condition
                Fun_Manager.Inst.START_SPIN(data);
                break;


            // When Take is false, the win-chips label is set to the manager's Win_Number before
            // WINNING_SCREEN runs. When it is true, the label keeps whatever it showed.
            case "SINGLE_CHANCE_3D_WINNER_DECLARE":

                if (!Fun_Manager.Inst.Take)
                {
                    Fun_Manager.Inst.TxtWinChips.text = Fun_Manager.Inst.Win_Number;
                }

                Fun_Manager.Inst.WINNING_SCREEN(data);
                break;


            case "SINGLE_CHANCE_3D_WIN":              // check if user win or loss and start loader
                Fun_Manager.Inst.CONGO_WINNING(data);
                break;

            case "SINGLE_CHANCE_3D_LOSS":
                break;



            case "SINGLE_CHANCE_3D_CANCEL_BET":        // if has bet and remove chip reset var
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Fun_GameInfo.Inst.CLICK_GAME_HISTORY();
                }
                break;

            case "SINGLE_CHANCE_3D_CLOSE_GAME":           // return to home game list
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    UnityEngine.SceneManagement.SceneManager.LoadScene(2);
                }
                break;

            case "SINGLE_CHANCE_3D_GAME_HISTORY":          // show game history
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                }
                else if (data.GetField("game_lists").Count > 0)
                {
                    Fun_GameInfo.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            case "SINGLE_CHANCE_3D_REPORT":         // show other user report
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else if (data.GetField("game_lists").Count > 0)
                {
                    Fun_GameInfo.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            // Same claim sequence as SpinToWin: Take and BetPlaced are cleared, history refreshed
            // and labels reset to "WIN : ₹ 0" and "0".
            case "SINGLE_CHANCE_3D_CLAIM":          // Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Fun_Manager.Inst.BetPlaced = false;
                    Fun_Manager.Inst.Take = false;

                    Fun_GameInfo.Inst.CLICK_GAME_HISTORY();
                    Fun_History.Inst.SET_HISTO(data);

                    var data_lst_Fun = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|');

                    Fun_Manager.Inst.TxtWinChips.text = "WIN : ₹ 0";
                    Fun_Manager.Inst.TxtPlayChips.text = "0";
                }
                break;

            case "SINGLE_CHANCE_3D_ALL_CLAIM":     // All Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Fun_GameInfo.Inst.CLICK_GAME_HISTORY();
                }
                break;
            #endregion

            #region   --------------------------- UB_Manager ------------------------- //

            // Andar Bahar events use the ANDAR_BAHAR_ prefix and the UB_ components. Its bet event
            // stores the last total with int.Parse but never prints a ticket.
            case "ANDAR_BAHAR_GAME_INFO":            // get all game data and start game
                GS.Inst.LastScene_name = "UndeBahar";
                UB_Manager.Inst.JOIN_OLD_GAME(data);
                break;

            case "ANDAR_BAHAR_INIT_GAME":            // get game data and start game
                UB_Manager.Inst.START_NEW_ROUND(data);
                break;

            case "ANDAR_BAHAR_GAME_TIMER_START":         // get game data and start game
                UB_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                UB_Manager.Inst.START_MAIN_TIMER(data);
                break;

            case "ANDAR_BAHAR_PLACE_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    UB_Manager.Inst.Last_Total_PlayAmount = int.Parse(data.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    UB_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                }
                break;

            case "ANDAR_BAHAR_REPEAT_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                break;

            case "ANDAR_BAHAR_START_SPIN":           // show Animation and set boolean for condition
                UB_Manager.Inst.START_SPIN(data);
                break;


            // Here the whole result screen is gated. WINNING_SCREEN runs only while Take is false,
            // so a declare event arriving with Take set shows nothing.
            case "ANDAR_BAHAR_WINNER_DECLARE":

                if (!UB_Manager.Inst.Take)
                {
                    UB_Manager.Inst.WINNING_SCREEN(data);
                }
                break;

            case "ANDAR_BAHAR_WIN":              // check if user win or loss and start loader
                UB_Manager.Inst.CONGO_WINNING(data);
                break;

            // Clears Take, so the next declare event opens the result screen again.
            case "ANDAR_BAHAR_LOSS":
                UB_Manager.Inst.Take = false;
                break;



            case "ANDAR_BAHAR_CANCEL_BET":        // if has bet and remove chip reset var
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    UB_GameInfo.Inst.CLICK_GAME_HISTORY();
                }
                break;

            case "ANDAR_BAHAR_CLOSE_GAME":           // return to home game list
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    UnityEngine.SceneManagement.SceneManager.LoadScene(2);
                }
                break;

            // Gated on the panel's horizontal scale, like the roulette history cases. Unlike
            // those, the fallback clears the panel with Destroyee_junk before stopping the loader.
            case "ANDAR_BAHAR_GAME_HISTORY":          // show game history
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                }
                else if (UB_GameInfo.Inst.transform.localScale.x > 0)
                {
                    UB_GameInfo.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    UB_GameInfo.Inst.Destroyee_junk();
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            // The label has two underscores before REPORT, so it matches only a name spelled
            // exactly that way. Otherwise it follows the usual Count-based report shape with a
            // panel clear on empty.
            case "ANDAR_BAHAR__REPORT":         // show other user report
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                }
                else if (data.GetField("game_lists").Count > 0)
                {
                    UB_GameInfo.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    UB_GameInfo.Inst.Destroyee_junk();
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            // Clears BetPlaced and Take, reloads tickets and history, zeroes the play label and
            // shows the latest winning card in the centre image. This game reads entry index 4 of
            // last_win_cards, not index 9, so it needs at least five entries.
            case "ANDAR_BAHAR_CLAIM":          // Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    UB_Manager.Inst.BetPlaced = false;
                    UB_Manager.Inst.Take = false;

                    UB_GameInfo.Inst.CLICK_GAME_HISTORY();
                    UB_History.Inst.SET_HISTO(data);

                    var Number_UB = data.GetField("last_win_cards")[4].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|');
                    UB_Manager.Inst.TxtPlayChips.text = "0";
                    // Builds a Resources path from the first part of the split entry; for example,
                    // "a|b" loads "UnderBahar/CenterCardAnimation/a". Resources.Load returns null
                    // when no sprite exists at that path, which would leave the centre image
                    // without a sprite.
                    UB_Manager.Inst.Center_WinCardImage.sprite = Resources.Load<Sprite>("UnderBahar/CenterCardAnimation/" + Number_UB[0]);
                }
                break;

            case "ANDAR_BAHAR_ALL_CLAIM":     // All Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    UB_GameInfo.Inst.CLICK_GAME_HISTORY();
                }
                break;
            #endregion

            #region   --------------------------- Sorat_Manager ------------------------- //

            // Handlers for the Sorat scene with LUCKY_SORAT_ names. Bets print a ticket when
            // Print_V is on, and no total is stored.
            case "LUCKY_SORAT_GAME_INFO":            // get all game data and start game
                GS.Inst.LastScene_name = "Sorat";
                Sorat_Manager.Inst.JOIN_OLD_GAME(data);
                break;

            case "LUCKY_SORAT_INIT_GAME":            // get game data and start game
                Sorat_Manager.Inst.START_NEW_ROUND(data);
                break;

            case "LUCKY_SORAT_GAME_TIMER_START":         // get game data and start game
                Sorat_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                Sorat_Manager.Inst.START_MAIN_TIMER(data);
                break;

            case "LUCKY_SORAT_PLACE_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Sorat_Manager.Inst.TxtAdminText.text = "Bet successfully placed";

                    if (GS.Inst.Print_V)
                        PrintingManager.Instance.GetTicketDataForPrint(data);
                }
                break;

            case "LUCKY_SORAT_REPEAT_BET":            // check 
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                break;

            case "LUCKY_SORAT_START_SPIN":           // show Animation and set boolean for condition
                Sorat_Manager.Inst.START_SPIN(data);
                break;


            case "LUCKY_SORAT_WINNER_DECLARE":

                Sorat_Manager.Inst.WINNING_SCREEN(data);
                break;


            case "LUCKY_SORAT_WIN":              // check if user win or loss and start loader
                Sorat_Manager.Inst.CONGO_WINNING(data);
                break;

            case "LUCKY_SORAT_LOSS":
                break;



            case "LUCKY_SORAT_CANCEL_BET":        // if has bet and remove chip reset var
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Sorat_GameInfo.Inst.CLICK_GAME_HISTORY();
                }
                break;

            case "LUCKY_SORAT_CLOSE_GAME":           // return to home game list
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    UnityEngine.SceneManagement.SceneManager.LoadScene(2);
                }
                break;

            // Count-based history check. In the empty branch the loader is stopped before the
            // panel is cleared, the reverse of the card games' order.
            case "LUCKY_SORAT_GAME_HISTORY":          // show game history
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                }
                else if (data.GetField("game_lists").Count > 0)
                {
                    Sorat_GameInfo.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                    Sorat_GameInfo.Inst.Destroyee_junk();
                }
                break;

            case "LUCKY_SORAT_REPORT":         // show other user report
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                }
                else if (data.GetField("game_lists").Count > 0)
                {
                    Sorat_GameInfo.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                    Sorat_GameInfo.Inst.Destroyee_junk();
                }
                break;

            // Sorat's claim event is named CLAIM_TICKET rather than CLAIM. On success the
            // congratulations popup opens first with total_win_amount passed as trimmed text. Then
            // BetPlaced and Take are cleared, tickets and history reloaded, and the chip labels
            // reset.
            case "LUCKY_SORAT_CLAIM_TICKET":          // Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Sorat_Congratulation.Inst.OPEN_CONGRATS(data.GetField("total_win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    Sorat_Manager.Inst.BetPlaced = false;
                    Sorat_Manager.Inst.Take = false;

                    Sorat_GameInfo.Inst.CLICK_GAME_HISTORY();
                    Sorat_History.Inst.SET_HISTO(data);

                    // Entry index 9 of last_win_cards is indexed and split here. With fewer than
                    // ten entries, the two label resets below would not run.
                    var data_lst_SRT = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|');

                    // This label is reset to "WIN : ₹0", with no space before the amount, unlike
                    // the other games' "WIN : ₹ 0".
                    Sorat_Manager.Inst.TxtWinChips.text = "WIN : ₹0";
                    Sorat_Manager.Inst.TxtPlayChips.text = "0";
                }

                break;

            // All-claim for Sorat only reloads the ticket history, leaving BetPlaced, Take and the
            // labels as they were.
            case "LUCKY_SORAT_ALL_CLAIM":     // All Claim winning
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                }
                else
                {
                    Sorat_GameInfo.Inst.CLICK_GAME_HISTORY();
                }
                break;
            #endregion

        }

    }
}
