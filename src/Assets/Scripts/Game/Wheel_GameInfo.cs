using UnityEngine;

// The role shared by the info panels (history, report, claim) of Andar Bahar and the four roulettes.
public class Wheel_GameInfo : MonoBehaviour
{
    public string SelectedRow_DATA_ID;

    public void CLICK_GAME_HISTORY()
    {
    }

    public void GAME_HISTORY_DATA_SET(JSONObject data)
    {
    }

    public void GAME_REPORT_DATA_SET(JSONObject data)
    {
    }

    public void Destroyee_junk()
    {
    }
}
