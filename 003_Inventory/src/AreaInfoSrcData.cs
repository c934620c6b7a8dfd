/*
 * Wraps one world-map area record and the maps handed in with it, deriving ids and an on-screen
 * icon position from the record and looking the area's name up in the AREA message sheet on every
 * read; Maps is a read-only view of the list passed in.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SolteRex;
using UnityEngine;

public sealed class AreaInfoSrcData
{
	private readonly t_WorldMapData data;

	public AreaInfoSrcData(t_WorldMapData d, List<MapInfoSrcData> m)
	{
		this.data = d;
		Maps = m.AsReadOnly();
	}

	public MulId Id
	{
		get { return new MulId(data.id); }
	}

	public MulId IconId
	{
		get { return new MulId(data.icon_id); }
	}

	public MulId GrayedOutIconId
	{
		// The grayed-out icon is the next id after the normal one, e.g. icon_id 300 gives 301.
		get { return new MulId(data.icon_id + 1); }
	}

	public Vector3 IconPosition
	{
		get {
			// Shifts by (240, 160), then doubles every component, e.g. ui_position (300, 200)
			// gives (120, 80, -12).
			return new Vector3(data.ui_position_x-240, data.ui_position_y-160, -6) * 2;
		}
	}

	public MulId ConnectFrom
	{
		get { return new MulId(data.from_area_no); }
	}

	public string Name
	{
		get { return MessageDataLoader.Instance.GetString(MessageDataSheetNames.AREA, new MessageDataId(Id.Value)); }
	}

	public ReadOnlyCollection<MapInfoSrcData> Maps { get; private set;}
}
