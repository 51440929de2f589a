/*
 * A Fun_HistCard history slot with one more text for the time.
 */
using UnityEngine.UI;

public class Spintowin_histCard : Fun_HistCard
{
    public Text TxtTime;
}
