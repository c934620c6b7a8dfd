/*
 * Converts character-shape records to and from nested, position-indexed object arrays. There are
 * paired methods for each record type, and for arrays of each. Each Unbox reads an IDecoded
 * through UnboxArray and fills fields by fixed index. Each Box builds an object[] in the same
 * field order. Composite records such as t_CharShape and CharShapeSrcAggregate call the
 * type-suffixed Unbox_X and Box_X methods for their nested records, so a nested record becomes its
 * own inner array. Every record type has an overloaded Unbox/Box form and a type-suffixed form
 * with identical bodies, and the two must be edited together.
 */
namespace SolteRex
{
	using System.Linq;
	
    public static partial class Boxers
    {
		/// <summary>
		/// Reads the five-entry layout: type, angle, offsetX, offsetY, param at indices 0 to 4.
		/// Entries after index 4 are ignored. A decoded array with fewer than five entries cannot
		/// be read, because the code indexes up to p[4] without checking.
		/// </summary>
		public static void Unbox(out t_HitBound x, IDecoded o)
		{
			// The out parameter is assigned a fresh value before any field is read, so the
			// per-field out calls below can write straight into it.
			x = new t_HitBound();
			var p = o.UnboxArray();
			Unbox_e_HitBoundType(out x.m_eType, p[0]);
			Unbox_ushort(out x.m_angle, p[1]);
			Unbox_float(out x.m_offsetX, p[2]);
			Unbox_float(out x.m_offsetY, p[3]);
			Unbox_float(out x.m_aParam, p[4]);
		}
		
		/// <summary>
		/// The result has exactly as many elements as the decoded array, so an empty encoded array
		/// gives an empty t_HitBound[].
		/// </summary>
		public static void Unbox(out t_HitBound[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_HitBound[a.Length];
			for (int i = 0; i < a.Length; i++) {
				// Each element goes through the suffixed single-record method, not the overload
				// above, so layout changes must be made in both.
				Unbox_t_HitBound(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// Same layout as the Unbox(out t_HitBound) overload. This suffixed name is the one that
		/// t_CharShape index 17 and the array loops call.
		/// </summary>
		public static void Unbox_t_HitBound(out t_HitBound x, IDecoded o)
		{
			x = new t_HitBound();
			var p = o.UnboxArray();
			Unbox_e_HitBoundType(out x.m_eType, p[0]);
			Unbox_ushort(out x.m_angle, p[1]);
			Unbox_float(out x.m_offsetX, p[2]);
			Unbox_float(out x.m_offsetY, p[3]);
			Unbox_float(out x.m_aParam, p[4]);
		}
		
		/// <summary>
		/// Identical to the overloaded array form. It fills each slot through Unbox_t_HitBound.
		/// </summary>
		public static void Unbox_t_HitBound(out t_HitBound[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_HitBound[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_t_HitBound(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// The entry order must match the indices read in Unbox: type first, param last. Reordering
		/// either side silently shifts values into the wrong fields on a round trip.
		/// </summary>
		public static object Box(t_HitBound x)
		{
			return new object[] {
				Box_e_HitBoundType(x.m_eType),
				Box_ushort(x.m_angle),
				Box_float(x.m_offsetX),
				Box_float(x.m_offsetY),
				Box_float(x.m_aParam),
			};
		}
		
		/// <summary>
		/// ToArray runs the Select immediately, so every element is boxed before returning. An
		/// empty input yields an empty object[], and a null array makes Enumerable.Select throw
		/// ArgumentNullException.
		/// </summary>
		public static object Box(t_HitBound[] x) {
			return x.Select(y => Box_t_HitBound(y)).ToArray();
		}
		
		/// <summary>
		/// This is the form that Box_t_CharShape uses for its last entry. Keep it identical to
		/// Box(t_HitBound).
		/// </summary>
		public static object Box_t_HitBound(t_HitBound x)
		{
			return new object[] {
				Box_e_HitBoundType(x.m_eType),
				Box_ushort(x.m_angle),
				Box_float(x.m_offsetX),
				Box_float(x.m_offsetY),
				Box_float(x.m_aParam),
			};
		}
		
		/// <summary>
		/// Boxes element by element through Box_t_HitBound. The result is an array of five-entry
		/// arrays.
		/// </summary>
		public static object Box_t_HitBound(t_HitBound[] x) {
			return x.Select(y => Box_t_HitBound(y)).ToArray();
		}
		
		/// <summary>
		/// DefaultMoveSpeed carries no fields. UnboxArray is still called, so the encoded value is
		/// read as an array, but its contents and length are discarded.
		/// </summary>
		public static void Unbox(out DefaultMoveSpeed x, IDecoded o)
		{
			x = new DefaultMoveSpeed();
			var _ = o.UnboxArray();
		}
		
		/// <summary>
		/// The output length follows the decoded array even though each element holds no data.
		/// </summary>
		public static void Unbox(out DefaultMoveSpeed[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new DefaultMoveSpeed[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_DefaultMoveSpeed(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// Same as the overload above. Any entries inside the encoded element are ignored.
		/// </summary>
		public static void Unbox_DefaultMoveSpeed(out DefaultMoveSpeed x, IDecoded o)
		{
			x = new DefaultMoveSpeed();
			var _ = o.UnboxArray();
		}
		
		/// <summary>
		/// Each slot receives a fresh DefaultMoveSpeed from Unbox_DefaultMoveSpeed.
		/// </summary>
		public static void Unbox_DefaultMoveSpeed(out DefaultMoveSpeed[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new DefaultMoveSpeed[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_DefaultMoveSpeed(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// Always produces a zero-entry array, which the Unbox methods accept since they ignore the
		/// contents.
		/// </summary>
		public static object Box(DefaultMoveSpeed x)
		{
			return new object[] {
			};
		}
		
		/// <summary>
		/// For an input of three records the result is an array of three empty arrays.
		/// </summary>
		public static object Box(DefaultMoveSpeed[] x) {
			return x.Select(y => Box_DefaultMoveSpeed(y)).ToArray();
		}
		
		/// <summary>
		/// Must stay in step with Box(DefaultMoveSpeed). Both return an empty object[].
		/// </summary>
		public static object Box_DefaultMoveSpeed(DefaultMoveSpeed x)
		{
			return new object[] {
			};
		}
		
		public static object Box_DefaultMoveSpeed(DefaultMoveSpeed[] x) {
			return x.Select(y => Box_DefaultMoveSpeed(y)).ToArray();
		}
		
		/// <summary>
		/// Two-entry layout: id at index 0 and color at index 1, both read as uint.
		/// </summary>
		public static void Unbox(out t_ModelId x, IDecoded o)
		{
			x = new t_ModelId();
			var p = o.UnboxArray();
			Unbox_uint(out x.m_id, p[0]);
			Unbox_uint(out x.m_color, p[1]);
		}
		
		/// <summary>
		/// An empty encoded array gives an empty t_ModelId[]. Otherwise each entry must itself be a
		/// two-entry array.
		/// </summary>
		public static void Unbox(out t_ModelId[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_ModelId[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_t_ModelId(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// The suffixed form used five times by t_CharShape, at indices 1 through 5.
		/// </summary>
		public static void Unbox_t_ModelId(out t_ModelId x, IDecoded o)
		{
			x = new t_ModelId();
			var p = o.UnboxArray();
			Unbox_uint(out x.m_id, p[0]);
			Unbox_uint(out x.m_color, p[1]);
		}
		
		/// <summary>
		/// Same element-by-element loop as the overloaded array form.
		/// </summary>
		public static void Unbox_t_ModelId(out t_ModelId[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_ModelId[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_t_ModelId(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// For m_id 7 and m_color 3 this returns a two-entry array holding the boxed forms of 7 and
		/// then 3, in the order Unbox reads them.
		/// </summary>
		public static object Box(t_ModelId x)
		{
			return new object[] {
				Box_uint(x.m_id),
				Box_uint(x.m_color),
			};
		}
		
		/// <summary>
		/// Each element becomes its own two-entry inner array.
		/// </summary>
		public static object Box(t_ModelId[] x) {
			return x.Select(y => Box_t_ModelId(y)).ToArray();
		}
		
		/// <summary>
		/// This is the form Box_t_CharShape calls for each of its five model entries.
		/// </summary>
		public static object Box_t_ModelId(t_ModelId x)
		{
			return new object[] {
				Box_uint(x.m_id),
				Box_uint(x.m_color),
			};
		}
		
		/// <summary>
		/// Each record maps to one two-entry array through Box_t_ModelId.
		/// </summary>
		public static object Box_t_ModelId(t_ModelId[] x) {
			return x.Select(y => Box_t_ModelId(y)).ToArray();
		}
		
		/// <summary>
		/// Reads an eighteen-entry layout. Index 0 is the hierarchy id; indices 1 to 5 are nested
		/// model records; 6 to 8 are colors; 9 and 10 are sbytes; 11 to 16 are floats; 17 is a
		/// nested hit bound. An encoding shorter than eighteen entries cannot be read.
		/// </summary>
		public static void Unbox(out t_CharShape x, IDecoded o)
		{
			x = new t_CharShape();
			var p = o.UnboxArray();
			Unbox_uint(out x.m_hierarchyId, p[0]);
			// Each of indices 1 to 5 must be a two-entry inner array, as laid out in
			// Unbox_t_ModelId, not a flat pair of values.
			Unbox_t_ModelId(out x.m_miFace, p[1]);
			Unbox_t_ModelId(out x.m_miUpper, p[2]);
			Unbox_t_ModelId(out x.m_miLower, p[3]);
			Unbox_t_ModelId(out x.m_miLeft, p[4]);
			Unbox_t_ModelId(out x.m_miRight, p[5]);
			Unbox_uint(out x.m_skinColor, p[6]);
			Unbox_uint(out x.m_hairColor, p[7]);
			Unbox_uint(out x.m_addColor, p[8]);
			// Indices 9 and 10 are read as sbyte, so only values in the range -128 to 127 fit
			// these fields.
			Unbox_sbyte(out x.m_sex, p[9]);
			Unbox_sbyte(out x.m_weaponType, p[10]);
			Unbox_float(out x.m_shadowH, p[11]);
			Unbox_float(out x.m_shadowV, p[12]);
			Unbox_float(out x.m_heightScale, p[13]);
			Unbox_float(out x.m_startFadeOutTiming, p[14]);
			Unbox_float(out x.m_fadeOutSpeed, p[15]);
			Unbox_float(out x.m_collisionSize, p[16]);
			// The last entry is a nested five-entry array read by Unbox_t_HitBound. A full shape
			// is therefore a three-level tree of arrays.
			Unbox_t_HitBound(out x.m_tHitBound, p[17]);
		}
		
		/// <summary>
		/// The output length equals the decoded length, and each element is read by
		/// Unbox_t_CharShape.
		/// </summary>
		public static void Unbox(out t_CharShape[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_CharShape[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_t_CharShape(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// Same eighteen-entry layout as the overload. This suffixed form is what CharShapeSrcItem
		/// uses for its index 1.
		/// </summary>
		public static void Unbox_t_CharShape(out t_CharShape x, IDecoded o)
		{
			x = new t_CharShape();
			var p = o.UnboxArray();
			Unbox_uint(out x.m_hierarchyId, p[0]);
			Unbox_t_ModelId(out x.m_miFace, p[1]);
			Unbox_t_ModelId(out x.m_miUpper, p[2]);
			Unbox_t_ModelId(out x.m_miLower, p[3]);
			Unbox_t_ModelId(out x.m_miLeft, p[4]);
			Unbox_t_ModelId(out x.m_miRight, p[5]);
			Unbox_uint(out x.m_skinColor, p[6]);
			Unbox_uint(out x.m_hairColor, p[7]);
			Unbox_uint(out x.m_addColor, p[8]);
			Unbox_sbyte(out x.m_sex, p[9]);
			Unbox_sbyte(out x.m_weaponType, p[10]);
			Unbox_float(out x.m_shadowH, p[11]);
			Unbox_float(out x.m_shadowV, p[12]);
			Unbox_float(out x.m_heightScale, p[13]);
			Unbox_float(out x.m_startFadeOutTiming, p[14]);
			Unbox_float(out x.m_fadeOutSpeed, p[15]);
			Unbox_float(out x.m_collisionSize, p[16]);
			Unbox_t_HitBound(out x.m_tHitBound, p[17]);
		}
		
		/// <summary>
		/// Fills each slot via Unbox_t_CharShape.
		/// </summary>
		public static void Unbox_t_CharShape(out t_CharShape[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_CharShape[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_t_CharShape(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// Entries are written in exactly the index order that Unbox reads. Adding a field means
		/// inserting it at the same position in all four single-record methods for t_CharShape.
		/// </summary>
		public static object Box(t_CharShape x)
		{
			return new object[] {
				Box_uint(x.m_hierarchyId),
				Box_t_ModelId(x.m_miFace),
				Box_t_ModelId(x.m_miUpper),
				Box_t_ModelId(x.m_miLower),
				Box_t_ModelId(x.m_miLeft),
				Box_t_ModelId(x.m_miRight),
				Box_uint(x.m_skinColor),
				Box_uint(x.m_hairColor),
				Box_uint(x.m_addColor),
				Box_sbyte(x.m_sex),
				Box_sbyte(x.m_weaponType),
				Box_float(x.m_shadowH),
				Box_float(x.m_shadowV),
				Box_float(x.m_heightScale),
				Box_float(x.m_startFadeOutTiming),
				Box_float(x.m_fadeOutSpeed),
				Box_float(x.m_collisionSize),
				Box_t_HitBound(x.m_tHitBound),
			};
		}
		
		/// <summary>
		/// An empty input returns an empty object[].
		/// </summary>
		public static object Box(t_CharShape[] x) {
			return x.Select(y => Box_t_CharShape(y)).ToArray();
		}
		
		/// <summary>
		/// Must match Box(t_CharShape) entry for entry. Box_CharShapeSrcItem relies on this form.
		/// </summary>
		public static object Box_t_CharShape(t_CharShape x)
		{
			return new object[] {
				Box_uint(x.m_hierarchyId),
				Box_t_ModelId(x.m_miFace),
				Box_t_ModelId(x.m_miUpper),
				Box_t_ModelId(x.m_miLower),
				Box_t_ModelId(x.m_miLeft),
				Box_t_ModelId(x.m_miRight),
				Box_uint(x.m_skinColor),
				Box_uint(x.m_hairColor),
				Box_uint(x.m_addColor),
				Box_sbyte(x.m_sex),
				Box_sbyte(x.m_weaponType),
				Box_float(x.m_shadowH),
				Box_float(x.m_shadowV),
				Box_float(x.m_heightScale),
				Box_float(x.m_startFadeOutTiming),
				Box_float(x.m_fadeOutSpeed),
				Box_float(x.m_collisionSize),
				Box_t_HitBound(x.m_tHitBound),
			};
		}
		
		/// <summary>
		/// Each shape becomes one eighteen-entry array.
		/// </summary>
		public static object Box_t_CharShape(t_CharShape[] x) {
			return x.Select(y => Box_t_CharShape(y)).ToArray();
		}
		
		/// <summary>
		/// Two entries: the id at index 0, read through Unbox_CharShapeId, and the full shape as a
		/// nested eighteen-entry array at index 1.
		/// </summary>
		public static void Unbox(out CharShapeSrcItem x, IDecoded o)
		{
			x = new CharShapeSrcItem();
			var p = o.UnboxArray();
			Unbox_CharShapeId(out x.m_id, p[0]);
			Unbox_t_CharShape(out x.m_tCharShape, p[1]);
		}
		
		/// <summary>
		/// Each element is one two-entry item array.
		/// </summary>
		public static void Unbox(out CharShapeSrcItem[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new CharShapeSrcItem[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_CharShapeSrcItem(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// This suffixed form is what the array loops and CharShapeSrcAggregate call.
		/// </summary>
		public static void Unbox_CharShapeSrcItem(out CharShapeSrcItem x, IDecoded o)
		{
			x = new CharShapeSrcItem();
			var p = o.UnboxArray();
			Unbox_CharShapeId(out x.m_id, p[0]);
			Unbox_t_CharShape(out x.m_tCharShape, p[1]);
		}
		
		/// <summary>
		/// Fills each slot via Unbox_CharShapeSrcItem.
		/// </summary>
		public static void Unbox_CharShapeSrcItem(out CharShapeSrcItem[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new CharShapeSrcItem[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_CharShapeSrcItem(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// Id first, then the nested shape, mirroring the read order.
		/// </summary>
		public static object Box(CharShapeSrcItem x)
		{
			return new object[] {
				Box_CharShapeId(x.m_id),
				Box_t_CharShape(x.m_tCharShape),
			};
		}
		
		/// <summary>
		/// Each item becomes a two-entry array whose second entry is itself an array.
		/// </summary>
		public static object Box(CharShapeSrcItem[] x) {
			return x.Select(y => Box_CharShapeSrcItem(y)).ToArray();
		}
		
		public static object Box_CharShapeSrcItem(CharShapeSrcItem x)
		{
			return new object[] {
				Box_CharShapeId(x.m_id),
				Box_t_CharShape(x.m_tCharShape),
			};
		}
		
		public static object Box_CharShapeSrcItem(CharShapeSrcItem[] x) {
			return x.Select(y => Box_CharShapeSrcItem(y)).ToArray();
		}
		
		/// <summary>
		/// Two uint entries: m_accounting at index 0 and m_data at index 1. HairStyle and SkinColor
		/// use the same layout, and nothing in the encoding names the type, so a value boxed from
		/// one of the three decodes as any of them.
		/// </summary>
		public static void Unbox(out HairColor x, IDecoded o)
		{
			x = new HairColor();
			var p = o.UnboxArray();
			Unbox_uint(out x.m_accounting, p[0]);
			Unbox_uint(out x.m_data, p[1]);
		}
		
		/// <summary>
		/// The output length follows the decoded length. An empty input gives an empty array.
		/// </summary>
		public static void Unbox(out HairColor[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new HairColor[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_HairColor(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// The suffixed form that CharShapeSrcAggregate uses for its index 1.
		/// </summary>
		public static void Unbox_HairColor(out HairColor x, IDecoded o)
		{
			x = new HairColor();
			var p = o.UnboxArray();
			Unbox_uint(out x.m_accounting, p[0]);
			Unbox_uint(out x.m_data, p[1]);
		}
		
		public static void Unbox_HairColor(out HairColor[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new HairColor[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_HairColor(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// Writes accounting then data, matching Unbox.
		/// </summary>
		public static object Box(HairColor x)
		{
			return new object[] {
				Box_uint(x.m_accounting),
				Box_uint(x.m_data),
			};
		}
		
		/// <summary>
		/// One two-entry array is produced per element.
		/// </summary>
		public static object Box(HairColor[] x) {
			return x.Select(y => Box_HairColor(y)).ToArray();
		}
		
		public static object Box_HairColor(HairColor x)
		{
			return new object[] {
				Box_uint(x.m_accounting),
				Box_uint(x.m_data),
			};
		}
		
		public static object Box_HairColor(HairColor[] x) {
			return x.Select(y => Box_HairColor(y)).ToArray();
		}
		
		/// <summary>
		/// Same two-uint layout as HairColor: accounting, then data.
		/// </summary>
		public static void Unbox(out HairStyle x, IDecoded o)
		{
			x = new HairStyle();
			var p = o.UnboxArray();
			Unbox_uint(out x.m_accounting, p[0]);
			Unbox_uint(out x.m_data, p[1]);
		}
		
		public static void Unbox(out HairStyle[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new HairStyle[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_HairStyle(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// The suffixed form used for both aggregate entries 2 and 3.
		/// </summary>
		public static void Unbox_HairStyle(out HairStyle x, IDecoded o)
		{
			x = new HairStyle();
			var p = o.UnboxArray();
			Unbox_uint(out x.m_accounting, p[0]);
			Unbox_uint(out x.m_data, p[1]);
		}
		
		public static void Unbox_HairStyle(out HairStyle[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new HairStyle[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_HairStyle(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// Accounting first, data second.
		/// </summary>
		public static object Box(HairStyle x)
		{
			return new object[] {
				Box_uint(x.m_accounting),
				Box_uint(x.m_data),
			};
		}
		
		public static object Box(HairStyle[] x) {
			return x.Select(y => Box_HairStyle(y)).ToArray();
		}
		
		public static object Box_HairStyle(HairStyle x)
		{
			return new object[] {
				Box_uint(x.m_accounting),
				Box_uint(x.m_data),
			};
		}
		
		public static object Box_HairStyle(HairStyle[] x) {
			return x.Select(y => Box_HairStyle(y)).ToArray();
		}
		
		/// <summary>
		/// Same two-uint layout as HairColor and HairStyle.
		/// </summary>
		public static void Unbox(out SkinColor x, IDecoded o)
		{
			x = new SkinColor();
			var p = o.UnboxArray();
			Unbox_uint(out x.m_accounting, p[0]);
			Unbox_uint(out x.m_data, p[1]);
		}
		
		public static void Unbox(out SkinColor[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new SkinColor[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_SkinColor(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// The suffixed form used for aggregate index 4.
		/// </summary>
		public static void Unbox_SkinColor(out SkinColor x, IDecoded o)
		{
			x = new SkinColor();
			var p = o.UnboxArray();
			Unbox_uint(out x.m_accounting, p[0]);
			Unbox_uint(out x.m_data, p[1]);
		}
		
		public static void Unbox_SkinColor(out SkinColor[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new SkinColor[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_SkinColor(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// Writes accounting then data in read order.
		/// </summary>
		public static object Box(SkinColor x)
		{
			return new object[] {
				Box_uint(x.m_accounting),
				Box_uint(x.m_data),
			};
		}
		
		public static object Box(SkinColor[] x) {
			return x.Select(y => Box_SkinColor(y)).ToArray();
		}
		
		public static object Box_SkinColor(SkinColor x)
		{
			return new object[] {
				Box_uint(x.m_accounting),
				Box_uint(x.m_data),
			};
		}
		
		public static object Box_SkinColor(SkinColor[] x) {
			return x.Select(y => Box_SkinColor(y)).ToArray();
		}
		
		/// <summary>
		/// Two entries: an id read through Unbox_CharShapeId at index 0 and an sbyte at index 1.
		/// DisplayingSexShape has the identical layout.
		/// </summary>
		public static void Unbox(out DisplayingClassShape x, IDecoded o)
		{
			x = new DisplayingClassShape();
			var p = o.UnboxArray();
			Unbox_CharShapeId(out x.m_id, p[0]);
			Unbox_sbyte(out x.m_val, p[1]);
		}
		
		public static void Unbox(out DisplayingClassShape[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new DisplayingClassShape[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_DisplayingClassShape(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// The suffixed form used for aggregate index 5.
		/// </summary>
		public static void Unbox_DisplayingClassShape(out DisplayingClassShape x, IDecoded o)
		{
			x = new DisplayingClassShape();
			var p = o.UnboxArray();
			Unbox_CharShapeId(out x.m_id, p[0]);
			Unbox_sbyte(out x.m_val, p[1]);
		}
		
		public static void Unbox_DisplayingClassShape(out DisplayingClassShape[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new DisplayingClassShape[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_DisplayingClassShape(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// Id first, then the sbyte value.
		/// </summary>
		public static object Box(DisplayingClassShape x)
		{
			return new object[] {
				Box_CharShapeId(x.m_id),
				Box_sbyte(x.m_val),
			};
		}
		
		public static object Box(DisplayingClassShape[] x) {
			return x.Select(y => Box_DisplayingClassShape(y)).ToArray();
		}
		
		public static object Box_DisplayingClassShape(DisplayingClassShape x)
		{
			return new object[] {
				Box_CharShapeId(x.m_id),
				Box_sbyte(x.m_val),
			};
		}
		
		public static object Box_DisplayingClassShape(DisplayingClassShape[] x) {
			return x.Select(y => Box_DisplayingClassShape(y)).ToArray();
		}
		
		/// <summary>
		/// Same layout as DisplayingClassShape: id at index 0, sbyte at index 1.
		/// </summary>
		public static void Unbox(out DisplayingSexShape x, IDecoded o)
		{
			x = new DisplayingSexShape();
			var p = o.UnboxArray();
			Unbox_CharShapeId(out x.m_id, p[0]);
			Unbox_sbyte(out x.m_val, p[1]);
		}
		
		public static void Unbox(out DisplayingSexShape[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new DisplayingSexShape[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_DisplayingSexShape(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// The suffixed form used for aggregate index 6.
		/// </summary>
		public static void Unbox_DisplayingSexShape(out DisplayingSexShape x, IDecoded o)
		{
			x = new DisplayingSexShape();
			var p = o.UnboxArray();
			Unbox_CharShapeId(out x.m_id, p[0]);
			Unbox_sbyte(out x.m_val, p[1]);
		}
		
		public static void Unbox_DisplayingSexShape(out DisplayingSexShape[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new DisplayingSexShape[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_DisplayingSexShape(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// Id first, then the sbyte value.
		/// </summary>
		public static object Box(DisplayingSexShape x)
		{
			return new object[] {
				Box_CharShapeId(x.m_id),
				Box_sbyte(x.m_val),
			};
		}
		
		public static object Box(DisplayingSexShape[] x) {
			return x.Select(y => Box_DisplayingSexShape(y)).ToArray();
		}
		
		public static object Box_DisplayingSexShape(DisplayingSexShape x)
		{
			return new object[] {
				Box_CharShapeId(x.m_id),
				Box_sbyte(x.m_val),
			};
		}
		
		public static object Box_DisplayingSexShape(DisplayingSexShape[] x) {
			return x.Select(y => Box_DisplayingSexShape(y)).ToArray();
		}
		
		/// <summary>
		/// Reads seven entries, one per field. Each call binds to whichever Unbox_X overload
		/// matches that field's declared type. Indices 2 and 3 are both HairStyle and are told
		/// apart only by position, so swapping them swaps the two fields without any error.
		/// </summary>
		public static void Unbox(out CharShapeSrcAggregate x, IDecoded o)
		{
			x = new CharShapeSrcAggregate();
			var p = o.UnboxArray();
			Unbox_CharShapeSrcItem(out x.m_charShapeList, p[0]);
			Unbox_HairColor(out x.m_hairColorList, p[1]);
			Unbox_HairStyle(out x.m_hairStyleMList, p[2]);
			Unbox_HairStyle(out x.m_hairStyleFList, p[3]);
			Unbox_SkinColor(out x.m_skinColorList, p[4]);
			// Indices 5 and 6 have the same two-entry element layout. Only their position decides
			// which field they fill.
			Unbox_DisplayingClassShape(out x.m_playerClassMap, p[5]);
			Unbox_DisplayingSexShape(out x.m_sexMap, p[6]);
		}
		
		/// <summary>
		/// Each element is a full seven-entry aggregate.
		/// </summary>
		public static void Unbox(out CharShapeSrcAggregate[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new CharShapeSrcAggregate[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_CharShapeSrcAggregate(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// Same seven-entry layout as the overload. Keep both in step.
		/// </summary>
		public static void Unbox_CharShapeSrcAggregate(out CharShapeSrcAggregate x, IDecoded o)
		{
			x = new CharShapeSrcAggregate();
			var p = o.UnboxArray();
			Unbox_CharShapeSrcItem(out x.m_charShapeList, p[0]);
			Unbox_HairColor(out x.m_hairColorList, p[1]);
			Unbox_HairStyle(out x.m_hairStyleMList, p[2]);
			Unbox_HairStyle(out x.m_hairStyleFList, p[3]);
			Unbox_SkinColor(out x.m_skinColorList, p[4]);
			Unbox_DisplayingClassShape(out x.m_playerClassMap, p[5]);
			Unbox_DisplayingSexShape(out x.m_sexMap, p[6]);
		}
		
		public static void Unbox_CharShapeSrcAggregate(out CharShapeSrcAggregate[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new CharShapeSrcAggregate[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_CharShapeSrcAggregate(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// Writes the fields in the same seven positions Unbox reads, with the M hair-style field
		/// before the F one.
		/// </summary>
		public static object Box(CharShapeSrcAggregate x)
		{
			return new object[] {
				Box_CharShapeSrcItem(x.m_charShapeList),
				Box_HairColor(x.m_hairColorList),
				Box_HairStyle(x.m_hairStyleMList),
				Box_HairStyle(x.m_hairStyleFList),
				Box_SkinColor(x.m_skinColorList),
				Box_DisplayingClassShape(x.m_playerClassMap),
				Box_DisplayingSexShape(x.m_sexMap),
			};
		}
		
		/// <summary>
		/// Each aggregate becomes one seven-entry array.
		/// </summary>
		public static object Box(CharShapeSrcAggregate[] x) {
			return x.Select(y => Box_CharShapeSrcAggregate(y)).ToArray();
		}
		
		/// <summary>
		/// Must match Box(CharShapeSrcAggregate) entry for entry.
		/// </summary>
		public static object Box_CharShapeSrcAggregate(CharShapeSrcAggregate x)
		{
			return new object[] {
				Box_CharShapeSrcItem(x.m_charShapeList),
				Box_HairColor(x.m_hairColorList),
				Box_HairStyle(x.m_hairStyleMList),
				Box_HairStyle(x.m_hairStyleFList),
				Box_SkinColor(x.m_skinColorList),
				Box_DisplayingClassShape(x.m_playerClassMap),
				Box_DisplayingSexShape(x.m_sexMap),
			};
		}
		
		public static object Box_CharShapeSrcAggregate(CharShapeSrcAggregate[] x) {
			return x.Select(y => Box_CharShapeSrcAggregate(y)).ToArray();
		}
		
		/// <summary>
		/// Three float entries: x, y and z at indices 0, 1 and 2.
		/// </summary>
		public static void Unbox(out t_Vector3 x, IDecoded o)
		{
			x = new t_Vector3();
			var p = o.UnboxArray();
			Unbox_float(out x.x, p[0]);
			Unbox_float(out x.y, p[1]);
			Unbox_float(out x.z, p[2]);
		}
		
		public static void Unbox(out t_Vector3[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_Vector3[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_t_Vector3(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// Same three-entry read as the overload.
		/// </summary>
		public static void Unbox_t_Vector3(out t_Vector3 x, IDecoded o)
		{
			x = new t_Vector3();
			var p = o.UnboxArray();
			Unbox_float(out x.x, p[0]);
			Unbox_float(out x.y, p[1]);
			Unbox_float(out x.z, p[2]);
		}
		
		public static void Unbox_t_Vector3(out t_Vector3[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_Vector3[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_t_Vector3(out x[i], a[i]);
			}
		}
		
		/// <summary>
		/// For x=1, y=2, z=3 this returns the boxed floats in the order 1, 2, 3.
		/// </summary>
		public static object Box(t_Vector3 x)
		{
			return new object[] {
				Box_float(x.x),
				Box_float(x.y),
				Box_float(x.z),
			};
		}
		
		/// <summary>
		/// One three-entry array is produced per vector. An empty input gives an empty object[].
		/// </summary>
		public static object Box(t_Vector3[] x) {
			return x.Select(y => Box_t_Vector3(y)).ToArray();
		}
		
		public static object Box_t_Vector3(t_Vector3 x)
		{
			return new object[] {
				Box_float(x.x),
				Box_float(x.y),
				Box_float(x.z),
			};
		}
		
		/// <summary>
		/// Element-wise through Box_t_Vector3, identical to the overloaded array form.
		/// </summary>
		public static object Box_t_Vector3(t_Vector3[] x) {
			return x.Select(y => Box_t_Vector3(y)).ToArray();
		}
		
    }
}
