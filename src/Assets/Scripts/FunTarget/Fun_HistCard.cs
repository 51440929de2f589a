/*
 * One card in the win-history strip. Start caches the background, the Text on child 0 and the
 * Image on child 1, and the methods show child 1 with a sprite or hide it by scaling it to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fun_HistCard : MonoBehaviour
{
    public static Fun_HistCard Inst;

    public string MyCardName;
    public Text TxtCard_No;
    [SerializeField] private Image MyXImage;
    public Image MyBG;

    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
        MyBG = this.transform.GetComponent<Image>();
        TxtCard_No = this.transform.GetChild(0).GetComponent<Text>();
        MyXImage = this.transform.GetChild(1).GetComponent<Image>();
    }

    public void OPEN_X_IMAGE(Sprite sprite_IMG)
    {
        this.transform.GetChild(1).localScale = Vector3.one;
        MyXImage.sprite = sprite_IMG;
    }

    public void HIDE_X_IMAGE()
    {
        this.transform.GetChild(1).localScale = Vector3.zero;
    }
}
