/*
 * Acts as a static event hub with three string events: history row, report row and bet chip. Each
 * is raised by a static method that does nothing when no handler is subscribed. Because the events
 * are static, handlers stay attached across objects until removed or until a clear method nulls
 * them.
 */
using System;
using UnityEngine;

public class UB_EvenetSystem : MonoBehaviour
{
    public static UB_EvenetSystem Inst;

    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }

    //select game history row
    public static event Action<string> Game_History_Row_Selected;
    public static void SELECTED_HISTORY_ROW(string nameselected)
    {
        if (Game_History_Row_Selected != null)
        {
            Game_History_Row_Selected(nameselected);
        }
    }


    //select game REPORT row
    public static event Action<string> Game_Report_Row_Selected;
    public static void SELECTED_REPORT_ROW(string nameselected)
    {
        if (Game_Report_Row_Selected != null)
        {
            Game_Report_Row_Selected(nameselected);
        }
    }

    //select bet card
    public static event Action<string> BetSelect_Card;
    public static void SelectedBET_Card(string nameselected)
    {
        if (BetSelect_Card != null)
        {
            BetSelect_Card(nameselected);
        }
    }

    /// <summary>
    /// Assigning null drops every row-selection subscriber at once, including those of objects
    /// still alive, which must subscribe again to hear later events.
    /// </summary>
    public void EVENT_SYSTEM_CLEAR()
    {
        Game_History_Row_Selected = null;
        Game_Report_Row_Selected = null;
    }

    public void BET_SYSTEM_CLEAR()
    {
        BetSelect_Card = null;
    }
}
