/*
 * Drives a panel with three tabs (history, report and result) that request lists over the socket
 * and show them as rows. Each click handler sets the tab flags OpenedHistory and
 * OpenedHistory_Result, swaps the tab sprites and headers, shows the loader and sends a request.
 * The reply later arrives through GAME_HISTORY_DATA_SET or GAME_REPORT_DATA_SET, which destroy the
 * previous rows, stop the loader and spawn one prefab per entry of game_lists. The two flags
 * decide which prefab a history reply uses, which request View and Refresh send, and which data
 * Reprint prints.
 */
using Boomlagoon.JSON;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Spintowin_GameInfo : MonoBehaviour
{
    public static Spintowin_GameInfo Inst;


    /// <summary>
    /// Holds every row spawned by the two data setters, so Destroyee_junk can remove them before
    /// the next list is drawn or when the panel closes.
    /// </summary>
    private List<GameObject> JunkList = new List<GameObject>();

    [SerializeField]
    private Text TxtFrom_CAL;
    [SerializeField]
    private Text Txt_To_CAL;

    [SerializeField]
    private Image BG_GAMEHISTORY;
    [SerializeField]
    private Image BG_GAMEREPORT;
    [SerializeField]
    private Image BG_GAMERESULT;
    [SerializeField]
    private Sprite Select_HISTORY_REPORT_IMG, UN_Select_HISTORY_REPORT_IMG;

    [SerializeField]
    private GameObject PFB_GAME_HIST, PFB_GAME_REPORT,PFB_GAME_RESULT;

    public string SelectedRow_DATA_ID;

    /// <summary>
    /// Together with OpenedHistory_Result this encodes the active tab: history is (true, false),
    /// report is (false, false) and result is (false, true); no method sets both to true.
    /// </summary>
    private bool OpenedHistory;
    private bool OpenedHistory_Result;


    [SerializeField]
    private Text Txt_TicketID_Details,
    Txt_GameID_Details,
    Txt_PlaayedAmount_Details,
    Txt_Won_Details,
    Txt_Result_Details;

    [SerializeField]
    private GameObject BTN_ALLCLAIM, BTN_DETAILS, BTN_CLAIM, BTN_CENCEL, BTN_REPRINT;

    /// <summary>
    /// Set by SET_DetailsPAGE and printed by CLICL_REPRINT while the history tab is active.
    /// </summary>
    private JSONObject RePrintData;
    /// <summary>
    /// Holds the first entry of the latest report reply; it stays null until a report arrives, and
    /// a reply with no entries leaves the previous entry in place.
    /// </summary>
    private JSONObject RePrint_ReportData;

    [SerializeField]
    private ScrollRect Scroll_HistAndReport;
    [SerializeField]
    private RectTransform Scroll_Content;
    void Start()
    {
        Inst = this;
        // Both date fields start as today, written as day and month without leading zeros and a
        // four-digit year; View later sends these texts as the range.
        DateTime date = DateTime.Now;
        TxtFrom_CAL.text = Txt_To_CAL.text = date.ToString("d/M/yyyy");



    }
    /// <summary>
    /// true hides the all-claim, details, claim and cancel buttons by scaling them to zero, and
    /// false restores scale one; each tab sets the reprint button separately.
    /// </summary>
    private void BUTON_HIDE(bool action)
    {
        if (!action)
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
        // Scrolling is switched off while rows are rebuilt and switched back on by Scroll_START
        // once the content has been reset.
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();

        PreeLoader.Inst.Stop_Loader();
        // A history reply is drawn as Spintowin_History_Result rows when the result tab is active,
        // and as history rows otherwise.
        if (!OpenedHistory_Result)
        {
            for (int i = 0; i < data.GetField("game_lists").Count; i++)
            {
                // Rows are parented under the scene object named Game_InfoContent, which is looked
                // up by name on each pass.
                GameObject SpawnedPrefabObj =
                    Instantiate(PFB_GAME_HIST,
                    GameObject.Find("Game_InfoContent").transform);

                JunkList.Add(SpawnedPrefabObj);
                SpawnedPrefabObj.GetComponent<Spintowin_PFB_Hist>().SET_DATA(data.GetField("game_lists")[i]);

                // Only the first row is clicked in code, so a new history list opens with its
                // first entry selected; an empty list selects nothing.
                if (i.Equals(0))
                {
                    SpawnedPrefabObj.GetComponent<Spintowin_PFB_Hist>().ON_ROW_Click();
                }
            }

        }
        else
        {
            for (int i = 0; i < data.GetField("game_lists").Count; i++)
            {
                GameObject SpawnedPrefabObj =
                    Instantiate(PFB_GAME_RESULT,
                    GameObject.Find("Game_InfoContent").transform);

                JunkList.Add(SpawnedPrefabObj);
                SpawnedPrefabObj.GetComponent<Spintowin_History_Result>().SET_DATA(data.GetField("game_lists")[i]);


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
            GameObject SpawnedPrefabObj =
                Instantiate(PFB_GAME_REPORT,
                GameObject.Find("Game_InfoContent").transform);

            JunkList.Add(SpawnedPrefabObj);
            SpawnedPrefabObj.GetComponent<Spintowin_PFB_Report>().SET_DATA(data.GetField("game_lists")[i]);

            // The first report entry becomes the data that Reprint prints while the report tab is
            // active.
            if (i.Equals(0))
            {
                RePrint_ReportData = data.GetField("game_lists")[i];
            }
        }


        Scroll_START();
    }
    private void Destroyee_junk()
    {
        // Clearing the row-selection events first drops the handlers of rows that are about to go.
        // Destroy is deferred to the end of the frame, so the old rows exist until then.
        Spintowin_EventSystem.Inst.EVENT_SYSTEM_CLEAR();
        for (int i = 0; i < JunkList.Count; i++)
        {
            Destroy(JunkList[i]);
        }
        JunkList.Clear();
    }

    /// <summary>
    /// Moves the content back to anchored position zero before re-enabling scrolling, so a new list
    /// does not open at the old scroll offset.
    /// </summary>
    private void Scroll_START()
    {
        Scroll_Content.anchoredPosition3D = new Vector3(0, 0, 0);
        Scroll_HistAndReport.enabled = true;
    }

    public void CLOSE_INFO_SCREEN()
    {
        Spintowin_SoundManager.Inst.PlaySFX(0);
        Destroyee_junk();
        // The shared calendar panel is hidden as well, so it does not stay open after this screen
        // closes.
        CalendarController.Inst._calendarPanel.SetActive(false);
        GS.Inst.iTwin_Close(this.gameObject,0.3f);
    }

    /// <summary>
    /// Sends the history request before opening the panel and selecting the history tab; unlike
    /// CLICK_GAME_HISTORY it does not show the loader, although the reply still calls Stop_Loader.
    /// </summary>
    public void OPEN_INFO_SCREEN()
    {
        Spintowin_SoundManager.Inst.PlaySFX(0);

        OpenedHistory = true;
        OpenedHistory_Result = false;
        // Sends false with two empty strings, the same form that the tab clicks and Refresh use;
        // View instead passes true with the two date texts.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_HISTORY(false, "", ""));

        GS.Inst.iTwin_Open(this.gameObject);
        SEE_GAME_HISTORY();

    }
    /// <summary>
    /// Each SEE_ method sets the flags, marks its own tab sprite as selected, and shows only its
    /// own header, found by name. Report keeps Reprint visible but hides the claim buttons, while
    /// Result hides both.
    /// </summary>
    private void SEE_GAME_HISTORY()
    {
        OpenedHistory = true;
        OpenedHistory_Result = false;
        BG_GAMEHISTORY.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEREPORT.sprite = UN_Select_HISTORY_REPORT_IMG;
        BG_GAMERESULT.sprite = UN_Select_HISTORY_REPORT_IMG;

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

        GameObject.Find("DetailsHeader_Result").transform.localScale = new Vector3(1, 1, 1);
        GameObject.Find("DetailsHeader_Report").transform.localScale = Vector3.zero;
        GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.zero;
        BTN_REPRINT.transform.localScale = Vector3.zero;
        BUTON_HIDE(true);
    }
    public void CLICK_GAME_HISTORY()
    {
        Spintowin_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_HISTORY(false, "", ""));

        SEE_GAME_HISTORY();
    }
    public void CLICK_GAME_REPORT()
    {
        Spintowin_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_REPORT(false, "", ""));
        SEE_GAME_REPORT();
    }
    public void CLICK_GAME_RESULT()
    {
        Spintowin_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // This is the same history request the history tab sends; the reply is drawn as result
        // rows only because SEE_GAME_RESULT sets OpenedHistory_Result.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_HISTORY(false, "", ""));
        SEE_GAME_RESULT();
    }

    public void CLICK_FROM_CALANDR()
    {
        Spintowin_SoundManager.Inst.PlaySFX(0);
        // Each calendar button moves the shared CalendarController object to its own fixed x,
        // keeps its y and sets z to 0, then binds the calendar to its text field.
        GameObject.Find("CalendarController").transform.localPosition =
            new Vector3(-150f,
            GameObject.Find("CalendarController").transform.localPosition.y,
            0);
        CalendarController.Inst.ShowCalendar(TxtFrom_CAL);
    }
    public void CLICK_TO_CALANDER()
    {
        Spintowin_SoundManager.Inst.PlaySFX(0);
        GameObject.Find("CalendarController").transform.localPosition =
        new Vector3(116,
        GameObject.Find("CalendarController").transform.localPosition.y,
        0);
        CalendarController.Inst.ShowCalendar(Txt_To_CAL);
    }

    public void CLICL_VIEW()
    {
        Spintowin_SoundManager.Inst.PlaySFX(0);

        PreeLoader.Inst.Show();

        // Both flags false means the report tab, which sends the report request; the history and
        // result tabs both send the history request with the chosen dates.
        if (!OpenedHistory && !OpenedHistory_Result)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_REPORT(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_HISTORY(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        }


    }
    public void CLICL_SINGLE_CLAIM()
    {
        Spintowin_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_CLAIM());
    }
    public void CLICL_REPRINT()
    {
        Spintowin_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // OpenedHistory is false on both the report and result tabs, so this branch prints the
        // report entry; only the history tab prints RePrintData.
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
        Spintowin_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_ALL_CLAIM());
    }

    public void CLICK_REFRESH()
    {
        Spintowin_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // Follows the same tab test as View, but without a date range.
        if (OpenedHistory || OpenedHistory_Result)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_HISTORY(false, "", ""));
        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_REPORT(false, "", ""));
        }
    }

    public void CLICK_CENCEL_BET()
    {
        Spintowin_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_CANCEL_BET());
    }

    public void OPEN_FULL_DETAILS()
    {
        Spintowin_SoundManager.Inst.PlaySFX(0);
        // FullDetailsBox is located with GameObject.Find, which only returns active objects.
        GS.Inst.iTwin_Open(GameObject.Find("FullDetailsBox"));
    }
    public void SET_DetailsPAGE(string ticketid, string gameid, string totplayed, string result, string mainWon, JSONObject Data)
    {
        Txt_TicketID_Details.text = ticketid;
        Txt_GameID_Details.text = gameid;
        // Amounts are prefixed with a rupee sign and otherwise shown as given, for example
        // totplayed "50" is displayed as ₹50.
        Txt_PlaayedAmount_Details.text = "₹" + totplayed;
        Txt_Result_Details.text = result;
        Txt_Won_Details.text = "₹" + mainWon;


        RePrintData = Data;
    }


    public void CLOSE_DETAILS_POP()
    {
        Spintowin_SoundManager.Inst.PlaySFX(0);
        GS.Inst.iTwin_Close(GameObject.Find("FullDetailsBox"),0.3f);
    }
}
