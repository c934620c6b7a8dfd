/*
 * Singleton holding two sort settings, one for storage and one for other item lists, each with a
 * sort type, an ascending flag and a prevailLockItem flag. The constructor loads them from six
 * integer keys under "ItemSortData": keys 0–2 for storage and 3–5 for the other list. Save writes
 * the same six keys as strings, so the key numbers in Load and Save must stay paired.
 */
using System.Collections.Generic;

public class ItemSortDataManager
{
    private static ItemSortDataManager instance;

    private readonly string fileNameHeader = "ItemSortData";

    public ItemSortDataManager.SortData OtherSortData;

    public ItemSortDataManager.SortData StorageSortData;

    private ItemSortDataManager()
    {
        this.StorageSortData = default(ItemSortDataManager.SortData);
        this.OtherSortData = default(ItemSortDataManager.SortData);
        this.Load();
    }

    public static ItemSortDataManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ItemSortDataManager();
            }
            return instance;
        }
    }

    private void Load()
    {
        // These six keys are the indices Save writes.
        int[] p = new int[]
        {
            0,
            1,
            2,
            3,
            4,
            5
        };
        Dictionary<int, string> dictionary = SettingValueManager.LoadWithoutNull<int, string>(p, delegate(string s)
        {
            return s;
        }, this.fileNameHeader);
        int key = 0;
        // A missing or unparsable sort type falls back to Obtain.
        this.StorageSortData.sortType = (dictionary.ContainsKey(key) ? this.ConvertLoadedValueToSortType(dictionary[key]) : ItemSort.DisplaySortType.Obtain);
        int key2 = 1;
        // Defaults differ by field. A missing ascending entry reads as true, but a present entry
        // that fails to parse reads as false. For example, no key 1 gives true, while key 1 =
        // "yes" gives false.
        this.StorageSortData.ascending = (!dictionary.ContainsKey(key2) || this.ConvertLoadedValueToBool(dictionary[key2]));
        int key3 = 2;
        // prevailLockItem is false when its entry is missing or unparsable.
        this.StorageSortData.prevailLockItem = (dictionary.ContainsKey(key3) && this.ConvertLoadedValueToBool(dictionary[key3]));
        int key4 = 3;
        // Keys 3–5 follow the same three rules for the other list.
        this.OtherSortData.sortType = (dictionary.ContainsKey(key4) ? this.ConvertLoadedValueToSortType(dictionary[key4]) : ItemSort.DisplaySortType.Obtain);
        int key5 = 4;
        this.OtherSortData.ascending = (!dictionary.ContainsKey(key5) || this.ConvertLoadedValueToBool(dictionary[key5]));
        int key6 = 5;
        this.OtherSortData.prevailLockItem = (dictionary.ContainsKey(key6) && this.ConvertLoadedValueToBool(dictionary[key6]));
    }

    public void Save()
    {
        Dictionary<int, string> dictionary = new Dictionary<int, string>();
        dictionary.Add(0, this.StorageSortData.sortType.ToString());
        // bool.ToString writes "True" or "False", which bool.TryParse reads back regardless of
        // case.
        dictionary.Add(1, this.StorageSortData.ascending.ToString());
        dictionary.Add(2, this.StorageSortData.prevailLockItem.ToString());
        dictionary.Add(3, this.OtherSortData.sortType.ToString());
        dictionary.Add(4, this.OtherSortData.ascending.ToString());
        dictionary.Add(5, this.OtherSortData.prevailLockItem.ToString());
        SettingValueManager.Save<int, string>(dictionary, this.fileNameHeader);
    }

    private ItemSort.DisplaySortType ConvertLoadedValueToSortType(string value)
    {
        ItemSort.DisplaySortType displaySortType;
        if (SolteRex.StringParser.TryParseEnum<ItemSort.DisplaySortType>(value, out displaySortType, false))
        {
            return displaySortType;
        }
        return ItemSort.DisplaySortType.Obtain;
    }

    /// <summary>
    /// Any text bool.TryParse rejects, null included, yields false.
    /// </summary>
    private bool ConvertLoadedValueToBool(string value)
    {
        bool result = false;
        if (bool.TryParse(value, out result))
        {
            return result;
        }
        return false;
    }

    /// <summary>
    /// Member values 0–5 match the literal keys used in Load and Save.
    /// </summary>
    public enum ItemSortSettingKind
    {
        StorageSortType,
        StorageAscending,
        StoragePrevailLockItem,
        OtherSortType,
        OtherAscendig,
        OtherPrevailLockItem
    }

    /// <summary>
    /// Because this is a struct, a copy taken from StorageSortData or OtherSortData is independent.
    /// Changes must be assigned back to the manager's field before Save sees them.
    /// </summary>
    public struct SortData
    {
        public ItemSort.DisplaySortType sortType;

        public bool ascending;

        public bool prevailLockItem;
    }
}
