/*
 * Serializable enumeration of five values, numbered 0 to 4 in order.
 */
using System;

[Serializable]
public enum game_status
{
	Target,
	Chance,
	TimeBase,
	Player2,
	Practic,
}
