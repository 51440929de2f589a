/*
 * Turns a single loader object on with Show and off with Stop_Loader.
 */
using UnityEngine;

public class PreeLoader : MonoBehaviour
{
    public static PreeLoader Inst;

    public GameObject Loader;

    void Awake()
    {
        Inst = this;
    }

    public void Show()
    {
        Loader.SetActive(true);
    }

    public void Stop_Loader()
    {
        Loader.SetActive(false);
    }
}
