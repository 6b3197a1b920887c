/*
 * Adds nullable time bounds and a keyword to MyLog's fields.
 */
using System;

namespace Entity;

public class MyLogFilter : MyLog
{
	public DateTime? DateTimeMin
	{
		get;
		set;
	}

	public DateTime? DateTimeMax
	{
		get;
		set;
	}

	public string Keyword
	{
		get;
		set;
	}
}
