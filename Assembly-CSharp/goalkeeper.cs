/*
 * Serializable enumeration of thirteen values, numbered 0 to 12 in order.
 */
using System;

[Serializable]
public enum goalkeeper
{
	idle,
	win,
	lose,
	strike_win,
	strike_lose,
	central_lowcatch,
	central_highcatch,
	central_catch,
	RightUp,
	rght_down,
	LeftUp,
	lft_down,
	rght_longup,
}
