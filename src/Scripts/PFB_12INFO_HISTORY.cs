/*
 * Displays one ticket history row and reports its selection to Lucky12_GameInfo_Manager. SET_DATA
 * fills the texts from a JSON record, maps "result_card" to rank and suit sprites, and turns the
 * numeric status into a label. ON_ROW_Click stores the row's _id and raises SELECTED_HISTORY_ROW
 * with the ticket ID. Each row subscribed in OnEnable compares that ID with its own: a match turns
 * it green and sends its data to SET_DetailsPAGE, and any other row turns white.
 */
using UnityEngine;
using UnityEngine.UI;

public class PFB_12INFO_HISTORY : MonoBehaviour 
{
	public static PFB_12INFO_HISTORY Inst;

	[SerializeField]
	Text	TxtTick_ID;

	[SerializeField]
	Text 	TxtGame_ID;

	[SerializeField]
	Text 	Txt_Played;

	[SerializeField]
	Text 	Txt_Won;

	[SerializeField]
	Text 	Txt_End;

	[SerializeField]
	Text 	Txt_Status;

	[SerializeField]
	Text 	Txt_Drow_TIme;
	[SerializeField]
	Text 	Txt_Ticket_Time;

	public string _id;
	string c_name = "";
	string c_type = "";
	[SerializeField]
	Image IMG_CARD_NAME;
	[SerializeField]
	Image IMG_CARD_TYPE;
	/// <summary>
	/// Kept from SET_DATA so that IM_SELECTED can forward the whole record.
	/// </summary>
	JSONObject DATA;
	void Start () 
	{
		Inst = this;
	}

	public void ON_ROW_Click()
	{
		Lucky12_GameInfo_Manager.Inst.SelectedRow_DATA_ID = _id;
		Lucky12_EventSetup.SELECTED_HISTORY_ROW (TxtTick_ID.text);
	}
		
	void OnEnable()
	{
		Lucky12_EventSetup.Game_History_Row_Selected += IM_SELECTED;
	}

	public void OnDisable()
	{
		Lucky12_EventSetup.Game_History_Row_Selected -= IM_SELECTED;
	}

	void IM_SELECTED(string TickID)
	{
		// Rows are matched by their displayed ticket ID text, so rows sharing one ID would all
		// turn green.
		if (TickID.Equals (TxtTick_ID.text)) {
			GetComponent<Image> ().color = Color.green;
			Lucky12_GameInfo_Manager.Inst.SET_DetailsPAGE (TxtTick_ID.text, TxtGame_ID.text, Txt_Played.text, IMG_CARD_NAME.sprite,
				IMG_CARD_TYPE.sprite,
				Txt_Won.text, DATA);
		} else {
			GetComponent<Image> ().color = Color.white;
		}
	}

	void IM_NOT_SELECTED(string TxtName_data)
	{
		GetComponent<Image> ().color = Color.white;
	}

	public void SET_DATA(JSONObject data)
	{
		DATA = data;
		string my_card = data.GetField ("result_card").ToString ().Trim (Casino_Config.Inst.trim_char_arry);
		// A card text such as "c-12" gives rank "Q" and suit "C", while an empty text clears both
		// names.
		if (my_card != "") 
		{
			string[] card_arry = my_card.Split ('-');
			string card_type = card_arry [0];
			int card_number = int.Parse (card_arry [1]);
			if (card_number.Equals (11)) {
				c_name = "J";
			} else if (card_number.Equals (12)) {
				c_name = "Q";
			} else if (card_number.Equals (13)) {
				c_name = "K";
			} else if (card_number.Equals (14)) {
				c_name = "A";
			}

			if (card_type.Equals ("c")) {
				c_type = "C";
			} else if (card_type.Equals ("f")) {
				c_type = "F";
			} else if (card_type.Equals ("k")) {
				c_type = "B";
			}else if (card_type.Equals ("l")) {
				c_type = "L";
			}
		}
		else
		{
			c_name = "";
			c_type = "";
		}
		TxtTick_ID.text = data.GetField ("ticket_id").ToString ().Trim (Casino_Config.Inst.trim_char_arry);
		TxtGame_ID.text = data.GetField ("game_id").ToString ().Trim (Casino_Config.Inst.trim_char_arry);
		Txt_Played.text = data.GetField ("total_bet_amount").ToString ().Trim (Casino_Config.Inst.trim_char_arry);
		Txt_Won.text = data.GetField ("total_win_amount").ToString ().Trim (Casino_Config.Inst.trim_char_arry);
		// Shows played minus won: 500 played and 120 won give 380, so both texts must parse as
		// numbers.
		Txt_End.text = (double.Parse (Txt_Played.text) - double.Parse(Txt_Won.text)).ToString();
		int status = int.Parse (data.GetField ("status").ToString ().Trim (Casino_Config.Inst.trim_char_arry));
		Txt_Drow_TIme.text = data.GetField ("draw_date").ToString ().Trim (Casino_Config.Inst.trim_char_arry);
		Txt_Ticket_Time.text = data.GetField ("create_date").ToString ().Trim (Casino_Config.Inst.trim_char_arry);
		_id = data.GetField ("_id").ToString ().Trim (Casino_Config.Inst.trim_char_arry);
		// A status outside 0 to 4 leaves the previous label in place.
		switch (status) {

		case 0:
			Txt_Status.text = "";
			break;

		case 1:
			Txt_Status.text = "Canceled";
			break;

		case 2:
			Txt_Status.text = "Not claim";
			break;

		case 3:
			Txt_Status.text = "Claim";
			break;

		case 4:
			Txt_Status.text = "Loss";
			break;
		}

		IMG_CARD_NAME.sprite = Resources.Load<Sprite> ("Cards/card"+c_name);
		IMG_CARD_TYPE.sprite  = Resources.Load<Sprite> ("Cards/icon"+c_type);
	}
}
