using UnityEngine;
using UnityEngine.UI;


public class DoubleChanse_Win_Box_Highlight : MonoBehaviour
{

    public static DoubleChanse_Win_Box_Highlight Inst;
    [SerializeField] Text Txt_No, Txt_Play, Txt_Win;
    [SerializeField] Image My_BG;
    [SerializeField] Sprite SP_Left, SP_Right;

    // Use this for initialization
    void Start()
    {
        Inst = this;
    }


    public void SET_BOX_DATA(int Box_Type, string _No, string _bet)
    {
        Txt_No.text = _No.Replace("\n","");
        Txt_Play.text = _bet;

        switch (Box_Type)
        {
            case 1:
                Txt_Win.text = (int.Parse(_bet) * 9).ToString();
                break;
            case 2:
                Txt_Win.text = (int.Parse(_bet) * 90).ToString();
                break;
            case 3:
                Txt_Win.text = (int.Parse(_bet) * 900).ToString();
                break;
        }

    }

}
