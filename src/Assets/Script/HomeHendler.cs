/*
 * Drives the home screen after login: it shows the user's name and chip balance, wires each game
 * button to a handler, and runs the change-password and report panels. Game buttons first ask
 * GS.Inst whether the game is blocked. Some then load their scene straight away. Others store the
 * scene index in Clicked_Game and send a GAME_STOP request, leaving the scene change to LoadGames.
 * Panels are shown and hidden by scaling their transforms between one and zero rather than
 * toggling them active. Report data arrives through REPORT_DATA_SET, which keeps the object so
 * Print_Report can pass it on.
 */
using System;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;
using System.Runtime.InteropServices;
using UnityEngine.SceneManagement;

public class HomeHendler : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it stays null until this component has started; UPDATE_BALANCE, LoadGames
    /// and REPORT_DATA_SET are reachable from other classes through it.
    /// </summary>
    public static HomeHendler Inst;

    [SerializeField] VideoPlayer WelCome_Video;
    [SerializeField] AudioSource WelCome_Audio;
    [SerializeField] Text TxtUserName;
    [SerializeField] Text TxtTotalChips;

    [DllImport("user32.dll")]
    private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
    [DllImport("user32.dll")]
    private static extern IntPtr GetActiveWindow();
    /// <summary>
    /// Win32 show command that minimizes a window; it is passed unchanged to ShowWindow.
    /// </summary>
    private const int SW_MINIMIZE = 6;
    /// <summary>
    /// Minimizes whichever window is active for the calling thread through user32, so it has an
    /// effect only on Windows builds.
    /// </summary>
    public void MinimizeGameWindow()
    {
        ShowWindow(GetActiveWindow(), SW_MINIMIZE);
    }
    public InputField Input_OldPass;
    public InputField Input_NewPass;
    public InputField Input_ConfPass;
    [SerializeField] GameObject PassScreen;

    [SerializeField] GameObject ReportScreen;
    [SerializeField] Text TxtFrom_CAL;
    [SerializeField] Text Txt_To_CAL;
    [SerializeField] Text Txt_Name;
    [SerializeField] Text Txt_Play;
    [SerializeField] Text Txt_Win;
    [SerializeField] Text Txt_Claim;
    [SerializeField] Text Txt_Unclaim;
    [SerializeField] Text Txt_End;
    [SerializeField] Text Txt_Comm;
    [SerializeField] Text Txt_NTP;

    /// <summary>
    /// Last report received; Print_Report reads it, so it is null until the first report arrives.
    /// </summary>
    JSONObject data_Report;
    public GameObject Black_BG;
    /// <summary>
    /// Build index of the scene chosen by a game button, kept until LoadGames loads it.
    /// </summary>
    public int Clicked_Game;
    void Start()
    {
        Inst = this;
        PreeLoader.Inst.Stop_Loader();
        DateTime today = DateTime.Now;
        // Both date labels start at today as day/month/year without zero padding, so day 5 of
        // month 3 gives "5/3/" followed by the year; these strings go unchanged into the report
        // request.
        TxtFrom_CAL.text = Txt_To_CAL.text = today.Day.ToString() + "/" + today.Month.ToString() + "/" + today.Year.ToString();

        stop_welcomAnim();
        TxtUserName.text = "," + GS.Inst._userData.Name;
        TxtTotalChips.text = GS.Inst._userData.TotalChips.ToString();

        // Each button is looked up by GameObject name, and GameObject.Find only returns active
        // objects, so a renamed or inactive button makes GetComponent throw here and the listeners
        // after it are never added.
        GameObject.Find("BtnLuckyCard_12").GetComponent<Button>().onClick.AddListener(BTN_LuckyCard_12);
        GameObject.Find("BtnLuckyCard_16").GetComponent<Button>().onClick.AddListener(BTN_LuckyCard_16);
        GameObject.Find("BtnTripleChanse").GetComponent<Button>().onClick.AddListener(BTN_TripleChanse);
        GameObject.Find("BtnRoullate00").GetComponent<Button>().onClick.AddListener(BTN_Roullate);
        GameObject.Find("BtnRoullate0").GetComponent<Button>().onClick.AddListener(BTN_Roullate0);
        GameObject.Find("BtnSpintoWin").GetComponent<Button>().onClick.AddListener(BTN_SpinToWin);
        GameObject.Find("BtnRoullate_Mini").GetComponent<Button>().onClick.AddListener(BTN_Roullate_mini);
        GameObject.Find("BtnFunTarget").GetComponent<Button>().onClick.AddListener(BTN_Fun_target);
        GameObject.Find("BtnUnderBahar").GetComponent<Button>().onClick.AddListener(BTN_Under_Bahar);
        GameObject.Find("BtnEuropianRoullate").GetComponent<Button>().onClick.AddListener(BTN_EU_Roullate);
        GameObject.Find("BtnSorat").GetComponent<Button>().onClick.AddListener(BTN_SORAT);

        GameObject.Find("BTN_Close").GetComponent<Button>().onClick.AddListener(BTN_Close);
    }

    /// <summary>
    /// Re-reads the balance from GS.Inst; the label is otherwise set only in Start, so call this
    /// whenever the stored chip total changes.
    /// </summary>
    public void UPDATE_BALANCE()
    {
        TxtTotalChips.text = GS.Inst._userData.TotalChips.ToString();
    }

    void stop_welcomAnim()
    {
        // Find only sees active objects, so this works once; a second call would get null and
        // throw.
        GameObject.Find("PlayWelcomVideoFrame").SetActive(false);
    }

    /// <summary>
    /// Same pattern as the other socket-routed game buttons: if the game is not blocked, scene 4 is
    /// remembered and GAME_STOP is sent, and the scene only changes when LoadGames(false) runs.
    /// </summary>
    void BTN_LuckyCard_16()
    {
        if (!GS.Inst.IsBlock_Game("lucky_cards_16"))
        {
            Clicked_Game = 4;
            SocketHandler.Inst.SendData(SocketEventManager.Inst.GAME_STOP());
        }
        else
        {
            CommenMSG.Inst.MSG("GAME BLOCK", "This game is blocked.!");
        }
    }

    void BTN_LuckyCard_12()
    {
        if (!GS.Inst.IsBlock_Game("lucky_cards_12"))
        {
            Clicked_Game = 3;
            SocketHandler.Inst.SendData(SocketEventManager.Inst.GAME_STOP());
        }
        else
        {
            CommenMSG.Inst.MSG("GAME BLOCK", "This game is blocked.!");
        }
    }

    void BTN_TripleChanse()
    {
        if (!GS.Inst.IsBlock_Game("triple_chance"))
        {
            Clicked_Game = 5;
            SocketHandler.Inst.SendData(SocketEventManager.Inst.GAME_STOP());
        }
        else
        {
            CommenMSG.Inst.MSG("GAME BLOCK", "This game is blocked.!");
        }
    }

    void BTN_Roullate()
    {
        if (!GS.Inst.IsBlock_Game("roulette"))
        {
            Clicked_Game = 6;
            SocketHandler.Inst.SendData(SocketEventManager.Inst.GAME_STOP());
        }
        else
        {
            CommenMSG.Inst.MSG("GAME BLOCK", "This game is blocked.!");
        }
    }

    /// <summary>
    /// Loads scene 7 directly with no block check.
    /// </summary>
    void BTN_Roullate0()
    {
        SceneManager.LoadScene(7);
    }

    /// <summary>
    /// Checked against "single_chance", then scene 8 loads immediately with no server round trip.
    /// </summary>
    void BTN_SpinToWin()
    {
        if (!GS.Inst.IsBlock_Game("single_chance"))
        {
            SceneManager.LoadScene(8);
        }
        else
        {
            CommenMSG.Inst.MSG("GAME BLOCK", "This game is blocked.!");
        }
    }

    void BTN_Roullate_mini()
    {
        SceneManager.LoadScene(9);
    }

    void BTN_Fun_target()
    {
        if (!GS.Inst.IsBlock_Game("single_chance_3d"))
        {
            SceneManager.LoadScene(10);
        }
        else
        {
            CommenMSG.Inst.MSG("GAME BLOCK", "This game is blocked.!");
        }
    }

    void BTN_Under_Bahar()
    {
        if (!GS.Inst.IsBlock_Game("andar_bahar"))
        {
            Clicked_Game = 11;
            SocketHandler.Inst.SendData(SocketEventManager.Inst.GAME_STOP());
        }
        else
        {
            CommenMSG.Inst.MSG("GAME BLOCK", "This game is blocked.!");
        }
    }

    void BTN_EU_Roullate()
    {
        SceneManager.LoadScene(12);
    }
    void BTN_SORAT()
    {
        if (!GS.Inst.IsBlock_Game("lucky_sorat"))
        {
            Clicked_Game = 13;
            SocketHandler.Inst.SendData(SocketEventManager.Inst.GAME_STOP());
        }
        else
        {
            CommenMSG.Inst.MSG("GAME BLOCK", "This game is blocked.!");
        }

    }


    //Game SceneLoader
    public void LoadGames(bool flag)
    {
        // A true flag means the game is stopped: only a message is shown and Clicked_Game keeps
        // its value. A false flag loads the remembered scene; after BTN_TripleChanse it turns on
        // Black_BG and then loads scene 5.
        if (!flag)
        {
            if (Clicked_Game.Equals(5))
            {
                Black_BG.SetActive(true);
            }
            SceneManager.LoadScene(Clicked_Game);
        }
        else
        {
            CommenMSG.Inst.MSG("GAME STOP", "Game is currently unavailable please try again later.!");
        }
    }

    
    /// <summary>
    /// Application.Quit has no effect when running in the editor.
    /// </summary>
    public void BTN_Close()
    {
        Application.Quit();
    }

    /// <summary>
    /// Clears all three fields on every open so earlier entries are not shown again; scale one
    /// makes the panel visible.
    /// </summary>
    public void Open_ChangePass_SC()
    {
        Input_OldPass.text = "";
        Input_NewPass.text = "";
        Input_ConfPass.text = "";
        PassScreen.transform.localScale = Vector3.one;
    }

    public void Close_Changepass_SC()
    {
        Input_OldPass.text = "";
        Input_NewPass.text = "";
        Input_ConfPass.text = "";
        PassScreen.transform.localScale = Vector3.zero;
    }

    /// <summary>
    /// Checks run in order: current password present, then both new fields present, then new equals
    /// confirm. The first failure shows its message and nothing is sent. Only when all pass is the
    /// loader shown and a ResetPassword request sent with the old and new text. A field holding
    /// only spaces counts as filled.
    /// </summary>
    public void Btn_ChangePassword()
    {
        if (Input_OldPass.text != "")
        {
            if (Input_NewPass.text != "" && Input_ConfPass.text != "")
            {
                if (Input_NewPass.text == Input_ConfPass.text)
                {
                    PreeLoader.Inst.Show();
                    SocketHandler.Inst.SendData(SocketEventManager.Inst.ResetPassword(Input_OldPass.text, Input_NewPass.text));
                }
                else
                {
                    CommenMSG.Inst.MSG("RESET PASSWORD ERROR", "New password and confirm password not match.!");
                }
            }
            else
            {
                CommenMSG.Inst.MSG("RESET PASSWORD ERROR", "Please enter new or confirm password.!");
            }
        }
        else
        {
            CommenMSG.Inst.MSG("RESET PASSWORD ERROR", "Please enter your current password.!");
        }
    }

    public void CLICK_FROM_CALANDR()
    {
        // The report request later reads whatever text this label holds, so the picked range is
        // taken from the labels themselves.
        CalendarController.Inst.ShowCalendar(TxtFrom_CAL);
    }

    public void CLICK_TO_CALANDER()
    {
        CalendarController.Inst.ShowCalendar(Txt_To_CAL);
    }

    public void CLICL_VIEW()
    {
        // Requests a report for the range currently shown in the two date labels; the first
        // argument is always true here.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.REPORT(true, TxtFrom_CAL.text, Txt_To_CAL.text));
    }

    public void Open_Report()
    {
        ReportScreen.transform.localScale = Vector3.one;
        // Sends the same request as CLICL_VIEW, so opening the panel loads the current range at
        // once.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.REPORT(true, TxtFrom_CAL.text, Txt_To_CAL.text));
    }

    public void Close_Report()
    {
        ReportScreen.transform.localScale = Vector3.zero;
    }

    public void Print_Report()
    {
        // The field is null before any report arrives; the second check skips printing when the
        // stored object prints as "null".
        if (data_Report != null)
        {
            if(data_Report.ToString() != "null")
            {
                PrintingManager.Instance.GenerateFileForPrint_REPORT(data_Report);
            }
        }
    }

    public void REPORT_DATA_SET(JSONObject data)
    {
        // Stored before the labels are filled so Print_Report uses exactly this object.
        data_Report = data;
        // user_name is optional and its label keeps its old text when missing, while the amount
        // fields below are read without a HasField check. ToString keeps JSON quotes around string
        // values, so Trim with the quote array turns "\"120\"" into 120, and bare numbers pass
        // through unchanged.
        if (data.HasField("user_name")) Txt_Name.text = data.GetField("user_name").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Play.text = data.GetField("play_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Win.text = data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Claim.text = data.GetField("claim_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Unclaim.text = data.GetField("unclaim_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_End.text = data.GetField("end_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Comm.text = data.GetField("commission_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_NTP.text = data.GetField("ntp_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
    }
}
