using UnityEngine;
using UnityEngine.UI;

// The role shared by the wheel games' managers (Spin to Win, Fun Target and the four roulettes).
public class Wheel_Manager : MonoBehaviour
{
    public Text TxtAdminText, TxtPlayChips, TxtWinChips;
    public bool Take, BetPlaced;
    public string Win_wheel_Number;
    public int Last_Total_PlayAmount;

    public void JOIN_OLD_GAME(JSONObject data)
    {
    }

    public void START_NEW_ROUND(JSONObject data)
    {
    }

    public void START_MAIN_TIMER(JSONObject data)
    {
    }

    public void START_SPIN(JSONObject data)
    {
    }

    public void WINNING_SCREEN(JSONObject data)
    {
    }

    public void CONGO_WINNING(JSONObject data)
    {
    }

    public void Board_TEXT_DATA_SET()
    {
    }

    public void CLOSE_GAME()
    {
    }
}
