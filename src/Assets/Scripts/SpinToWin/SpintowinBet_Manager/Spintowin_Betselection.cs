/*
 * One bet-amount button. A click broadcasts its object name through SelectedBET_Card, and every
 * enabled button receives it in IM_SELECTED. The matching button marks itself selected, writes
 * MyValue to Spintowin_Manager.Inst.Selected_Bet_Amount and grows to 1.2, while the others return
 * to 1. Hovering grows a button with iTween, and leaving shrinks it only if it is not selected.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Spintowin_Betselection : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public static Spintowin_Betselection Inst;

    public string MyBetSelected;
    public bool Selected;

    [SerializeField]
    int MyValue;

    void Start()
    {
        Inst = this;
        GetComponent<Button>().onClick.AddListener(ON_Box_Click);

        MyBetSelected = name;

        // The button named 5 starts selected and sets the default bet amount without playing a
        // sound.
        if (MyBetSelected.Equals("5"))
        {
            Selected = true;
            Spintowin_Manager.Inst.Selected_Bet_Amount = MyValue;
            transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        }

    }

    public void ON_Box_Click()
    {
        Spintowin_EventSystem.SelectedBET_Card(MyBetSelected);
    }

    /// <summary>
    /// Subscribing here and unsubscribing in OnDisable keeps hidden buttons from reacting;
    /// BET_SYSTEM_CLEAR also removes this handler until the next enable.
    /// </summary>
    void OnEnable()
    {
        Spintowin_EventSystem.BetSelect_Card += IM_SELECTED;
    }
    void OnDisable()
    {
        Spintowin_EventSystem.BetSelect_Card -= IM_SELECTED;
    }
    public void IM_SELECTED(string name)
    {
        if (name.Equals(MyBetSelected))
        {
            Spintowin_SoundManager.Inst.PlaySFX(0);
            Selected = true;
            Spintowin_Manager.Inst.Selected_Bet_Amount = MyValue;
            transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        }
        else
        {
            Selected = false;
            transform.localScale = new Vector3(1f, 1f, 1f);
        }

    }

    public void IM_NOT_SELECTED(string action)
    {
        Selected = false;
        transform.localScale = new Vector3(1f, 1f, 1f);
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "z", 1, "time", .2f, "easetype", iTween.EaseType.easeOutExpo));
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (!Selected)
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 1.0f, "easetype", iTween.EaseType.easeOutExpo));
        }
    }
}
