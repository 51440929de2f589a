using UnityEngine.UI;

// A bet box of the wheel games' boards: its name is the number it bets on.
public class Wheel_Number_Hendler : Bet_Number_Hendler
{
    protected override Text TxtTotalBalance { get { return Wheel_Manager.Current.TxtTotalBalance; } }
    protected override Text TxtPlayChips { get { return Wheel_Manager.Current.TxtPlayChips; } }
    protected override int Selected_Bet_Amount { get { return Wheel_Manager.Current.Selected_Bet_Amount; } }
    protected override bool Play_Plus { get { return Wheel_Manager.Current.Play_Plus; } set { Wheel_Manager.Current.Play_Plus = value; } }
}
