/*
 * Lets a Nullable reference stand in a condition: it converts to true when not null.
 */
using System;

public class Nullable
{
		public static implicit operator bool (Nullable o)
		{
				return (o != null);
		}
}
