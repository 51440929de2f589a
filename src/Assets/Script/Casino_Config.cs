/*
 * Holds shared settings reached through Inst: the quote character other code trims from JSON
 * values, a version string and a server address, which a non-empty CASINO_SERVER variable replaces
 * at Awake.
 */
using System;
using UnityEngine;

public class Casino_Config : MonoBehaviour
{
    public static Casino_Config Inst;

    public char[] trim_char_arry = new char[1] { '"' };
    public string Version = "1.0";
    public string ServerUrl = "http://127.0.0.1:3000";

    void Awake()
    {
        Inst = this;
        string url = Environment.GetEnvironmentVariable("CASINO_SERVER");
        if (!string.IsNullOrEmpty(url))
            ServerUrl = url;
    }
}
