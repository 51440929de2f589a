using System.Collections.Generic;
using UnityEngine;

// A row or column arrow beside the grid: a click on it is a click on each of its boxes.
public class Arrow_Box_hendler : MonoBehaviour
{
    public static Arrow_Box_hendler Inst;

    public List<NumberBox_Hendler> All_Click_ChildBox;

    void Start()
    {
        Inst = this;
    }

    public void ON_LEFT_Box_Click()
    {
        for (int i = 0; i < All_Click_ChildBox.Count; i++)
        {
            All_Click_ChildBox[i].ON_CLICK_LEFT_MOUSE_BUTTON();
        }
    }

    public void ON_Right_Box_Click()
    {
        for (int i = 0; i < All_Click_ChildBox.Count; i++)
        {
            All_Click_ChildBox[i].ON_CLICK_RIGHT_MOUSE_BUTTON();
        }
    }
}
