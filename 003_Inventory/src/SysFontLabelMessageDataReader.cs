/*
 * Fills the UISysFontLabel on this object with text that MessageDataLoader looks up by sheet name
 * and message id. This happens on Start and again whenever SheetName or TextId is set.
 */
using System;

using SolteRex;

using UnityEngine;

[AddComponentMenu( "Garvoria UI/SysFont/MessageDataReader" )]
[RequireComponent( typeof( UISysFontLabel ) )]
public sealed class SysFontLabelMessageDataReader : MonoBehaviour {
	[SerializeField]
	private int idHigh = 0;

	[SerializeField]
	private int idMid = 0;

	[SerializeField]
	private int idLow = 0;

	[SerializeField]
	private string idString = null;

	[SerializeField]
	private string sheetName = null;

	public string SheetName {
		get { return sheetName ?? string.Empty; }
		set {
			sheetName = value ?? string.Empty;
			Reload();
		}
	}

	public MessageDataId TextId {
		get {
			// A non-empty idString wins over the three numeric parts; the setter clears it so that
			// the numeric parts apply.
			if ( !string.IsNullOrEmpty( idString ) ) {
				return MessageDataId.Parse( idString );
			}
			return new MessageDataId( (UInt32)idHigh, (UInt32)idMid, (UInt32)idLow );
		}
		set {
			idString = string.Empty;
			idHigh = (int)value.Upper;
			idMid = (int)value.Middle;
			idLow = (int)value.Lower;
			Reload();
		}
	}
	
	void Start() {
		Reload();
	}

	public void Reload() {
		var loader = MessageDataLoader.Instance;
		if ( loader != null ) {
			var content = loader.FindContent( new MessageDataSheetName( SheetName ), TextId );
			// When the loader or the content is missing, the label keeps its previous text.
			if ( content != null ) {
				GetComponent<UISysFontLabel>().Text = content.Value ?? string.Empty;
			}
		}
	}
}
