/*
 * Fills each win-history slot from the last_win_cards entry with the same index, setting its card,
 * icon, time and X badge.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Lucky12_CardHistoryManager : MonoBehaviour
{

	public static Lucky12_CardHistoryManager Inst;

	private string DataCard;


	private string HistCardName;
	private string HistCardType;
	public List<GameObject> CardWIn_History_List;

	// Use this for initialization
	void Start ()
	{
		Inst = this;
	}

	public void SET_HISTO(JSONObject data){

		// Entries are read from last to first. Each "name|x|time" string is split on '|', and its
		// name is split on '-' into a type letter and a number; the list must have at least as
		// many slots as there are entries.
		for(int i=data.GetField("last_win_cards").Count;i>0;i--){
			
			DataCard = data.GetField("last_win_cards")[i-1].ToString().Trim(Casino_Config.Inst.trim_char_arry);
			string[] card_history = DataCard.Split(new char[] { '|' });


			string s_name = card_history[0];
			string X_val = card_history[1];
			string time = card_history[2];


			string[] cardVal = s_name.Split(new char[] { '-' });

			string cardType = cardVal[0];
			int cardNumber = int.Parse(cardVal[1]);
			
			// Letters c, f, k and l load icons C, F, B and L, and numbers 11 to 14 load cards J,
			// Q, K and A, so "k-12" gives cardQ and iconB. Any other letter or number keeps the
			// value left by the previous entry.
			if(cardType.Equals("c")){
				HistCardType="C";
			}
			else if(cardType.Equals("f")){
				HistCardType="F";
			}
			else if(cardType.Equals("k")){
				HistCardType="B";
			}
			else if(cardType.Equals("l")){
				HistCardType="L";
			}
		
			if(cardNumber.Equals(11)){
				HistCardName = "J";
			}
			else if(cardNumber.Equals(12)){
				HistCardName = "Q";
			}
			else if(cardNumber.Equals(13)){
				HistCardName = "K";
			}
			else if(cardNumber.Equals(14)){
				HistCardName = "A";
			}
		
			CardWIn_History_List[i-1].transform.GetChild(0).
				GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/card"+HistCardName);
			CardWIn_History_List[i-1].transform.GetChild(1).
				GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/icon"+HistCardType);

			CardWIn_History_List[i-1].GetComponent<Lucky12_HistoryCards>().Txt_Dr_Time.text = time;
			
		// The entry's X sprite is shown only when GS.Inst.is_x_band is set; otherwise the badge is
		// hidden.
		if(GS.Inst.is_x_band){
			CardWIn_History_List[i-1].GetComponent<Lucky12_HistoryCards>().OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/"+X_val));
		}
		else{
			CardWIn_History_List[i-1].GetComponent<Lucky12_HistoryCards>().HIDE_X_IMAGE();
		}
			
		}

		


	}

}
