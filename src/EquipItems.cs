/*
 * Equips this object with the items whose IDs are listed in itemIDs, once at startup, and then
 * removes the script. It adds an InvEquipment if none is present. Each item found in InvDatabase
 * gets a random quality and level before it is equipped.
 */
using UnityEngine;

/// <summary>
/// Prefilled and equip the character with items.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment eq = GetComponent<InvEquipment>();
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();

			int rarity = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int ID = itemIDs[i];
				InvBaseItem item = InvDatabase.FindByID(ID);

				if (item != null)
				{
					InvGameItem gameItem = new InvGameItem(ID, item);
					// The integer Random.Range excludes its upper bound, so quality is one of the
					// values 0 to 11.
					gameItem.quality = (InvGameItem.Quality)Random.Range(0, rarity);
					gameItem.itemLevel = NGUITools.RandomRange(item.minItemLevel, item.maxItemLevel);
					eq.Equip(gameItem);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + ID);
			}
		}

		// This runs even when itemIDs is null or empty, so the component is removed after its
		// first Start.
		Destroy(this);
	}
}
