/*
 * Declares only a static mee field of its own type.
 */
using UnityEngine;

public class testtt : MonoBehaviour {

	public static testtt mee;
}
