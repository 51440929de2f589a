/*
 * Makes each bet-amount chip one of a radio group. A click raises BetSelect_Card with the chip's
 * name, and every enabled chip compares that name with its own. The matching chip sets
 * UB_Manager's Selected_Bet_Amount and moves the selection ring onto itself, while the others
 * clear Selected. The chip with value 10 selects itself in Start. Hover grows a chip to 1.2, and
 * leaving shrinks it back only if it is not selected.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UB_Bet_Selection : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public static UB_Bet_Selection Inst;
    public string MyBetSelected;

    public bool Selected;
    [SerializeField] private int MyValue;
    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
        this.GetComponent<Button>().onClick.AddListener(() => ON_Box_Click());
        // The name is captured once in Start, so chip names must differ for the match in
        // IM_SELECTED to pick one chip.
        MyBetSelected = name;

        if (MyValue.Equals(10))
        {
            Selected = true;
            UB_Manager.Inst.Selected_Bet_Amount = MyValue;
            UB_Manager.Inst.BetSelection_Ring.transform.localPosition = this.transform.localPosition;
        }
    }


    public void ON_Box_Click()
    {
        UB_EvenetSystem.SelectedBET_Card(MyBetSelected);
    }
    /// <summary>
    /// The subscription follows the enable state, so disabled chips ignore selections.
    /// </summary>
    void OnEnable()
    {
        UB_EvenetSystem.BetSelect_Card += IM_SELECTED;
    }
    void OnDisable()
    {
        UB_EvenetSystem.BetSelect_Card -= IM_SELECTED;
    }


    public void IM_SELECTED(string name)
    {
        if (name.Equals(MyBetSelected))
        {
            Selected = true;
            UB_Manager.Inst.Selected_Bet_Amount = MyValue;
            UB_Manager.Inst.BetSelection_Ring.transform.localPosition = this.transform.localPosition;
        }
        else
        {
            Selected = false;
        }
    }

    public void IM_NOT_SELECTED(string action)
    {
        Selected = false;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "z", 1, "time", 0.2f, "easetype", iTween.EaseType.easeOutExpo));
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (!Selected)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 1f, "easetype", iTween.EaseType.easeOutExpo));
        }
    }
}
