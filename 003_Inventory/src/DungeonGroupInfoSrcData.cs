/*
 * Read-only view over a t_DungeonGroupData record that returns its id, type and URLs directly and
 * looks up its display name through MessageDataLoader.
 */
using SolteRex;

public sealed class DungeonGroupInfoSrcData
{
    private SolteRex.t_DungeonGroupData data;

    public DungeonGroupInfoSrcData(SolteRex.t_DungeonGroupData d)
    {
        data = d;
    }

    public DungeonGroupId GroupId
    {
        get { return this.data.group_id; }
    }

    public e_DungeonType Type
    {
        get { return this.data.type; }
    }

    public string Name
    {
        get
        {
            // Looked up in the AREA sheet on every read, so MessageDataLoader must already hold
            // its data.
            return MessageDataLoader.Instance.GetString(MessageDataSheetNames.AREA, this.data.name);
        }
    }

    public string ImageUrl
    {
        get { return this.data.image_url; }
    }

    public string InfoUrl
    {
        get { return this.data.info_url; }
    }
}
