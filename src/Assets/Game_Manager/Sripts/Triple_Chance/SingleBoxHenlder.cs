/*
 * Runs reset and double on the NumberBox_Hendler of every box in _SingleBoxList, and adds up the
 * bets those boxes currently show.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SingleBoxHenlder : MonoBehaviour
{
    public static SingleBoxHenlder Inst;
    public List<GameObject> _SingleBoxList;
    void Start()
    {
        Inst = this;
    }

    public void RESET_ALL_BOX()
    {
        for (int i = 0; i < _SingleBoxList.Count; i++)
        {
            _SingleBoxList[i].GetComponent<NumberBox_Hendler>().RESET_DATA();
        }
    }

    public void Double()
    {
        for (int i = 0; i < _SingleBoxList.Count; i++)
        {
            _SingleBoxList[i].GetComponent<NumberBox_Hendler>().IM_Double();
        }
    }

    public float Current_total_placed_bet()
    {
        float amount = 0;
        for (int i = 0; i < _SingleBoxList.Count; i++)
        {
            // Empty bet text is skipped and counts as zero. Any other text must parse as a float,
            // e.g. boxes showing "10", "" and "5" total 15.
            if (_SingleBoxList[i].GetComponent<NumberBox_Hendler>().Txt_MyBet.text != "")
            {
                amount += float.Parse(_SingleBoxList[i].GetComponent<NumberBox_Hendler>().Txt_MyBet.text);
            }
        }
        return amount;
    }
}
