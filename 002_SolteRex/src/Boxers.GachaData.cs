/*
 * Converts gacha data records to and from nested positional object arrays. Each Box method builds
 * an object[] that holds a record's fields in a fixed order. Each Unbox method calls UnboxArray on
 * an IDecoded and reads the fields back by index. The two must use the same field order, or values
 * land in the wrong fields without any error. Nested records delegate to each other's helpers, so
 * a Gacha walks down through its draw lineups, rarities, lineups and group weights to item
 * weights. Most records come with both an overloaded Box/Unbox and an identically bodied named
 * Box_X/Unbox_X form, and arrays map element by element.
 */
using System.Linq;

namespace SolteRex
{
	public static partial class Boxers
	{
		/// <summary>
		/// Maps each element through the named single-element form and keeps the input order, so
		/// element i of the result is the boxed x[i]. Select throws on a null array, as LINQ does.
		/// </summary>
		public static object Box(GmsvRequestChangeableSameClasses[] x)
		{
			return x.Select(y => Box_GmsvRequestChangeableSameClasses(y)).ToArray();
		}
		/// <summary>
		/// The request has no fields to send, so it boxes to an empty array. x is never read, which
		/// means a null request still yields an empty array.
		/// </summary>
		public static object Box_GmsvRequestChangeableSameClasses(GmsvRequestChangeableSameClasses x)
		{
			return new object[]{};
		}
		/// <summary>
		/// Same body as the Box(GmsvRequestChangeableSameClasses[]) overload, kept under a name so
		/// callers can pick the form by name instead of by overload resolution.
		/// </summary>
		public static object Box_GmsvRequestChangeableSameClasses(GmsvRequestChangeableSameClasses[] x)
		{
			return x.Select(y => Box_GmsvRequestChangeableSameClasses(y)).ToArray();
		}
		/// <summary>
		/// Starts from a fresh instance and fills classes from position 0 of the decoded array. Any
		/// elements after index 0 are ignored. Position 0 must mirror the single slot written by
		/// Box(GmsvResponseChangeableSameClasses).
		/// </summary>
		public static void Unbox(out GmsvResponseChangeableSameClasses x, IDecoded o)
		{
			x = new GmsvResponseChangeableSameClasses();
			var a = o.UnboxArray();
			Unbox_e_Class(out x.classes, a[0]);
		}
		/// <summary>
		/// The result is sized from the decoded length, and each slot is filled in place through
		/// out x[i]. An empty decoded array gives an empty result. Each element must itself decode
		/// as an array, because the per-element unboxer calls UnboxArray on it.
		/// </summary>
		public static void Unbox(out GmsvResponseChangeableSameClasses[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvResponseChangeableSameClasses[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvResponseChangeableSameClasses(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Same body as the Unbox overload for a single response. Both exist so that nested
		/// unboxers can call it by name.
		/// </summary>
		public static void Unbox_GmsvResponseChangeableSameClasses(out GmsvResponseChangeableSameClasses x, IDecoded o)
		{
			x = new GmsvResponseChangeableSameClasses();
			var a = o.UnboxArray();
			Unbox_e_Class(out x.classes, a[0]);
		}
		/// <summary>
		/// Named array form, with the same loop as the overloaded array Unbox.
		/// </summary>
		public static void Unbox_GmsvResponseChangeableSameClasses(out GmsvResponseChangeableSameClasses[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvResponseChangeableSameClasses[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvResponseChangeableSameClasses(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Produces a one-element array with classes at index 0, which is the exact shape the two
		/// single-response unboxers read back.
		/// </summary>
		public static object Box(GmsvResponseChangeableSameClasses x)
		{
			return new object[]{Box_e_Class(x.classes)};
		}
		public static object Box(GmsvResponseChangeableSameClasses[] x)
		{
			return x.Select(y => Box_GmsvResponseChangeableSameClasses(y)).ToArray();
		}
		public static object Box_GmsvResponseChangeableSameClasses(GmsvResponseChangeableSameClasses x)
		{
			return new object[]{Box_e_Class(x.classes)};
		}
		public static object Box_GmsvResponseChangeableSameClasses(GmsvResponseChangeableSameClasses[] x)
		{
			return x.Select(y => Box_GmsvResponseChangeableSameClasses(y)).ToArray();
		}
		/// <summary>
		/// Layout is commodity at 0, iconType at 1 and weight at 2. A decoded array shorter than
		/// three elements cannot fill every field.
		/// </summary>
		public static void Unbox(out GachaItemWeight x, IDecoded o)
		{
			x = new GachaItemWeight();
			var a = o.UnboxArray();
			Unbox_t_Commodity(out x.commodity, a[0]);
			Unbox_CommodityIconType(out x.iconType, a[1]);
			Unbox_uint(out x.weight, a[2]);
		}
		/// <summary>
		/// Decodes each element as a three-slot item weight. Used directly, and also by group
		/// weights for their nested itemWeights list.
		/// </summary>
		public static void Unbox(out GachaItemWeight[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaItemWeight[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GachaItemWeight(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Named twin of the overloaded single-item Unbox, called per element by the array loops.
		/// </summary>
		public static void Unbox_GachaItemWeight(out GachaItemWeight x, IDecoded o)
		{
			x = new GachaItemWeight();
			var a = o.UnboxArray();
			Unbox_t_Commodity(out x.commodity, a[0]);
			Unbox_CommodityIconType(out x.iconType, a[1]);
			Unbox_uint(out x.weight, a[2]);
		}
		public static void Unbox_GachaItemWeight(out GachaItemWeight[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaItemWeight[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GachaItemWeight(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Writes the fields in the same order the unboxers read them, so a weight of 5 always ends
		/// up at index 2.
		/// </summary>
		public static object Box(GachaItemWeight x)
		{
			return new object[]{Box_t_Commodity(x.commodity), Box_CommodityIconType(x.iconType), Box_uint(x.weight)};
		}
		/// <summary>
		/// An array of item weights boxes to an array of three-element arrays, one per item, in
		/// input order.
		/// </summary>
		public static object Box(GachaItemWeight[] x)
		{
			return x.Select(y => Box_GachaItemWeight(y)).ToArray();
		}
		public static object Box_GachaItemWeight(GachaItemWeight x)
		{
			return new object[]{Box_t_Commodity(x.commodity), Box_CommodityIconType(x.iconType), Box_uint(x.weight)};
		}
		public static object Box_GachaItemWeight(GachaItemWeight[] x)
		{
			return x.Select(y => Box_GachaItemWeight(y)).ToArray();
		}
		/// <summary>
		/// Layout is id at 0, weight at 1, level at 2 and itemWeights at 3. The itemWeights slot
		/// goes through the GachaItemWeight unboxer chosen by the field's type, so a[3] is a nested
		/// array rather than a scalar.
		/// </summary>
		public static void Unbox(out GachaGroupWeight x, IDecoded o)
		{
			x = new GachaGroupWeight();
			var a = o.UnboxArray();
			Unbox_GachaGroupId(out x.id, a[0]);
			Unbox_uint(out x.weight, a[1]);
			Unbox_CharacterLevel(out x.level, a[2]);
			Unbox_GachaItemWeight(out x.itemWeights, a[3]);
		}
		/// <summary>
		/// Each decoded element becomes one group weight through the named single form.
		/// </summary>
		public static void Unbox(out GachaGroupWeight[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaGroupWeight[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GachaGroupWeight(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Named twin of the overloaded single group-weight Unbox. Lineups use this form to read
		/// their groupWeights.
		/// </summary>
		public static void Unbox_GachaGroupWeight(out GachaGroupWeight x, IDecoded o)
		{
			x = new GachaGroupWeight();
			var a = o.UnboxArray();
			Unbox_GachaGroupId(out x.id, a[0]);
			Unbox_uint(out x.weight, a[1]);
			Unbox_CharacterLevel(out x.level, a[2]);
			Unbox_GachaItemWeight(out x.itemWeights, a[3]);
		}
		public static void Unbox_GachaGroupWeight(out GachaGroupWeight[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaGroupWeight[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GachaGroupWeight(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Nests the boxed item weights at index 3. For example, a group with two items boxes to
		/// {id, weight, level, {{commodity, icon, weight}, {commodity, icon, weight}}}.
		/// </summary>
		public static object Box(GachaGroupWeight x)
		{
			return new object[]{Box_GachaGroupId(x.id), Box_uint(x.weight), Box_CharacterLevel(x.level), Box_GachaItemWeight(x.itemWeights)};
		}
		/// <summary>
		/// One four-slot array per group, in input order.
		/// </summary>
		public static object Box(GachaGroupWeight[] x)
		{
			return x.Select(y => Box_GachaGroupWeight(y)).ToArray();
		}
		public static object Box_GachaGroupWeight(GachaGroupWeight x)
		{
			return new object[]{Box_GachaGroupId(x.id), Box_uint(x.weight), Box_CharacterLevel(x.level), Box_GachaItemWeight(x.itemWeights)};
		}
		public static object Box_GachaGroupWeight(GachaGroupWeight[] x)
		{
			return x.Select(y => Box_GachaGroupWeight(y)).ToArray();
		}
		/// <summary>
		/// Layout is id at 0, suffix string at 1 and groupWeights at 2, which is itself a nested
		/// structure of group weights.
		/// </summary>
		public static void Unbox(out GachaLineup x, IDecoded o)
		{
			x = new GachaLineup();
			var a = o.UnboxArray();
			Unbox_GachaLineupId(out x.id, a[0]);
			Unbox_string(out x.suffix, a[1]);
			Unbox_GachaGroupWeight(out x.groupWeights, a[2]);
		}
		/// <summary>
		/// Decodes a list of lineups element by element, with the result length equal to the
		/// decoded length.
		/// </summary>
		public static void Unbox(out GachaLineup[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaLineup[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GachaLineup(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Named twin, used by rarities to read their lineup field.
		/// </summary>
		public static void Unbox_GachaLineup(out GachaLineup x, IDecoded o)
		{
			x = new GachaLineup();
			var a = o.UnboxArray();
			Unbox_GachaLineupId(out x.id, a[0]);
			Unbox_string(out x.suffix, a[1]);
			Unbox_GachaGroupWeight(out x.groupWeights, a[2]);
		}
		public static void Unbox_GachaLineup(out GachaLineup[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaLineup[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GachaLineup(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Mirrors the lineup unboxers: id, suffix, then the boxed group weights.
		/// </summary>
		public static object Box(GachaLineup x)
		{
			return new object[]{Box_GachaLineupId(x.id), Box_string(x.suffix), Box_GachaGroupWeight(x.groupWeights)};
		}
		public static object Box(GachaLineup[] x)
		{
			return x.Select(y => Box_GachaLineup(y)).ToArray();
		}
		public static object Box_GachaLineup(GachaLineup x)
		{
			return new object[]{Box_GachaLineupId(x.id), Box_string(x.suffix), Box_GachaGroupWeight(x.groupWeights)};
		}
		public static object Box_GachaLineup(GachaLineup[] x)
		{
			return x.Select(y => Box_GachaLineup(y)).ToArray();
		}
		/// <summary>
		/// Layout is id at 0 and weights at 1. The weights slot is decoded by the Unbox_uint
		/// overload that matches the field's type.
		/// </summary>
		public static void Unbox(out GachaEffectWeight x, IDecoded o)
		{
			x = new GachaEffectWeight();
			var a = o.UnboxArray();
			Unbox_GachaEffectWeightId(out x.id, a[0]);
			Unbox_uint(out x.weights, a[1]);
		}
		/// <summary>
		/// Element-wise decoding of effect weights through the named single form.
		/// </summary>
		public static void Unbox(out GachaEffectWeight[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaEffectWeight[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GachaEffectWeight(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Named twin, used by rarities for their effectWeight field.
		/// </summary>
		public static void Unbox_GachaEffectWeight(out GachaEffectWeight x, IDecoded o)
		{
			x = new GachaEffectWeight();
			var a = o.UnboxArray();
			Unbox_GachaEffectWeightId(out x.id, a[0]);
			Unbox_uint(out x.weights, a[1]);
		}
		public static void Unbox_GachaEffectWeight(out GachaEffectWeight[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaEffectWeight[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GachaEffectWeight(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Two slots that match the effect-weight unboxers' order.
		/// </summary>
		public static object Box(GachaEffectWeight x)
		{
			return new object[]{Box_GachaEffectWeightId(x.id), Box_uint(x.weights)};
		}
		public static object Box(GachaEffectWeight[] x)
		{
			return x.Select(y => Box_GachaEffectWeight(y)).ToArray();
		}
		public static object Box_GachaEffectWeight(GachaEffectWeight x)
		{
			return new object[]{Box_GachaEffectWeightId(x.id), Box_uint(x.weights)};
		}
		public static object Box_GachaEffectWeight(GachaEffectWeight[] x)
		{
			return x.Select(y => Box_GachaEffectWeight(y)).ToArray();
		}
		/// <summary>
		/// Six positions: lineup at 0, effectWeight at 1, type at 2, levelFrom at 3, levelTo at 4
		/// and count at 5. The first two are nested records decoded by their own helpers before the
		/// scalar fields.
		/// </summary>
		public static void Unbox(out GachaRarity x, IDecoded o)
		{
			x = new GachaRarity();
			var a = o.UnboxArray();
			Unbox_GachaLineup(out x.lineup, a[0]);
			Unbox_GachaEffectWeight(out x.effectWeight, a[1]);
			Unbox_GachaRarityType(out x.type, a[2]);
			Unbox_uint(out x.levelFrom, a[3]);
			Unbox_uint(out x.levelTo, a[4]);
			Unbox_uint(out x.count, a[5]);
		}
		/// <summary>
		/// Element-wise decoding of rarities.
		/// </summary>
		public static void Unbox(out GachaRarity[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaRarity[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GachaRarity(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Named twin, used by draw lineups for their rarities field.
		/// </summary>
		public static void Unbox_GachaRarity(out GachaRarity x, IDecoded o)
		{
			x = new GachaRarity();
			var a = o.UnboxArray();
			Unbox_GachaLineup(out x.lineup, a[0]);
			Unbox_GachaEffectWeight(out x.effectWeight, a[1]);
			Unbox_GachaRarityType(out x.type, a[2]);
			Unbox_uint(out x.levelFrom, a[3]);
			Unbox_uint(out x.levelTo, a[4]);
			Unbox_uint(out x.count, a[5]);
		}
		public static void Unbox_GachaRarity(out GachaRarity[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaRarity[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GachaRarity(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Index order must match the rarity unboxers exactly. Swapping levelFrom and levelTo here
		/// would silently exchange the two values on the other side.
		/// </summary>
		public static object Box(GachaRarity x)
		{
			return new object[]{Box_GachaLineup(x.lineup), Box_GachaEffectWeight(x.effectWeight), Box_GachaRarityType(x.type), Box_uint(x.levelFrom), Box_uint(x.levelTo), Box_uint(x.count)};
		}
		public static object Box(GachaRarity[] x)
		{
			return x.Select(y => Box_GachaRarity(y)).ToArray();
		}
		public static object Box_GachaRarity(GachaRarity x)
		{
			return new object[]{Box_GachaLineup(x.lineup), Box_GachaEffectWeight(x.effectWeight), Box_GachaRarityType(x.type), Box_uint(x.levelFrom), Box_uint(x.levelTo), Box_uint(x.count)};
		}
		public static object Box_GachaRarity(GachaRarity[] x)
		{
			return x.Select(y => Box_GachaRarity(y)).ToArray();
		}
		/// <summary>
		/// The id is decoded with the GachaPriceId unboxer, the same one that reads GachaPrice.id,
		/// so a draw lineup is keyed by a price id. Rarities sit at index 1.
		/// </summary>
		public static void Unbox(out GachaDrawLineup x, IDecoded o)
		{
			x = new GachaDrawLineup();
			var a = o.UnboxArray();
			Unbox_GachaPriceId(out x.id, a[0]);
			Unbox_GachaRarity(out x.rarities, a[1]);
		}
		/// <summary>
		/// Element-wise decoding of draw lineups.
		/// </summary>
		public static void Unbox(out GachaDrawLineup[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaDrawLineup[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GachaDrawLineup(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Named twin, used by Gacha for its drawLineups field.
		/// </summary>
		public static void Unbox_GachaDrawLineup(out GachaDrawLineup x, IDecoded o)
		{
			x = new GachaDrawLineup();
			var a = o.UnboxArray();
			Unbox_GachaPriceId(out x.id, a[0]);
			Unbox_GachaRarity(out x.rarities, a[1]);
		}
		public static void Unbox_GachaDrawLineup(out GachaDrawLineup[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaDrawLineup[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GachaDrawLineup(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Boxes the price-keyed id and then the nested rarities, in that order.
		/// </summary>
		public static object Box(GachaDrawLineup x)
		{
			return new object[]{Box_GachaPriceId(x.id), Box_GachaRarity(x.rarities)};
		}
		public static object Box(GachaDrawLineup[] x)
		{
			return x.Select(y => Box_GachaDrawLineup(y)).ToArray();
		}
		public static object Box_GachaDrawLineup(GachaDrawLineup x)
		{
			return new object[]{Box_GachaPriceId(x.id), Box_GachaRarity(x.rarities)};
		}
		public static object Box_GachaDrawLineup(GachaDrawLineup[] x)
		{
			return x.Select(y => Box_GachaDrawLineup(y)).ToArray();
		}
		/// <summary>
		/// Top of the nesting chain: id at 0, window tab kind at 1 and drawLineups at 2. Decoding a
		/// Gacha therefore decodes every lineup, rarity, group and item weight beneath it.
		/// </summary>
		public static void Unbox(out Gacha x, IDecoded o)
		{
			x = new Gacha();
			var a = o.UnboxArray();
			Unbox_GachaId(out x.id, a[0]);
			Unbox_GachaWindowTabKind(out x.gachaWindowTabKind, a[1]);
			Unbox_GachaDrawLineup(out x.drawLineups, a[2]);
		}
		/// <summary>
		/// Element-wise decoding of a gacha list.
		/// </summary>
		public static void Unbox(out Gacha[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new Gacha[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_Gacha(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Named twin of the overloaded single Gacha Unbox.
		/// </summary>
		public static void Unbox_Gacha(out Gacha x, IDecoded o)
		{
			x = new Gacha();
			var a = o.UnboxArray();
			Unbox_GachaId(out x.id, a[0]);
			Unbox_GachaWindowTabKind(out x.gachaWindowTabKind, a[1]);
			Unbox_GachaDrawLineup(out x.drawLineups, a[2]);
		}
		public static void Unbox_Gacha(out Gacha[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new Gacha[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_Gacha(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Boxing recurses through the same chain that Unbox walks, producing one nested array tree
		/// per gacha.
		/// </summary>
		public static object Box(Gacha x)
		{
			return new object[]{Box_GachaId(x.id), Box_GachaWindowTabKind(x.gachaWindowTabKind), Box_GachaDrawLineup(x.drawLineups)};
		}
		/// <summary>
		/// One boxed tree per gacha, in input order.
		/// </summary>
		public static object Box(Gacha[] x)
		{
			return x.Select(y => Box_Gacha(y)).ToArray();
		}
		public static object Box_Gacha(Gacha x)
		{
			return new object[]{Box_GachaId(x.id), Box_GachaWindowTabKind(x.gachaWindowTabKind), Box_GachaDrawLineup(x.drawLineups)};
		}
		public static object Box_Gacha(Gacha[] x)
		{
			return x.Select(y => Box_Gacha(y)).ToArray();
		}
		/// <summary>
		/// Eleven positions, 0 through 10: id, startsAt, endsAt, publish, amount, paymentType,
		/// countResetFlag, afterDiscountAmount, discountCount, drawLimitNum and drawLimitResetType.
		/// Both ServerTime fields are read with the same unboxer, so only position tells start from
		/// end.
		/// </summary>
		public static void Unbox(out GachaPrice x, IDecoded o)
		{
			x = new GachaPrice();
			var a = o.UnboxArray();
			Unbox_GachaPriceId(out x.id, a[0]);
			Unbox_ServerTime(out x.startsAt, a[1]);
			Unbox_ServerTime(out x.endsAt, a[2]);
			Unbox_bool(out x.publish, a[3]);
			Unbox_uint(out x.amount, a[4]);
			Unbox_GachaPaymentType(out x.paymentType, a[5]);
			Unbox_bool(out x.countResetFlag, a[6]);
			Unbox_uint(out x.afterDiscountAmount, a[7]);
			Unbox_uint(out x.discountCount, a[8]);
			Unbox_uint(out x.drawLimitNum, a[9]);
			Unbox_GachaDrawLimitResetType(out x.drawLimitResetType, a[10]);
		}
		/// <summary>
		/// Element-wise decoding of prices.
		/// </summary>
		public static void Unbox(out GachaPrice[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaPrice[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GachaPrice(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Named twin, used by the price table for its prices field.
		/// </summary>
		public static void Unbox_GachaPrice(out GachaPrice x, IDecoded o)
		{
			x = new GachaPrice();
			var a = o.UnboxArray();
			Unbox_GachaPriceId(out x.id, a[0]);
			Unbox_ServerTime(out x.startsAt, a[1]);
			Unbox_ServerTime(out x.endsAt, a[2]);
			Unbox_bool(out x.publish, a[3]);
			Unbox_uint(out x.amount, a[4]);
			Unbox_GachaPaymentType(out x.paymentType, a[5]);
			Unbox_bool(out x.countResetFlag, a[6]);
			Unbox_uint(out x.afterDiscountAmount, a[7]);
			Unbox_uint(out x.discountCount, a[8]);
			Unbox_uint(out x.drawLimitNum, a[9]);
			Unbox_GachaDrawLimitResetType(out x.drawLimitResetType, a[10]);
		}
		public static void Unbox_GachaPrice(out GachaPrice[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaPrice[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GachaPrice(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Slot order matches the price unboxers. For example, amount always sits at index 4 here,
		/// while the client-side price record keeps it at index 3.
		/// </summary>
		public static object Box(GachaPrice x)
		{
			return new object[]{Box_GachaPriceId(x.id), Box_ServerTime(x.startsAt), Box_ServerTime(x.endsAt), Box_bool(x.publish), Box_uint(x.amount), Box_GachaPaymentType(x.paymentType), Box_bool(x.countResetFlag), Box_uint(x.afterDiscountAmount), Box_uint(x.discountCount), Box_uint(x.drawLimitNum), Box_GachaDrawLimitResetType(x.drawLimitResetType)};
		}
		public static object Box(GachaPrice[] x)
		{
			return x.Select(y => Box_GachaPrice(y)).ToArray();
		}
		public static object Box_GachaPrice(GachaPrice x)
		{
			return new object[]{Box_GachaPriceId(x.id), Box_ServerTime(x.startsAt), Box_ServerTime(x.endsAt), Box_bool(x.publish), Box_uint(x.amount), Box_GachaPaymentType(x.paymentType), Box_bool(x.countResetFlag), Box_uint(x.afterDiscountAmount), Box_uint(x.discountCount), Box_uint(x.drawLimitNum), Box_GachaDrawLimitResetType(x.drawLimitResetType)};
		}
		public static object Box_GachaPrice(GachaPrice[] x)
		{
			return x.Select(y => Box_GachaPrice(y)).ToArray();
		}
		/// <summary>
		/// A one-slot wrapper: prices at index 0 holds the whole list of boxed prices.
		/// </summary>
		public static void Unbox(out GachaPriceTable x, IDecoded o)
		{
			x = new GachaPriceTable();
			var a = o.UnboxArray();
			Unbox_GachaPrice(out x.prices, a[0]);
		}
		/// <summary>
		/// Element-wise decoding of price tables.
		/// </summary>
		public static void Unbox(out GachaPriceTable[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaPriceTable[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GachaPriceTable(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Named twin of the overloaded single price-table Unbox.
		/// </summary>
		public static void Unbox_GachaPriceTable(out GachaPriceTable x, IDecoded o)
		{
			x = new GachaPriceTable();
			var a = o.UnboxArray();
			Unbox_GachaPrice(out x.prices, a[0]);
		}
		public static void Unbox_GachaPriceTable(out GachaPriceTable[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaPriceTable[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GachaPriceTable(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Wraps the boxed price list in a single-element array, matching the table unboxers.
		/// </summary>
		public static object Box(GachaPriceTable x)
		{
			return new object[]{Box_GachaPrice(x.prices)};
		}
		public static object Box(GachaPriceTable[] x)
		{
			return x.Select(y => Box_GachaPriceTable(y)).ToArray();
		}
		public static object Box_GachaPriceTable(GachaPriceTable x)
		{
			return new object[]{Box_GachaPrice(x.prices)};
		}
		public static object Box_GachaPriceTable(GachaPriceTable[] x)
		{
			return x.Select(y => Box_GachaPriceTable(y)).ToArray();
		}
		/// <summary>
		/// Layout is drawLimitNum at 0, drawLimitResetType at 1, drawCount at 2 and resetDateTime
		/// at 3. The first two fields also appear in GachaPrice, but at indices 9 and 10, so the
		/// two layouts are not interchangeable.
		/// </summary>
		public static void Unbox(out GachaDrawLimitData x, IDecoded o)
		{
			x = new GachaDrawLimitData();
			var a = o.UnboxArray();
			Unbox_uint(out x.drawLimitNum, a[0]);
			Unbox_GachaDrawLimitResetType(out x.drawLimitResetType, a[1]);
			Unbox_uint(out x.drawCount, a[2]);
			Unbox_ServerTime(out x.resetDateTime, a[3]);
		}
		/// <summary>
		/// Element-wise decoding of draw-limit records.
		/// </summary>
		public static void Unbox(out GachaDrawLimitData[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaDrawLimitData[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GachaDrawLimitData(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Named twin, used by the client price record for its nested drawLimit field.
		/// </summary>
		public static void Unbox_GachaDrawLimitData(out GachaDrawLimitData x, IDecoded o)
		{
			x = new GachaDrawLimitData();
			var a = o.UnboxArray();
			Unbox_uint(out x.drawLimitNum, a[0]);
			Unbox_GachaDrawLimitResetType(out x.drawLimitResetType, a[1]);
			Unbox_uint(out x.drawCount, a[2]);
			Unbox_ServerTime(out x.resetDateTime, a[3]);
		}
		public static void Unbox_GachaDrawLimitData(out GachaDrawLimitData[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaDrawLimitData[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GachaDrawLimitData(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Four slots in the same order the draw-limit unboxers read.
		/// </summary>
		public static object Box(GachaDrawLimitData x)
		{
			return new object[]{Box_uint(x.drawLimitNum), Box_GachaDrawLimitResetType(x.drawLimitResetType), Box_uint(x.drawCount), Box_ServerTime(x.resetDateTime)};
		}
		public static object Box(GachaDrawLimitData[] x)
		{
			return x.Select(y => Box_GachaDrawLimitData(y)).ToArray();
		}
		public static object Box_GachaDrawLimitData(GachaDrawLimitData x)
		{
			return new object[]{Box_uint(x.drawLimitNum), Box_GachaDrawLimitResetType(x.drawLimitResetType), Box_uint(x.drawCount), Box_ServerTime(x.resetDateTime)};
		}
		public static object Box_GachaDrawLimitData(GachaDrawLimitData[] x)
		{
			return x.Select(y => Box_GachaDrawLimitData(y)).ToArray();
		}
		/// <summary>
		/// Eight positions that differ from GachaPrice: there is no publish, countResetFlag or
		/// discountCount. remainingDiscountCount sits at 6 and a nested draw-limit array sits at 7.
		/// Because of this, paymentType is at index 4 here but at 5 in GachaPrice.
		/// </summary>
		public static void Unbox(out GachaPriceForClient x, IDecoded o)
		{
			x = new GachaPriceForClient();
			var a = o.UnboxArray();
			Unbox_GachaPriceId(out x.id, a[0]);
			Unbox_ServerTime(out x.startsAt, a[1]);
			Unbox_ServerTime(out x.endsAt, a[2]);
			Unbox_uint(out x.amount, a[3]);
			Unbox_GachaPaymentType(out x.paymentType, a[4]);
			Unbox_uint(out x.afterDiscountAmount, a[5]);
			Unbox_uint(out x.remainingDiscountCount, a[6]);
			Unbox_GachaDrawLimitData(out x.drawLimit, a[7]);
		}
		/// <summary>
		/// Element-wise decoding of client price records through the named single form.
		/// </summary>
		public static void Unbox(out GachaPriceForClient[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaPriceForClient[a.Length];
			for(var i = 0; i < a.Length; i++)
			{
				Unbox_GachaPriceForClient(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Named twin of the overloaded single client-price Unbox, with the same eight-slot layout.
		/// </summary>
		public static void Unbox_GachaPriceForClient(out GachaPriceForClient x, IDecoded o)
		{
			x = new GachaPriceForClient();
			var a = o.UnboxArray();
			Unbox_GachaPriceId(out x.id, a[0]);
			Unbox_ServerTime(out x.startsAt, a[1]);
			Unbox_ServerTime(out x.endsAt, a[2]);
			Unbox_uint(out x.amount, a[3]);
			Unbox_GachaPaymentType(out x.paymentType, a[4]);
			Unbox_uint(out x.afterDiscountAmount, a[5]);
			Unbox_uint(out x.remainingDiscountCount, a[6]);
			Unbox_GachaDrawLimitData(out x.drawLimit, a[7]);
		}
	}
}
