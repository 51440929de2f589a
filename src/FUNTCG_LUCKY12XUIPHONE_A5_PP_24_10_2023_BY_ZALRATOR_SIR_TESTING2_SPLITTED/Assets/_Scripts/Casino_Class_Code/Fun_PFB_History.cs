using UnityEngine;
using UnityEngine.UI;

public class Fun_PFB_History : MonoBehaviour
{
    public static Fun_PFB_History Inst;

    public void SET_DATA(JSONObject data) { }
    public void ON_ROW_Click() { }

    void Start()
    {
        Inst = this;
    }
}
