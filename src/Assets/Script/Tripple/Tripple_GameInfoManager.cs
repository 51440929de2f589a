/*
 * Drives the Triple game's info panel, where three tabs (history, report, result) share one
 * scrolling row list, a From/To date pair and a details popup. A tab click shows the loader, sends
 * a socket request and at once switches the OpenedHistory/OpenedHistory_Result flags, headers and
 * buttons. The server's reply later arrives in GAME_HISTORY_DATA_SET or GAME_REPORT_DATA_SET. Each
 * of these destroys the previous rows, stops the loader and builds new rows from "game_lists". The
 * two flags decide which prefab a history reply becomes, which request View and Refresh send and
 * which data Reprint prints, so they must be set before the reply is handled.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Tripple_GameInfoManager : MonoBehaviour
{
    public static Tripple_GameInfoManager Inst;

    [SerializeField] private Text TxtFrom_CAL;
    [SerializeField] private Text Txt_To_CAL;

    //button image
    [SerializeField] private Image BG_GAMEHISTORY;
    [SerializeField] private Image BG_GAMEREPORT;
    [SerializeField] private Image BG_GAMERESULT;
    [SerializeField] private Sprite Select_HISTORY_REPORT_IMG;
    [SerializeField] private Sprite UN_Select_HISTORY_REPORT_IMG;

    // PREFABS
    [SerializeField] private GameObject PFB_GAME_HIST;
    [SerializeField] private GameObject PFB_GAME_REPORT;
    [SerializeField] private GameObject PFB_GAME_RESULT;


    // Start is called before the first frame update
    void Start()
    {
        // Other scripts reach this panel through Inst, which is only set once Start has run.
        Inst = this;
        System.DateTime dt = System.DateTime.Now;
        // Both fields start as today's date, with day and month written without leading zeros and
        // a four-digit year. CLICL_VIEW sends these texts unchanged as the date range.
        TxtFrom_CAL.text = Txt_To_CAL.text = dt.ToString("d/M/yyyy");
    }

    public string SelectedRow_DATA_ID;
    /// <summary>
    /// OpenedHistory true means the history tab is active, and OpenedHistory_Result true means the
    /// result tab. Both false means the report tab. The SEE_* methods set them so that at most one
    /// is true.
    /// </summary>
    bool OpenedHistory;
    bool OpenedHistory_Result;
    #region HISTORY AND REPORT ROW CELECT
    [SerializeField] private Text Txt_TicketID_Details;
    [SerializeField] private Text Txt_GameID_Details;
    [SerializeField] private Text Txt_PlaayedAmount_Details;
    [SerializeField] private Text Txt_Won_Details;
    [SerializeField] private Text Txt_Result_Details;

    // Buttons
    [SerializeField] private GameObject BTN_ALLCLAIM;
    [SerializeField] private GameObject BTN_DETAILS;
    [SerializeField] private GameObject BTN_CLAIM;
    [SerializeField] private GameObject BTN_CENCEL;
    [SerializeField] private GameObject BTN_REPRINT;


    /// <summary>
    /// RePrintData comes from SET_DetailsPAGE, and RePrint_ReportData is the first entry of the
    /// last report reply. CLICL_REPRINT prints one of them, depending on the tab.
    /// </summary>
    JSONObject RePrintData;
    JSONObject RePrint_ReportData;

    /// <summary>
    /// True hides and false shows the four claim, details and cancel buttons by scaling them to
    /// zero or one, so the objects stay active. Reprint is scaled separately by each SEE_* method.
    /// </summary>
    void BUTON_HIDE(bool action)
    {
        if (action)
        {
            BTN_ALLCLAIM.transform.localScale = Vector3.zero;
            BTN_DETAILS.transform.localScale = Vector3.zero;
            BTN_CLAIM.transform.localScale = Vector3.zero;
            BTN_CENCEL.transform.localScale = Vector3.zero;
        }
        else
        {
            BTN_ALLCLAIM.transform.localScale = Vector3.one;
            BTN_DETAILS.transform.localScale = Vector3.one;
            BTN_CLAIM.transform.localScale = Vector3.one;
            BTN_CENCEL.transform.localScale = Vector3.one;
        }
    }
    #endregion



    #region History DATA AND REPORT DATA SETUP
    [SerializeField] private ScrollRect Scroll_HistAndReport;
    [SerializeField] private RectTransform Scroll_Content;
    /// <summary>
    /// The scroll rect is disabled while rows are rebuilt, then Scroll_START resets it to the top.
    /// OpenedHistory_Result decides whether entries become history rows or result rows.
    /// </summary>
    public void GAME_HISTORY_DATA_SET(JSONObject data)
    {
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();//loader stop
        if (!OpenedHistory_Result)
        {
            for (int i = 0; i < data.GetField("game_lists").Count; i++)
            {
                // Each row is parented under the object named "Game_InfoContent", which is looked
                // up by name per row, so that object must exist and be active.
                GameObject HIST_ROW  = Instantiate(PFB_GAME_HIST, GameObject.Find("Game_InfoContent").transform);
                JunkList.Add(HIST_ROW);
                HIST_ROW.GetComponent<PFB_Tripple_History>().SET_DATA(data.GetField("game_lists")[i]);
                // The first history row is clicked automatically so a row starts selected. An
                // empty list selects nothing.
                if (i.Equals(0))
                {
                    HIST_ROW.GetComponent<PFB_Tripple_History>().ON_ROW_Click();
                }
            }
        }
        else
        {
            // Result rows get no automatic selection.
            for (int i = 0; i < data.GetField("game_lists").Count; i++)
            {
                GameObject HIST_ROW = Instantiate(PFB_GAME_RESULT, GameObject.Find("Game_InfoContent").transform);
                JunkList.Add(HIST_ROW);
                HIST_ROW.GetComponent<Tripple_History_Result>().SET_DATA(data.GetField("game_lists")[i]);
            }
        }
        Scroll_START();
    }

   
    /// <summary>
    /// No report row is auto-clicked, but the first entry is stored as RePrint_ReportData. An empty
    /// list leaves the previous value in place.
    /// </summary>
    public void GAME_REPORT_DATA_SET(JSONObject data)
    {
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();//loader stop
        for (int i = 0; i < data.GetField("game_lists").Count; i++)
        {
            GameObject REPORT_ROW = Instantiate(PFB_GAME_REPORT, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(REPORT_ROW);
            REPORT_ROW.GetComponent<PFB_Tripple_Report>().SET_DATA(data.GetField("game_lists")[i]);
            //selecte first card
            if (i.Equals(0))
            {
                RePrint_ReportData = data.GetField("game_lists")[i];
            }
        }
        Scroll_START();
    }

    /// <summary>
    /// JunkList holds every row instantiated by the two data setters, so Destroyee_junk can remove
    /// them all.
    /// </summary>
    List<GameObject> JunkList = new List<GameObject>();
    public void Destroyee_junk()
    {
        EventSetup.Inst.EVENT_SYSTEM_CLEAR();
        for (int i = 0; i < JunkList.Count; i++)
        {
            Destroy(JunkList[i]);
        }
        // Clearing the list after Destroy keeps the next rebuild from destroying the same objects
        // again.
        JunkList.Clear();
    }


    void Scroll_START()
    {
        // Moving the content back to the origin makes a new list start at the top instead of at
        // the old scroll offset. The scroll rect is re-enabled only after this.
        Scroll_Content.anchoredPosition3D = new Vector3(0f, 0f, 0f);
        Scroll_HistAndReport.enabled = true;
    }
    #endregion
    #region BUTTON CLICKS

    #region MENU BUTTON CLOSE OPEN
    /// <summary>
    /// Rows are destroyed and the calendar is hidden before the panel tweens shut over 0.3 s.
    /// </summary>
    public void CLOSE_INFO_SCREEN()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        Destroyee_junk();
        CalendarController.Inst._calendarPanel.SetActive(false);
        GS.Inst.iTwin_Close(gameObject, 0.3f);
    }
    /// <summary>
    /// Opening always lands on the history tab and sends an unfiltered request: false with an empty
    /// range.
    /// </summary>
    public void OPEN_INFO_SCREEN()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        OpenedHistory = true;
        OpenedHistory_Result = false;
        SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_GAME_HISTORY(false, "", ""));
        GS.Inst.iTwin_Open(gameObject);
        SEE_GAME_HISTORY();
    }

    /// <summary>
    /// All three tab methods follow one pattern. Each sets the flags, highlights its own background
    /// and scales its own header to one and the other two to zero. Only the history tab shows the
    /// claim buttons.
    /// </summary>
    void SEE_GAME_HISTORY()
    {
        OpenedHistory = true;
        OpenedHistory_Result = false;
        //set color
        BG_GAMEHISTORY.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEREPORT.sprite = UN_Select_HISTORY_REPORT_IMG;
        BG_GAMERESULT.sprite = UN_Select_HISTORY_REPORT_IMG;


        //text
        GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.one;
        GameObject.Find("DetailsHeader_Report").transform.localScale = Vector3.zero;
        GameObject.Find("DetailsHeader_Result").transform.localScale = Vector3.zero;

        //buttons
        BTN_REPRINT.transform.localScale = Vector3.one;
        BUTON_HIDE(false);
    }
    /// <summary>
    /// The report tab keeps Reprint visible but hides the claim buttons.
    /// </summary>
    void SEE_GAME_REPORT()
    {
        OpenedHistory = false;
        OpenedHistory_Result = false;
        //set color
        BG_GAMEREPORT.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEHISTORY.sprite = UN_Select_HISTORY_REPORT_IMG;
        BG_GAMERESULT.sprite = UN_Select_HISTORY_REPORT_IMG;

        //text
        GameObject.Find("DetailsHeader_Report").transform.localScale = Vector3.one;
        GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.zero;
        GameObject.Find("DetailsHeader_Result").transform.localScale = Vector3.zero;

        //buttons setup
        BTN_REPRINT.transform.localScale = Vector3.one;
        BUTON_HIDE(true);
    }

    /// <summary>
    /// The result tab hides Reprint and the claim buttons.
    /// </summary>
    void SEE_GAME_RESULT()
    {
        OpenedHistory = false;
        OpenedHistory_Result = true;
        //set color
        BG_GAMERESULT.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEREPORT.sprite = UN_Select_HISTORY_REPORT_IMG;
        BG_GAMEHISTORY.sprite = UN_Select_HISTORY_REPORT_IMG;

        //text
        GameObject.Find("DetailsHeader_Result").transform.localScale = Vector3.one;
        GameObject.Find("DetailsHeader_Report").transform.localScale = Vector3.zero;
        GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.zero;

        BTN_REPRINT.transform.localScale = Vector3.zero;
        BUTON_HIDE(true);
    }


    /// <summary>
    /// The tab switches immediately, while the loader stays up until a DATA_SET method handles the
    /// reply.
    /// </summary>
    public void CLICK_GAME_HISTORY()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_GAME_HISTORY(false, "", ""));
        SEE_GAME_HISTORY();
    }
    public void CLICK_GAME_REPORT()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_REPORT(false, "", ""));
        SEE_GAME_REPORT();
    }

    /// <summary>
    /// The result tab sends the same history request. Its rows differ only because
    /// OpenedHistory_Result is true when the reply arrives.
    /// </summary>
    public void CLICK_GAME_RESULT()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_GAME_HISTORY(false, "", ""));
        SEE_GAME_RESULT();
    }
    #endregion

    #region CALANDER CLICK EVENT

    /// <summary>
    /// The shared calendar is moved to x = -150, keeping its y, and is given the From text to fill.
    /// The To button uses x = 116.
    /// </summary>
    public void CLICK_FROM_CALANDR()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(-150f, GameObject.Find("CalendarController").transform.localPosition.y, 0f);
        //FROM CALANDER
        CalendarController.Inst.ShowCalendar(TxtFrom_CAL);
    }
    public void CLICK_TO_CALANDER()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(116f, GameObject.Find("CalendarController").transform.localPosition.y, 0f);
        //TO CALANDER
        CalendarController.Inst.ShowCalendar(Txt_To_CAL);
    }
    #endregion

    /// <summary>
    /// View sends the date-filtered request (true plus both date texts). Report is sent when both
    /// flags are false; otherwise history is sent, which covers the history and result tabs.
    /// </summary>
    public void CLICL_VIEW()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        if (!OpenedHistory && !OpenedHistory_Result)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_REPORT(true,TxtFrom_CAL.text,Txt_To_CAL.text));
        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_GAME_HISTORY(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        }
    }
    public void CLICL_SINGLE_CLAIM()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_CLAIM());
    }
    /// <summary>
    /// When OpenedHistory is false (report tab; the result tab hides this button), the report data
    /// is printed. On the history tab, the selected ticket in RePrintData is printed.
    /// </summary>
    public void CLICL_REPRINT()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        if (!OpenedHistory)
        {
            PrintingManager.Instance.GenerateFileForPrint_REPORT(RePrint_ReportData);
        }
        else
        {
            PrintingManager.Instance.GetTicketDataForPrint(RePrintData);
        }
    }
    public void CLICK_ALL_CLAIM()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_ALL_CLAIM());
    }
    /// <summary>
    /// Refresh re-sends the unfiltered request for the current tab, so any date filter is dropped.
    /// </summary>
    public void CLICK_REFRESH()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0); 
        PreeLoader.Inst.Show();
        if (OpenedHistory || OpenedHistory_Result)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_GAME_HISTORY(false, "", ""));
        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_REPORT(false, "", ""));
        }
    }
    public void CLICK_CENCEL_BET()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_CANCEL_BET());
    }

    /// <summary>
    /// FullDetailsBox is found by name on every open and close, so it must be active to be found.
    /// </summary>
    public void OPEN_FULL_DETAILS()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        GS.Inst.iTwin_Open(GameObject.Find("FullDetailsBox"));
    }

    /// <summary>
    /// Played and won amounts get a rupee sign in front. Data is kept for reprinting from the
    /// history tab.
    /// </summary>
    public void SET_DetailsPAGE(string ticketid, string gameid, string totplayed, string result, string mainWon, JSONObject Data)
    {
        Txt_TicketID_Details.text = ticketid;
        Txt_GameID_Details.text = gameid;
        Txt_PlaayedAmount_Details.text = "₹"+totplayed;
        Txt_Result_Details.text = result;
        Txt_Won_Details.text = "₹" + mainWon;
        RePrintData = Data;
    }

    public void CLOSE_DETAILS_POP()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        GS.Inst.iTwin_Close(GameObject.Find("FullDetailsBox"),0.3f);
    }

    #endregion
}
