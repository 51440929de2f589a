/*
 * Shows the win popup: OPEN_CONGRATS sets the amount and, one second later, passes the object to
 * GS.Inst.iTwin_Open, while CLOSE_CONGRATS clears the text and calls iTwin_Close.
 */
using UnityEngine;
using UnityEngine.UI;

public class Luky12_Congratulation : MonoBehaviour 
{
	public static	Luky12_Congratulation Inst;

	[SerializeField]
	Text TXT_WON_AMOUNT;

	void Start() 
	{
		Inst = this;
	}

	public void OPEN_CONGRATS(string amount)
	{
		TXT_WON_AMOUNT.text = amount;
		Invoke ("OPEN_CONGO", 1f);
	}

	private void OPEN_CONGO()
	{
		GS.Inst.iTwin_Open (gameObject);
	}

	public void CLOSE_CONGRATS()
	{
		TXT_WON_AMOUNT.text = "";
		GS.Inst.iTwin_Close (gameObject, 0.3f);
	}
}
