/*
 * One billboard effect: its code ID, texture ID, shader path and the animations it plays, all
 * serialized as a unit through Boxers and MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// ビルボードエフェクトデータ.
	/// </summary>
	public class t_BillboardEffectData
	{

		public uint   m_id;   ///< ビルボードエフェクトのコードＩＤ.
		public uint   m_texid;   ///< ビルボードエフェクトで設定されたテクスチャのＩＤ（ユーザーの任意を指定）.
		/// <summary>
		/// The shader path starts as an empty string, not null, and clear restores that.
		/// </summary>
		public string m_shader = "";   ///< ビルボードエフェクトに適応されたシェーダーパス.
		public t_BillboardAnimation[] m_aAnimation = new t_BillboardAnimation[0];   ///< アニメ.

		public void clear()
		{
			m_id = 0;
			m_shader = "";
			m_texid = 0;
			m_aAnimation = new t_BillboardAnimation[0];
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_BillboardEffectData(this));
		}
		public static t_BillboardEffectData Unpack(byte[] bin)
		{
			t_BillboardEffectData __x;
			Boxers.Unbox_t_BillboardEffectData(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
