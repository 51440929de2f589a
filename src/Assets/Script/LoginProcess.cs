/*
 * Waits for the socket-open event, then shows the splash screen's black background and loads the
 * Login scene asynchronously.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoginProcess : MonoBehaviour
{
    public static LoginProcess Inst;
    internal string UserName;
    internal string UserPassword;
    internal string AT;
    internal string Permissions;
    void Awake()
    {
        Inst = this;
        SocketHandler.OnSocketOpenCustomCall += OnGetCallFromSocketOpen;
    }

    internal void OnGetCallFromSocketOpen()
    {
        // Splace.Inst must exist by the time the socket opens.
        Splace.Inst.Black_BG.SetActive(true);
        SceneManager.LoadSceneAsync("Login");
    }
}
