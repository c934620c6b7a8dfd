/*
 * Converts several game data records to and from nested positional object arrays: camera shake and
 * zoom effects, billboard animations and their frames, treasure box category settings, and NPC
 * parameters and skill use. Each Box builds an object[] whose entries follow the record's field
 * order, boxing each field with a per-type helper. Each Unbox reads the decoded value's array and
 * assigns fields by the same indexes, so a Box and its Unbox must agree on order. Array forms map
 * element by element, and nested records recurse, so a billboard effect boxes to an array of
 * animations, and each animation holds an array of frames. Most records have both an overloaded
 * Box/Unbox and a name-suffixed Box_X/Unbox_X with the same body, and the array overloads call the
 * suffixed element methods. No state is kept between calls.
 */
using System.Linq;

namespace SolteRex
{
	public static partial class Boxers
	{
		/// <summary>
		/// Fills x with one element per entry of the decoded array, in the same order, by calling
		/// the single-record Unbox_t_CameraShakeEffectData on each entry. An empty decoded array
		/// yields a zero-length result rather than null.
		/// </summary>
		public static void Unbox_t_CameraShakeEffectData (out t_CameraShakeEffectData[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			// The result is sized before the loop so each out x[index] writes straight into its
			// slot. The out argument selects the element overload because x[index] has the element
			// type.
			x = new t_CameraShakeEffectData[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_t_CameraShakeEffectData (out x [index], array [index]);
		}

		/// <summary>
		/// Emits the ten fields as a ten-entry object[] in a fixed order: the uint ID, then the
		/// time, the minimum X, Y and Z, the maximum X, Y and Z, and finally the two attenuation
		/// values. A decoder must read them back at indexes 0 to 9 in exactly this order.
		/// </summary>
		public static object Box (t_CameraShakeEffectData x)
		{
			return new object[]
			{
				Box_uint (x.m_ID),
				Box_float (x.m_Time),
				Box_float (x.m_MinX),
				Box_float (x.m_MinY),
				Box_float (x.m_MinZ),
				Box_float (x.m_MaxX),
				Box_float (x.m_MaxY),
				Box_float (x.m_MaxZ),
				Box_float (x.m_AttenuationTime),
				Box_float (x.m_AttenuationRate)
			};
		}

		/// <summary>
		/// Maps each record through Box_t_CameraShakeEffectData with LINQ, so the result has the
		/// same length and order and each entry is itself a ten-entry object[]. For two records the
		/// result is {object[10], object[10]}.
		/// </summary>
		public static object Box (t_CameraShakeEffectData[] x)
		{
			return x.Select (y => Box_t_CameraShakeEffectData (y)).ToArray ();
		}

		/// <summary>
		/// Same layout as the overloaded Box above, so callers can use either name. A change to one
		/// layout must be made in the other as well.
		/// </summary>
		public static object Box_t_CameraShakeEffectData (t_CameraShakeEffectData x)
		{
			return new object[]
			{
				Box_uint (x.m_ID),
				Box_float (x.m_Time),
				Box_float (x.m_MinX),
				Box_float (x.m_MinY),
				Box_float (x.m_MinZ),
				Box_float (x.m_MaxX),
				Box_float (x.m_MaxY),
				Box_float (x.m_MaxZ),
				Box_float (x.m_AttenuationTime),
				Box_float (x.m_AttenuationRate)
			};
		}

		/// <summary>
		/// This suffixed array form is the one Box(t_CameraEffectDatas) uses for its shake list.
		/// </summary>
		public static object Box_t_CameraShakeEffectData (t_CameraShakeEffectData[] x)
		{
			return x.Select (y => Box_t_CameraShakeEffectData (y)).ToArray ();
		}

		/// <summary>
		/// Reads six entries by position: index 0 is the uint ID, followed by zoom time, distance,
		/// stop time, return time and return rate as floats. Entries past index 5 are ignored, and
		/// the decoded array must hold at least six.
		/// </summary>
		public static void Unbox (out t_CameraZoomEffectData x, IDecoded o)
		{
			// x gets a fresh instance before any field is passed as an out target, so every field
			// read below lands in this new object.
			x = new t_CameraZoomEffectData ();
			var array = o.UnboxArray ();
			Unbox_uint (out x.m_ID, array [0]);
			Unbox_float (out x.m_ZoomTime, array [1]);
			Unbox_float (out x.m_Distance, array [2]);
			Unbox_float (out x.m_StopTime, array [3]);
			Unbox_float (out x.m_ReturnTime, array [4]);
			Unbox_float (out x.m_ReturnRate, array [5]);
		}

		/// <summary>
		/// Array form: produces one element per decoded entry, each decoded by the suffixed
		/// single-record method. Zero entries give an empty array.
		/// </summary>
		public static void Unbox (out t_CameraZoomEffectData[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new t_CameraZoomEffectData[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_t_CameraZoomEffectData (out x [index], array [index]);
		}

		/// <summary>
		/// Identical to the overloaded Unbox above. Keep the two index layouts in step with each
		/// other and with both Box forms.
		/// </summary>
		public static void Unbox_t_CameraZoomEffectData (out t_CameraZoomEffectData x, IDecoded o)
		{
			x = new t_CameraZoomEffectData ();
			var array = o.UnboxArray ();
			Unbox_uint (out x.m_ID, array [0]);
			Unbox_float (out x.m_ZoomTime, array [1]);
			Unbox_float (out x.m_Distance, array [2]);
			Unbox_float (out x.m_StopTime, array [3]);
			Unbox_float (out x.m_ReturnTime, array [4]);
			Unbox_float (out x.m_ReturnRate, array [5]);
		}

		public static void Unbox_t_CameraZoomEffectData (out t_CameraZoomEffectData[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new t_CameraZoomEffectData[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_t_CameraZoomEffectData (out x [index], array [index]);
		}

		/// <summary>
		/// Example: m_ID 7, zoom time 0.5, distance 3, stop 0.2, return time 0.4 and return rate 1
		/// box to {Box_uint(7), Box_float(0.5), Box_float(3), Box_float(0.2), Box_float(0.4),
		/// Box_float(1)}. The Unbox above reads these back field by field at indexes 0 to 5.
		/// </summary>
		public static object Box (t_CameraZoomEffectData x)
		{
			return new object[]
			{
				Box_uint (x.m_ID),
				Box_float (x.m_ZoomTime),
				Box_float (x.m_Distance),
				Box_float (x.m_StopTime),
				Box_float (x.m_ReturnTime),
				Box_float (x.m_ReturnRate)
			};
		}

		public static object Box (t_CameraZoomEffectData[] x)
		{
			return x.Select (y => Box_t_CameraZoomEffectData (y)).ToArray ();
		}

		public static object Box_t_CameraZoomEffectData (t_CameraZoomEffectData x)
		{
			return new object[]
			{
				Box_uint (x.m_ID),
				Box_float (x.m_ZoomTime),
				Box_float (x.m_Distance),
				Box_float (x.m_StopTime),
				Box_float (x.m_ReturnTime),
				Box_float (x.m_ReturnRate)
			};
		}

		public static object Box_t_CameraZoomEffectData (t_CameraZoomEffectData[] x)
		{
			return x.Select (y => Box_t_CameraZoomEffectData (y)).ToArray ();
		}

		/// <summary>
		/// The container holds two lists rather than scalars. Index 0 is the whole list of shake
		/// effects and index 1 the whole list of zoom effects, and each is itself a decoded array
		/// of records.
		/// </summary>
		public static void Unbox (out t_CameraEffectDatas x, IDecoded o)
		{
			x = new t_CameraEffectDatas ();
			var array = o.UnboxArray ();
			// Overload resolution picks the array methods here because both out targets are array
			// fields, so each call loops over its own nested entries.
			Unbox_t_CameraShakeEffectData (out x.m_aCameraShakeEffectDatas, array [0]);
			Unbox_t_CameraZoomEffectData (out x.m_aCameraZoomEffectDatas, array [1]);
		}

		public static void Unbox (out t_CameraEffectDatas[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new t_CameraEffectDatas[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_t_CameraEffectDatas (out x [index], array [index]);
		}

		public static void Unbox_t_CameraEffectDatas (out t_CameraEffectDatas x, IDecoded o)
		{
			x = new t_CameraEffectDatas ();
			var array = o.UnboxArray ();
			Unbox_t_CameraShakeEffectData (out x.m_aCameraShakeEffectDatas, array [0]);
			Unbox_t_CameraZoomEffectData (out x.m_aCameraZoomEffectDatas, array [1]);
		}

		public static void Unbox_t_CameraEffectDatas (out t_CameraEffectDatas[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new t_CameraEffectDatas[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_t_CameraEffectDatas (out x [index], array [index]);
		}

		/// <summary>
		/// Boxes to a two-entry object[] holding the boxed shake and zoom lists, giving three
		/// levels: container, list and record fields. For one shake and two zoom records the shape
		/// is {{object[10]}, {object[6], object[6]}}.
		/// </summary>
		public static object Box (t_CameraEffectDatas x)
		{
			return new object[]
			{
				Box_t_CameraShakeEffectData (x.m_aCameraShakeEffectDatas),
				Box_t_CameraZoomEffectData (x.m_aCameraZoomEffectDatas)
			};
		}

		/// <summary>
		/// Each container becomes its own two-entry object[], so the result nests one level deeper
		/// than a single boxed container.
		/// </summary>
		public static object Box (t_CameraEffectDatas[] x)
		{
			return x.Select (y => Box_t_CameraEffectDatas (y)).ToArray ();
		}

		public static object Box_t_CameraEffectDatas (t_CameraEffectDatas x)
		{
			return new object[]
			{
				Box_t_CameraShakeEffectData (x.m_aCameraShakeEffectDatas),
				Box_t_CameraZoomEffectData (x.m_aCameraZoomEffectDatas)
			};
		}

		public static object Box_t_CameraEffectDatas (t_CameraEffectDatas[] x)
		{
			return x.Select (y => Box_t_CameraEffectDatas (y)).ToArray ();
		}

		/// <summary>
		/// A frame is three entries: a float time at index 0, a colour at 1 and a four-component
		/// vector at 2. Each is decoded by its own helper, so the colour and vector entries may
		/// themselves be nested arrays.
		/// </summary>
		public static void Unbox (out t_BillboardAnimationFrame x, IDecoded o)
		{
			x = new t_BillboardAnimationFrame ();
			var array = o.UnboxArray ();
			Unbox_float (out x.m_time, array [0]);
			Unbox_t_EffectColor (out x.m_color, array [1]);
			Unbox_t_Vector4 (out x.m_uv, array [2]);
		}

		public static void Unbox (out t_BillboardAnimationFrame[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new t_BillboardAnimationFrame[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_t_BillboardAnimationFrame (out x [index], array [index]);
		}

		public static void Unbox_t_BillboardAnimationFrame (out t_BillboardAnimationFrame x, IDecoded o)
		{
			x = new t_BillboardAnimationFrame ();
			var array = o.UnboxArray ();
			Unbox_float (out x.m_time, array [0]);
			Unbox_t_EffectColor (out x.m_color, array [1]);
			Unbox_t_Vector4 (out x.m_uv, array [2]);
		}

		public static void Unbox_t_BillboardAnimationFrame (out t_BillboardAnimationFrame[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new t_BillboardAnimationFrame[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_t_BillboardAnimationFrame (out x [index], array [index]);
		}

		/// <summary>
		/// The output order of time, colour, uv matches the indexes the frame Unbox reads.
		/// </summary>
		public static object Box (t_BillboardAnimationFrame x)
		{
			return new object[]
			{
				Box_float (x.m_time),
				Box_t_EffectColor (x.m_color),
				Box_t_Vector4 (x.m_uv)
			};
		}

		public static object Box (t_BillboardAnimationFrame[] x)
		{
			return x.Select (y => Box_t_BillboardAnimationFrame (y)).ToArray ();
		}

		public static object Box_t_BillboardAnimationFrame (t_BillboardAnimationFrame x)
		{
			return new object[]
			{
				Box_float (x.m_time),
				Box_t_EffectColor (x.m_color),
				Box_t_Vector4 (x.m_uv)
			};
		}

		public static object Box_t_BillboardAnimationFrame (t_BillboardAnimationFrame[] x)
		{
			return x.Select (y => Box_t_BillboardAnimationFrame (y)).ToArray ();
		}

		/// <summary>
		/// Reads eleven entries in a fixed order: quality setting, effect id, bone as short,
		/// origin, flag, y offset, integer rotation, width, height and sound effect id. Index 10
		/// holds the frame list, which is decoded through the frame array method.
		/// </summary>
		public static void Unbox (out t_BillboardAnimation x, IDecoded o)
		{
			x = new t_BillboardAnimation ();
			var array = o.UnboxArray ();
			Unbox_EffectPlayQualitySetting (out x.qualitySetting, array [0]);
			Unbox_EffectId (out x.m_id, array [1]);
			Unbox_short (out x.m_eBone, array [2]);
			Unbox_e_BillboardOrigin (out x.m_eOrigin, array [3]);
			Unbox_e_EffectFlag (out x.m_flag, array [4]);
			Unbox_float (out x.m_yoffset, array [5]);
			Unbox_int (out x.m_rotate, array [6]);
			Unbox_float (out x.m_width, array [7]);
			Unbox_float (out x.m_height, array [8]);
			Unbox_EffectId (out x.m_soundEffectId, array [9]);
			// Frames come last and recurse, since each frame entry is itself an array decoded by
			// the single-frame method.
			Unbox_t_BillboardAnimationFrame (out x.m_aFrame, array [10]);
		}

		public static void Unbox (out t_BillboardAnimation[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new t_BillboardAnimation[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_t_BillboardAnimation (out x [index], array [index]);
		}

		public static void Unbox_t_BillboardAnimation (out t_BillboardAnimation x, IDecoded o)
		{
			x = new t_BillboardAnimation ();
			var array = o.UnboxArray ();
			Unbox_EffectPlayQualitySetting (out x.qualitySetting, array [0]);
			Unbox_EffectId (out x.m_id, array [1]);
			Unbox_short (out x.m_eBone, array [2]);
			Unbox_e_BillboardOrigin (out x.m_eOrigin, array [3]);
			Unbox_e_EffectFlag (out x.m_flag, array [4]);
			Unbox_float (out x.m_yoffset, array [5]);
			Unbox_int (out x.m_rotate, array [6]);
			Unbox_float (out x.m_width, array [7]);
			Unbox_float (out x.m_height, array [8]);
			Unbox_EffectId (out x.m_soundEffectId, array [9]);
			Unbox_t_BillboardAnimationFrame (out x.m_aFrame, array [10]);
		}

		public static void Unbox_t_BillboardAnimation (out t_BillboardAnimation[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new t_BillboardAnimation[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_t_BillboardAnimation (out x [index], array [index]);
		}

		/// <summary>
		/// Uses the same eleven-entry order as the Unbox. Both EffectId entries sit at indexes 1
		/// and 9 and have the same type, so reordering lines here would exchange the effect and
		/// sound ids on the next decode without any type error.
		/// </summary>
		public static object Box (t_BillboardAnimation x)
		{
			return new object[]
			{
				Box_EffectPlayQualitySetting (x.qualitySetting),
				Box_EffectId (x.m_id),
				Box_short (x.m_eBone),
				Box_e_BillboardOrigin (x.m_eOrigin),
				Box_e_EffectFlag (x.m_flag),
				Box_float (x.m_yoffset),
				Box_int (x.m_rotate),
				Box_float (x.m_width),
				Box_float (x.m_height),
				Box_EffectId (x.m_soundEffectId),
				Box_t_BillboardAnimationFrame (x.m_aFrame)
			};
		}

		public static object Box (t_BillboardAnimation[] x)
		{
			return x.Select (y => Box_t_BillboardAnimation (y)).ToArray ();
		}

		public static object Box_t_BillboardAnimation (t_BillboardAnimation x)
		{
			return new object[]
			{
				Box_EffectPlayQualitySetting (x.qualitySetting),
				Box_EffectId (x.m_id),
				Box_short (x.m_eBone),
				Box_e_BillboardOrigin (x.m_eOrigin),
				Box_e_EffectFlag (x.m_flag),
				Box_float (x.m_yoffset),
				Box_int (x.m_rotate),
				Box_float (x.m_width),
				Box_float (x.m_height),
				Box_EffectId (x.m_soundEffectId),
				Box_t_BillboardAnimationFrame (x.m_aFrame)
			};
		}

		public static object Box_t_BillboardAnimation (t_BillboardAnimation[] x)
		{
			return x.Select (y => Box_t_BillboardAnimation (y)).ToArray ();
		}

		/// <summary>
		/// Four entries: uint id, shader string, uint texture id, and at index 3 the animation
		/// list. Decoding one effect therefore pulls in its animations and, through them, their
		/// frames.
		/// </summary>
		public static void Unbox (out t_BillboardEffectData x, IDecoded o)
		{
			x = new t_BillboardEffectData ();
			var array = o.UnboxArray ();
			Unbox_uint (out x.m_id, array [0]);
			Unbox_string (out x.m_shader, array [1]);
			Unbox_uint (out x.m_texid, array [2]);
			Unbox_t_BillboardAnimation (out x.m_aAnimation, array [3]);
		}

		public static void Unbox (out t_BillboardEffectData[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new t_BillboardEffectData[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_t_BillboardEffectData (out x [index], array [index]);
		}

		public static void Unbox_t_BillboardEffectData (out t_BillboardEffectData x, IDecoded o)
		{
			x = new t_BillboardEffectData ();
			var array = o.UnboxArray ();
			Unbox_uint (out x.m_id, array [0]);
			Unbox_string (out x.m_shader, array [1]);
			Unbox_uint (out x.m_texid, array [2]);
			Unbox_t_BillboardAnimation (out x.m_aAnimation, array [3]);
		}

		public static void Unbox_t_BillboardEffectData (out t_BillboardEffectData[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new t_BillboardEffectData[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_t_BillboardEffectData (out x [index], array [index]);
		}

		/// <summary>
		/// Produces {id, shader, texid, animations}. The animations entry is an object[] of
		/// eleven-entry arrays, and the last entry of each is in turn an object[] of three-entry
		/// frames.
		/// </summary>
		public static object Box (t_BillboardEffectData x)
		{
			return new object[]
			{
				Box_uint (x.m_id),
				Box_string (x.m_shader),
				Box_uint (x.m_texid),
				Box_t_BillboardAnimation (x.m_aAnimation)
			};
		}

		/// <summary>
		/// Maps each effect through the suffixed single-record method, keeping order and length.
		/// </summary>
		public static object Box (t_BillboardEffectData[] x)
		{
			return x.Select (y => Box_t_BillboardEffectData (y)).ToArray ();
		}

		public static object Box_t_BillboardEffectData (t_BillboardEffectData x)
		{
			return new object[]
			{
				Box_uint (x.m_id),
				Box_string (x.m_shader),
				Box_uint (x.m_texid),
				Box_t_BillboardAnimation (x.m_aAnimation)
			};
		}

		public static object Box_t_BillboardEffectData (t_BillboardEffectData[] x)
		{
			return x.Select (y => Box_t_BillboardEffectData (y)).ToArray ();
		}

		/// <summary>
		/// Reads the category id at index 0 and three floats after it: selling price coefficient,
		/// bonus effect factor and rare enemy drop rate correction.
		/// </summary>
		public static void Unbox (out TreasureBoxCategorySetting x, IDecoded o)
		{
			x = new TreasureBoxCategorySetting ();
			var array = o.UnboxArray ();
			Unbox_TreasureBoxCategoryID (out x.ID, array [0]);
			Unbox_float (out x.SellingPriceCoefficient, array [1]);
			Unbox_float (out x.SellingPriceBonusEffectFactor, array [2]);
			Unbox_float (out x.RareEnemyDropRateCorrection, array [3]);
		}

		public static void Unbox (out TreasureBoxCategorySetting[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new TreasureBoxCategorySetting[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_TreasureBoxCategorySetting (out x [index], array [index]);
		}

		public static void Unbox_TreasureBoxCategorySetting (out TreasureBoxCategorySetting x, IDecoded o)
		{
			x = new TreasureBoxCategorySetting ();
			var array = o.UnboxArray ();
			Unbox_TreasureBoxCategoryID (out x.ID, array [0]);
			Unbox_float (out x.SellingPriceCoefficient, array [1]);
			Unbox_float (out x.SellingPriceBonusEffectFactor, array [2]);
			Unbox_float (out x.RareEnemyDropRateCorrection, array [3]);
		}

		public static void Unbox_TreasureBoxCategorySetting (out TreasureBoxCategorySetting[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new TreasureBoxCategorySetting[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_TreasureBoxCategorySetting (out x [index], array [index]);
		}

		/// <summary>
		/// This layout and the client-side one below both have four entries with the category id
		/// first. Entries 1 to 3 differ in type and meaning, though, so a value boxed as one cannot
		/// be unboxed as the other.
		/// </summary>
		public static object Box (TreasureBoxCategorySetting x)
		{
			return new object[]
			{
				Box_TreasureBoxCategoryID (x.ID),
				Box_float (x.SellingPriceCoefficient),
				Box_float (x.SellingPriceBonusEffectFactor),
				Box_float (x.RareEnemyDropRateCorrection)
			};
		}

		public static object Box (TreasureBoxCategorySetting[] x)
		{
			return x.Select (y => Box_TreasureBoxCategorySetting (y)).ToArray ();
		}

		public static object Box_TreasureBoxCategorySetting (TreasureBoxCategorySetting x)
		{
			return new object[]
			{
				Box_TreasureBoxCategoryID (x.ID),
				Box_float (x.SellingPriceCoefficient),
				Box_float (x.SellingPriceBonusEffectFactor),
				Box_float (x.RareEnemyDropRateCorrection)
			};
		}

		public static object Box_TreasureBoxCategorySetting (TreasureBoxCategorySetting[] x)
		{
			return x.Select (y => Box_TreasureBoxCategorySetting (y)).ToArray ();
		}

		/// <summary>
		/// Client-side variant: id at 0, two bools at 1 and 2 for the chat-notify and level-display
		/// flags, and a uint icon id at 3.
		/// </summary>
		public static void Unbox (out TreasureBoxCategorySettingCli x, IDecoded o)
		{
			x = new TreasureBoxCategorySettingCli ();
			var array = o.UnboxArray ();
			Unbox_TreasureBoxCategoryID (out x.ID, array [0]);
			Unbox_bool (out x.DoChatNotifyOnGet, array [1]);
			Unbox_bool (out x.NotDisplayLevel, array [2]);
			Unbox_uint (out x.IconID, array [3]);
		}

		public static void Unbox (out TreasureBoxCategorySettingCli[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new TreasureBoxCategorySettingCli[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_TreasureBoxCategorySettingCli (out x [index], array [index]);
		}

		public static void Unbox_TreasureBoxCategorySettingCli (out TreasureBoxCategorySettingCli x, IDecoded o)
		{
			x = new TreasureBoxCategorySettingCli ();
			var array = o.UnboxArray ();
			Unbox_TreasureBoxCategoryID (out x.ID, array [0]);
			Unbox_bool (out x.DoChatNotifyOnGet, array [1]);
			Unbox_bool (out x.NotDisplayLevel, array [2]);
			Unbox_uint (out x.IconID, array [3]);
		}

		public static void Unbox_TreasureBoxCategorySettingCli (out TreasureBoxCategorySettingCli[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new TreasureBoxCategorySettingCli[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_TreasureBoxCategorySettingCli (out x [index], array [index]);
		}

		/// <summary>
		/// The order id, chat-notify flag, no-level flag, icon id matches indexes 0 to 3 in the
		/// Unbox above.
		/// </summary>
		public static object Box (TreasureBoxCategorySettingCli x)
		{
			return new object[]
			{
				Box_TreasureBoxCategoryID (x.ID),
				Box_bool (x.DoChatNotifyOnGet),
				Box_bool (x.NotDisplayLevel),
				Box_uint (x.IconID)
			};
		}

		public static object Box (TreasureBoxCategorySettingCli[] x)
		{
			return x.Select (y => Box_TreasureBoxCategorySettingCli (y)).ToArray ();
		}

		public static object Box_TreasureBoxCategorySettingCli (TreasureBoxCategorySettingCli x)
		{
			return new object[]
			{
				Box_TreasureBoxCategoryID (x.ID),
				Box_bool (x.DoChatNotifyOnGet),
				Box_bool (x.NotDisplayLevel),
				Box_uint (x.IconID)
			};
		}

		public static object Box_TreasureBoxCategorySettingCli (TreasureBoxCategorySettingCli[] x)
		{
			return x.Select (y => Box_TreasureBoxCategorySettingCli (y)).ToArray ();
		}

		/// <summary>
		/// Two doubles: m_k at index 0 and m_f at index 1.
		/// </summary>
		public static void Unbox (out t_NpcParameterOne x, IDecoded o)
		{
			x = new t_NpcParameterOne ();
			var array = o.UnboxArray ();
			Unbox_double (out x.m_k, array [0]);
			Unbox_double (out x.m_f, array [1]);
		}

		public static void Unbox (out t_NpcParameterOne[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new t_NpcParameterOne[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_t_NpcParameterOne (out x [index], array [index]);
		}

		public static void Unbox_t_NpcParameterOne (out t_NpcParameterOne x, IDecoded o)
		{
			x = new t_NpcParameterOne ();
			var array = o.UnboxArray ();
			Unbox_double (out x.m_k, array [0]);
			Unbox_double (out x.m_f, array [1]);
		}

		public static void Unbox_t_NpcParameterOne (out t_NpcParameterOne[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new t_NpcParameterOne[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_t_NpcParameterOne (out x [index], array [index]);
		}

		/// <summary>
		/// Boxes to a two-entry object[]. The {m_k, m_f} order must match what both Unbox forms
		/// read.
		/// </summary>
		public static object Box (t_NpcParameterOne x)
		{
			return new object[]
			{
				Box_double (x.m_k),
				Box_double (x.m_f)
			};
		}

		public static object Box (t_NpcParameterOne[] x)
		{
			return x.Select (y => Box_t_NpcParameterOne (y)).ToArray ();
		}

		public static object Box_t_NpcParameterOne (t_NpcParameterOne x)
		{
			return new object[]
			{
				Box_double (x.m_k),
				Box_double (x.m_f)
			};
		}

		public static object Box_t_NpcParameterOne (t_NpcParameterOne[] x)
		{
			return x.Select (y => Box_t_NpcParameterOne (y)).ToArray ();
		}

		/// <summary>
		/// Seven entries: a skill id at index 0, then six doubles at indexes 1 to 6. These are the
		/// lottery range minimum and maximum, the action range minimum and maximum, the timeout and
		/// the rate.
		/// </summary>
		public static void Unbox (out t_NpcUseSkill x, IDecoded o)
		{
			x = new t_NpcUseSkill ();
			var array = o.UnboxArray ();
			// The field m_aId is decoded through Unbox_SkillId, so its boxed form is whatever
			// Box_SkillId produces.
			Unbox_SkillId (out x.m_aId, array [0]);
			Unbox_double (out x.m_lotteryRangeMin, array [1]);
			Unbox_double (out x.m_lotteryRangeMax, array [2]);
			Unbox_double (out x.m_actionRangeMin, array [3]);
			Unbox_double (out x.m_actionRangeMax, array [4]);
			Unbox_double (out x.m_timeout, array [5]);
			Unbox_double (out x.m_rate, array [6]);
		}

		public static void Unbox (out t_NpcUseSkill[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new t_NpcUseSkill[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_t_NpcUseSkill (out x [index], array [index]);
		}

		public static void Unbox_t_NpcUseSkill (out t_NpcUseSkill x, IDecoded o)
		{
			x = new t_NpcUseSkill ();
			var array = o.UnboxArray ();
			Unbox_SkillId (out x.m_aId, array [0]);
			Unbox_double (out x.m_lotteryRangeMin, array [1]);
			Unbox_double (out x.m_lotteryRangeMax, array [2]);
			Unbox_double (out x.m_actionRangeMin, array [3]);
			Unbox_double (out x.m_actionRangeMax, array [4]);
			Unbox_double (out x.m_timeout, array [5]);
			Unbox_double (out x.m_rate, array [6]);
		}

		public static void Unbox_t_NpcUseSkill (out t_NpcUseSkill[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new t_NpcUseSkill[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_t_NpcUseSkill (out x [index], array [index]);
		}

		/// <summary>
		/// Writes the same seven entries in the same order, so a value boxed here decodes back
		/// through either Unbox form.
		/// </summary>
		public static object Box (t_NpcUseSkill x)
		{
			return new object[]
			{
				Box_SkillId (x.m_aId),
				Box_double (x.m_lotteryRangeMin),
				Box_double (x.m_lotteryRangeMax),
				Box_double (x.m_actionRangeMin),
				Box_double (x.m_actionRangeMax),
				Box_double (x.m_timeout),
				Box_double (x.m_rate)
			};
		}

		public static object Box (t_NpcUseSkill[] x)
		{
			return x.Select (y => Box_t_NpcUseSkill (y)).ToArray ();
		}

		public static object Box_t_NpcUseSkill (t_NpcUseSkill x)
		{
			return new object[]
			{
				Box_SkillId (x.m_aId),
				Box_double (x.m_lotteryRangeMin),
				Box_double (x.m_lotteryRangeMax),
				Box_double (x.m_actionRangeMin),
				Box_double (x.m_actionRangeMax),
				Box_double (x.m_timeout),
				Box_double (x.m_rate)
			};
		}

		public static object Box_t_NpcUseSkill (t_NpcUseSkill[] x)
		{
			return x.Select (y => Box_t_NpcUseSkill (y)).ToArray ();
		}

		/// <summary>
		/// A skill set is its id at index 0 followed by the list of skill uses at index 1. Each
		/// entry in that list is decoded as a seven-entry t_NpcUseSkill.
		/// </summary>
		public static void Unbox (out t_NpcUseSkillSet x, IDecoded o)
		{
			x = new t_NpcUseSkillSet ();
			var array = o.UnboxArray ();
			Unbox_NpcSkillSetId (out x.m_id, array [0]);
			// The out target is an array field, so this call resolves to the array method, which
			// loops over the nested entries.
			Unbox_t_NpcUseSkill (out x.m_aUseSkill, array [1]);
		}

		public static void Unbox (out t_NpcUseSkillSet[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new t_NpcUseSkillSet[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_t_NpcUseSkillSet (out x [index], array [index]);
		}

		public static void Unbox_t_NpcUseSkillSet (out t_NpcUseSkillSet x, IDecoded o)
		{
			x = new t_NpcUseSkillSet ();
			var array = o.UnboxArray ();
			Unbox_NpcSkillSetId (out x.m_id, array [0]);
			Unbox_t_NpcUseSkill (out x.m_aUseSkill, array [1]);
		}

		/// <summary>
		/// Array form: produces one set per decoded entry, in order. An empty decoded array yields
		/// an empty result.
		/// </summary>
		public static void Unbox_t_NpcUseSkillSet (out t_NpcUseSkillSet[] x, IDecoded o)
		{
			var array = o.UnboxArray ();
			x = new t_NpcUseSkillSet[array.Length];
			for (int index = 0; index < array.Length; index++)
				Unbox_t_NpcUseSkillSet (out x [index], array [index]);
		}
	}
}
