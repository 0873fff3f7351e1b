// Small working replacement of the Fibers coroutine library: a fiber runs an IEnumerator, nested ones to
// their end first, and waits one frame at each other yield; the host calls StepAll once a frame.
using System.Collections;
using System.Collections.Generic;

namespace Fibers
{
	public class Fiber
	{
		private static readonly List<Fiber> runningFibers = new List<Fiber>();

		private readonly Stack<IEnumerator> enumerators = new Stack<IEnumerator>();

		public void Start(IEnumerator enumerator)
		{
			enumerators.Clear();
			enumerators.Push(enumerator);
			if (!runningFibers.Contains(this))
				runningFibers.Add(this);
		}

		public static void StepAll()
		{
			foreach (var fiber in runningFibers.ToArray())
			{
				if (!fiber.Step())
					runningFibers.Remove(fiber);
			}
		}

		private bool Step()
		{
			while (enumerators.Count > 0)
			{
				var enumerator = enumerators.Peek();
				if (!enumerator.MoveNext())
					enumerators.Pop();
				else if (enumerator.Current is IEnumerator nested)
					enumerators.Push(nested);
				else
					return true;
			}
			return false;
		}
	}
}
