// A small working replacement for the NGUI library members the game calls: the label, the slider,
// and the inventory example's items, database and equipment. Written from the game's calls.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISlider : MonoBehaviour
{
	public GameObject eventReceiver;
	float mValue;

	// Setting the value tells the receiver, as a drag of the slider does.
	public float sliderValue
	{
		get { return mValue; }
		set
		{
			mValue = value;
			if (eventReceiver != null) eventReceiver.SendMessage("OnSliderChange", value);
		}
	}
}

public static class NGUITools
{
	// Both bounds included.
	public static int RandomRange(int min, int max) => Random.Range(min, max + 1);
}

public class InvBaseItem
{
	public string name;
	public int minItemLevel = 1, maxItemLevel = 1;
}

public class InvGameItem
{
	public enum Quality { Grade0, Grade1, Grade2, Grade3, Grade4, Grade5, Grade6, Grade7, Grade8, Grade9, Grade10, Grade11 }

	public int id;
	public InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel = 1;

	public InvGameItem(int id, InvBaseItem item)
	{
		this.id = id;
		baseItem = item;
	}
}

public class InvDatabase : MonoBehaviour
{
	public List<InvBaseItem> items = new List<InvBaseItem>();

	// The databases in the scene.
	public static InvDatabase[] list => Engine.scene.Select(g => g.GetComponent<InvDatabase>()).Where(d => d != null).ToArray();

	// The item at that index of the first database, or null.
	public static InvBaseItem FindByID(int id)
	{
		List<InvBaseItem> items = list.FirstOrDefault()?.items;
		return items != null && id >= 0 && id < items.Count ? items[id] : null;
	}
}

public class InvEquipment : MonoBehaviour
{
	public List<InvGameItem> equippedItems = new List<InvGameItem>();

	public void Equip(InvGameItem item) => equippedItems.Add(item);
}
