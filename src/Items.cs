/*
 * Marks a pickup with the name and type InvTest stores on collection.
 */
using UnityEngine;

public class Items : MonoBehaviour {
	public string name;
	public ItemType myType;
	public enum ItemType
	{
		item,
		weapon,
		armor
	}
}
