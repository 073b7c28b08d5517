/*
 * Holds one static flag, soomlaInit, which starts false.
 */
using UnityEngine;


public class GameConstant : MonoBehaviour
{
	public static bool	soomlaInit = false;
}
