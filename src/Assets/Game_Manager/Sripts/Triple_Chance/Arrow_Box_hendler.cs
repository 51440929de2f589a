using UnityEngine;
using UnityEngine.UI;

public class Arrow_Box_hendler : MonoBehaviour
{
    public static Arrow_Box_hendler Inst;

    public void ON_LEFT_Box_Click() { }
    public void ON_Right_Box_Click() { }

    void Start()
    {
        Inst = this;
    }
}
