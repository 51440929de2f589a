/*
 * Starts the socket connection at Start and exposes Black_BG through Inst.
 */
using UnityEngine;

public class Splace : MonoBehaviour
{
    public static Splace Inst;

    public GameObject Black_BG;

    void Awake()
    {
        Inst = this;
    }

    void Start()
    {
        SocketHandler.Inst.Connect();
    }
}
