/*
 * Fills one result-history row from a server record. It decodes result_card into card and type
 * letters, loads the matching sprites, shows draw_date and stores _id.
 */
using UnityEngine;

public class Lucky12_Result_History : MonoBehaviour
{
    public static Lucky12_Result_History Inst;
	[SerializeField] private UnityEngine.UI.Text Txt_Drow_TIme;
	public string _id;

	[SerializeField] private UnityEngine.UI.Image IMG_CARD_NAME;
	[SerializeField] private UnityEngine.UI.Image IMG_CARD_TYPE;
	JSONObject DATA;
	void Start()
	{
		// Assigned in Start, not Awake; with several rows it points to the last one started.
		Inst = this;
	}

	/// <summary>
	/// Kept as fields, so an unmatched code part keeps the previous call's letter.
	/// </summary>
	string c_name = "";
	string c_type = "";

	public void SET_DATA(JSONObject data)
	{
		DATA = data;
		string CARD_VAL = data.GetField("result_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
		if (CARD_VAL != "")
		{
			string[] WIN_VAL = CARD_VAL.Split('-');
			string cardType = WIN_VAL[0];
			// The same mapping as the manager, plus 14 as "A": "c-14" gives "A" and "C".
			int cardNumber = int.Parse(WIN_VAL[1]);
			if (cardNumber.Equals(11))
			{
				c_name = "J";
			}
			else if (cardNumber.Equals(12))
			{
				c_name = "Q";
			}
			else if (cardNumber.Equals(13))
			{
				c_name = "K";
			}
			else if (cardNumber.Equals(14))
			{
				c_name = "A";
			}

			if (cardType.Equals("c"))
			{
				c_type = "C";
			}
			else if (cardType.Equals("f"))
			{
				c_type = "F";
			}
			else if (cardType.Equals("k"))
			{
				c_type = "B";
			}
			else if (cardType.Equals("l"))
			{
				c_type = "L";
			}
		}
		else
		{
			c_name = "";
			c_type = "";
		}


		int.Parse(data.GetField("status").ToString().Trim(Casino_Config.Inst.trim_char_arry));

		Txt_Drow_TIme.text = data.GetField("draw_date").ToString().Trim(Casino_Config.Inst.trim_char_arry);
		_id = data.GetField("_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);

		IMG_CARD_NAME.sprite = Resources.Load<Sprite>("Cards/card" + c_name);
		IMG_CARD_TYPE.sprite = Resources.Load<Sprite>("Cards/icon" + c_type);
	}

}
