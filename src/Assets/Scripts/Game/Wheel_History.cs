using System.Collections.Generic;
using UnityEngine;

// The strip of last results shared by Andar Bahar and the four roulettes, after Sorat_History (Sorat_HistCard slots);
// each game names where its sprites and its saved copy live.
public abstract class Wheel_History : MonoBehaviour
{
    public List<GameObject> WIn_History_List;

    protected abstract string Prefs_Key { get; }
    protected abstract string Sprite_Path { get; }

    public void SET_HISTO(JSONObject data)
    {
        PlayerPrefs.SetString(Prefs_Key, data.ToString());
        for (int j = data.GetField("last_win_cards").Count; j > 0; j--)
        {
            string[] card = data.GetField("last_win_cards")[j - 1].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|');
            Sorat_HistCard slot = WIn_History_List[j - 1].GetComponent<Sorat_HistCard>();
            slot.MyCard_Image.sprite = Resources.Load<Sprite>(Sprite_Path + card[0]);
            slot.MyCardName = card[0];
            slot.Txt_Hist_Time.text = card[2];
            if (GS.Inst.is_x_band)
            {
                slot.OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/" + card[1]));
            }
            else
            {
                slot.HIDE_X_IMAGE();
            }
        }
    }
}
