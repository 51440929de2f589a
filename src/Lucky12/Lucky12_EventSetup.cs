/*
 * Static string events for history-row, report-row and chip selection. Each raise helper skips the
 * call when nothing is subscribed, and the two clear methods drop every subscriber at once.
 */
using System;
 

using UnityEngine;

public class Lucky12_EventSetup : MonoBehaviour
{

	public static Lucky12_EventSetup Inst;


	void Start()
	{
		Inst=this;
	}

	public static event Action<string> Game_History_Row_Selected;
	public static event Action<string> Game_Report_Row_Selected;

	public static event Action<string> BetSelect_12Card;

	public static void SELECTED_HISTORY_ROW(string nameselected){
		if(Game_History_Row_Selected!=null)
		{
			Game_History_Row_Selected(nameselected);
		}
	}

	public static void SELECTED_REPORT_ROW(string nameselected){
		if(Game_Report_Row_Selected!=null)
		{
			Game_Report_Row_Selected(nameselected);
		}
	}

	public static void SelectedBET_12Card(string nameselected){
		if(BetSelect_12Card!=null)
		{
			BetSelect_12Card(nameselected);
		}
	}


	/// <summary>
	/// Called before row objects are destroyed, so a later row event reaches no handler registered
	/// before the clear.
	/// </summary>
	public void EVENT_SYSTEM_CLEAR(){
		Game_History_Row_Selected = null;
		Game_Report_Row_Selected = null;
	}
	public void BET_SYSTEM_CLEAR(){
		BetSelect_12Card = null;
	}

}
