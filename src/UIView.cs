/*
 * Base view where closing is one-way, and WaitForClose yields one frame at a time until Close is
 * called.
 */
using System.Collections;
using UnityEngine;

public class UIView
{
	public bool ViewAppeared { get; set; }

	public bool IsClosed { get; private set; }

	public void Close()
	{
		IsClosed = true;
		Debug.Log(GetType().Name + " closed");
	}

	public IEnumerator WaitForClose()
	{
		while (!IsClosed)
			yield return null;
	}
}
