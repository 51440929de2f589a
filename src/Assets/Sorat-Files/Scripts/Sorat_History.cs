/*
 * Fills the fixed list of win-history cards from a server reply and caches the raw reply text in
 * PlayerPrefs under "LastHistSR_Data".
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;



public class Sorat_History : MonoBehaviour
{
    public static Sorat_History Inst;
    // Use this for initialization
    void Start()
    {
        Inst = this;
    }

    public List<GameObject> WIn_History_List;

    string DataCard;
    string Hist_Number;
    public void SET_HISTO(JSONObject data)
    {
        PlayerPrefs.SetString("LastHistSR_Data", data.ToString());
        // Walks last_win_cards from the end down to index 0, and entry k goes to
        // WIn_History_List[k]. The list needs at least as many cards as entries; cards past the
        // reply's count keep their old content.
        for (int j = data.GetField("last_win_cards").Count; j > 0; j--)
        {
            DataCard = data.GetField("last_win_cards")[j - 1].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            // Each entry splits on '|' into card name, X value and time, e.g. "A|2|t" loads sprite
            // Sorat/A and overlay XValues/2; fewer than three fields makes the indexing throw.
            string[] fields = DataCard.Split('|');//fields[0]-CardName  //fields[1]-XValue  //fields[2]-DateTime
            string cardName = fields[0];
            string xValue = fields[1];
            string cardTime = fields[2];
            WIn_History_List[j-1].GetComponent<Sorat_HistCard>().MyCard_Image.sprite = Resources.Load<Sprite>("Sorat/" + cardName);
            WIn_History_List[j-1].GetComponent<Sorat_HistCard>().MyCardName = cardName;

            WIn_History_List[j - 1].GetComponent<Sorat_HistCard>().Txt_Hist_Time.text = cardTime;
            // GS.Inst.is_x_band decides for every card whether the X overlay is shown or hidden.
            if (GS.Inst.is_x_band)
            {
                WIn_History_List[j - 1].GetComponent<Sorat_HistCard>().OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/" + xValue));
            }
            else
            {
                WIn_History_List[j - 1].GetComponent<Sorat_HistCard>().HIDE_X_IMAGE();
            }
        }


    }
}
