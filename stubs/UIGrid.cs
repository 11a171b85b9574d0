// Small working replacement for NGUI's UIGrid, written from its callers: after repositionNow is set,
// its next Update lays out its children in a row ordered by name, cellWidth apart, and clears the flag.
using System;
using System.Linq;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200;
	public bool repositionNow;

	void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		int i = 0;
		foreach (var child in transform.children.OrderBy(t => t.name, StringComparer.Ordinal).ToArray())
			child.localPosition = new Vector3(cellWidth * i++, 0, child.localPosition.z);
	}
}
