/*
 * Holds a fixed, in-code table of twenty scroll category entries and answers lookups over it. Each
 * entry is a plain object of display and behaviour settings. Dic fills the static dictionary
 * msData on its first call, keyed by each entry's key field, and hands back that same cached
 * dictionary on every later call. Lis and Tem both call Dic first, so callers need no separate
 * setup step. Tem joins its arguments with colons and returns one exact match or null; Lis turns
 * its arguments into a colon-terminated prefix and collects every entry whose key matches it
 * segment by segment. Lookups return the cached objects themselves, so a change to a returned
 * entry's fields is seen by every later lookup.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// One row of the table. All fields are public and are written only inside Dic here; of them, only
/// key is used by this class, as the dictionary key.
/// </summary>
public class ScrollCategoryConfig{
	public string key;
	public bool isAtlas;
	public bool IsDiyIcon;
	public bool isPutGuest;
	public string unicornKey;
	/// <summary>
	/// Kept as text, either a bare number such as "24" or a plus form such as "24+3". No code in
	/// this class parses it, so any reader of this field must handle both shapes.
	/// </summary>
	public string itemsCount;
	public bool multiSelect;
	public bool clickCancelAble;
	public bool iconDragRemove;
	public bool isCanDrag;
	/// <summary>
	/// In the entries below, iconPath starts with either "UI/P001/icon" or "Sprites/P001/icon",
	/// while itemsIconDirectory always starts with "UI/P001/icon".
	/// </summary>
	public string iconPath;
	public string IconChanged;
	public string IconName;
	public string itemsIconDirectory;
	public bool IsRightIcon;
	public float IconScale;
	public float padding;
	/// <summary>
	/// Every entry below sets getType to 0 and getTypeValue to an empty string.
	/// </summary>
	public int getType;
	public string getTypeValue;	

	#region 获取配置数据
	/// <summary>
	/// 获取配置数据集
	/// </summary>
	public static List<ScrollCategoryConfig> Lis(params object[] keys) {
		// Builds the table if needed; without this call, a first call to Lis would scan an empty
		// msData and return an empty list.
		Dic ();

		// Each key is turned into text and followed by a colon, so Lis("p001_hat") gives
		// "p001_hat:" and Lis("a", "b") gives "a:b:". With no keys the prefix stays empty, every
		// key passes the StartsWith test below, and all twenty entries are returned. A null key
		// throws a NullReferenceException at ToString.
		string select = "";
		foreach (var key in keys) {
			select += key.ToString () + ":";
		}

		List<ScrollCategoryConfig> tmpList = new List<ScrollCategoryConfig> ();
		foreach (var obj in msData) {
			// Appending a colon to the stored key makes the match end on a segment boundary.
			// "p001_hat:" matches key "p001_hat", but a partial name such as Lis("p001_m") builds
			// "p001_m:" and matches nothing, even though nine keys start with "p001_mask"-style
			// text. Every stored key here is a single colon-free segment, so a call with two or
			// more keys finds no entries.
			if ((obj.Key.ToString () + ":").StartsWith (select)) {
				tmpList.Add (obj.Value);
			}
		}

		// A new list is built on each call and is empty when nothing matches; its items are the
		// shared cached entries, not copies.
		return tmpList;
	}

	/// <summary>
	/// Static cache shared by Lis, Tem and Dic for the life of the program; filled once by Dic.
	/// </summary>
	protected static Dictionary<string, ScrollCategoryConfig> msData = new Dictionary<string, ScrollCategoryConfig> ();
	/// <summary>
	/// Guard that makes Dic build the table only once.
	/// </summary>
	protected static bool msIsInit = false;
	public static Dictionary<string, ScrollCategoryConfig> Dic(){
		if (msIsInit)
			return msData;
		// The flag is set before any entry is added. If an Add below throws, later calls return
		// whatever was added up to that point instead of building again.
		msIsInit = true;
		ScrollCategoryConfig tmpData;
		tmpData = new ScrollCategoryConfig ();
		// Each block below creates a new object, sets every field and adds it under its key.
		// Dictionary.Add throws ArgumentException if that key is already present, so every new
		// entry needs a key unused by all twenty existing ones.
		tmpData.key = "p001_mbg";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "24";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "UI/P001/icon/girls";
		tmpData.IconChanged = "";
		tmpData.IconName = "bg";
		tmpData.itemsIconDirectory = "UI/P001/icon/girls/bg";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		tmpData = new ScrollCategoryConfig ();
		// The nine entries from "p001_mbg" through "p001_mwing" use "UI/P001/icon" iconPath roots.
		// Apart from "p001_mbg", which points at the girls folder, they point at the boys folder.
		tmpData.key = "p001_mclothes";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "24+3";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "UI/P001/icon/boys";
		tmpData.IconChanged = "";
		tmpData.IconName = "mclothes";
		tmpData.itemsIconDirectory = "UI/P001/icon/boys/mclothesicon";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		tmpData = new ScrollCategoryConfig ();
		tmpData.key = "p001_mhat";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "31+1";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "UI/P001/icon/boys";
		tmpData.IconChanged = "";
		tmpData.IconName = "mhat";
		tmpData.itemsIconDirectory = "UI/P001/icon/boys/mhaticon";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		tmpData = new ScrollCategoryConfig ();
		tmpData.key = "p001_mmask";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "21+1";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "UI/P001/icon/boys";
		tmpData.IconChanged = "";
		tmpData.IconName = "mmask";
		tmpData.itemsIconDirectory = "UI/P001/icon/boys/mmaskicon";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		tmpData = new ScrollCategoryConfig ();
		tmpData.key = "p001_mshoes";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "23+3";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "UI/P001/icon/boys";
		tmpData.IconChanged = "";
		tmpData.IconName = "mshoes";
		tmpData.itemsIconDirectory = "UI/P001/icon/boys/mshoesicon";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		tmpData = new ScrollCategoryConfig ();
		tmpData.key = "p001_mtail";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "23+3";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "UI/P001/icon/boys";
		tmpData.IconChanged = "";
		tmpData.IconName = "mtail";
		tmpData.itemsIconDirectory = "UI/P001/icon/boys/mtailicon";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		tmpData = new ScrollCategoryConfig ();
		tmpData.key = "p001_mtop";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "23+3";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "UI/P001/icon/boys";
		tmpData.IconChanged = "";
		tmpData.IconName = "mtop";
		tmpData.itemsIconDirectory = "UI/P001/icon/boys/mtopicon";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		tmpData = new ScrollCategoryConfig ();
		tmpData.key = "p001_mwaist";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "22+1";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "UI/P001/icon/boys";
		tmpData.IconChanged = "";
		tmpData.IconName = "mwaist";
		tmpData.itemsIconDirectory = "UI/P001/icon/boys/mwaisticon";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		tmpData = new ScrollCategoryConfig ();
		tmpData.key = "p001_mwing";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "17+1";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "UI/P001/icon/boys";
		tmpData.IconChanged = "";
		tmpData.IconName = "mwing";
		tmpData.itemsIconDirectory = "UI/P001/icon/boys/mwingicon";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		tmpData = new ScrollCategoryConfig ();
		// Shares IconName "bg" and itemsIconDirectory with "p001_mbg" but takes its iconPath from
		// the "Sprites" root. It is the first of eleven entries that do so.
		tmpData.key = "p001_bg";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "24";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "Sprites/P001/icon/girls";
		tmpData.IconChanged = "";
		tmpData.IconName = "bg";
		tmpData.itemsIconDirectory = "UI/P001/icon/girls/bg";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		tmpData = new ScrollCategoryConfig ();
		tmpData.key = "p001_dress";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "20+3";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "Sprites/P001/icon/girls";
		tmpData.IconChanged = "";
		tmpData.IconName = "dress";
		tmpData.itemsIconDirectory = "UI/P001/icon/dressicon";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		tmpData = new ScrollCategoryConfig ();
		tmpData.key = "p001_hair";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "15+3";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "Sprites/P001/icon/girls";
		tmpData.IconChanged = "";
		tmpData.IconName = "hair";
		tmpData.itemsIconDirectory = "UI/P001/icon/hairicon";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		tmpData = new ScrollCategoryConfig ();
		tmpData.key = "p001_hat";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "15+1";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "Sprites/P001/icon/girls";
		tmpData.IconChanged = "";
		tmpData.IconName = "hat";
		tmpData.itemsIconDirectory = "UI/P001/icon/haticon";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		tmpData = new ScrollCategoryConfig ();
		tmpData.key = "p001_mask";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "10+1";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "Sprites/P001/icon/girls";
		tmpData.IconChanged = "";
		tmpData.IconName = "mask";
		tmpData.itemsIconDirectory = "UI/P001/icon/maskicon";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		tmpData = new ScrollCategoryConfig ();
		tmpData.key = "p001_shoes";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "10+3";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "Sprites/P001/icon/girls";
		tmpData.IconChanged = "";
		tmpData.IconName = "shoes";
		tmpData.itemsIconDirectory = "UI/P001/icon/shoesicon";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		tmpData = new ScrollCategoryConfig ();
		tmpData.key = "p001_tail";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "20+3";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "Sprites/P001/icon/girls";
		tmpData.IconChanged = "";
		tmpData.IconName = "tail";
		tmpData.itemsIconDirectory = "UI/P001/icon/tailicon";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		tmpData = new ScrollCategoryConfig ();
		tmpData.key = "p001_top";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "20+3";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "Sprites/P001/icon/girls";
		tmpData.IconChanged = "";
		tmpData.IconName = "top";
		tmpData.itemsIconDirectory = "UI/P001/icon/topicon";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		tmpData = new ScrollCategoryConfig ();
		tmpData.key = "p001_waist";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "10+1";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "Sprites/P001/icon/girls";
		tmpData.IconChanged = "";
		tmpData.IconName = "waist";
		tmpData.itemsIconDirectory = "UI/P001/icon/waisticon";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		tmpData = new ScrollCategoryConfig ();
		tmpData.key = "p001_wing";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "15+1";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "Sprites/P001/icon/girls";
		tmpData.IconChanged = "";
		tmpData.IconName = "wing";
		tmpData.itemsIconDirectory = "UI/P001/icon/wingicon";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		tmpData = new ScrollCategoryConfig ();
		tmpData.key = "p001_neck";
		tmpData.isAtlas = false;
		tmpData.IsDiyIcon = false;
		tmpData.isPutGuest = false;
		tmpData.unicornKey = "";
		tmpData.itemsCount = "35+1";
		tmpData.multiSelect = false;
		tmpData.clickCancelAble = false;
		tmpData.iconDragRemove = false;
		tmpData.isCanDrag = true;
		tmpData.iconPath = "Sprites/P001/icon/girls";
		tmpData.IconChanged = "";
		tmpData.IconName = "neck";
		// Unlike the other "Sprites"-rooted entries, this one's itemsIconDirectory sits under the
		// girls subfolder.
		tmpData.itemsIconDirectory = "UI/P001/icon/girls/neckicon";
		tmpData.IsRightIcon = false;
		tmpData.IconScale = 0.7f;
		tmpData.padding = 30;
		tmpData.getType = 0;
		tmpData.getTypeValue = "";
		msData.Add (tmpData.key, tmpData);
		// Returns the live dictionary rather than a copy, so a caller that adds or removes entries
		// changes what Lis and Tem see afterward.
		return msData;
	}
	#endregion


	#region 获取配置数据
	/// <summary>
	/// 获取配置数据
	/// </summary>
	public static ScrollCategoryConfig Tem(params object[] keys) {
		Dic ();
		// The first key seeds the lookup string. An empty call throws IndexOutOfRangeException at
		// keys[0], and a null first key throws NullReferenceException.
		System.Text.StringBuilder builder = new System.Text.StringBuilder (keys[0].ToString());
		if (keys.Length > 1) {
			// Later keys are added with a colon in front and no trailing colon. So Tem("p001_hat")
			// looks up "p001_hat", while Tem("p001", "hat") looks up "p001:hat", which matches no
			// key in this table.
			for (int i = 1; i < keys.Length; i++) {
				builder.Append(":").Append(keys[i].ToString());
			}
		}

		ScrollCategoryConfig data = null;
		// Exact, case-sensitive match on the joined string. On a hit, the cached entry itself is
		// returned, so callers editing it change the shared table.
		if (msData.TryGetValue (builder.ToString (), out data)) {
			return data;
		}

		// Callers must check for null, because an unknown key does not throw here.
		return null;
	}
	#endregion
}
