using UnityEngine;
using UnityEngine.UI;

// A Lucky Sorat bet box: its name is the card it bets on.
public class Sorat_0_To_9_NumberHendler : Bet_Number_Hendler
{
    protected override Text TxtTotalBalance { get { return Sorat_Manager.Inst.TxtTotalBalance; } }
    protected override Text TxtPlayChips { get { return Sorat_Manager.Inst.TxtPlayChips; } }
    protected override int Selected_Bet_Amount { get { return Sorat_Manager.Inst.Selected_Bet_Amount; } }
    protected override bool Play_Plus { get { return Sorat_Manager.Inst.Play_Plus; } set { Sorat_Manager.Inst.Play_Plus = value; } }

    // Stops and hides this card's win animation from the last spin.
    public void Reset_WinAnim()
    {
        GameObject anim = GameObject.Find(name + "WinAnim");
        if (anim != null)
        {
            anim.GetComponent<Animator>().enabled = false;
            anim.transform.localScale = Vector3.zero;
        }
    }
}
