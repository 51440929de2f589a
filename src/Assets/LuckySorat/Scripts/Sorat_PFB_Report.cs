/*
 * Shows one user's report row by copying amount fields from a JSON record into its texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sorat_PFB_Report : MonoBehaviour {
    public static Sorat_PFB_Report Inst;
    [SerializeField] private Text TxtName, TxtPlay, TxtWin, TxtClaim, TxtUnClaim, TxtEnd, TxtCOMM, TxtNTP;
    // Start is called before the first frame update
    private void Start() {
        Inst = this;
    }

    /// <summary>
    /// Each value is shown as received apart from trimming Casino_Config's trim characters, with no
    /// parsing or number formatting.
    /// </summary>
    public void SET_DATA(JSONObject data) {

        TxtName.text = data.GetField("user_name").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtPlay.text = data.GetField("play_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtWin.text = data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtClaim.text = data.GetField("claim_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtUnClaim.text = data.GetField("unclaim_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtEnd.text = data.GetField("end_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtCOMM.text = data.GetField("commission_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtNTP.text = data.GetField("ntp_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
    }
}
