/*
 * Fills one result row with its result card and draw date and keeps its _id, each read from the
 * reply with the configured trim characters stripped from both ends.
 */
using UnityEngine;
using UnityEngine.UI;



public class Sorat_History_Result : MonoBehaviour
{
    public static Sorat_History_Result Inst;
    // Use this for initialization
    void Start()
    {
        Inst = this;
    }

    [SerializeField]
    Text Txt_Drow_TIme;
    [SerializeField]
    Text Txt_result;

    public string _id;

    public void SET_DATA(JSONObject data)
    {
        Txt_result.text = data.GetField("result_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Drow_TIme.text = data.GetField("draw_date").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        _id = data.GetField("_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
    }
}
