/*
 * Shows or hides the X marker on one history card by scaling its third child. Start replaces
 * MyXImage with the Image under that child and TxtTime with the Text in the fourth child, so the
 * card's child order must hold.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lucky16_HistoryCards : MonoBehaviour
{
    public static Lucky16_HistoryCards Inst;
    public string MyCardName;

    [SerializeField] private Image MyXImage;

    public Text TxtTime;
    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
        MyXImage = transform.GetChild(2).GetChild(0).GetComponent<Image>();
        TxtTime = transform.GetChild(3).GetComponent<Text>();
    }

    public void OPEN_X_IMAGE(Sprite sprite_IMG)
    {
        transform.GetChild(2).localScale = Vector3.one;
        MyXImage.sprite = sprite_IMG;
    }

    public void HIDE_X_IMAGE()
    {
        transform.GetChild(2).localScale = Vector3.zero;
    }




}
