/*
 * When the pointer enters a number box, its first child grows in 0.2 s via iTween, and the shared
 * DoubleChanse_Win_Box_Highlight panel moves over the box. The panel is filled with the number and
 * bet taken from the sibling NumberBox_Hendler. When the pointer leaves, the child shrinks over
 * 2.5 s and the panel is hidden by scaling it to zero. Each instance's Start overwrites the static
 * Inst, and the panel's own Start must have run first.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class MouseHover_Hendler : MonoBehaviour , IPointerEnterHandler, IPointerExitHandler  
{
    public static MouseHover_Hendler Inst;
    public GameObject HoverOBJ;
    public NumberBox_Hendler My_Script_Data;
    public int Box_Count;

    // Use this for initialization
    void Start()
    {
        Inst = this;
        // The object needs at least one child, or GetChild(0) throws.
        HoverOBJ = transform.GetChild(0).gameObject;
        transform.position = HoverOBJ.transform.position;

        My_Script_Data = transform.GetComponent<NumberBox_Hendler>();

    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        iTween.ScaleTo(HoverOBJ, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.2f, "easetype", iTween.EaseType.easeOutExpo));

        Win_Box_Details_Show(true);
    }

    public void OnPointerExit(PointerEventData eventData)
    {

        iTween.ScaleTo(HoverOBJ, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 2.5f, "easetype", iTween.EaseType.easeOutExpo));
        Win_Box_Details_Show(false);
    }

    public void Win_Box_Details_Show(bool action)
    {
        if(action)
        {

            // For "SNOTOP" boxes, entering changes nothing, so the panel keeps its current state.
            if(My_Script_Data.BoxType != "SNOTOP")
            {
                // An empty or single-space bet means no stake on this box, so the panel is hidden
                // instead of being filled.
                if (My_Script_Data.Txt_MyBet.text != "" && My_Script_Data.Txt_MyBet.text != " ")
                {
                    DoubleChanse_Win_Box_Highlight.Inst.transform.localScale = Vector3.one;
                    DoubleChanse_Win_Box_Highlight.Inst.transform.position = transform.position;
                    DoubleChanse_Win_Box_Highlight.Inst.SET_BOX_DATA(Box_Count, My_Script_Data.TxtMyBox_Number.text, My_Script_Data.Txt_MyBet.text);
                }
                else
                {
                    DoubleChanse_Win_Box_Highlight.Inst.transform.localScale = Vector3.zero;

                }
            }
            
        }
        else
        {
            DoubleChanse_Win_Box_Highlight.Inst.transform.localScale = Vector3.zero;
           
        }
    }

    /// <summary>
    /// Hides the panel whatever the box type or bet.
    /// </summary>
    public void AutoHide_Box()
    {
        DoubleChanse_Win_Box_Highlight.Inst.transform.localScale = Vector3.zero;
    }

}
