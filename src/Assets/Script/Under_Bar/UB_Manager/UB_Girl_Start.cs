/*
 * Places Andar Bahar card images on two sides. AndarBaharCard_SET redraws saved cards at once.
 * Card_Throw_Anim_Start walks UB_Manager.ThrowCardJsonList one card per 0.1 s, alternating sides,
 * then hands X_Value to SHOW_SPINED_VALUE. Every placed card goes into JunkList, so
 * Destroyee_Old_ThrowCards can destroy them all and, when WinValueBox is found, close the shown
 * value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The dealer: throws the round's cards (UB_Manager.ThrowCardJsonList) one by one to Andar and Bahar, then shows the result.
public class UB_Girl_Start : MonoBehaviour
{
    public static UB_Girl_Start Inst;

    public GameObject Card_Prefab;
    public Transform Andar_Cards, Bahar_Cards;
    private List<GameObject> JunkList = new List<GameObject>();

    void Awake()
    {
        Inst = this;
    }

    private void Throw_Card(string card, Transform side)
    {
        GameObject thrown = Instantiate(Card_Prefab, side);
        // Resources.Load returns null when no sprite has this card's name, which leaves the copy
        // without a sprite.
        thrown.GetComponent<Image>().sprite = Resources.Load<Sprite>("UnderBahar/CenterCardAnimation/" + card);
        JunkList.Add(thrown);
    }

    // Rejoin during the deal: shows the cards already on each side (comma-separated card names).
    public void AndarBaharCard_SET(string under_cards, string bahar_cards)
    {
        Destroyee_Old_ThrowCards();
        foreach (string card in under_cards.Split(','))
        {
            // Splitting an empty string yields one "" entry, so this check makes empty input throw
            // no cards.
            if (card != "") Throw_Card(card, Andar_Cards);
        }
        foreach (string card in bahar_cards.Split(','))
        {
            if (card != "") Throw_Card(card, Bahar_Cards);
        }
    }

    public void Card_Throw_Anim_Start()
    {
        StartCoroutine(Throw_Cards());
    }

    IEnumerator Throw_Cards()
    {
        JSONObject cards = UB_Manager.Inst.ThrowCardJsonList;
        for (int i = 0; i < cards.Count; i++)
        {
            // Even indices go to Andar and odd ones to Bahar: five cards put 0, 2 and 4 on Andar
            // and 1 and 3 on Bahar.
            Throw_Card(cards[i].ToString().Trim(Casino_Config.Inst.trim_char_arry), i % 2 == 0 ? Andar_Cards : Bahar_Cards);
            yield return new WaitForSeconds(0.1f);
        }
        UB_Manager.Inst.SHOW_SPINED_VALUE(UB_Manager.Inst.X_Value);
    }

    public void Destroyee_Old_ThrowCards()
    {
        for (int i = 0; i < JunkList.Count; i++)
        {
            Destroy(JunkList[i]);
        }
        JunkList.Clear();
        if (GameObject.Find("WinValueBox") != null)
        {
            UB_Manager.Inst.ClOSE_SPINED_VALUE();
        }
    }
}
