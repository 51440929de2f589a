using UnityEngine;
using UnityEngine.UI;

public class LuckySpin16Card : MonoBehaviour
{
    public static LuckySpin16Card Inst;

    public void SPIN_PRESS(string winCardName, string WinCardType, int timer) { }

    void Start()
    {
        Inst = this;
    }
}
