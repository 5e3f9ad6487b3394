using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Watch for clicks on the object this script is attached to, awarding a random item upon click.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		// Draws only from the first database in the list.
		List<InvBaseItem> items = InvDatabase.list[0].items;

		if (items.Count == 0) return;

		int rarity = 12;
		int i = Random.Range(0, items.Count);
		InvBaseItem item = items[i];

		// Receives the list index i as its ID.
		InvGameItem gameItem = new InvGameItem(i, item);
		// The integer Random.Range excludes 12, so quality is 0 to 11.
		gameItem.quality = (InvGameItem.Quality)Random.Range(0, rarity);
		gameItem.itemLevel = NGUITools.RandomRange(item.minItemLevel, item.maxItemLevel);
		equipment.Equip(gameItem);
	}
}
