using UnityEngine;
using UnityEngine.UI;

public class PFB_16INFO_HISTORY : MonoBehaviour
{
    public static PFB_16INFO_HISTORY Inst;

    public void SET_DATA(JSONObject data) { }
    public void ON_ROW_Click() { }

    void Start()
    {
        Inst = this;
    }
}
