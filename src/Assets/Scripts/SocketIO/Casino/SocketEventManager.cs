/*
 * Builds the request messages the client uses for login, account actions, reports and per-game
 * actions. Every method creates a fresh JSONObject with an "en" field holding the event name and a
 * "data" field holding either a nested object of parameters or an empty string. It returns that
 * object without sending it; the caller decides what to do with it. The only state kept here is
 * the static Inst reference set in Awake, so other code reaches the builders through
 * SocketEventManager.Inst once this component has woken. Some builders also read values from other
 * singletons at call time, such as device details, the user id, the version, or a game's selected
 * row id or game id, so those objects must exist before such a builder runs.
 */
using UnityEngine;
using System;
using SocketIO;

/// <summary>
/// A MonoBehaviour so that Unity calls Awake and the instance can be published through Inst. It
/// keeps no per-request state, so building one message never affects another, and calls can be made
/// in any order.
/// </summary>
public class SocketEventManager : MonoBehaviour
{
    /// <summary>
    /// Shared access point assigned in Awake. It stays null until a SocketEventManager has woken,
    /// and any call made through it before then throws a NullReferenceException.
    /// </summary>
    public static SocketEventManager Inst;

    //...............................Function ..................//
    private void Awake()
    {
        // Plain assignment with no duplicate check. If several SocketEventManager components wake,
        // each one overwrites Inst, and other code reaches the last one whose Awake ran.
        Inst = this;
    }

    //..............................APP_LANCH_DETAILS_now-login...//
    internal JSONObject AppLunchDetails(string userName, string Password)
    {
        // Login request: the outer object carries only the event name and the nested data object,
        // which collects the credentials and device details. For example, AppLunchDetails("u",
        // "p") yields
        // {"en":"AppLunchDetails","data":{"user_name":"u","password":"p","device_type":…,"device_id":…,"android_version":…,"app_version":…}}.
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "AppLunchDetails");
        data.AddField("user_name", userName);
        data.AddField("password", Password);
        // The device fields are read from GS.Inst when the message is built and are not cached
        // here, so GS.Inst must already be assigned. A null GS.Inst throws before any message is
        // returned.
        data.AddField("device_type", GS.Inst.DEVICE_Type);
        data.AddField("device_id", GS.Inst.DEVICE_Id);
        // The android_version key always gets whatever GS.Inst.OS_Info holds. Nothing here checks
        // the platform, so every device sends its value under this key.
        data.AddField("android_version", GS.Inst.OS_Info);
        // The version comes from Casino_Config.Inst at call time, so that singleton must also be
        // set before the login message is built.
        data.AddField("app_version", Casino_Config.Inst.Version);

        // data is attached as a nested object here. The parameterless requests further down put an
        // empty string under "data" instead, so the value's type differs between messages.
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Both passwords go into data exactly as given. Nothing on this side compares them or checks
    /// their length, so an empty or identical pair is still built into a message.
    /// </summary>
    internal JSONObject ResetPassword(string OldPassword, string Password)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "RESET_PASSWORD");
        data.AddField("old_password", OldPassword);
        data.AddField("new_password", Password);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// General report request. All three fields are always written, so when filter is false the
    /// start and end dates are still present in data, holding whatever strings the caller passed.
    /// </summary>
    internal JSONObject REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "GET_REPORTS");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Takes no arguments; the user id is pulled from GS.Inst._userData at the moment the message
    /// is built.
    /// </summary>
    internal JSONObject GAME_STOP()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "GAME_STOP");
        // Reads a two-step chain, so both GS.Inst and its _userData must be non-null. Otherwise
        // this line throws a NullReferenceException and no message is returned.
        data.AddField("_id", GS.Inst._userData.Id);
        obj.AddField("data", data);
        return obj;
    }

    //...........Lucky16............//
    internal JSONObject LUCKY_CARD_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        // Bet request whose data holds only bet_value and card. Every PLACE_BET builder in this
        // class uses this same shape and changes only the event name.
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_PLACE_BET");
        // bet_value is written from an int, so it serializes as a JSON number: a bet of 50 appears
        // as 50 without quotes. Zero or negative values are not rejected here.
        data.AddField("bet_value", betValue);
        // The card string is passed through unchanged. Any joining of several selected cards into
        // one string must already have been done by the caller.
        data.AddField("card", PlacedAllCardName);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Repeat-bet requests carry no parameters, only the event name.
    /// </summary>
    internal JSONObject LUCKY_CARD_REPEAT_BET()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_REPEAT_BET");
        // Here data is the empty string rather than an empty object, so the message reads
        // {"en":"LUCKY_CARD_REPEAT_BET","data":""}. Code that reads "data" as an object must allow
        // for a string in these parameterless requests.
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Claims one ticket by the id the caller supplies. The id is stored under the camel-case key
    /// ticketID, unlike the snake_case keys used by the history and report payloads.
    /// </summary>
    internal JSONObject LUCKY_CARD_CLAIM_TICKET(string ticketID)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_CLAIM_TICKET");
        data.AddField("ticketID", ticketID);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Game-info request with no parameters; it uses the same empty-string data shape as the repeat
    /// bet.
    /// </summary>
    internal JSONObject LUCKY_CARD_GAME_INFO(bool gametype)
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_GAME_INFO");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Close-game request, also parameterless.
    /// </summary>
    internal JSONObject LUCKY_CARD_CLOSE_GAME()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_CLOSE_GAME");
        obj.AddField("data", "");
        return obj;
    }

    /// <summary>
    /// Date-range history using the from_date and to_date keys. The strings are sent as given, so
    /// their format, and whether from precedes to, are left to the caller and the receiver.
    /// </summary>
    internal JSONObject LUCKY_CARD_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_GAME_HISTORY");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Same payload shape as the history request above, sent under a report event name.
    /// </summary>
    internal JSONObject LUCKY_CARD_GAME_REPORT(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
     
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_GAME_REPORT");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Filtered history: is_filter is a JSON boolean, sent together with start_date and end_date.
    /// This is a different key set from the from_date/to_date requests above. For example, (true,
    /// s, e) gives data {"is_filter":true,"start_date":s,"end_date":e}.
    /// </summary>
    internal JSONObject LUCKY_CARD_16_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_16_GAME_HISTORY");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Report counterpart of the filtered history, with the same three keys.
    /// </summary>
    internal JSONObject LUCKY_CARD_16_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_16_REPORT");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Unlike the ticket claim, this builds a data object whose g_id is always the empty string, so
    /// a caller cannot pass a game id through this method.
    /// </summary>
    internal JSONObject LUCKY_CARD_16_CLAIM()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_16_CLAIM");
        data.AddField("g_id", "");
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Claim-all takes no id and uses the empty-string data shape.
    /// </summary>
    internal JSONObject LUCKY_CARD_16_ALL_CLAIM()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_16_ALL_CLAIM");
        obj.AddField("data", "");
        return obj;
    }

    /// <summary>
    /// Cancel-bet takes its game id from Lucky16_GameInfo_Manager rather than from a parameter.
    /// Callers must therefore make sure the wanted id is stored there before calling.
    /// </summary>
    internal JSONObject LUCKY_CARD_16_CANCEL_BET()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_16_CANCEL_BET");
        // Lucky16_GameInfo_Manager.Inst must be non-null at this point, or the cancel message is
        // never built.
        data.AddField("g_id", Lucky16_GameInfo_Manager.Inst.SelectedRow_DATA_ID);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Toggles automatic claiming by writing ac as a JSON boolean under auto_claim. For example,
    /// true gives {"en":"LUCKY_CARD_16_AUTO_ON_OFF","data":{"auto_claim":true}}.
    /// </summary>
    internal JSONObject LUCKY_CARD_16_AUTO_ON_OFF(bool ac)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_16_AUTO_ON_OFF");
        data.AddField("auto_claim", ac);
        obj.AddField("data", data);
        return obj;
    }

    //...........Triple Chance............//

    internal JSONObject TRIPLE_GAME_INFO(bool gametype)
    {
        // Triple Chance requests all use the TRIPLE_ prefix. Game info is parameterless, with the
        // empty-string data shape.
        JSONObject obj = new JSONObject();
        obj.AddField("en", "TRIPLE_GAME_INFO");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Same auto_claim boolean payload as the other games' toggles, under TRIPLE_AUTO_ON_OFF.
    /// </summary>
    internal JSONObject TRIPLE_AUTO_ON_OFF(bool ac)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "TRIPLE_AUTO_ON_OFF");
        data.AddField("auto_claim", ac);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Parameterless close request.
    /// </summary>
    internal JSONObject TRIPLE_CLOSE_GAME()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "TRIPLE_CLOSE_GAME");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Triple history uses the filtered key set: is_filter, start_date and end_date. All three keys
    /// are written even when filter is false.
    /// </summary>
    internal JSONObject TRIPLE_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "TRIPLE_GAME_HISTORY");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Report counterpart with the same three keys, under TRIPLE_REPORT.
    /// </summary>
    internal JSONObject TRIPLE_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "TRIPLE_REPORT");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }


    /// <summary>
    /// Claim-all, parameterless.
    /// </summary>
    internal JSONObject TRIPLE_ALL_CLAIM()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "TRIPLE_ALL_CLAIM");
        obj.AddField("data", "");
        return obj;
    }

    /// <summary>
    /// The game id to cancel is read from Tripple_GameInfoManager.Inst.SelectedRow_DATA_ID at call
    /// time. That singleton must be non-null, and whatever id it holds at that moment is the one
    /// sent.
    /// </summary>
    internal JSONObject TRIPLE_CANCEL_BET()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "TRIPLE_CANCEL_BET");
        data.AddField("g_id", Tripple_GameInfoManager.Inst.SelectedRow_DATA_ID);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// g_id is fixed to the empty string, as in the Lucky 16 claim.
    /// </summary>
    internal JSONObject TRIPLE_CLAIM()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "TRIPLE_CLAIM");
        data.AddField("g_id", "");
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Ticket claim by the caller-supplied id, stored under ticketID.
    /// </summary>
    internal JSONObject TRIPLE_CLAIM_TICKET(string ticketID)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "TRIPLE_CLAIM_TICKET");
        data.AddField("ticketID", ticketID);
        obj.AddField("data", data);
        return obj;
    }

    //.............lucky12........//
    internal JSONObject LUCKY_CARD_12_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        // The Lucky 12 builders mirror Lucky 16 but put LUCKY_CARD_12_ in front of every event
        // name. The keys bet_value and card are the same.
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_12_PLACE_BET");
        data.AddField("bet_value", betValue);
        data.AddField("card", PlacedAllCardName);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Parameterless repeat of the previous bet.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_REPEAT_BET()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_12_REPEAT_BET");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Ticket claim carrying only ticketID.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_CLAIM_TICKET(string ticketID)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_12_CLAIM_TICKET");
        data.AddField("ticketID", ticketID);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Game-info request with the empty-string data shape.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_GAME_INFO(bool gametype)
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_12_GAME_INFO");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Parameterless close request.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_CLOSE_GAME()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_12_CLOSE_GAME");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// This method and the three-argument overload below share the event LUCKY_CARD_12_GAME_HISTORY
    /// but send different keys. The (string, string) form sends from_date and to_date, so the
    /// overload the caller picks decides the shape.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_12_GAME_HISTORY");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Date-range report sent as LUCKY_CARD_12_GAME_REPORT. The filtered report below uses a
    /// different event name.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_GAME_REPORT(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_12_GAME_REPORT");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Filtered overload of the same history event, sending is_filter, start_date and end_date. C#
    /// picks it when the first argument is a bool: LUCKY_CARD_12_GAME_HISTORY(false, a, b) lands
    /// here, while (a, b) lands on the two-string version.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_12_GAME_HISTORY");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// The filtered report goes out as LUCKY_CARD_12_REPORT, not LUCKY_CARD_12_GAME_REPORT, so the
    /// two report builders reach different events.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_12_REPORT");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Claim with g_id always empty.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_CLAIM()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_12_CLAIM");
        data.AddField("g_id", "");
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Claim-all, parameterless.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_ALL_CLAIM()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_12_ALL_CLAIM");
        obj.AddField("data", "");
        return obj;
    }

    /// <summary>
    /// The cancel id comes from Lucky12_GameInfo_Manager.Inst.SelectedRow_DATA_ID. It is a separate
    /// singleton from the Lucky 16 one, so each game's manager must hold its own selection.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_CANCEL_BET()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_12_CANCEL_BET");
        data.AddField("g_id", Lucky12_GameInfo_Manager.Inst.SelectedRow_DATA_ID);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// auto_claim toggle, with ac written as a JSON boolean.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_AUTO_ON_OFF(bool ac)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_CARD_12_AUTO_ON_OFF");
        data.AddField("auto_claim", ac);
        obj.AddField("data", data);
        return obj;
    }

    //...........Roullate_00............//
    internal JSONObject ROULETTE_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        // In the Roulette section, every method name matches the event name it builds, all
        // starting with ROULETTE_.
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_PLACE_BET");
        data.AddField("bet_value", betValue);
        data.AddField("card", PlacedAllCardName);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Parameterless repeat bet.
    /// </summary>
    internal JSONObject ROULETTE_REPEAT_BET()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ROULETTE_REPEAT_BET");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Ticket claim keyed by ticketID.
    /// </summary>
    internal JSONObject ROULETTE_CLAIM_TICKET(string ticketID)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_CLAIM_TICKET");
        data.AddField("ticketID", ticketID);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Game info with the empty-string data shape.
    /// </summary>
    internal JSONObject ROULETTE_GAME_INFO(bool gametype)
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ROULETTE_GAME_INFO");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Parameterless close.
    /// </summary>
    internal JSONObject ROULETTE_CLOSE_GAME()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ROULETTE_CLOSE_GAME");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Date-range history sharing the event ROULETTE_GAME_HISTORY with the filtered overload below.
    /// Only the keys inside data tell the two apart.
    /// </summary>
    internal JSONObject ROULETTE_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_GAME_HISTORY");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// The date-range report is ROULETTE_GAME_REPORT, while the filtered report below is
    /// ROULETTE_REPORT.
    /// </summary>
    internal JSONObject ROULETTE_GAME_REPORT(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_GAME_REPORT");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }


    /// <summary>
    /// Filtered history: is_filter, start_date and end_date.
    /// </summary>
    internal JSONObject ROULETTE_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_GAME_HISTORY");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Filtered report under ROULETTE_REPORT.
    /// </summary>
    internal JSONObject ROULETTE_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_REPORT");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }


    /// <summary>
    /// Claim with g_id always empty.
    /// </summary>
    internal JSONObject ROULETTE_CLAIM()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_CLAIM");
        data.AddField("g_id", "");
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Claim-all, parameterless.
    /// </summary>
    internal JSONObject ROULETTE_ALL_CLAIM()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ROULETTE_ALL_CLAIM");
        obj.AddField("data", "");
        return obj;
    }

    /// <summary>
    /// The cancel id is read from Roullate00_GameInfo_Manager.Inst, which must be non-null when
    /// this runs.
    /// </summary>
    internal JSONObject ROULETTE_CANCEL_BET()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_CANCEL_BET");
        data.AddField("g_id", Roullate00_GameInfo_Manager.Inst.SelectedRow_DATA_ID);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// auto_claim boolean toggle.
    /// </summary>
    internal JSONObject ROULETTE_AUTO_ON_OFF(bool ac)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_AUTO_ON_OFF");
        data.AddField("auto_claim", ac);
        obj.AddField("data", data);
        return obj;
    }

    //...........Roullate_0............//

    internal JSONObject ROULETTE0_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        // The methods are named ROULETTE0_, but every event they build uses the ROULETTE_ZERO_
        // prefix. For example, ROULETTE0_PLACE_BET sends ROULETTE_ZERO_PLACE_BET, so search by the
        // event string when tracing a message.
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_PLACE_BET");
        data.AddField("bet_value", betValue);
        data.AddField("card", PlacedAllCardName);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Parameterless repeat, sent as ROULETTE_ZERO_REPEAT_BET.
    /// </summary>
    internal JSONObject ROULETTE0_REPEAT_BET()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_REPEAT_BET");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Ticket claim keyed by ticketID, sent as ROULETTE_ZERO_CLAIM_TICKET.
    /// </summary>
    internal JSONObject ROULETTE0_CLAIM_TICKET(string ticketID)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_CLAIM_TICKET");
        data.AddField("ticketID", ticketID);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Game info with empty data.
    /// </summary>
    internal JSONObject ROULETTE0_GAME_INFO(bool gametype)
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_GAME_INFO");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Parameterless close.
    /// </summary>
    internal JSONObject ROULETTE0_CLOSE_GAME()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_CLOSE_GAME");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Date-range history. It shares ROULETTE_ZERO_GAME_HISTORY with the filtered overload below,
    /// which sends different keys.
    /// </summary>
    internal JSONObject ROULETTE0_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_GAME_HISTORY");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Date-range report, sent as ROULETTE_ZERO_GAME_REPORT.
    /// </summary>
    internal JSONObject ROULETTE0_GAME_REPORT(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_GAME_REPORT");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Filtered history: is_filter, start_date and end_date.
    /// </summary>
    internal JSONObject ROULETTE0_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_GAME_HISTORY");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Filtered report, sent as ROULETTE_ZERO_REPORT, a different event from the date-range report
    /// above.
    /// </summary>
    internal JSONObject ROULETTE0_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_REPORT");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Claim with g_id always empty.
    /// </summary>
    internal JSONObject ROULETTE0_CLAIM()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_CLAIM");
        data.AddField("g_id", "");
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Claim-all, parameterless.
    /// </summary>
    internal JSONObject ROULETTE0_ALL_CLAIM()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_ALL_CLAIM");
        obj.AddField("data", "");
        return obj;
    }

    /// <summary>
    /// The cancel id comes from Roullate_0_GameInfo_Manager.Inst; a null instance throws here.
    /// </summary>
    internal JSONObject ROULETTE0_CANCEL_BET()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_CANCEL_BET");
        data.AddField("g_id", Roullate_0_GameInfo_Manager.Inst.SelectedRow_DATA_ID);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// auto_claim toggle under ROULETTE_ZERO_AUTO_ON_OFF.
    /// </summary>
    internal JSONObject ROULETTE0_AUTO_ON_OFF(bool ac)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_AUTO_ON_OFF");
        data.AddField("auto_claim", ac);
        obj.AddField("data", data);
        return obj;
    }

    //...........Roullate_Mini............//

    internal JSONObject ROULETTE_MINI_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        // The ROULETTE_MINI_ builders emit events with the ROULETTE_ZERO_3D_ prefix. For example,
        // this one sends ROULETTE_ZERO_3D_PLACE_BET with the usual bet_value and card keys.
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_3D_PLACE_BET");
        data.AddField("bet_value", betValue);
        data.AddField("card", PlacedAllCardName);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Parameterless repeat, sent as ROULETTE_ZERO_3D_REPEAT_BET.
    /// </summary>
    internal JSONObject ROULETTE_MINI_REPEAT_BET()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_3D_REPEAT_BET");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// This ticket claim goes out as ROULETTE_ZERO_3D_CLAIM with a ticketID key. The parameterless
    /// ROULETTE_MINI_CLAIM further down sends the same event name with g_id instead, so only the
    /// key inside data distinguishes them.
    /// </summary>
    internal JSONObject ROULETTE_MINI_CLAIM(string ticketID)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_3D_CLAIM");
        data.AddField("ticketID", ticketID);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Game info with empty data.
    /// </summary>
    internal JSONObject ROULETTE_MINI_GAME_INFO(bool gametype)
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_3D_GAME_INFO");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Parameterless close.
    /// </summary>
    internal JSONObject ROULETTE_MINI_CLOSE_GAME()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_3D_CLOSE_GAME");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Date-range history with from_date and to_date.
    /// </summary>
    internal JSONObject ROULETTE_MINI_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_3D_GAME_HISTORY");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// The date-range report and the filtered overload below share the event
    /// ROULETTE_ZERO_3D_REPORT. Here both report forms reach one event, unlike in the Roulette
    /// section.
    /// </summary>
    internal JSONObject ROULETTE_MINI_REPORT(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_3D_REPORT");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Filtered history under the same event as the date-range version.
    /// </summary>
    internal JSONObject ROULETTE_MINI_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_3D_GAME_HISTORY");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Filtered report: is_filter, start_date and end_date.
    /// </summary>
    internal JSONObject ROULETTE_MINI_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_3D_REPORT");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// C# selects this overload only for a call with no arguments; passing a string routes to the
    /// ticketID version above.
    /// </summary>
    internal JSONObject ROULETTE_MINI_CLAIM()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_3D_CLAIM");
        data.AddField("g_id", "");
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Claim-all, parameterless.
    /// </summary>
    internal JSONObject ROULETTE_MINI_ALL_CLAIM()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_3D_ALL_CLAIM");
        obj.AddField("data", "");
        return obj;
    }

    /// <summary>
    /// The cancel id is read from Roullate_Mini_GameInfo_Manager.Inst.SelectedRow_DATA_ID at call
    /// time.
    /// </summary>
    internal JSONObject ROULETTE_MINI_CANCEL_BET()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_3D_CANCEL_BET");
        data.AddField("g_id", Roullate_Mini_GameInfo_Manager.Inst.SelectedRow_DATA_ID);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// auto_claim boolean toggle.
    /// </summary>
    internal JSONObject ROULETTE_MINI_AUTO_ON_OFF(bool ac)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_ZERO_3D_AUTO_ON_OFF");
        data.AddField("auto_claim", ac);
        obj.AddField("data", data);
        return obj;
    }
    //...........ROULETTE_EUROPEAN_ ............//

    internal JSONObject ROULETTE_EUROPEAN_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        // The European roulette builders use the ROULETTE_EUROPEAN_ prefix with the standard bet
        // payload.
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_EUROPEAN_PLACE_BET");
        data.AddField("bet_value", betValue);
        data.AddField("card", PlacedAllCardName);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Parameterless repeat.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_REPEAT_BET()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ROULETTE_EUROPEAN_REPEAT_BET");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Despite the method name, the event is ROULETTE_EUROPEAN_CLAIM, the same one
    /// ROULETTE_EUROPEAN_CLAIM() builds. This version puts ticketID in data, where that one puts an
    /// empty g_id.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_CLAIM_TICKET(string ticketID)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_EUROPEAN_CLAIM");
        data.AddField("ticketID", ticketID);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Game info with empty data.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_GAME_INFO(bool gametype)
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ROULETTE_EUROPEAN_GAME_INFO");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Parameterless close.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_CLOSE_GAME()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ROULETTE_EUROPEAN_CLOSE_GAME");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Date-range history. It shares its event with the filtered overload below.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_EUROPEAN_GAME_HISTORY");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Date-range report. It shares ROULETTE_EUROPEAN_REPORT with the filtered overload below.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_REPORT(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_EUROPEAN_REPORT");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Filtered history: is_filter, start_date and end_date.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_EUROPEAN_GAME_HISTORY");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Filtered report under the same event as the date-range report.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_EUROPEAN_REPORT");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Claim with g_id always empty.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_CLAIM()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_EUROPEAN_CLAIM");
        data.AddField("g_id", "");
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Claim-all, parameterless.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_ALL_CLAIM()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ROULETTE_EUROPEAN_ALL_CLAIM");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// The cancel id comes from EU_GameInfo.Inst, which must be assigned before this is called.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_CANCEL_BET()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_EUROPEAN_CANCEL_BET");
        data.AddField("g_id", EU_GameInfo.Inst.SelectedRow_DATA_ID);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// auto_claim boolean toggle.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_AUTO_ON_OFF(bool ac)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ROULETTE_EUROPEAN_AUTO_ON_OFF");
        data.AddField("auto_claim", ac);
        obj.AddField("data", data);
        return obj;
    }

    //...,.......................Spin_to_win_single_chance..................
    internal JSONObject SINGLE_CHANCE_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        // The Spin to win single chance builders use the SINGLE_CHANCE_ prefix with the standard
        // bet payload.
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_PLACE_BET");
        data.AddField("bet_value", betValue);
        data.AddField("card", PlacedAllCardName);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Parameterless repeat.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_REPEAT_BET()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_REPEAT_BET");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// The ticket claim uses the SINGLE_CHANCE_CLAIM event, which it shares with the parameterless
    /// claim below. This one sends ticketID and that one sends an empty g_id.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_CLAIM(string ticketID)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_CLAIM");
        data.AddField("ticketID", ticketID);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Game info with empty data.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_GAME_INFO(bool gametype)
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_GAME_INFO");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Parameterless close.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_CLOSE_GAME()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_CLOSE_GAME");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Date-range history, sharing SINGLE_CHANCE_GAME_HISTORY with the filtered overload.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_GAME_HISTORY");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Date-range report, sharing SINGLE_CHANCE_REPORT with the filtered overload.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_REPORT(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_REPORT");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Filtered history: is_filter, start_date and end_date.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_GAME_HISTORY");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Filtered report with the same three keys.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_REPORT");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Claim with g_id always empty.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_CLAIM()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_CLAIM");
        data.AddField("g_id", "");
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Claim-all, parameterless.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_ALL_CLAIM()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_ALL_CLAIM");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// The cancel id comes from Spintowin_GameInfo.Inst.SelectedRow_DATA_ID; a null instance
    /// throws.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_CANCEL_BET()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_CANCEL_BET");
        data.AddField("g_id", Spintowin_GameInfo.Inst.SelectedRow_DATA_ID);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// auto_claim boolean toggle.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_AUTO_ON_OFF(bool ac)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_AUTO_ON_OFF");
        data.AddField("auto_claim", ac);
        obj.AddField("data", data);
        return obj;
    }


    //...,.......................Fun..................
    internal JSONObject FUN_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        // The FUN_ methods emit SINGLE_CHANCE_3D_ events, which differ from the SINGLE_CHANCE_
        // events above only by the _3D part. Keep the two prefixes apart when matching messages.
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_3D_PLACE_BET");
        data.AddField("bet_value", betValue);
        data.AddField("card", PlacedAllCardName);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Parameterless repeat, sent as SINGLE_CHANCE_3D_REPEAT_BET.
    /// </summary>
    internal JSONObject FUN_REPEAT_BET()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_3D_REPEAT_BET");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Ticket claim under SINGLE_CHANCE_3D_CLAIM. It shares that event with FUN_CLAIM() below and
    /// is told apart by its ticketID key.
    /// </summary>
    internal JSONObject FUN_CLAIM(string ticketID)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_3D_CLAIM");
        data.AddField("ticketID", ticketID);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Game info with empty data.
    /// </summary>
    internal JSONObject FUN_GAME_INFO(bool gametype)
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_3D_GAME_INFO");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Parameterless close.
    /// </summary>
    internal JSONObject FUN_CLOSE_GAME()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_3D_CLOSE_GAME");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Date-range history, sharing its event with the filtered overload.
    /// </summary>
    internal JSONObject FUN_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_3D_GAME_HISTORY");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Date-range report, sharing SINGLE_CHANCE_3D_REPORT with the filtered overload.
    /// </summary>
    internal JSONObject FUN_REPORT(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_3D_REPORT");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Filtered history: is_filter, start_date and end_date.
    /// </summary>
    internal JSONObject FUN_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_3D_GAME_HISTORY");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Filtered report with the same three keys.
    /// </summary>
    internal JSONObject FUN_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_3D_REPORT");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Claim with g_id always empty.
    /// </summary>
    internal JSONObject FUN_CLAIM()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_3D_CLAIM");
        data.AddField("g_id", "");
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Claim-all, parameterless.
    /// </summary>
    internal JSONObject FUN_ALL_CLAIM()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_3D_ALL_CLAIM");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// This cancel takes g_id from Fun_GameInfo.Inst.SelectedRow_DATA_ID.
    /// </summary>
    internal JSONObject FUN_CANCEL_BET()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_3D_CANCEL_BET");
        data.AddField("g_id", Fun_GameInfo.Inst.SelectedRow_DATA_ID);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Builds the same SINGLE_CHANCE_3D_CANCEL_BET message shape as FUN_CANCEL_BET but takes g_id
    /// from Fun_Manager.Inst.GameID. Only the source of the id differs, so choose the builder whose
    /// singleton holds the wanted id.
    /// </summary>
    internal JSONObject FUN_CANCEL_BET_BUTTON()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_3D_CANCEL_BET");
        // Fun_Manager.Inst must be non-null here, or the message is never built.
        data.AddField("g_id", Fun_Manager.Inst.GameID);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// auto_claim boolean toggle.
    /// </summary>
    internal JSONObject FUN_AUTO_ON_OFF(bool ac)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "SINGLE_CHANCE_3D_AUTO_ON_OFF");
        data.AddField("auto_claim", ac);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// The Andar Bahar builders use the ANDAR_BAHAR_ prefix for every event, starting with the
    /// standard bet payload.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ANDAR_BAHAR_PLACE_BET");
        data.AddField("bet_value", betValue);
        data.AddField("card", PlacedAllCardName);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Parameterless repeat.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_REPEAT_BET()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ANDAR_BAHAR_REPEAT_BET");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Game info with empty data.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_GAME_INFO(bool gametype)
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ANDAR_BAHAR_GAME_INFO");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Parameterless close.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_CLOSE_GAME()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ANDAR_BAHAR_CLOSE_GAME");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Date-range history, sharing ANDAR_BAHAR_GAME_HISTORY with the filtered overload.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ANDAR_BAHAR_GAME_HISTORY");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Date-range report, sharing ANDAR_BAHAR_REPORT with the filtered overload.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_REPORT(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ANDAR_BAHAR_REPORT");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Filtered history: is_filter, start_date and end_date.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ANDAR_BAHAR_GAME_HISTORY");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Filtered report with the same three keys.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ANDAR_BAHAR_REPORT");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Claim with g_id always empty.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_CLAIM()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ANDAR_BAHAR_CLAIM");
        data.AddField("g_id", "");
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Claim-all, parameterless.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_ALL_CLAIM()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "ANDAR_BAHAR_ALL_CLAIM");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// This cancel reads g_id from UB_GameInfo.Inst.SelectedRow_DATA_ID.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_CANCEL_BET()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ANDAR_BAHAR_CANCEL_BET");
        data.AddField("g_id", UB_GameInfo.Inst.SelectedRow_DATA_ID);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Same event and shape as ANDAR_BAHAR_CANCEL_BET, but g_id comes from UB_Manager.Inst.GameID,
    /// so the two builders can send different ids for the same event.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_CANCEL_BET_BUTTON()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ANDAR_BAHAR_CANCEL_BET");
        data.AddField("g_id", UB_Manager.Inst.GameID);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// auto_claim boolean toggle.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_AUTO_ON_OFF(bool ac)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "ANDAR_BAHAR_AUTO_ON_OFF");
        data.AddField("auto_claim", ac);
        obj.AddField("data", data);
        return obj;
    }


    //...........LUCKY_SORAT............//
    internal JSONObject LUCKY_SORAT_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        // The Lucky Sorat builders use the LUCKY_SORAT_ prefix with the standard bet payload.
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_SORAT_PLACE_BET");
        data.AddField("bet_value", betValue);
        data.AddField("card", PlacedAllCardName);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Parameterless repeat.
    /// </summary>
    internal JSONObject LUCKY_SORAT_REPEAT_BET()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "LUCKY_SORAT_REPEAT_BET");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// LUCKY_SORAT_CLAIM_TICKET and LUCKY_SORAT_CLAIM_TIK below build identical ticketID payloads
    /// and differ only in the event name. Which builder is called decides which event is produced.
    /// </summary>
    internal JSONObject LUCKY_SORAT_CLAIM_TICKET(string ticketID)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_SORAT_CLAIM_TICKET");
        data.AddField("ticketID", ticketID);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// The ticketID payload goes out under the event LUCKY_SORAT_CLAIM_TIK.
    /// </summary>
    internal JSONObject LUCKY_SORAT_CLAIM_TIK(string ticketID)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_SORAT_CLAIM_TIK");
        data.AddField("ticketID", ticketID);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Game info with empty data.
    /// </summary>
    internal JSONObject LUCKY_SORAT_GAME_INFO(bool gametype)
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "LUCKY_SORAT_GAME_INFO");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Parameterless close.
    /// </summary>
    internal JSONObject LUCKY_SORAT_CLOSE_GAME()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "LUCKY_SORAT_CLOSE_GAME");
        obj.AddField("data", "");
        return obj;
    }
    /// <summary>
    /// Date-range history, sharing LUCKY_SORAT_GAME_HISTORY with the filtered overload.
    /// </summary>
    internal JSONObject LUCKY_SORAT_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_SORAT_GAME_HISTORY");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Date-range report, sharing LUCKY_SORAT_REPORT with the filtered overload.
    /// </summary>
    internal JSONObject LUCKY_SORAT_REPORT(string fromDate, string ToDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_SORAT_REPORT");
        data.AddField("from_date", fromDate);
        data.AddField("to_date", ToDate);
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Filtered history: is_filter, start_date and end_date.
    /// </summary>
    internal JSONObject LUCKY_SORAT_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_SORAT_GAME_HISTORY");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Filtered report with the same three keys.
    /// </summary>
    internal JSONObject LUCKY_SORAT_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_SORAT_REPORT");
        data.AddField("is_filter", filter);
        data.AddField("start_date", startDate);
        data.AddField("end_date", endDate);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// Claim with g_id always empty.
    /// </summary>
    internal JSONObject LUCKY_SORAT_CLAIM()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_SORAT_CLAIM");
        data.AddField("g_id", "");
        obj.AddField("data", data);
        return obj;
    }

    /// <summary>
    /// Claim-all, parameterless.
    /// </summary>
    internal JSONObject LUCKY_SORAT_ALL_CLAIM()
    {
        JSONObject obj = new JSONObject();
        obj.AddField("en", "LUCKY_SORAT_ALL_CLAIM");
        obj.AddField("data", "");
        return obj;
    }

    /// <summary>
    /// The cancel id comes from Sorat_GameInfo.Inst, which must be assigned before this is called.
    /// </summary>
    internal JSONObject LUCKY_SORAT_CANCEL_BET()
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_SORAT_CANCEL_BET");
        data.AddField("g_id", Sorat_GameInfo.Inst.SelectedRow_DATA_ID);
        obj.AddField("data", data);
        return obj;
    }
    /// <summary>
    /// auto_claim toggle, with ac written as a JSON boolean in the same shape as every other game's
    /// toggle.
    /// </summary>
    internal JSONObject LUCKY_SORAT_AUTO_ON_OFF(bool ac)
    {
        JSONObject obj = new JSONObject();
        JSONObject data = new JSONObject();
        obj.AddField("en", "LUCKY_SORAT_AUTO_ON_OFF");
        data.AddField("auto_claim", ac);
        obj.AddField("data", data);
        return obj;
    }

}
