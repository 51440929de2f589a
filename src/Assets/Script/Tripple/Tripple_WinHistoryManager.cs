/*
 * Fills the recent-draws strip from a list with at least six entries. Each entry, after trimming,
 * is "digit-digit-digit|name". The triple box gets all three digits, the double box the last two,
 * and the single box the last one. When GS.Inst.is_x_band is set, a sprite loaded from
 * Resources/XValues, named by the part after '|', is also shown. The raw list is saved to
 * PlayerPrefs under LastHistTRP_Data.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Tripple_WinHistoryManager : MonoBehaviour
{
    #region SINGLE,DOUBLE,TRIPLE HISTORY MANAGEMENT

    public static Tripple_WinHistoryManager Inst;

    [SerializeField] private List<Text> Tripple_Hist_Box;
    [SerializeField] private List<Text> Double_Hist_Box;
    [SerializeField] private List<Text> Single_Hist_Box;

    [SerializeField] private List<GameObject> Triple_X_BOX;
    [SerializeField] private List<Text> Triple_Time;

    void Awake()
    {
        Inst = this;
    }

    public void Playing_History_SET(JSONObject listDATA)
    {
        PlayerPrefs.SetString("LastHistTRP_Data", listDATA.ToString());
        for (int i = 0; i < 6; i++)
        {
            // For example, "1-2-3|name" splits into "1-2-3" and "name", which gives 123, 23 and 3.
            string[] fields = listDATA[i].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|');
            string[] digits = fields[0].Split('-');
            string secondDigit = digits[1];
            string thirdDigit = digits[2];
            // Index 5 - i reverses the order: entry 0 fills box 5 and entry 5 fills box 0.
            Tripple_Hist_Box[5 - i].text = fields[0].Replace("-","");
            Double_Hist_Box[5 - i].text = secondDigit + thirdDigit;
            Single_Hist_Box[5 - i].text = thirdDigit;

            if (GS.Inst.is_x_band)
            {
                Triple_X_BOX[5 - i].transform.localScale = Vector3.one;
                Triple_X_BOX[5 - i].transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("XValues/" + fields[1]);
            }
            else
            {
                Triple_X_BOX[5 - i].transform.localScale = Vector3.zero;
            }
        }
    }
    #endregion
}
