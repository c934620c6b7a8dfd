/*
 * Lazily created singleton that holds the item detail window mode, reading it from the settings
 * store on first access and writing it back only when Save is called. Load asks for key 0 under
 * the "ItemDetailData" header. A missing entry or a value that does not parse as a WindowMode
 * falls back to Minimum. Save writes the enum's ToString form, which
 * ConvertLoadedValueToWindowMode parses on the next load.
 */
using System.Collections.Generic;

public class ItemDetailDataManager
{
    private static ItemDetailDataManager instance;

    private readonly string fileNameHeader = "ItemDetailData";

    public ItemEquipDetail.WindowMode WindowMode;

    /// <summary>
    /// Loading here means the first read of Instance is what pulls the stored mode.
    /// </summary>
    private ItemDetailDataManager()
    {
        this.Load();
    }

    public static ItemDetailDataManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ItemDetailDataManager();
            }
            return instance;
        }
    }

    private void Load()
    {
        // Key 0 is the only key requested, and it matches the single entry Save writes.
        int[] p = new int[1];
        Dictionary<int, string> dictionary = SettingValueManager.LoadWithoutNull<int, string>(p, delegate(string s)
        {
            return s;
        }, this.fileNameHeader);
        int key = 0;
        this.WindowMode = (dictionary.ContainsKey(key) ? this.ConvertLoadedValueToWindowMode(dictionary[key]) : ItemEquipDetail.WindowMode.Minimum);
    }

    public void Save()
    {
        Dictionary<int, string> dictionary = new Dictionary<int, string>();
        dictionary.Add(0, this.WindowMode.ToString());
        SettingValueManager.Save<int, string>(dictionary, this.fileNameHeader);
    }

    private ItemEquipDetail.WindowMode ConvertLoadedValueToWindowMode(string value)
    {
        ItemEquipDetail.WindowMode windowMode;
        if (SolteRex.StringParser.TryParseEnum<ItemEquipDetail.WindowMode>(value, out windowMode, false))
        {
            return windowMode;
        }
        return ItemEquipDetail.WindowMode.Minimum;
    }

    private enum ItemDetailKind
    {
        WindowSize
    }
}
