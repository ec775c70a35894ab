/*
 * Serializable enumeration of nine values, numbered 0 to 8 in order.
 */
using System;

[Serializable]
public enum MainButton
{
	Target,
	Chance,
	Timed,
	Player2,
	Practis,
	MoreApps,
	Rateus,
	Credit,
	Exit,
}
