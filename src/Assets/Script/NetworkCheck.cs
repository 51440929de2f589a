/*
 * Keeps a single instance, destroying the GameObject of any later duplicate, and offers a static
 * reachability check.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NetworkCheck : MonoBehaviour
{
    public static NetworkCheck Inst;

    void Awake()
    {
        if (Inst == null)
        {
            Inst = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
    public static bool IsInternetConnection()
    {
        // Any reachability other than NotReachable counts as connected; no actual request is made.
        return Application.internetReachability != NetworkReachability.NotReachable;
    }
}
