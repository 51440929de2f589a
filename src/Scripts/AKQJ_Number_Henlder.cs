/*
 * Tracks the stake on one betting box, or forwards clicks from a Column or Row box to its child
 * boxes. It keeps three UI texts in step: the box's own stake, Lucky16_Manager's TxtPlayChips
 * total and TxtTotalBalance. A left click adds Selected_Bet_Amount and a right click takes it
 * back. IM_DOUBLE doubles the stake, and the repeat, clear and reset methods restore or drop it. A
 * BetBox scale of one shows the box and zero hides it, and the left-click path reads that scale to
 * tell a first bet from a raise.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AKQJ_Number_Henlder : MonoBehaviour {

	public static AKQJ_Number_Henlder Inst;

	public GameObject BetBox;
	public List<AKQJ_Number_Henlder> All_Click_ChildBox;
	public string BoxType;
	public Text Txt_MyBet;
	/// <summary>
	/// Read by both repeat methods, which skip the box while it is empty; this class itself only
	/// clears it, in Start.
	/// </summary>
	public string My_Last_BetValue;

	// Use this for initialization
	void Start () 
	{
		Inst = this;
		My_Last_BetValue = "";
		BetBox = transform.Find ("BetBox").gameObject;
		Txt_MyBet = BetBox.transform.GetChild (0).GetComponent<Text> ();
		Txt_MyBet.text = "";

	}

	public void ON_CLICK_LEFT_MOUSE_BUTTON()
	{
		// Column and Row boxes only fan the click out, because every branch below that changes a
		// stake excludes those two types.
		if(BoxType.Equals("Column") || BoxType.Equals("Row"))
		{
			for(int i = 0; i < All_Click_ChildBox.Count; i++)
			{
				All_Click_ChildBox[i].ON_CLICK_LEFT_MOUSE_BUTTON();
			}
		}

		// A zero x scale marks an empty box, so this is a first bet; the balance must be above
		// zero and cover the selected amount. E.g. balance 100 and amount 5: the box shows 5 and
		// the balance becomes 95.
		if(BetBox.transform.localScale.x == 0 && float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) > 0 && float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) >= Lucky16_Manager.Inst.Selected_Bet_Amount)
		{
			if(BoxType != "Column" && BoxType != "Row")
			{
				BetBox.transform.localScale = Vector3.one;
				Txt_MyBet.text = Lucky16_Manager.Inst.Selected_Bet_Amount.ToString();
				// While Play_Plus is false, TxtPlayChips is set to "0" before the stake is added,
				// and the flag is raised so that later stakes accumulate.
				if (!Lucky16_Manager.Inst.Play_Plus) 
				{
					Lucky16_Manager.Inst.TxtPlayChips.text = "0";
					Lucky16_Manager.Inst.Play_Plus = true;
				}
				Lucky16_Manager.Inst.TxtPlayChips.text = (int.Parse (Lucky16_Manager.Inst.TxtPlayChips.text) + Lucky16_Manager.Inst.Selected_Bet_Amount).ToString ();
				Lucky16_Manager.Inst.TxtTotalBalance.text = (float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) - Lucky16_Manager.Inst.Selected_Bet_Amount).ToString ();
			}
		}
		else if(BoxType != "Column" && BoxType != "Row" && float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) > 0 && float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) >= Lucky16_Manager.Inst.Selected_Bet_Amount)
		{
			// The box is already showing, so the stake grows by the selected amount: 10 plus 5
			// gives 15, under the same balance check as a first bet.
			Txt_MyBet.text = (int.Parse (Txt_MyBet.text.ToString ()) + Lucky16_Manager.Inst.Selected_Bet_Amount).ToString ();
			if (!Lucky16_Manager.Inst.Play_Plus) 
			{
				Lucky16_Manager.Inst.TxtPlayChips.text = "0";
				Lucky16_Manager.Inst.Play_Plus = true;
			}
			Lucky16_Manager.Inst.TxtPlayChips.text = (int.Parse (Lucky16_Manager.Inst.TxtPlayChips.text) + Lucky16_Manager.Inst.Selected_Bet_Amount).ToString ();
			Lucky16_Manager.Inst.TxtTotalBalance.text = (float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) - Lucky16_Manager.Inst.Selected_Bet_Amount).ToString ();
		}
	}

	/// <summary>
	/// Restores My_Last_BetValue and adds it to TxtPlayChips. Unlike REPET_LAST_BET, it only
	/// compares TxtTotalBalance and does not subtract from it.
	/// </summary>
	public void REPET_LAST_BET_Start()
	{
		if(BoxType != "Column" && BoxType != "Row" && My_Last_BetValue != string.Empty && float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
		{
			BetBox.transform.localScale = Vector3.one;
			Txt_MyBet.text = "";
			Txt_MyBet.text = My_Last_BetValue;
			Lucky16_Manager.Inst.TxtPlayChips.text = (int.Parse (Lucky16_Manager.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString ();
		}
	}

	public void ON_CLICK_RIGHT_MOUSE_BUTTON()
	{
		if(BoxType.Equals("Column") || BoxType.Equals("Row"))
		{
			for(int i = 0; i < All_Click_ChildBox.Count; i++)
			{
				All_Click_ChildBox[i].ON_CLICK_RIGHT_MOUSE_BUTTON();
			}
		}

		// A stake above one selected amount drops by that amount, and the amount is refunded:
		// stake 15 and amount 5 give stake 10 and balance +5.
		if(Txt_MyBet.text != "" && int.Parse(Txt_MyBet.text) > Lucky16_Manager.Inst.Selected_Bet_Amount)
		{
			if(BoxType != "Column" && BoxType != "Row")
			{
				Txt_MyBet.text = (int.Parse(Txt_MyBet.text) - Lucky16_Manager.Inst.Selected_Bet_Amount).ToString();
				if (!Lucky16_Manager.Inst.Play_Plus) 
				{
					Lucky16_Manager.Inst.TxtPlayChips.text = "0";
					Lucky16_Manager.Inst.Play_Plus = true;
				}
				Lucky16_Manager.Inst.TxtPlayChips.text = (int.Parse (Lucky16_Manager.Inst.TxtPlayChips.text) - Lucky16_Manager.Inst.Selected_Bet_Amount).ToString ();
				Lucky16_Manager.Inst.TxtTotalBalance.text = (float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) + Lucky16_Manager.Inst.Selected_Bet_Amount).ToString ();
			}
		}
		else
		{
			// Otherwise the stake is at most one amount, so the box is hidden and its whole stake
			// leaves TxtPlayChips and returns to the balance. E.g. stake 5 and amount 10: balance
			// +5.
			if(BoxType != "Column" && BoxType != "Row" && Txt_MyBet.text != "")
			{
				BetBox.transform.localScale = Vector3.zero;
				Lucky16_Manager.Inst.TxtPlayChips.text = (int.Parse (Lucky16_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text)).ToString ();
				Lucky16_Manager.Inst.TxtTotalBalance.text = (float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text)).ToString ();
			}
			Txt_MyBet.text = "";
			Lucky16_Manager.Inst.Play_Plus = true;
		}
	}

	/// <summary>
	/// Doubles the stake when the balance covers the current stake and the doubled value is at most
	/// 5000. Stake 300 gives balance −300, play chips +300 and a stake of 600; an empty box is left
	/// alone.
	/// </summary>
	public void IM_DOUBLE()
	{
		int CurrentBetvalue = 0;
		if(Txt_MyBet.text != "")
		{
			CurrentBetvalue = int.Parse(Txt_MyBet.text);
		}
		if(Txt_MyBet.text != "" && float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) >= CurrentBetvalue && int.Parse(Txt_MyBet.text) + int.Parse(Txt_MyBet.text) <= 5000)
		{
			Debug.Log("C1 :"+ CurrentBetvalue);
			Debug.Log("C2 :"+ CurrentBetvalue);
			int SumValue = CurrentBetvalue + CurrentBetvalue;
			Debug.Log("SUM :"+ SumValue);
			Txt_MyBet.text = SumValue.ToString();
			Lucky16_Manager.Inst.TxtTotalBalance.text = (float.Parse (Lucky16_Manager.Inst.TxtTotalBalance.text) - CurrentBetvalue).ToString ();
			Lucky16_Manager.Inst.TxtPlayChips.text = (int.Parse (Lucky16_Manager.Inst.TxtPlayChips.text) + CurrentBetvalue).ToString ();
		}
	}

	/// <summary>
	/// Hides and empties the box without touching either total; IM_CLEAR returns the stake to the
	/// balance first.
	/// </summary>
	public void IM_RESET()
	{
		BetBox.transform.localScale = Vector3.zero;
		Txt_MyBet.text = "";
		Lucky16_Manager.Inst.Play_Plus = true;
	}

	public void IM_CLEAR()
	{
		if (Txt_MyBet.text != "") 
		{
			Lucky16_Manager.Inst.TxtTotalBalance.text = (float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) + float.Parse(Txt_MyBet.text)).ToString ();
		}
		BetBox.transform.localScale = Vector3.zero;
		Txt_MyBet.text = "";
		Lucky16_Manager.Inst.Play_Plus = true;
	}
        
	/// <summary>
	/// Sets the stake to My_Last_BetValue, adds it to TxtPlayChips and subtracts it from
	/// TxtTotalBalance, provided the balance covers it.
	/// </summary>
	public void REPET_LAST_BET()
	{
		if(BoxType != "Column" && BoxType != "Row" && My_Last_BetValue != string.Empty && float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) >= float.Parse(My_Last_BetValue))
		{
			BetBox.transform.localScale = Vector3.one;
			Txt_MyBet.text = "";
			Txt_MyBet.text = My_Last_BetValue;
			Lucky16_Manager.Inst.TxtPlayChips.text = (int.Parse (Lucky16_Manager.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString ();
			Lucky16_Manager.Inst.TxtTotalBalance.text = (float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) - float.Parse(My_Last_BetValue)).ToString ();
		}
	}
}
