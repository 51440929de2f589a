/*
 * Keeps session state on one object that survives scene loads: user data, rejoin and bet flags, a
 * blocked-games list, and device details filled at Awake. IsBlock_Game checks a name against that
 * list. iTwin_Open and iTwin_Close animate a panel's scale to 1 or to 0 with iTween.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GS : MonoBehaviour
{
    public static GS Inst;

    public UserData _userData = new UserData();
    public bool Rejoin;
    public bool is_x_band;
    public JSONObject Block_Game_List;
    public string LastScene_name = "Login";
    public bool Previes_Bet;

    [Header("Settings")]
    public bool Print_V = Environment.GetEnvironmentVariable("CASINO_PRINT") != "0";
    public bool Last_10Sec_Bet = Environment.GetEnvironmentVariable("CASINO_LAST_10SEC_BET") == "1";

    public string DEVICE_Type;
    public string DEVICE_Id;
    public string OS_Info;

    public string GetCurrentScene
    {
        get { return SceneManager.GetActiveScene().name; }
    }

    void Awake()
    {
        Inst = this;
        DontDestroyOnLoad(gameObject);
        DEVICE_Type = "Desktop";
        DEVICE_Id = Environment.MachineName;
        OS_Info = Environment.OSVersion.ToString();
    }

    public bool IsBlock_Game(string game)
    {
        if (Block_Game_List == null)
            return false;
        for (int i = 0; i < Block_Game_List.Count; i++)
        {
            // Entries are first trimmed of Casino_Config's quote character, so a quoted JSON
            // string matches the bare game name.
            if (Block_Game_List[i].ToString().Trim(Casino_Config.Inst.trim_char_arry) == game)
                return true;
        }
        return false;
    }

    public void iTwin_Open(GameObject panel)
    {
        iTween.ScaleTo(panel, iTween.Hash("x", 1f, "y", 1f, "z", 1f, "time", 0.2f, "easetype", iTween.EaseType.easeOutExpo));
    }

    public void iTwin_Close(GameObject panel, float time)
    {
        iTween.ScaleTo(panel, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", time, "easetype", iTween.EaseType.easeOutExpo));
    }
}
