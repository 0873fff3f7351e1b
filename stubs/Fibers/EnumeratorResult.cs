// Small working replacement of the Fibers coroutine library: the value that a flow hands back to its caller.
namespace Fibers
{
	public class EnumeratorResult<T>
	{
		public T value;
	}
}
