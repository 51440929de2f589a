/*
 * Controls one win-history slot. Child 2 is the X badge, shown or hidden by its scale, and its
 * first child holds the X sprite; child 3 holds the draw-time text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lucky12_HistoryCards : MonoBehaviour
{
	public static Lucky12_HistoryCards Inst;

	public string MyCardName;
	[SerializeField] private Image MyXImage;
	public Text Txt_Dr_Time;
	// Use this for initialization
	void Start ()
	{
		Inst = this;
		MyXImage = this.transform.GetChild(2).GetChild(0).GetComponent<Image>();
		Txt_Dr_Time = this.transform.GetChild(3).GetComponent<Text>();
	}

	public void OPEN_X_IMAGE(Sprite sprite_IMG){
		this.transform.GetChild(2).localScale = Vector3.one;
		MyXImage.sprite= sprite_IMG;
	}

	public void HIDE_X_IMAGE(){
		this.transform.GetChild(2).localScale = Vector3.zero;
	}
}
