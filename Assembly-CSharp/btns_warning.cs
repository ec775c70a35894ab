/*
 * Serializable enumeration of four values, numbered 0 to 3 in order.
 */
using System;

[Serializable]
public enum btns_warning
{
	mainmenu,
	resume,
	retry,
	pause,
}
