/*
 * Shared chat helpers for the display components. They pick text colours by message type, chat
 * group or PvP team, build player and item lines from format strings in the message data, and wrap
 * text to a pixel width. The formats and colours are static readonly fields, read once from the
 * loaders when the type is first used. Wrapping measures by rewriting a label's text, so the label
 * passed in ends up holding the last measured piece.
 */
namespace Chat
{
    using System;
    using System.Collections.Generic;

    using SolteRex;

    using Color = UnityEngine.Color;

    public static class MessageUtility
    {
        /// <summary>
        /// Loaded once on first use of the class, so later changes to the message or colour data
        /// are not picked up.
        /// </summary>
        private static readonly string playerChatFormat = ChatUseMessage
.GetMessage(ChatUseMessage.MessageID.PlayerChatMessageFormat);

        private static readonly string itemChatFormat = ChatUseMessage.GetMessage(ChatUseMessage.MessageID.ItemChatMessageFormat);

        private static readonly Color ColorWhite =
            CommonParameterLoader.Instance.getColorData(
                e_CommonParameter_Color.ColorCode_ChatText_NormalColor);

        private static readonly Color ColorCyan = CommonParameterLoader.Instance.getColorData(
                                                                e_CommonParameter_Color.ColorCode_ChatText_SystemColor);

        private static readonly Color ColorGreen = CommonParameterLoader.Instance.getColorData(
                                                                e_CommonParameter_Color.ChatColor_Party);

        private static readonly Color ColorYellow =
            CommonParameterLoader.Instance.getColorData(
                e_CommonParameter_Color.ChatColor_System_Yellow);

        private static readonly Color ColorPink =
            CommonParameterLoader.Instance.getColorData(
                e_CommonParameter_Color.ChatColor_System_Pink);

        private static readonly Color ColorPvP_TeamA =
            CommonParameterLoader.Instance.getColorData(
                e_CommonParameter_Color.ChatColor_PVP_Team_A);

        private static readonly Color ColorPvP_TeamB =
            CommonParameterLoader.Instance.getColorData(
                e_CommonParameter_Color.ChatColor_PVP_Team_B);

        public static Color ChatAnnounceTextColor
        {
            get
            {
                return ColorPink;
            }
        }

        /// <summary>
        /// Player colour depends on the group. Item and system lines are always yellow, and any
        /// other type is white.
        /// </summary>
        public static Color ColorToChatMessage(ChatGroup group, ChatMessageType type)
        {
            switch (type)
            {
                case ChatMessageType.Player:
                    return ColorToChatGroup(group);
                case ChatMessageType.Item:
                    return ColorYellow;
                case ChatMessageType.System:
                    return ColorYellow;
                default:
                    return ColorWhite;
            }
        }

        /// <summary>
        /// Area is cyan, Guild is green, and every other group is white.
        /// </summary>
        public static Color ColorToChatGroup(ChatGroup group)
        {
            switch (group)
            {
                case ChatGroup.Area:
                    return ColorCyan;

                case ChatGroup.Guild:
                    return ColorGreen;

                default:
                    return ColorWhite;
            }
        }

        /// <summary>
        /// Teams other than A and B fall back to the area colour.
        /// </summary>
        public static Color ColorToPvPGroup(e_CharGroup group)
        {
            switch (group)
            {
                case e_CharGroup.PvP_Team_A:
                    return ColorPvP_TeamA;
                case e_CharGroup.PvP_Team_B:
                    return ColorPvP_TeamB;
                default:
                    return ColorCyan;
            }
        }

        public static string GetPlayerChatText(PlayerChatLog log)
        {
            // The sender name fills {0} and the message fills {1}.
            return string.Format(playerChatFormat, log.SenderName, log.Text);
        }

        public static string GetItemChatText(ItemChatLog log)
        {
            var itemSrc = ItemSrcDataLoader.Instance.Find(log.SrcId);
            // With no item source entry, the whole item line is empty rather than partly
            // formatted.
            if (itemSrc == null)
            {
                return string.Empty;
            }

            // The grade name id is a fixed base id plus the grade's enum value, so grade 3 reads
            // the entry three ids after the base.
            var id = new MessageDataId(new MulId(2, 0, 0).Value + (uint)log.Grade);
            var gradeString = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, id);

            return string.Format(itemChatFormat, log.SenderName, gradeString, itemSrc.Name);
        }

        /// <summary>
        /// Splits greedily. For each piece split on \n or \r, it tries the whole remaining text,
        /// drops one trailing character at a time until the rendered width is strictly below
        /// widthMax, then queues that part and continues after it. Example: if four of the
        /// characters of "abcdef" fit, the queue holds "abcd" then "ef". Empty pieces, such as the
        /// gap between \r and \n, add nothing.
        /// </summary>
        public static Queue<string> AdjustMultiLineString(float widthMax, UISysFontLabel label)
        {
            var result = new Queue<string>();
            // A zero or negative width gives an empty queue, and AddMultiLineLabel then leaves the
            // single label unchanged.
            if (widthMax <= 0)
            {
                return result;
            }

            var split = label.Text.Split('\n', '\r');
            foreach (var key in split)
            {
                var text = key.Replace(Environment.NewLine, string.Empty);

                var currentPos = 0;
                var currentEndPos = text.Length;

                while (true)
                {
                    var breakLength = currentEndPos - currentPos;
                    // If not even one character fits, the end meets the start and the rest of that
                    // piece is dropped.
                    if (breakLength <= 0)
                    {
                        break;
                    }

                    var subText = text.Substring(currentPos, breakLength);

                    label.Text = subText;
                    label.OnUpdate();
                    if (label.TextWidthPixels < widthMax)
                    {
                        result.Enqueue(subText);

                        currentPos = currentEndPos;
                        currentEndPos = text.Length;
                        continue;
                    }

                    currentEndPos--;
                }
            }

            return result;
        }
    }
}
