/*
 * One row of the result list: SET_DATA copies result_card, draw_time and _id into its texts and
 * field, trimming Casino_Config's trim characters from each end.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fun_History_Result : MonoBehaviour
{
    public static Fun_History_Result Inst;

    [SerializeField] private Text Txt_Drow_TIme, Txt_result;
    public string _id;

    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }

    public void SET_DATA(JSONObject data)
    {
        //RESULT CARD
        Txt_result.text = data.GetField("result_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Drow_TIme.text = data.GetField("draw_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        _id = data.GetField("_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
    }
}
