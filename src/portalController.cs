using System;
using UnityEngine;

/// <summary>
/// Carries no state or behaviour; the constructor and Main do nothing.
/// </summary>
[Serializable]
public class portalController : MonoBehaviour
{
	public portalController()
	{
	}

	public virtual void Main()
	{
	}
}
