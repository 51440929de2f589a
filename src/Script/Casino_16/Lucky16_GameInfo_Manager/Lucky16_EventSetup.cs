/*
 * Relays string selections through three static events: history-row, report-row and 16-card bet
 * selection. Each raise method invokes its event only when a handler is subscribed, so raising
 * with no listeners does nothing. The clear methods drop every subscriber by setting events back
 * to null.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Lucky16_EventSetup : MonoBehaviour
{
    public static Lucky16_EventSetup Inst;
    public static event Action<string> Game_History_Row_Selected;
    public static event Action<string> Game_Report_Row_Selected;
    public static event Action<string> BetSelect_16Card;

    private void Start()
    {
        Inst = this;
    }

    public static void SELECTED_HISTORY_ROW(string nameselected)
    {
        if (Game_History_Row_Selected != null)
        {
            Game_History_Row_Selected(nameselected);
        }
    }

    public static void SELECTED_REPORT_ROW(string nameselected)
    {
        if (Game_Report_Row_Selected != null)
        {
            Game_Report_Row_Selected(nameselected);
        }
    }

    public static void SelectedBET_16Card(string nameselected)
    {
        if (BetSelect_16Card != null)
        {
            BetSelect_16Card(nameselected);
        }
    }

    /// <summary>
    /// Leaves BetSelect_16Card alone; only BET_SYSTEM_CLEAR resets it.
    /// </summary>
    public void EVENT_SYSTEM_CLEAR()
    {
        Game_History_Row_Selected = null;
        Game_Report_Row_Selected = null;
    }

    public void BET_SYSTEM_CLEAR()
    {
        BetSelect_16Card = null;
    }
}
