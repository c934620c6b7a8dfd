/*
 * Walks consecutive message entries in the WNDW sheet, starting at a given id. Each call returns
 * the text at the current id and advances the id by one. It returns an empty string once the id is
 * not in the sheet.
 */
using System;
using SolteRex;

namespace Adventure
{
	/// <summary>
	/// Adventure Message
	/// </summary>
	internal class AdventureMessage
	{
		#region Constructor

		public AdventureMessage(MessageDataId startId)
		{
			currentId = startId;
		}

		#endregion

		#region Fields

		/// <summary>
		/// Verbatim string, so it matches a literal backslash followed by n in the sheet text.
		/// </summary>
		private const string replacement = @"\n";
		private MessageDataId currentId;

		#endregion

		#region Methods

		public string GetNextMessage()
		{
			if (!MessageDataLoader.Instance.Contains(MessageDataSheetNames.WNDW, currentId))
			{
				return string.Empty;
			}

			string message = MessageDataLoader.Instance.GetString(MessageDataSheetNames.WNDW, currentId);
			// Only the lower part advances, e.g. (1,2,3) becomes (1,2,4), so a sequence ends at
			// its first gap.
			currentId = new MessageDataId(currentId.Upper, currentId.Middle, currentId.Lower + 1);
			return message.Replace(replacement, Environment.NewLine);
		}

		#endregion
	}
}
