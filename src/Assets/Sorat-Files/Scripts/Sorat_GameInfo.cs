/*
 * Drives a three-tab information panel (history, report, result) that asks the server for data
 * through SocketHandler and rebuilds scrolling rows from each reply. Tab clicks send a request and
 * set two mode flags, OpenedHistory and OpenedHistory_Result. The reply handlers
 * GAME_HISTORY_DATA_SET and GAME_REPORT_DATA_SET read these flags, destroy the previous rows
 * tracked in JunkList, and instantiate one prefab per entry in "game_lists". The View, Refresh and
 * Reprint buttons branch on the same flags, so the flags must match the visible tab. Row details
 * and reprint payloads are kept in fields filled by row callbacks and the report handler.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Sorat_GameInfo : MonoBehaviour
{

    /// <summary>
    /// Set to the last instance whose Start ran; other scripts reach the panel through it.
    /// </summary>
    public static Sorat_GameInfo Inst;

    // Use this for initialization
    private void Start()
    {
        Inst = this;
        System.DateTime Todaydate = System.DateTime.Now;
        // Both date-range fields start at today's date in d/M/yyyy form, with no leading zeros on
        // day or month and a four-digit year.
        TxtFrom_CAL.text = Txt_To_CAL.text = Todaydate.ToString("d/M/yyyy");
    }

    [SerializeField]
    Text TxtFrom_CAL;
    [SerializeField]
    Text Txt_To_CAL;
    [SerializeField]
    Image BG_GAMEHISTORY;
    [SerializeField]
    Image BG_GAMEREPORT;
    [SerializeField]
    Image BG_GAMERESULT;

    [SerializeField]
    Sprite Select_HISTORY_REPORT_IMG;
    [SerializeField]
    Sprite UN_Select_HISTORY_REPORT_IMG;



    [SerializeField]
    GameObject PFB_GAME_HIST;
    [SerializeField]
    GameObject PFB_GAME_REPORT;
    [SerializeField]
    GameObject PFB_GAME_RESULT;

    /// <summary>
    /// Not assigned anywhere in this class; CLICL_SINGLE_CLAIM sends whatever ticket id is here
    /// when it is clicked.
    /// </summary>
    public string SelectedRow_DATA_ID;
    public string SelectedRow_DATA_TicketID;

    /// <summary>
    /// Mode flags: history tab is (true, false), report tab is (false, false) and result tab is
    /// (false, true); only the SEE_* methods and OPEN_INFO_SCREEN set them.
    /// </summary>
    private bool OpenedHistory;
    private bool OpenedHistory_Result;

    [SerializeField]
    Text Txt_TicketID_Details;
    [SerializeField]
    Text Txt_GameID_Details;
    [SerializeField]
    Text Txt_PlaayedAmount_Details;
    [SerializeField]
    Text Txt_Won_Details;
    [SerializeField]
    Text Txt_Result_Details;

    [SerializeField]
    GameObject BTN_ALLCLAIM;
    [SerializeField]
    GameObject BTN_DETAILS;
    [SerializeField]
    GameObject BTN_CLAIM;
    [SerializeField]
    GameObject BTN_CENCEL;
    [SerializeField]
    GameObject BTN_REPRINT;

    /// <summary>
    /// RePrintData comes from SET_DetailsPAGE for history rows; RePrint_ReportData holds the first
    /// row of the latest report reply.
    /// </summary>
    private JSONObject RePrintData;
    private JSONObject RePrint_ReportData;

    [SerializeField]
    private ScrollRect Scroll_HistAndReport;
    [SerializeField]
    private RectTransform Scroll_Content;




    /// <summary>
    /// Passing true hides the all-claim, details, claim and cancel buttons by zero scale, and false
    /// restores unit scale; the objects stay active either way.
    /// </summary>
    private void BUTON_HIDE(bool action)
    {
        if(action == false)
        {
            BTN_ALLCLAIM.transform.localScale = Vector3.one;
            BTN_DETAILS.transform.localScale = Vector3.one;
            BTN_CLAIM.transform.localScale = Vector3.one;
            BTN_CENCEL.transform.localScale = Vector3.one;
        }
        else
        {
            BTN_ALLCLAIM.transform.localScale = Vector3.zero;
            BTN_DETAILS.transform.localScale = Vector3.zero;
            BTN_CLAIM.transform.localScale = Vector3.zero;
            BTN_CENCEL.transform.localScale = Vector3.zero;
        }
    }

    public void GAME_HISTORY_DATA_SET(JSONObject data)
    {
        // Scrolling is paused while rows are rebuilt and resumed by Scroll_START once the content
        // is back at its origin.
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        // History and result tabs receive the same history request, so this flag alone decides
        // which prefab and row script shape each entry.
        if(OpenedHistory_Result == false)
        {
            for (int j = 0; j < data.GetField("game_lists").Count; j++)
            {
                GameObject row;
                row = Instantiate(PFB_GAME_HIST, GameObject.Find("Game_InfoContent").transform);
                JunkList.Add(row);
                row.GetComponent<Sorat_PFB_Hist>().SET_DATA(data.GetField("game_lists")[j]);
                if(j.Equals(0))
                {
                    // The first history row is clicked from code, so a row is selected as soon as
                    // the list appears; an empty list selects nothing.
                    row.GetComponent<Sorat_PFB_Hist>().ON_ROW_Click();
                }
            }
        }
        else
        {
            for (int j = 0; j < data.GetField("game_lists").Count; j++)
            {
                GameObject row;
                row = Instantiate(PFB_GAME_RESULT, GameObject.Find("Game_InfoContent").transform);
                JunkList.Add(row);
                row.GetComponent<Sorat_History_Result>().SET_DATA(data.GetField("game_lists")[j]);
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

            GameObject row;
            row = Instantiate(PFB_GAME_REPORT, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(row);
            row.GetComponent<Sorat_PFB_Report>().SET_DATA(data.GetField("game_lists")[j]);
            if (j.Equals(0))
            {
                // Only index 0 is kept, so Reprint in the report tab prints the first row of the
                // latest reply; an empty reply leaves the previous value in place.
                RePrint_ReportData = data.GetField("game_lists")[j];
            }
        }
        Scroll_START();
    }
    /// <summary>
    /// Rows created by the two data setters, kept so the next rebuild or a close can destroy them.
    /// </summary>
    List<GameObject> JunkList = new List<GameObject>();
    public void Destroyee_junk()
    {
        Sorat_EventSystem.Inst.EVENT_SYSTEM_CLEAR();
        for (int j = 0; j < JunkList.Count; j++)
        {
            // Unity's Destroy takes effect at the end of the frame, so old rows still exist
            // briefly beside the newly added ones.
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
        Sorat_SoundManager.Inst.PlaySFX(0);
        Destroyee_junk();
        // The calendar panel may still be open from a date pick, so it is hidden together with the
        // info screen.
        CalendarController.Inst._calendarPanel.SetActive(false);
        GS.Inst.iTwin_Close(this.gameObject, 0.3f);
    }
    public void OPEN_INFO_SCREEN()
    {
        Sorat_SoundManager.Inst.PlaySFX(0);
        OpenedHistory = true;
        OpenedHistory_Result = false;
        // Requests unfiltered history, then opens the panel already on the history tab.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_GAME_HISTORY(false, "", ""));
        GS.Inst.iTwin_Open(this.gameObject);
        SEE_GAME_HISTORY();
    }

    private void SEE_GAME_HISTORY()
    {
        OpenedHistory = true;
        OpenedHistory_Result = false;
        BG_GAMEHISTORY.sprite  = Select_HISTORY_REPORT_IMG;
        BG_GAMEREPORT.sprite = UN_Select_HISTORY_REPORT_IMG;
        BG_GAMERESULT.sprite = UN_Select_HISTORY_REPORT_IMG;
        // Column headers are found by name on every call and swapped by scale, so only the header
        // for the current tab shows.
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
        // The report tab keeps Reprint visible but hides the per-row action buttons.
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
        // The result tab hides Reprint as well, so the report branch of CLICL_REPRINT is reached
        // through the button only from the report tab.
        BTN_REPRINT.transform.localScale = Vector3.zero;
        BUTON_HIDE(true);
    }

    public void CLICK_GAME_HISTORY()
    {
        Sorat_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_GAME_HISTORY(false, "", ""));
        SEE_GAME_HISTORY();
    }
    public void CLICK_GAME_REPORT()
    {
        Sorat_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_REPORT(false, "", ""));
        SEE_GAME_REPORT();
    }
    public void CLICK_GAME_RESULT()
    {
        Sorat_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // Sends the same request as the history tab; the rows differ only because SEE_GAME_RESULT
        // sets OpenedHistory_Result.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_GAME_HISTORY(false, "", ""));
        SEE_GAME_RESULT();
    }

    public void CLICK_FROM_CALANDR()
    {
        Sorat_SoundManager.Inst.PlaySFX(0);
        // Moves the shared calendar object to a fixed x position for the From field, keeping its
        // y, then points the picker at that text.
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(-150f, GameObject.Find("CalendarController").transform.localPosition.y, 0);
        CalendarController.Inst.ShowCalendar(TxtFrom_CAL);
    }
    public void CLICK_TO_CALANDER()
    {
        Sorat_SoundManager.Inst.PlaySFX(0);
        // The same calendar object is placed at a different fixed x for the To field.
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(116f, GameObject.Find("CalendarController").transform.localPosition.y, 0);
        CalendarController.Inst.ShowCalendar(Txt_To_CAL);
    }

    public void CLICL_VIEW()
    {
        Sorat_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // Both flags false means the report tab; history and result share the history request. The
        // date texts are sent exactly as displayed.
        if (OpenedHistory == false && OpenedHistory_Result == false)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_REPORT(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_GAME_HISTORY(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        }
    }

    public void CLICL_SINGLE_CLAIM()
    {
        Sorat_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_CLAIM_TICKET(Inst.SelectedRow_DATA_TicketID));
    }

    public void CLICL_REPRINT()
    {
        Sorat_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // OpenedHistory is false in both the report and result tabs, but Reprint is hidden in the
        // result tab, so this branch serves the report tab; the other branch prints the payload
        // from the last SET_DetailsPAGE call.
        if (OpenedHistory == false)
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
        Sorat_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_ALL_CLAIM());
    }

    public void CLICK_REFRESH()
    {
        Sorat_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // Refresh resends the unfiltered request for the current tab, so any date range applied
        // through View is dropped.
        if (OpenedHistory == true || OpenedHistory_Result == true)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_GAME_HISTORY(false, "", ""));
        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_REPORT(false, "", ""));
        }
    }

    public void CLICK_CENCEL_BET()
    {
        Sorat_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_CANCEL_BET());
    }

    public void OPEN_FULL_DETAILS()
    {
        Sorat_SoundManager.Inst.PlaySFX(0);
        GS.Inst.iTwin_Open(GameObject.Find("FullDetailsBox"));
    }

    public void SET_DetailsPAGE(string ticketid, string gameid, string totplayed, string result, string mainWon, JSONObject Data)
    {

        Txt_TicketID_Details.text = ticketid;
        Txt_GameID_Details.text = gameid;
        // Amounts are shown with a rupee sign prefix; the strings are not parsed, so any text
        // passes through unchanged.
        Txt_PlaayedAmount_Details.text = "₹" + totplayed;
        Txt_Result_Details.text = result;
        Txt_Won_Details.text = "₹" + mainWon;
        // Kept so CLICL_REPRINT can print this row while in history mode.
        RePrintData = Data;
    }

    public void CLOSE_DETAILS_POP()
    {
        Sorat_SoundManager.Inst.PlaySFX(0);
        GS.Inst.iTwin_Close(GameObject.Find("FullDetailsBox"), 0.3f);
    }
}
