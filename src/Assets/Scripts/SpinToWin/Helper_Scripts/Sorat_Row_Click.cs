/*
 * Forwards a left or right box click to every handler in RowORColum_List by calling its left-mouse
 * or right-mouse method, so a single click acts on all of them in list order.
 */
using System.Collections.Generic;
using UnityEngine;

public class Sorat_Row_Click : MonoBehaviour
{
    public static Sorat_Row_Click Inst;

    public List<Sorat_0_To_9_NumberHendler> RowORColum_List;

    void Start()
    {
        Inst = this;
    }

    public void ON_LEFT_Box_Click()
    {
        for (int i = 0; i < RowORColum_List.Count; i++)
        {
            RowORColum_List[i].ON_CLICK_LEFT_MOUSE_BUTTON();
        }
    }
    public void ON_Right_Box_Click()
    {
        for (int i = 0; i < RowORColum_List.Count; i++)
        {
            RowORColum_List[i].On_Click_Right_Mouse();
        }
    }
}
