/*
 * Holds the claim-ticket input field and, once Start runs, publishes the instance through Inst.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sorat_ScenTicket : MonoBehaviour
{
    public static Sorat_ScenTicket Inst;

    public InputField Input_Claim_Ticket;

    void Start()
    {
        Inst = this;
    }
}
