using UnityEngine;
using UnityEngine.UI;

// The bet box of the boards whose boxes are their own bets (Lucky Sorat, Andar Bahar), after AKQJ_Number_Henlder:
// a left click adds the chosen chip, a right click takes one off; the game's manager holds the balance and play texts.
public abstract class Bet_Number_Hendler : MonoBehaviour
{
    public GameObject BetBox;
    public Text Txt_MyBet;
    public string My_Last_BetValue;

    protected abstract Text TxtTotalBalance { get; }
    protected abstract Text TxtPlayChips { get; }
    protected abstract int Selected_Bet_Amount { get; }
    protected abstract bool Play_Plus { get; set; }

    void Start()
    {
        My_Last_BetValue = "";
        BetBox = transform.Find("BetBox").gameObject;
        Txt_MyBet = BetBox.transform.GetChild(0).GetComponent<Text>();
        Txt_MyBet.text = "";
    }

    void Add_To_Play(float amount)
    {
        if (!Play_Plus)
        {
            TxtPlayChips.text = "0";
            Play_Plus = true;
        }
        TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + amount).ToString();
        TxtTotalBalance.text = (float.Parse(TxtTotalBalance.text) - amount).ToString();
    }

    public void ON_CLICK_LEFT_MOUSE_BUTTON()
    {
        if (float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount)
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = ((Txt_MyBet.text == "" ? 0 : int.Parse(Txt_MyBet.text)) + Selected_Bet_Amount).ToString();
            Add_To_Play(Selected_Bet_Amount);
        }
    }

    public void On_Click_Right_Mouse()
    {
        if (Txt_MyBet.text != "" && int.Parse(Txt_MyBet.text) > Selected_Bet_Amount)
        {
            Txt_MyBet.text = (int.Parse(Txt_MyBet.text) - Selected_Bet_Amount).ToString();
            Add_To_Play(-Selected_Bet_Amount);
        }
        else
        {
            IM_Reset();
        }
    }

    public void IM_DOUBLE()
    {
        if (Txt_MyBet.text != "" && float.Parse(TxtTotalBalance.text) >= int.Parse(Txt_MyBet.text) && int.Parse(Txt_MyBet.text) * 2 <= 5000)
        {
            int current = int.Parse(Txt_MyBet.text);
            Txt_MyBet.text = (current * 2).ToString();
            Add_To_Play(current);
        }
    }

    // Takes this box's stake off the board and gives it back to the balance.
    public void IM_Reset()
    {
        if (Txt_MyBet.text != "")
        {
            Add_To_Play(-int.Parse(Txt_MyBet.text));
        }
        BetBox.transform.localScale = Vector3.zero;
        Txt_MyBet.text = "";
    }

    // Takes this box's chips off the board; the stake stays with the balance (the server holds a sent bet, and Clear
    // sets the balance from the wallet), and the callers set the play total.
    public void IM_CLEAR()
    {
        BetBox.transform.localScale = Vector3.zero;
        Txt_MyBet.text = "";
        Play_Plus = true;
    }

    public void REPET_LAST_BET()
    {
        if (My_Last_BetValue != string.Empty && float.Parse(TxtTotalBalance.text) >= float.Parse(My_Last_BetValue))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = My_Last_BetValue;
            Add_To_Play(float.Parse(My_Last_BetValue));
        }
    }

    // Shows a bet already placed (a rejoin) without charging it again.
    public void REPET_LAST_BET_Start()
    {
        if (My_Last_BetValue != string.Empty)
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = My_Last_BetValue;
            TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
        }
    }
}
