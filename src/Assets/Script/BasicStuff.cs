/*
 * Holds a shared array containing only the double-quote character, for use with string Trim.
 */
using UnityEngine;
using UnityEngine.UI;

public class BasicStuff : MonoBehaviour
{
	public static char[] trim_char_arry = new char[1] { '"' };
}
