using System.Collections.Generic;
using UnityEngine;

// The 00-99 boxes: SingleBoxHenlder's list and totals, under the names Triple Chance calls.
public class DoubleBoxHendler : SingleBoxHenlder
{
    public static new DoubleBoxHendler Inst;

    public List<GameObject> _DoubleBoxList
    {
        get { return _SingleBoxList; }
    }

    void Start()
    {
        Inst = this;
    }
}
