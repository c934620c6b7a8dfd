/*
 * Holds battle UI layout as serializable records. BattleUIData bundles widget-set entries and
 * widget entries in two independent arrays. Each BattleUIWidget carries its own id, a parent id,
 * anchor and pivot settings, position, size, a Z rotation, and arrays of textures, colors and
 * strings. Both classes clear, pack through their Boxers methods with MsgPackEncoder, and unpack
 * with MsgPackDecoder.
 */
namespace SolteRex
{
    public class BattleUIWidget
    {
        public e_BattleUIWidgetType widgetType;
        public e_BattleUIAnchorType anchorType;
        /// <summary>
        /// pivotType reuses e_BattleUIAnchorType, so pivot and anchor draw from the same set of
        /// values, and clear() sets both to Center.
        /// </summary>
        public e_BattleUIAnchorType pivotType;
        public float rotationZ;
        public void clear()
        {
            id = new BattleUIWidgetId();
            widgetType = e_BattleUIWidgetType.ANCHOR;
            anchorType = e_BattleUIAnchorType.Center;
            pivotType = e_BattleUIAnchorType.Center;
            parentId = new BattleUIWidgetId();
            position = new t_Vector3();
            rotationZ = 0.0f;
            size = new t_Vector3();
            textures = new BattleUIWidgetTextureId[0];
            colors = new BattleUIWidgetColor[0];
            args = new string[0];
        }

        public BattleUIWidgetId id = new BattleUIWidgetId();
        /// <summary>
        /// parentId has the same type as id, so a widget refers to its parent by id rather than by
        /// object reference.
        /// </summary>
        public BattleUIWidgetId parentId = new BattleUIWidgetId();
        public t_Vector3 position = new t_Vector3();
        public t_Vector3 size = new t_Vector3();
        public BattleUIWidgetTextureId[] textures = new BattleUIWidgetTextureId[0];
        public BattleUIWidgetColor[] colors = new BattleUIWidgetColor[0];
        public string[] args = new string[0];

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_BattleUIWidget(this));
        }
        public static BattleUIWidget Unpack(byte[] bin)
        {
            BattleUIWidget result;
            Boxers.Unbox_BattleUIWidget(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class BattleUIData
    {
        public BattleUIWidgetSet[] widgetSetData = new BattleUIWidgetSet[0];
        public BattleUIWidget[] widgetData = new BattleUIWidget[0];
        public void clear()
        {
            widgetSetData = new BattleUIWidgetSet[0];
            widgetData = new BattleUIWidget[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_BattleUIData(this));
        }
        public static BattleUIData Unpack(byte[] bin)
        {
            BattleUIData result;
            Boxers.Unbox_BattleUIData(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
}
