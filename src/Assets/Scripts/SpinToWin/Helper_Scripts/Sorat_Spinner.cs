/*
 * Animates a chase over Sorat_List: each object is shown for 0.1 s and then hidden. After two full
 * passes, a final pass stops on the object named winBox plus "WinAnim", leaves it shown and
 * enables its Animator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sorat_Spinner : MonoBehaviour
{
    public static Sorat_Spinner Inst;

    bool spinning;


    public List<GameObject> Sorat_List;

    void Start()
    {
        Inst = this;
        spinning = false;
        laps = 0;
    }

    int laps;
    public void Start_Spin(string winBox)
    {
        laps = 0;
        StartCoroutine(SpinAnim(winBox));
    }
    IEnumerator SpinAnim(string winNo)
    {
        string MyWinNo = winNo+"WinAnim";
        // laps is incremented before the test, so the loop runs with laps at 1 and at 2, which
        // makes two full passes.
        do
        {
            laps++;

            for (int i = 0; i < Sorat_List.Count; i++)
            {

                Sorat_List[i].transform.localScale = Vector3.one;
                yield return new WaitForSeconds(0.1f);
                Sorat_List[i].transform.localScale = Vector3.zero;

            }
        } while (laps <= 1);

        for (int i = 0; i < Sorat_List.Count; i++)
        {

            Sorat_List[i].transform.localScale = Vector3.one;
            yield return new WaitForSeconds(0.1f);
            // If no object has the matching name, the final pass hides every object and no
            // Animator is enabled.
            if (MyWinNo != Sorat_List[i].name)
            {
                Sorat_List[i].transform.localScale = Vector3.zero;
            }
            else
            {
                Sorat_List[i].GetComponent<Animator>().enabled = true;
                break;
            }

        }

    }
}
