/*
 * Fills the history card row from the "last_win_cards" array of a JSON message. Each entry is
 * split on '|' into card, multiplier and time, and the card part is split on '-' into a suit
 * letter and a number. These pick the sprites "Cards/card"+rank, "Cards/icon"+suit and, while
 * GS.Inst.is_x_band is set, "XValues/"+multiplier.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Lucky16_CardHistoryManager : MonoBehaviour 
{

	public static Lucky16_CardHistoryManager Inst;

	public List<GameObject> CardWIn_History_List;
	private string DataCard;
	private string HistCardName;
	private string HistCardType;

	void Start () 
	{
		Inst = this;
	}

	public void SET_HISTO(JSONObject data)
	{
		// Walks the entries from last to first and writes entry i-1 into slot i-1, so
		// CardWIn_History_List needs at least as many slots as there are entries.
		for(int i=data.GetField("last_win_cards").Count; i > 0; i--)
		{
			DataCard = data.GetField ("last_win_cards") [i-1].ToString().Trim (Casino_Config.Inst.trim_char_arry);
			string[] Card_history = DataCard.Split('|');
			string CardData = Card_history[0];
			string CardX = Card_history[1];
			string time = Card_history[2];
			string[] myCardData = CardData.Split('-');
			string CardType = myCardData[0];
			int CardNumber = int.Parse(myCardData[1]);

			// Suit letter "k" maps to "B". An unlisted letter or rank keeps the value from the
			// previous entry, because both names are fields.
			if(CardType.Equals("c"))
			{
				HistCardType = "C";
			}
			else if(CardType.Equals("f"))
			{
				HistCardType = "F";
			}
			else if(CardType.Equals("k"))
			{
				HistCardType = "B";
			}
			else if(CardType.Equals("l"))
			{
				HistCardType = "L";
			}
			if (CardNumber.Equals(11))
			{
				HistCardName = "J";
			}
			else if(CardNumber.Equals(12))
			{
				HistCardName = "Q";
			}
			else if(CardNumber.Equals(13))
			{
				HistCardName = "K";
			}
			else if(CardNumber.Equals(14))
			{
				HistCardName = "A";
			}
			CardWIn_History_List [i-1].transform.GetChild (0).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Cards/card"+HistCardName);
			CardWIn_History_List [i-1].transform.GetChild (1).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Cards/icon"+HistCardType);
			CardWIn_History_List [i-1].GetComponent<Lucky16_HistoryCards> ().TxtTime.text = time;
			if(GS.Inst.is_x_band)
			{
				CardWIn_History_List [i-1].GetComponent<Lucky16_HistoryCards> ().OPEN_X_IMAGE (Resources.Load<Sprite> ("XValues/"+CardX));
			}
			else
			{
				CardWIn_History_List [i-1].GetComponent<Lucky16_HistoryCards> ().HIDE_X_IMAGE (); 
			}
		}
	}
}
