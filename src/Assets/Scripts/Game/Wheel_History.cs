using UnityEngine;

// The role shared by the strips of last results (Andar Bahar and the four roulettes).
public class Wheel_History : MonoBehaviour
{
    public void SET_HISTO(JSONObject data)
    {
    }
}
