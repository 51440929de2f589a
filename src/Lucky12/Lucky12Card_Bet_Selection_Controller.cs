/*
 * Makes the chip buttons a single-choice group. A click broadcasts the button's object name
 * through Lucky12_EventSetup.BetSelect_12Card. The button whose name matches stores its MyValue as
 * Lucky12_Manager's selected bet amount and stays enlarged, and every other subscribed button
 * shrinks back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Lucky12Card_Bet_Selection_Controller : MonoBehaviour,IPointerEnterHandler,IPointerExitHandler
{

	public static Lucky12Card_Bet_Selection_Controller Inst;

	public string MyBetSelected;
	public bool Selected;

	[SerializeField] private int MyValue;


	// Use this for initialization
	void Start ()
	{
		// Each instance overwrites Inst, so it refers to whichever button started last.
		Inst = this;

		this.gameObject.GetComponent<Button>().onClick.AddListener(ON_Box_Click);

		MyBetSelected = this.gameObject.name;
		// The object named "5" is the default choice at startup.
		if(MyBetSelected.Equals("5")){
			Selected = true;
			Lucky12_Manager.Inst.Selected_Bet_Amount = MyValue;
			transform.localScale = new Vector3(1.2f,1.2f,1f);
		}

	}

	public void ON_Box_Click(){
		Lucky12_EventSetup.SelectedBET_12Card(MyBetSelected);
	}

	void OnEnable()
	{
		// Subscribed only while enabled, so a disabled button neither hears nor changes the
		// selection.
		Lucky12_EventSetup.BetSelect_12Card += IM_SELECTED;
	}

	void OnDisable()
	{
		Lucky12_EventSetup.BetSelect_12Card -= IM_SELECTED;
	}

	public void IM_SELECTED(string name){
		

		if(name.Equals(MyBetSelected)){
			Lucky12_SoundManager.Inst.PlaySFX(0);
			Selected = true;
			Lucky12_Manager.Inst.Selected_Bet_Amount = MyValue;
			transform.localScale = new Vector3(1.2f,1.2f,1f);
			return;

		}
		Selected = false;
		transform.localScale = new Vector3(1f,1f,1f);

	}

	public void IM_NOT_SELECTED(string action){
		Selected = false;
			transform.localScale = new Vector3(1f,1f,1f);

	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "z", 1, "time", 0.2f, "easetype", iTween.EaseType.easeOutExpo));
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		// A selected button keeps its hover size when the pointer leaves.
		if (!Selected)
		{
			iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 1f, "easetype", iTween.EaseType.easeOutExpo));
		}
	}

}
