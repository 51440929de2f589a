/*
 * Holds the parts of one win-history card: its image, an X overlay and a time label. Start finds
 * them on the object's own Image and on its first two children, so the card needs at least two
 * children.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sorat_HistCard : MonoBehaviour
{

    public static Sorat_HistCard Inst;
    // Use this for initialization
    void Start()
    {
        Inst = this;
        MyBG = GetComponent<Image>();
        // MyBG and MyCard_Image refer to the same Image component.
        MyCard_Image = GetComponent<Image>();        
        MyXImage = transform.GetChild(0).GetComponent<Image>();
        Txt_Hist_Time = transform.GetChild(1).GetComponent<Text>();
    }

    public string MyCardName;
    public Image MyCard_Image;
    [SerializeField]
    private Image MyXImage;
    public Image MyBG;

    public Text Txt_Hist_Time;

    /// <summary>
    /// The overlay is shown or hidden by scaling child 0, the same object MyXImage was read from.
    /// </summary>
    public void OPEN_X_IMAGE(Sprite sprite_IMG)
    {
        transform.GetChild(0).localScale = Vector3.one;
        MyXImage.sprite = sprite_IMG;
    }
    public void HIDE_X_IMAGE()
    {
        transform.GetChild(0).localScale = Vector3.zero;
    }
}
