// Stand-in for Unity's Debug: the engine is not rebuilt. Log writes the message to the console.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
