/*
 * Fills one result row from a JSON record. It trims fields with Casino_Config's trim characters
 * and turns result_card into a card-name and card-type suffix. It then loads both sprites from
 * Resources and sets the draw time text and the record id.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lucky16_History_Result : MonoBehaviour
{
    public static Lucky16_History_Result Inst;
    [SerializeField] private Text Txt_Drow_TIme;
    public string _id;

    [SerializeField] private Image IMG_CARD_NAME, IMG_CARD_TYPE;

    JSONObject DATA;
    string c_name = "", c_type = "";
    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }

    public void SET_DATA(JSONObject data)
    {
        DATA = data;
        string result_card = data.GetField("result_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        if (!result_card.Equals(""))
        {
            // result_card is read as type-number. For example, "k-13" gives type k and number 13,
            // so c_type becomes B and c_name K, loading Cards/cardK and Cards/iconB.
            string[] sp = result_card.Split('-');

            string type = sp[0];
            // Only 11 to 14 map to letters. Any other number leaves c_name at its earlier value,
            // which is the empty string on a fresh row.
            int number = int.Parse(sp[1]);
            if (number.Equals(11))
            {
                c_name = "J";
            }
            else if (number.Equals(12))
            {
                c_name = "Q";
            }
            else if (number.Equals(13))
            {
                c_name = "K";
            }
            else if (number.Equals(14))
            {
                c_name = "A";
            }

            if (type.Equals("c"))
            {
                c_type = "C";
            }
            else if (type.Equals("f"))
            {
                c_type = "F";
            }
            else if (type.Equals("k"))
            {
                c_type = "B";
            }
            else if (type.Equals("l"))
            {
                c_type = "L";
            }
        }
        else
        {
            c_name = "";
            c_type = "";
        }
        int.Parse(data.GetField("status").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Txt_Drow_TIme.text = data.GetField("draw_date").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        _id = data.GetField("_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        IMG_CARD_NAME.sprite = Resources.Load<Sprite>("Cards/card" + c_name);
        IMG_CARD_TYPE.sprite = Resources.Load<Sprite>("Cards/icon" + c_type);

    }
}
