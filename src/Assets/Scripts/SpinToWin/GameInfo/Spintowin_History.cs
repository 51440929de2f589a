/*
 * Fills a fixed list of win-history cards from a reply's last_win_cards array and stores the whole
 * reply under the PlayerPrefs key LastHistSTW_Data. Each entry is trimmed with Casino_Config's
 * trim characters and split on '|' into number, x value and time. Entry i goes to card i, and the
 * card's background sprite is chosen from the number. The x image is loaded from Resources under
 * XValues only when GS.Inst.is_x_band is set.
 */
using Boomlagoon.JSON;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Spintowin_History : MonoBehaviour
{
    public static Spintowin_History Inst;

    public List<GameObject> WIn_History_List;

    string DataCard;
    string Hist_Number;

    [SerializeField]
    private Sprite RedPrite, YellowSprite, BlackSprite, WhiteSprite;

    void Start()
    {
        Inst = this;
    }

    public void SET_HISTO(JSONObject data)
    {

        PlayerPrefs.SetString("LastHistSTW_Data", data.ToString());
        // Walks from the last entry down to the first, so the list needs at least as many cards as
        // there are entries, and each entry needs at least three parts.
        for (int i = data.GetField("last_win_cards").Count; i > 0; i--)
        {

            DataCard = data.GetField("last_win_cards")[i - 1].ToString().Trim(Casino_Config.Inst.trim_char_arry);

            string[] words = DataCard.Split('|');
            string main_number = words[0];
            string x_number = words[1];
            string time = words[2];

            WIn_History_List[i - 1].GetComponent<Spintowin_histCard>().TxtCard_No.text = main_number;
            WIn_History_List[i - 1].GetComponent<Spintowin_histCard>().TxtTime.text = time;
            if (GS.Inst.is_x_band)
            {
                WIn_History_List[i - 1].GetComponent<Spintowin_histCard>().OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/" + x_number));
            }
            else
            {
                WIn_History_List[i - 1].GetComponent<Spintowin_histCard>().HIDE_X_IMAGE();
            }

            // A 0 gets BlackSprite; 2, 4 and 5 get RedPrite; 6, 7 and 8 get YellowSprite; any
            // other value, such as 1 or 3, gets WhiteSprite.
            if (main_number == "0")
            {
                WIn_History_List[i - 1].GetComponent<Spintowin_histCard>().TxtCard_No.transform.parent.GetComponent<Image>().sprite = BlackSprite;
            }
            else if (main_number == "2" || main_number == "4" || main_number == "5")
            {
                WIn_History_List[i - 1].GetComponent<Spintowin_histCard>().TxtCard_No.transform.parent.GetComponent<Image>().sprite = RedPrite;
            }
            else if (main_number == "6" || main_number == "7" || main_number == "8")
            {
                WIn_History_List[i - 1].GetComponent<Spintowin_histCard>().TxtCard_No.transform.parent.GetComponent<Image>().sprite = YellowSprite;
            }
            else
            {
                WIn_History_List[i - 1].GetComponent<Spintowin_histCard>().TxtCard_No.transform.parent.GetComponent<Image>().sprite = WhiteSprite;
            }
        }
    }

}
