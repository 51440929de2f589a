using UnityEngine.UI;

// An Andar Bahar bet box: its name is the bet it stands for; Type "U" (Andar) and "B" (Bahar) exclude each other.
public class UB_Number_Hendler : Bet_Number_Hendler
{
    public string Type;

    protected override Text TxtTotalBalance { get { return UB_Manager.Inst.TxtTotalBalance; } }
    protected override Text TxtPlayChips { get { return UB_Manager.Inst.TxtPlayChips; } }
    protected override int Selected_Bet_Amount { get { return UB_Manager.Inst.Selected_Bet_Amount; } }
    protected override bool Play_Plus { get { return UB_Manager.Inst.Play_Plus; } set { UB_Manager.Inst.Play_Plus = value; } }
}
