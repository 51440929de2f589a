/*
 * Fills the win-history strip from a server message and saves the raw message to PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Fun_History : MonoBehaviour
{
    public static Fun_History Inst;

    public List<GameObject> WIn_History_List;

    private string DataCard;
    private string Hist_Number;

    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }

    public void SET_HISTO(JSONObject data)
    {
        // Store the value in playerprefs
        PlayerPrefs.SetString("LastHistfun_Data", data.ToString());

        // Walks the entries from last to first. Entry i-1 goes to card i-1, so the list needs a
        // card for each entry, and each entry needs a '|' separating the card number from the x
        // value.
        for (int i = data.GetField("last_win_cards").Count; i > 0; i--)
        {          
            DataCard = data.GetField("last_win_cards")[i - 1].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            string[] fields = DataCard.Split('|');
            string histNumber = fields[0];

            string xValue = fields[1];
            WIn_History_List[i-1].GetComponent<Fun_HistCard>().TxtCard_No.text = histNumber;

            // When the flag is set, the x value names a sprite under Resources/XValues. Otherwise
            // the image is hidden.
            if (GS.Inst.is_x_band)
            {      
                WIn_History_List[i-1].GetComponent<Fun_HistCard>().OPEN_X_IMAGE(
                    Resources.Load<Sprite>("XValues/" + xValue)
                    );
            }
            else
            {
                WIn_History_List[i - 1].GetComponent<Fun_HistCard>().HIDE_X_IMAGE();
            }
        }
    }
}
