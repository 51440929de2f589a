/*
 * Runs a three-tab info panel (history, report, result) that requests data over the socket and
 * then, when the response is passed to GAME_HISTORY_DATA_SET or GAME_REPORT_DATA_SET, fills a
 * scrolling list with row prefabs. OpenedHistory and OpenedHistory_Result record the active tab.
 * They decide which request View and Refresh send and which prefab the history data becomes. Each
 * fill destroys the rows held in JunkList, disables scrolling and stops the loader, then builds
 * the new rows, resets the content position and re-enables scrolling. Reprint uses the data stored
 * most recently: the first report row, or the data passed to SET_DetailsPAGE.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Fun_GameInfo : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it refers to the last instance that started and is null before any
    /// has.
    /// </summary>
    public static Fun_GameInfo Inst;

    [SerializeField] private Text TxtFrom_CAL, Txt_To_CAL;

    //BG OF HISTORY
    [SerializeField] private Image BG_GAMEHISTORY, BG_GAMEREPORT, BG_GAMERESULT;
    [SerializeField] private Sprite Select_HISTORY_REPORT_IMG, UN_Select_HISTORY_REPORT_IMG;
    [SerializeField] private GameObject PFB_GAME_HIST,  PFB_GAME_REPORT,  PFB_GAME_RESULT;

    public string SelectedRow_DATA_ID;
    /// <summary>
    /// Both false means the report tab is active, OpenedHistory means history, and
    /// OpenedHistory_Result means result. The SEE_* methods set them and never leave both true.
    /// </summary>
    private bool OpenedHistory, OpenedHistory_Result;
    [SerializeField] private Text Txt_TicketID_Details, Txt_GameID_Details, Txt_PlaayedAmount_Details, Txt_Won_Details, Txt_Result_Details;

    [SerializeField] private GameObject BTN_ALLCLAIM, BTN_DETAILS, BTN_CLAIM,  BTN_CENCEL,  BTN_REPRINT;

    /// <summary>
    /// Set by SET_DetailsPAGE and printed by CLICL_REPRINT while the history tab is active.
    /// </summary>
    private JSONObject RePrintData;
    /// <summary>
    /// Holds only the first row of the latest report response, as the report reprint source.
    /// </summary>
    private JSONObject RePrint_ReportData;

    [SerializeField] private ScrollRect Scroll_HistAndReport;
    [SerializeField] private RectTransform Scroll_Content;
    /// <summary>
    /// Rows created by the fill methods, so the next fill or closing the screen can destroy them.
    /// </summary>
    private List<GameObject> JunkList = new List<GameObject>();

    // Start is called before the first frame update
    void Start()
    {
        Inst = this;

        System.DateTime dateTime = System.DateTime.Now;
        // The format has no leading zeros on day or month. These texts are sent as the range in
        // View requests until the calendar changes them.
        TxtFrom_CAL.text = Txt_To_CAL.text = dateTime.ToString("d/M/yyyy");
    }

    /// <summary>
    /// Hides by scaling to zero instead of deactivating, so the buttons stay active. It does not
    /// touch the reprint button, which the SEE_* methods set separately.
    /// </summary>
    private void BUTON_HIDE(bool action)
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
    
    #region GAME HIST DATA SETDATA

    public void GAME_HISTORY_DATA_SET(JSONObject data)
    {
        // Scrolling stays off while rows are swapped. Scroll_START turns it back on after
        // resetting the position.
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();

        // The history and result tabs receive the same game_lists array, so this flag alone picks
        // the prefab and row script.
        if (!OpenedHistory_Result)
        {
            for (int i = 0; i < data.GetField("game_lists").Count; i++)
            {
                // The parent is looked up by name for every row. An empty game_lists creates no
                // rows and skips the first-row selection.
                GameObject ROW_PFB = Instantiate(PFB_GAME_HIST, GameObject.Find("Game_InfoContent").transform);
                JunkList.Add(ROW_PFB);
                ROW_PFB.GetComponent<Fun_PFB_History>().SET_DATA(data.GetField("game_lists")[i]);

                // Invokes the first row's click handler so one row is selected as soon as the list
                // appears.
                if (i.Equals(0))
                {
                    ROW_PFB.GetComponent<Fun_PFB_History>().ON_ROW_Click();
                }
            }
        }
        else
        {
            for (int i = 0; i < data.GetField("game_lists").Count; i++)
            {
                GameObject ROW_PFB = Instantiate(PFB_GAME_RESULT, GameObject.Find("Game_InfoContent").transform);
                JunkList.Add(ROW_PFB);
                ROW_PFB.GetComponent<Fun_History_Result>().SET_DATA(data.GetField("game_lists")[i]);
            }
        }

        Scroll_START();
    }
    
    public void GAME_REPORT_DATA_SET(JSONObject data)
    {
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();

        for (int i = 0; i < data.GetField("game_lists").Count; i++)
        {
            GameObject ROW_PFB = Instantiate(PFB_GAME_REPORT, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(ROW_PFB);
            ROW_PFB.GetComponent<Fun_PFB_Report>().SET_DATA(data.GetField("game_lists")[i]);

            if (i.Equals(0))
            {
                // With an empty list this is skipped, and RePrint_ReportData keeps its value from
                // an earlier report.
                RePrint_ReportData = data.GetField("game_lists")[i];
            }
        }

        Scroll_START();
    }

    private void Destroyee_junk()
    {
        Fun_EventSystem.Inst.EVENT_SYSTEM_CLEAR();
        for (int i = 0; i < JunkList.Count; i++)
        {
            // Unity's Destroy takes effect at the end of the frame, so old rows linger until then.
            // Clearing the list right away keeps new rows separate from them.
            Destroy(JunkList[i]);
        }
        JunkList.Clear();
    }

    private void Scroll_START()
    {
        // Moves the content back to its origin so a refilled list starts at its top rather than at
        // the old scroll offset.
        Scroll_Content.anchoredPosition3D = new Vector3(0, 0, 0);
        Scroll_HistAndReport.enabled = true;
    }

    #endregion

    //CLICK EVENTS
    #region BUTTON

    public void CLOSE_INFO_SCREEN()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        Destroyee_junk();
        // Hides the calendar panel as well, so it doesn't stay open after the screen closes.
        CalendarController.Inst._calendarPanel.SetActive(false);
        GS.Inst.iTwin_Close(this.gameObject, 0.3f);
    }

    public void OPEN_INFO_SCREEN()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        OpenedHistory = true;
        OpenedHistory_Result = false;
        // Unlike the tab clicks, this doesn't show the loader before sending the initial
        // unfiltered history request.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_HISTORY(false, "", ""));
        GS.Inst.iTwin_Open(this.gameObject);
        SEE_GAME_HISTORY();
    }
    
    private void SEE_GAME_HISTORY()
    {
        OpenedHistory = true;
        OpenedHistory_Result = false;
        BG_GAMEHISTORY.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEREPORT.sprite = UN_Select_HISTORY_REPORT_IMG;
        BG_GAMERESULT.sprite = UN_Select_HISTORY_REPORT_IMG;

        // GameObject.Find only returns active objects. Toggling the headers by scale keeps them
        // active and findable on later tab switches.
        GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.one;
        GameObject.Find("DetailsHeader_Report").transform.localScale = Vector3.zero;
        GameObject.Find("DetailsHeader_Result").transform.localScale = Vector3.zero;

        BTN_REPRINT.transform.localScale = Vector3.one;
        BUTON_HIDE(false);
    }
    
    private void SEE_GAME_REPORT()
    {
        OpenedHistory = false;
        OpenedHistory_Result = false;
        BG_GAMEREPORT.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEHISTORY.sprite = UN_Select_HISTORY_REPORT_IMG;
        BG_GAMERESULT.sprite = UN_Select_HISTORY_REPORT_IMG;

        GameObject.Find("DetailsHeader_Report").transform.localScale = Vector3.one;
        GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.zero;
        GameObject.Find("DetailsHeader_Result").transform.localScale = Vector3.zero;

        BTN_REPRINT.transform.localScale = Vector3.one;
        BUTON_HIDE(true);
    }
    
    private void SEE_GAME_RESULT()
    {
        OpenedHistory = false;
        OpenedHistory_Result = true;
        BG_GAMERESULT.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEREPORT.sprite = UN_Select_HISTORY_REPORT_IMG;
        BG_GAMEHISTORY.sprite = UN_Select_HISTORY_REPORT_IMG;

        GameObject.Find("DetailsHeader_Result").transform.localScale = Vector3.one;
        GameObject.Find("DetailsHeader_Report").transform.localScale = Vector3.zero;
        GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.zero;

        // Reprint is offered on the history and report tabs only.
        BTN_REPRINT.transform.localScale = Vector3.zero;
        BUTON_HIDE(true);
    }

    public void CLICK_GAME_HISTORY()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_HISTORY(false, "", ""));
        SEE_GAME_HISTORY();
    }

    public void CLICK_GAME_REPORT()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_REPORT(false, "", ""));
        SEE_GAME_REPORT();
    }

    public void CLICK_GAME_RESULT()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // The result tab sends the same history request. The flag set by SEE_GAME_RESULT makes
        // GAME_HISTORY_DATA_SET build result rows from it.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_HISTORY(false, "", ""));
        SEE_GAME_RESULT();
    }

    public void CLICK_FROM_CALANDR()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        // Moves the shared calendar to a fixed x and keeps its current y, then binds it to the
        // From text.
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(-150, GameObject.Find("CalendarController").transform.localPosition.y, 0.0f);
        CalendarController.Inst.ShowCalendar(TxtFrom_CAL);
    }

    public void CLICK_TO_CALANDER()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(+116, GameObject.Find("CalendarController").transform.localPosition.y, 0.0f);
        CalendarController.Inst.ShowCalendar(Txt_To_CAL);
    }

    public void CLICL_VIEW()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // Both flags false means the report tab, so the report is requested for the chosen range.
        // Otherwise the history list is requested for that range.
        if (!OpenedHistory && !OpenedHistory_Result)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_REPORT(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_HISTORY(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        }
    }

    public void CLICL_SINGLE_CLAIM()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CLAIM());
    }

    public void CLICL_REPRINT()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();

        // Outside the history tab this prints the stored first report row. On the history tab it
        // prints the data from the last details page set.
        if (!OpenedHistory)
            PrintingManager.Instance.GenerateFileForPrint_REPORT(RePrint_ReportData);
        else
            PrintingManager.Instance.GetTicketDataForPrint(RePrintData);
    }

    public void CLICK_ALL_CLAIM()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_ALL_CLAIM());
    }

    public void CLICK_REFRESH()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // Refresh drops the date range and re-requests the unfiltered list for the active tab.
        if (OpenedHistory || OpenedHistory_Result)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_HISTORY(false, "", ""));
        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_REPORT(false, "", ""));
        }
    }

    public void CLICK_CENCEL_BET()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CANCEL_BET());
    }

    public void OPEN_FULL_DETAILS()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        GS.Inst.iTwin_Open(GameObject.Find("FullDetailsBox"));
    }

    public void SET_DetailsPAGE(string ticketid, string gameid, string totplayed, string result, string mainWon, JSONObject Data)
    {
        Txt_TicketID_Details.text = ticketid;
        Txt_GameID_Details.text = gameid;
        // Amounts are shown as received, with only a rupee sign in front.
        Txt_PlaayedAmount_Details.text = "₹" + totplayed;
        Txt_Result_Details.text = result;
        Txt_Won_Details.text = "₹" + mainWon;
        // Stored so a later reprint on the history tab prints this row's data.
        RePrintData = Data;
    }

    public void CLOSE_DETAILS_POP()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        GS.Inst.iTwin_Close(GameObject.Find("FullDetailsBox"), 0.3f);
    }

    #endregion
}
