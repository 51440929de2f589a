/*
 * Drives an info panel with history, report and result tabs. Each tab click sends a request
 * through SocketHandler and calls SEE_TAB, whose two flags then choose the row prefab, what View
 * and Refresh ask for and what Reprint prints. GAME_HISTORY_DATA_SET and GAME_REPORT_DATA_SET
 * rebuild the rows from a reply's game_lists. Selecting a row runs through the static
 * Game_History_Row_Selected event: each Wheel_PFB_Hist subscribes while enabled, and the matching
 * row pushes its details into SET_DetailsPAGE, which keeps that row's data for reprint.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The info panel (history, report and result tabs, claims, cancel, reprint) shared by Andar Bahar and the four roulettes,
// after Sorat_GameInfo; each game's panel names only the requests it sends.
public abstract class Wheel_GameInfo : MonoBehaviour
{
    /// <summary>
    /// Set in Start to the last panel started; history rows reach the panel through it.
    /// </summary>
    public static Wheel_GameInfo Current;
    /// <summary>
    /// Static, so it is shared by every panel; rows subscribe in OnEnable and unsubscribe in
    /// OnDisable.
    /// </summary>
    public static event Action<string> Game_History_Row_Selected;

    [SerializeField] Text TxtFrom_CAL;
    [SerializeField] Text Txt_To_CAL;
    [SerializeField] Image BG_GAMEHISTORY;
    [SerializeField] Image BG_GAMEREPORT;
    [SerializeField] Image BG_GAMERESULT;
    [SerializeField] Sprite Select_HISTORY_REPORT_IMG;
    [SerializeField] Sprite UN_Select_HISTORY_REPORT_IMG;
    [SerializeField] GameObject PFB_GAME_HIST;
    [SerializeField] GameObject PFB_GAME_REPORT;
    [SerializeField] GameObject PFB_GAME_RESULT;

    /// <summary>
    /// The _id of the last clicked history row, written by Wheel_PFB_Hist.Select_Row.
    /// </summary>
    public string SelectedRow_DATA_ID;

    /// <summary>
    /// History tab sets (true, false), report tab (false, false), result tab (false, true).
    /// </summary>
    private bool OpenedHistory;
    private bool OpenedHistory_Result;

    [SerializeField] Text Txt_TicketID_Details;
    [SerializeField] Text Txt_GameID_Details;
    [SerializeField] Text Txt_PlaayedAmount_Details;
    [SerializeField] Text Txt_Won_Details;
    [SerializeField] Text Txt_Result_Details;
    [SerializeField] GameObject BTN_ALLCLAIM;
    [SerializeField] GameObject BTN_DETAILS;
    [SerializeField] GameObject BTN_CLAIM;
    [SerializeField] GameObject BTN_CENCEL;
    [SerializeField] GameObject BTN_REPRINT;

    /// <summary>
    /// Filled from the selected history row by SET_DetailsPAGE, while the report copy is the first
    /// report row.
    /// </summary>
    private JSONObject RePrintData;
    private JSONObject RePrint_ReportData;
    [SerializeField] private ScrollRect Scroll_HistAndReport;
    [SerializeField] private RectTransform Scroll_Content;
    /// <summary>
    /// Rows spawned for the current tab; they are destroyed on each rebuild and on close.
    /// </summary>
    List<GameObject> JunkList = new List<GameObject>();

    protected abstract JSONObject GAME_HISTORY(bool filter, string startDate, string endDate);
    protected abstract JSONObject REPORT(bool filter, string startDate, string endDate);
    protected abstract JSONObject CLAIM();
    protected abstract JSONObject ALL_CLAIM();
    protected abstract JSONObject CANCEL_BET();

    private void Start()
    {
        Current = this;
        // Both dates start as today in day/month/year with no leading zeros; the '/' follows the
        // current culture's date separator.
        TxtFrom_CAL.text = Txt_To_CAL.text = DateTime.Now.ToString("d/M/yyyy");
    }

    /// <summary>
    /// Raises the event with a ticket id; with no row subscribed, nothing happens.
    /// </summary>
    public static void SELECTED_HISTORY_ROW(string nameselected)
    {
        if (Game_History_Row_Selected != null)
        {
            Game_History_Row_Selected(nameselected);
        }
    }

    /// <summary>
    /// True scales the four buttons to zero (hidden) and false shows them; the reprint button is
    /// handled in SEE_TAB.
    /// </summary>
    private void BUTON_HIDE(bool action)
    {
        Vector3 scale = action ? Vector3.zero : Vector3.one;
        BTN_ALLCLAIM.transform.localScale = scale;
        BTN_DETAILS.transform.localScale = scale;
        BTN_CLAIM.transform.localScale = scale;
        BTN_CENCEL.transform.localScale = scale;
    }

    public void GAME_HISTORY_DATA_SET(JSONObject data)
    {
        // Scrolling is off while rows are rebuilt; Scroll_START moves the content back to the top
        // and turns it on again.
        Scroll_HistAndReport.enabled = false;
        // Clearing must come before spawning: Destroyee_junk nulls the row event, and new rows
        // subscribe in OnEnable as they spawn, so the old rows stay deaf and the new ones hear.
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        for (int j = 0; j < data.GetField("game_lists").Count; j++)
        {
            // GameObject.Find only sees active objects, so Game_InfoContent must be active here.
            // The result tab fills Sorat_History_Result rows, the history tab fills Wheel_PFB_Hist
            // rows.
            GameObject row = Instantiate(OpenedHistory_Result ? PFB_GAME_RESULT : PFB_GAME_HIST, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(row);
            if (OpenedHistory_Result)
            {
                row.GetComponent<Sorat_History_Result>().SET_DATA(data.GetField("game_lists")[j]);
            }
            else
            {
                row.GetComponent<Wheel_PFB_Hist>().SET_DATA(data.GetField("game_lists")[j]);
                // The first history row is clicked at once, which highlights it and fills the
                // details and reprint data; an empty list leaves the old details in place.
                if (j.Equals(0))
                {
                    row.GetComponent<Wheel_PFB_Hist>().ON_ROW_Click();
                }
            }
        }
        Scroll_START();
    }

    public void GAME_REPORT_DATA_SET(JSONObject data)
    {
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        for (int j = 0; j < data.GetField("game_lists").Count; j++)
        {
            GameObject row = Instantiate(PFB_GAME_REPORT, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(row);
            row.GetComponent<Sorat_PFB_Report>().SET_DATA(data.GetField("game_lists")[j]);
            if (j.Equals(0))
            {
                // Only the first report row is kept, and Reprint on this tab prints it.
                RePrint_ReportData = data.GetField("game_lists")[j];
            }
        }
        Scroll_START();
    }

    public void Destroyee_junk()
    {
        // Nulling the static event drops every subscriber, including rows of any other panel.
        Game_History_Row_Selected = null;
        for (int j = 0; j < JunkList.Count; j++)
        {
            Destroy(JunkList[j]);
        }
        JunkList.Clear();
    }

    private void Scroll_START()
    {
        Scroll_Content.anchoredPosition3D = new Vector3(0, 0, 0);
        Scroll_HistAndReport.enabled = true;
    }

    public void CLOSE_INFO_SCREEN()
    {
        Destroyee_junk();
        CalendarController.Inst._calendarPanel.SetActive(false);
        GS.Inst.iTwin_Close(gameObject, 0.3f);
    }

    public void OPEN_INFO_SCREEN()
    {
        // Unlike the tab clicks, opening shows no loader; it asks for the unfiltered history and
        // selects the history tab.
        SocketHandler.Inst.SendData(GAME_HISTORY(false, "", ""));
        GS.Inst.iTwin_Open(gameObject);
        SEE_TAB(true, false, BG_GAMEHISTORY, "DetailsHeader_History");
    }

    /// <summary>
    /// Sets both flags, marks the chosen tab sprite and shows only the matching header.
    /// </summary>
    private void SEE_TAB(bool history, bool result, Image tab, string header)
    {
        OpenedHistory = history;
        OpenedHistory_Result = result;
        BG_GAMEHISTORY.sprite = BG_GAMEREPORT.sprite = BG_GAMERESULT.sprite = UN_Select_HISTORY_REPORT_IMG;
        tab.sprite = Select_HISTORY_REPORT_IMG;
        foreach (string h in new[] { "DetailsHeader_History", "DetailsHeader_Report", "DetailsHeader_Result" })
        {
            // Headers are hidden by scale rather than deactivated, because GameObject.Find would
            // no longer find a deactivated header on the next call.
            GameObject.Find(h).transform.localScale = h == header ? Vector3.one : Vector3.zero;
        }
        // Reprint is hidden only on the result tab.
        BTN_REPRINT.transform.localScale = result ? Vector3.zero : Vector3.one;
        // Claim, all-claim, details and cancel show only on the history tab.
        BUTON_HIDE(!history);
    }

    public void CLICK_GAME_HISTORY()
    {
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(GAME_HISTORY(false, "", ""));
        SEE_TAB(true, false, BG_GAMEHISTORY, "DetailsHeader_History");
    }

    public void CLICK_GAME_REPORT()
    {
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(REPORT(false, "", ""));
        SEE_TAB(false, false, BG_GAMEREPORT, "DetailsHeader_Report");
    }

    public void CLICK_GAME_RESULT()
    {
        PreeLoader.Inst.Show();
        // The result tab asks for the same history as the history tab; only the row prefab
        // differs.
        SocketHandler.Inst.SendData(GAME_HISTORY(false, "", ""));
        SEE_TAB(false, true, BG_GAMERESULT, "DetailsHeader_Result");
    }

    public void CLICK_FROM_CALANDR()
    {
        // The calendar is moved to x -150 for the From date, or 116 for the To date, keeping its
        // y, and then writes into that text.
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(-150f, GameObject.Find("CalendarController").transform.localPosition.y, 0);
        CalendarController.Inst.ShowCalendar(TxtFrom_CAL);
    }

    public void CLICK_TO_CALANDER()
    {
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(116f, GameObject.Find("CalendarController").transform.localPosition.y, 0);
        CalendarController.Inst.ShowCalendar(Txt_To_CAL);
    }

    public void CLICL_VIEW()
    {
        PreeLoader.Inst.Show();
        // History and result tabs send a filtered history request with the two date texts; the
        // report tab sends a filtered report.
        SocketHandler.Inst.SendData(OpenedHistory || OpenedHistory_Result ? GAME_HISTORY(true, TxtFrom_CAL.text, Txt_To_CAL.text) : REPORT(true, TxtFrom_CAL.text, Txt_To_CAL.text));
    }

    public void CLICK_REFRESH()
    {
        PreeLoader.Inst.Show();
        // Refresh repeats the tab's request without the date filter.
        SocketHandler.Inst.SendData(OpenedHistory || OpenedHistory_Result ? GAME_HISTORY(false, "", "") : REPORT(false, "", ""));
    }

    public void CLICL_SINGLE_CLAIM()
    {
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(CLAIM());
    }

    public void CLICK_ALL_CLAIM()
    {
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(ALL_CLAIM());
    }

    public void CLICK_CENCEL_BET()
    {
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(CANCEL_BET());
    }

    public void CLICL_REPRINT()
    {
        PreeLoader.Inst.Show();
        // On the report tab this prints the first report row, otherwise the selected history row's
        // data; on the result tab the button is hidden.
        if (OpenedHistory == false)
        {
            PrintingManager.Instance.GenerateFileForPrint_REPORT(RePrint_ReportData);
        }
        else
        {
            PrintingManager.Instance.GetTicketDataForPrint(RePrintData);
        }
    }

    public void OPEN_FULL_DETAILS()
    {
        GS.Inst.iTwin_Open(GameObject.Find("FullDetailsBox"));
    }

    public void CLOSE_DETAILS_POP()
    {
        GS.Inst.iTwin_Close(GameObject.Find("FullDetailsBox"), 0.3f);
    }

    public void SET_DetailsPAGE(string ticketid, string gameid, string totplayed, string result, string mainWon, JSONObject Data)
    {
        Txt_TicketID_Details.text = ticketid;
        Txt_GameID_Details.text = gameid;
        // Both amounts are shown with a rupee sign in front.
        Txt_PlaayedAmount_Details.text = "₹" + totplayed;
        Txt_Result_Details.text = result;
        Txt_Won_Details.text = "₹" + mainWon;
        // Kept so Reprint on the history tab prints the row shown here.
        RePrintData = Data;
    }
}
