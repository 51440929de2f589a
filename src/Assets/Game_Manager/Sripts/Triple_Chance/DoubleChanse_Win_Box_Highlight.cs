/*
 * Drives one shared win-preview panel that shows a box's number, its stake and what that stake
 * would win. The win is the stake times 9, 90 or 900 for a Box_Count of 1, 2 or 3. Start stores
 * the instance in the static Inst so hover scripts can reach it.
 */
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


    public void SET_BOX_DATA(int Box_Count, string number, string bet)
    {
        // Newlines are stripped so a multi-line box label shows on one line.
        Txt_No.text = number.Replace("\n","");
        Txt_Play.text = bet;

        // Any other Box_Count leaves Txt_Win as it was; a bet that isn't a whole number makes
        // int.Parse throw. Example: bet "5" with Box_Count 2 gives 450.
        switch (Box_Count)
        {
            case 1:
                Txt_Win.text = (int.Parse(bet) * 9).ToString();
                break;
            case 2:
                Txt_Win.text = (int.Parse(bet) * 90).ToString();
                break;
            case 3:
                Txt_Win.text = (int.Parse(bet) * 900).ToString();
                break;
        }

    }

}
