/*
 * Shows a top-up notice from JSON. The msg and amount fields fill the two texts with quote
 * characters trimmed, and a missing field leaves its text empty. BTN_OK hides the panel again.
 */
using UnityEngine;
using UnityEngine.UI;

public class TopUpBalance_Pop : MonoBehaviour
{
    public static TopUpBalance_Pop Inst;

    public GameObject TopUp_Panel;
    public Text TxtMessage;
    public Text TxtAmount;

    void Awake()
    {
        Inst = this;
    }

    public void MSG(JSONObject data)
    {
        TxtMessage.text = data.HasField("msg") ? data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry) : "";
        TxtAmount.text = data.HasField("amount") ? data.GetField("amount").ToString().Trim(Casino_Config.Inst.trim_char_arry) : "";
        TopUp_Panel.SetActive(true);
    }

    public void BTN_OK()
    {
        TopUp_Panel.SetActive(false);
    }
}
