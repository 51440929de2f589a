using UnityEngine;
using UnityEngine.UI;

public class Spintowin_PFB_Hist : MonoBehaviour
{
    public static Spintowin_PFB_Hist Inst;

    public void SET_DATA(JSONObject data) { }
    public void ON_ROW_Click() { }

    void Start()
    {
        Inst = this;
    }
}
