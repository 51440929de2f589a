/*
 * Runs the login screen: it pre-fills saved credentials from PlayerPrefs and saves or clears them
 * on each login according to the remember toggle. It then shows the loader and sends the username
 * and password as an AppLunchDetails request. It can also minimize the window through user32 or
 * quit.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.UI;

public class LoginHendler : MonoBehaviour
{
    public static LoginHendler Inst;

    [SerializeField] InputField Input_UserName;
    [SerializeField] InputField Input_Password;
    [SerializeField] Toggle Rem_Pass_Toggle;
    public GameObject Black_BG;

    [DllImport("user32.dll")]
    private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
    [DllImport("user32.dll")]
    private static extern IntPtr GetActiveWindow();
    private const int SW_MINIMIZE = 6;
    public void MinimizeGameWindow()
    {
        ShowWindow(GetActiveWindow(), SW_MINIMIZE);
    }

    void Start()
    {
        Inst = this;
        // Only the username key is tested; the password is read too, and GetString returns an
        // empty string if that key is absent.
        if (PlayerPrefs.HasKey("username"))
        {
            Input_UserName.text = PlayerPrefs.GetString("username");
            Input_Password.text = PlayerPrefs.GetString("userpass");
            Rem_Pass_Toggle.isOn = true;
        }
    }

    public void LOGIN()
    {
        if (Rem_Pass_Toggle.isOn)
        {
            PlayerPrefs.SetString("username", Input_UserName.text);
            PlayerPrefs.SetString("userpass", Input_Password.text);
        }
        else
        {
            PlayerPrefs.DeleteKey("username");
            PlayerPrefs.DeleteKey("userpass");
        }
        
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.AppLunchDetails(Input_UserName.text, Input_Password.text));
    }

    public void BTNCLOSE()
    {
        Application.Quit();
    }
}
