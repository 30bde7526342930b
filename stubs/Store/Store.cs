// Stand-in for the app store's billing: no purchase is ever paid here.
using System;
using UnityEngine;

public class Store
{
	public static Store Instance = new Store();

	// Calls purchased when the store has been paid for productId; this stand-in never calls it.
	public virtual void Purchase(string productId, Action purchased) { Debug.Log("[store] " + productId + " not paid"); }
}
