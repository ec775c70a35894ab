/*
 * Serializable enumeration of nine values, numbered 0 to 8 in order.
 */
using System;

[Serializable]
public enum Btn
{
	Play,
	Tournament,
	Setting,
	Credit,
	MoreApps,
	Helps,
	MoreGames,
	AdsFree,
	rateus,
}
