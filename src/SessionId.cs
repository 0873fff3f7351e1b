/*
 * Each instance gets a new GUID written as 32 hex digits without hyphens.
 */
using System;

public class SessionId
{
	public readonly string id = Guid.NewGuid().ToString("N");
}
