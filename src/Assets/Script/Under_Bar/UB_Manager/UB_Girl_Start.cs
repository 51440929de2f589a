using UnityEngine;
using UnityEngine.UI;

public class UB_Girl_Start : MonoBehaviour
{
    public static UB_Girl_Start Inst;

    public void AndarBaharCard_SET(string under_cards, string bahar_cards) { }
    public void Card_Throw_Anim_Start() { }
    public void Destroyee_Old_ThrowCards() { }

    void Start()
    {
        Inst = this;
    }
}
