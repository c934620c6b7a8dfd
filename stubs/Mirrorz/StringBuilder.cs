// Stands in for Aiming.Mirrorz.StringBuilder: a reusable text builder over the platform's one.
namespace Aiming.Mirrorz
{
	public class StringBuilder
	{
		readonly System.Text.StringBuilder sb;
		public StringBuilder(int capacity) { sb = new System.Text.StringBuilder(capacity); }
		public StringBuilder Append(string s) { sb.Append(s); return this; }
		public StringBuilder AppendLine(string s) { sb.AppendLine(s); return this; }
		public StringBuilder Clear() { sb.Clear(); return this; }
		public override string ToString() { return sb.ToString(); }
	}
}
