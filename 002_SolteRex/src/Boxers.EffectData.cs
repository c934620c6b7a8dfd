/*
 * Converts effect records to and from a positional form in which each record is an object array
 * whose slots follow a fixed field order. Unboxing takes the decoded node's array with UnboxArray
 * and passes each slot to the per-field Unbox helper. Boxing builds a new object[] by calling the
 * matching Box helper for each field in the same order. Every record type has two spellings with
 * the same body, the plain Unbox/Box overload and the type-suffixed Unbox_T/Box_T, and the array
 * variants map each element through the suffixed single-record method. Headers and composite
 * records nest other records through those suffixed helpers, so a header decodes recursively down
 * to floats, uints and shorts.
 */
using System.Linq;

namespace SolteRex {
    public static partial class Boxers {
        /// <summary>
        /// Reads a four-slot array into x, y, z, w in that order; a node holding [1, 2, 3, 4] gives
        /// x=1, y=2, z=3, w=4. If the node has fewer than four slots, the indexer throws at the
        /// first missing slot, while any extra slots are ignored.
        /// </summary>
        public static void Unbox(out t_Vector4 x, IDecoded o) {
            x = new t_Vector4();
            var O = o.UnboxArray();
            Unbox_float(out x.x, O[0]);
            Unbox_float(out x.y, O[1]);
            Unbox_float(out x.z, O[2]);
            Unbox_float(out x.w, O[3]);
        }

        /// <summary>
        /// The element type of the out parameter makes the compiler pick this overload over the
        /// single-vector one. The result has exactly as many elements as the node's array, so an
        /// empty node yields a zero-length array rather than null. Each element is written in place
        /// through out x[i].
        /// </summary>
        public static void Unbox(out t_Vector4[] x, IDecoded o) {
            var O = o.UnboxArray();
            x = new t_Vector4[O.Length];
            for (var i = 0; i < O.Length; i++) {
                Unbox_t_Vector4(out x[i], O[i]);
            }
        }

        /// <summary>
        /// Has the same body as the plain Unbox overload above, but the suffixed name is the one
        /// the array decoders call, so a change to slot order must be made in both methods.
        /// </summary>
        public static void Unbox_t_Vector4(out t_Vector4 x, IDecoded o) {
            x = new t_Vector4();
            var O = o.UnboxArray();
            Unbox_float(out x.x, O[0]);
            Unbox_float(out x.y, O[1]);
            Unbox_float(out x.z, O[2]);
            Unbox_float(out x.w, O[3]);
        }

        /// <summary>
        /// Slot i of the node becomes x[i]; a malformed element throws after the earlier elements
        /// have already been filled.
        /// </summary>
        public static void Unbox_t_Vector4(out t_Vector4[] x, IDecoded o) {
            var O = o.UnboxArray();
            x = new t_Vector4[O.Length];
            for (var i = 0; i < O.Length; i++) {
                Unbox_t_Vector4(out x[i], O[i]);
            }
        }

        /// <summary>
        /// The inverse of Unbox: a four-element object[] in x, y, z, w order, each slot holding
        /// whatever Box_float returns. The slot order must match the indices Unbox reads, or a
        /// round trip swaps components without any error.
        /// </summary>
        public static object Box(t_Vector4 x) {
            return new object[] {
                Box_float(x.x),
                Box_float(x.y),
                Box_float(x.z),
                Box_float(x.w)
            };
        }

        /// <summary>
        /// Maps each vector through Box_t_Vector4 and materializes the result with ToArray, so two
        /// vectors give an object[2] whose entries are each four-slot object arrays.
        /// Enumerable.Select throws ArgumentNullException when x is null.
        /// </summary>
        public static object Box(t_Vector4[] x) {


            return x.Select(y => Box_t_Vector4(y)).ToArray();
        }

        /// <summary>
        /// Same body as Box(t_Vector4), under the suffixed name that the array boxers call.
        /// </summary>
        public static object Box_t_Vector4(t_Vector4 x) {
            return new object[] {
                Box_float(x.x),
                Box_float(x.y),
                Box_float(x.z),
                Box_float(x.w)
            };
        }

        /// <summary>
        /// Reached by overload resolution when the argument is an array; the output length equals
        /// x.Length, and an empty input gives an empty object[].
        /// </summary>
        public static object Box_t_Vector4(t_Vector4[] x) {


            return x.Select(y => Box_t_Vector4(y)).ToArray();
        }

        /// <summary>
        /// Colors use the same four-slot layout as vectors but map the slots to r, g, b, a; a node
        /// [0.5, 0, 0, 1] gives r=0.5, g=0, b=0 and a=1.
        /// </summary>
        public static void Unbox(out t_EffectColor x, IDecoded o) {
            x = new t_EffectColor();
            var O = o.UnboxArray();
            Unbox_float(out x.r, O[0]);
            Unbox_float(out x.g, O[1]);
            Unbox_float(out x.b, O[2]);
            Unbox_float(out x.a, O[3]);
        }

        /// <summary>
        /// Each slot of the node is decoded through the suffixed color reader, and an empty node
        /// gives an empty array.
        /// </summary>
        public static void Unbox(out t_EffectColor[] x, IDecoded o) {
            var O = o.UnboxArray();
            x = new t_EffectColor[O.Length];
            for (var i = 0; i < O.Length; i++) {
                Unbox_t_EffectColor(out x[i], O[i]);
            }
        }

        /// <summary>
        /// Same body as the plain color Unbox; the model-effect readers decode their slot 10
        /// through this name.
        /// </summary>
        public static void Unbox_t_EffectColor(out t_EffectColor x, IDecoded o) {
            x = new t_EffectColor();
            var O = o.UnboxArray();
            Unbox_float(out x.r, O[0]);
            Unbox_float(out x.g, O[1]);
            Unbox_float(out x.b, O[2]);
            Unbox_float(out x.a, O[3]);
        }

        /// <summary>
        /// Array form under the suffixed name; the result length follows the node's slot count.
        /// </summary>
        public static void Unbox_t_EffectColor(out t_EffectColor[] x, IDecoded o) {
            var O = o.UnboxArray();
            x = new t_EffectColor[O.Length];
            for (var i = 0; i < O.Length; i++) {
                Unbox_t_EffectColor(out x[i], O[i]);
            }
        }

        /// <summary>
        /// Emits r, g, b, a in the same slot order that the color unboxer reads them.
        /// </summary>
        public static object Box(t_EffectColor x) {
            return new object[] {
                Box_float(x.r),
                Box_float(x.g),
                Box_float(x.b),
                Box_float(x.a)
            };
        }

        /// <summary>
        /// Each color becomes its own four-slot object array inside the returned array.
        /// </summary>
        public static object Box(t_EffectColor[] x) {


            return x.Select(y => Box_t_EffectColor(y)).ToArray();
        }

        /// <summary>
        /// Box_t_ModelEffect calls this for slot 10, so this layout is part of the boxed form of a
        /// model effect.
        /// </summary>
        public static object Box_t_EffectColor(t_EffectColor x) {
            return new object[] {
                Box_float(x.r),
                Box_float(x.g),
                Box_float(x.b),
                Box_float(x.a)
            };
        }

        /// <summary>
        /// Null input throws from Select; empty input gives an empty object[].
        /// </summary>
        public static object Box_t_EffectColor(t_EffectColor[] x) {


            return x.Select(y => Box_t_EffectColor(y)).ToArray();
        }

        /// <summary>
        /// Even a single field is wrapped in a one-slot array: the node must be an array whose slot
        /// 0 holds the settings bits, not a bare number. A node with no slots throws on O[0].
        /// </summary>
        public static void Unbox(out EffectPlayQualitySetting x, IDecoded o) {
            x = new EffectPlayQualitySetting();
            var O = o.UnboxArray();
            Unbox_uint(out x.effectPlaySettingBits, O[0]);
        }

        /// <summary>
        /// Builds one setting per slot of the node, so a node of three one-slot arrays gives three
        /// settings.
        /// </summary>
        public static void Unbox(out EffectPlayQualitySetting[] x, IDecoded o) {
            var O = o.UnboxArray();
            x = new EffectPlayQualitySetting[O.Length];
            for (var i = 0; i < O.Length; i++) {
                Unbox_EffectPlayQualitySetting(out x[i], O[i]);
            }
        }

        /// <summary>
        /// Same body as the plain overload; the model-effect and particle-effect readers call this
        /// name for their slot 0.
        /// </summary>
        public static void Unbox_EffectPlayQualitySetting(out EffectPlayQualitySetting x, IDecoded o) {
            x = new EffectPlayQualitySetting();
            var O = o.UnboxArray();
            Unbox_uint(out x.effectPlaySettingBits, O[0]);
        }

        /// <summary>
        /// Array form under the suffixed name; elements are filled in index order.
        /// </summary>
        public static void Unbox_EffectPlayQualitySetting(out EffectPlayQualitySetting[] x, IDecoded o) {
            var O = o.UnboxArray();
            x = new EffectPlayQualitySetting[O.Length];
            for (var i = 0; i < O.Length; i++) {
                Unbox_EffectPlayQualitySetting(out x[i], O[i]);
            }
        }

        /// <summary>
        /// Boxes to a one-element object[] rather than the bare uint, so that the unboxer, which
        /// calls UnboxArray, can read it back.
        /// </summary>
        public static object Box(EffectPlayQualitySetting x) {
            return new object[] {
                Box_uint(x.effectPlaySettingBits)
            };
        }

        /// <summary>
        /// Each setting becomes a one-element array, so two settings box to an object[2] of
        /// object[1] entries.
        /// </summary>
        public static object Box(EffectPlayQualitySetting[] x) {


            return x.Select(y => Box_EffectPlayQualitySetting(y)).ToArray();
        }

        /// <summary>
        /// This is what appears nested at slot 0 of boxed model and particle effects.
        /// </summary>
        public static object Box_EffectPlayQualitySetting(EffectPlayQualitySetting x) {
            return new object[] {
                Box_uint(x.effectPlaySettingBits)
            };
        }

        /// <summary>
        /// Maps each setting through the suffixed single-setting boxer.
        /// </summary>
        public static object Box_EffectPlayQualitySetting(EffectPlayQualitySetting[] x) {


            return x.Select(y => Box_EffectPlayQualitySetting(y)).ToArray();
        }

        /// <summary>
        /// Reads twelve slots in fixed order: the quality setting at 0, m_mId at 1, two uints at 2
        /// and 3, the flag at 4, five Vector3 values at 5 through 9, the color at 10 and the sound
        /// effect id at 11. Nested records arrive as their own arrays inside this one, so slot 0 is
        /// itself a one-slot array and slot 10 a four-slot array. Inserting a field in the middle
        /// shifts every later index, both here and in the boxers.
        /// </summary>
        public static void Unbox(out t_ModelEffect x, IDecoded o) {
            x = new t_ModelEffect();
            var O = o.UnboxArray();
            Unbox_EffectPlayQualitySetting(out x.qualitySetting, O[0]);
            Unbox_EffectId(out x.m_mId, O[1]);
            Unbox_uint(out x.m_mMeshAnimationId, O[2]);
            Unbox_uint(out x.m_eBone, O[3]);
            Unbox_e_EffectFlag(out x.m_flag, O[4]);
            Unbox_t_Vector3(out x.m_offset, O[5]);
            Unbox_t_Vector3(out x.m_rotate, O[6]);
            Unbox_t_Vector3(out x.m_scale, O[7]);
            Unbox_t_Vector3(out x.m_minScale, O[8]);
            Unbox_t_Vector3(out x.m_maxScale, O[9]);
            Unbox_t_EffectColor(out x.m_color, O[10]);
            Unbox_EffectId(out x.m_soundEffectId, O[11]);
        }

        /// <summary>
        /// One twelve-slot model effect per slot of the node; an empty node gives an empty array.
        /// </summary>
        public static void Unbox(out t_ModelEffect[] x, IDecoded o) {
            var O = o.UnboxArray();
            x = new t_ModelEffect[O.Length];
            for (var i = 0; i < O.Length; i++) {
                Unbox_t_ModelEffect(out x[i], O[i]);
            }
        }

        /// <summary>
        /// Same body as the plain twelve-slot reader; the array decoders call this name for each
        /// element.
        /// </summary>
        public static void Unbox_t_ModelEffect(out t_ModelEffect x, IDecoded o) {
            x = new t_ModelEffect();
            var O = o.UnboxArray();
            Unbox_EffectPlayQualitySetting(out x.qualitySetting, O[0]);
            Unbox_EffectId(out x.m_mId, O[1]);
            Unbox_uint(out x.m_mMeshAnimationId, O[2]);
            Unbox_uint(out x.m_eBone, O[3]);
            Unbox_e_EffectFlag(out x.m_flag, O[4]);
            Unbox_t_Vector3(out x.m_offset, O[5]);
            Unbox_t_Vector3(out x.m_rotate, O[6]);
            Unbox_t_Vector3(out x.m_scale, O[7]);
            Unbox_t_Vector3(out x.m_minScale, O[8]);
            Unbox_t_Vector3(out x.m_maxScale, O[9]);
            Unbox_t_EffectColor(out x.m_color, O[10]);
            Unbox_EffectId(out x.m_soundEffectId, O[11]);
        }

        /// <summary>
        /// Array form under the suffixed name; a short element throws after earlier ones are
        /// already written.
        /// </summary>
        public static void Unbox_t_ModelEffect(out t_ModelEffect[] x, IDecoded o) {
            var O = o.UnboxArray();
            x = new t_ModelEffect[O.Length];
            for (var i = 0; i < O.Length; i++) {
                Unbox_t_ModelEffect(out x[i], O[i]);
            }
        }

        /// <summary>
        /// Writes the same twelve slots in the order the unboxer reads them. Slots 0 and 10 become
        /// nested arrays because their boxers return object arrays.
        /// </summary>
        public static object Box(t_ModelEffect x) {
            return new object[] {
                Box_EffectPlayQualitySetting(x.qualitySetting),
                Box_EffectId(x.m_mId),
                Box_uint(x.m_mMeshAnimationId),
                Box_uint(x.m_eBone),
                Box_e_EffectFlag(x.m_flag),
                Box_t_Vector3(x.m_offset),
                Box_t_Vector3(x.m_rotate),
                Box_t_Vector3(x.m_scale),
                Box_t_Vector3(x.m_minScale),
                Box_t_Vector3(x.m_maxScale),
                Box_t_EffectColor(x.m_color),
                Box_EffectId(x.m_soundEffectId)
            };
        }

        /// <summary>
        /// Each model effect becomes a twelve-slot object array inside the result.
        /// </summary>
        public static object Box(t_ModelEffect[] x) {


            return x.Select(y => Box_t_ModelEffect(y)).ToArray();
        }

        /// <summary>
        /// Same body as Box(t_ModelEffect), under the name that the array boxers and the header
        /// boxers call.
        /// </summary>
        public static object Box_t_ModelEffect(t_ModelEffect x) {
            return new object[] {
                Box_EffectPlayQualitySetting(x.qualitySetting),
                Box_EffectId(x.m_mId),
                Box_uint(x.m_mMeshAnimationId),
                Box_uint(x.m_eBone),
                Box_e_EffectFlag(x.m_flag),
                Box_t_Vector3(x.m_offset),
                Box_t_Vector3(x.m_rotate),
                Box_t_Vector3(x.m_scale),
                Box_t_Vector3(x.m_minScale),
                Box_t_Vector3(x.m_maxScale),
                Box_t_EffectColor(x.m_color),
                Box_EffectId(x.m_soundEffectId)
            };
        }

        /// <summary>
        /// Selected by overload resolution when the argument is an array; each element becomes a
        /// twelve-slot object array.
        /// </summary>
        public static object Box_t_ModelEffect(t_ModelEffect[] x) {


            return x.Select(y => Box_t_ModelEffect(y)).ToArray();
        }

        /// <summary>
        /// Slot 0 holds the magic number and slot 1 the effect payload, which is decoded by
        /// whichever Unbox_t_ModelEffect overload matches the declared type of m_aModelEffect. The
        /// magic number is only copied; nothing here compares it with an expected value.
        /// </summary>
        public static void Unbox(out t_ModelEffectHeader x, IDecoded o) {
            x = new t_ModelEffectHeader();
            var O = o.UnboxArray();
            Unbox_uint(out x.m_magicNo, O[0]);
            Unbox_t_ModelEffect(out x.m_aModelEffect, O[1]);
        }

        /// <summary>
        /// One header per slot of the node, each a two-slot array of its own.
        /// </summary>
        public static void Unbox(out t_ModelEffectHeader[] x, IDecoded o) {
            var O = o.UnboxArray();
            x = new t_ModelEffectHeader[O.Length];
            for (var i = 0; i < O.Length; i++) {
                Unbox_t_ModelEffectHeader(out x[i], O[i]);
            }
        }

        /// <summary>
        /// Same body as the plain header reader above.
        /// </summary>
        public static void Unbox_t_ModelEffectHeader(out t_ModelEffectHeader x, IDecoded o) {
            x = new t_ModelEffectHeader();
            var O = o.UnboxArray();
            Unbox_uint(out x.m_magicNo, O[0]);
            Unbox_t_ModelEffect(out x.m_aModelEffect, O[1]);
        }

        /// <summary>
        /// Array form under the suffixed name; headers are filled in index order.
        /// </summary>
        public static void Unbox_t_ModelEffectHeader(out t_ModelEffectHeader[] x, IDecoded o) {
            var O = o.UnboxArray();
            x = new t_ModelEffectHeader[O.Length];
            for (var i = 0; i < O.Length; i++) {
                Unbox_t_ModelEffectHeader(out x[i], O[i]);
            }
        }

        /// <summary>
        /// Two-slot layout mirroring the unboxer: the magic number first, then the boxed effect
        /// payload nested as slot 1.
        /// </summary>
        public static object Box(t_ModelEffectHeader x) {
            return new object[] {
                Box_uint(x.m_magicNo),
                Box_t_ModelEffect(x.m_aModelEffect)
            };
        }

        /// <summary>
        /// Each header becomes a two-slot object array.
        /// </summary>
        public static object Box(t_ModelEffectHeader[] x) {


            return x.Select(y => Box_t_ModelEffectHeader(y)).ToArray();
        }

        /// <summary>
        /// Same body as Box(t_ModelEffectHeader).
        /// </summary>
        public static object Box_t_ModelEffectHeader(t_ModelEffectHeader x) {
            return new object[] {
                Box_uint(x.m_magicNo),
                Box_t_ModelEffect(x.m_aModelEffect)
            };
        }

        /// <summary>
        /// Null input throws from Select; empty input gives an empty object[].
        /// </summary>
        public static object Box_t_ModelEffectHeader(t_ModelEffectHeader[] x) {


            return x.Select(y => Box_t_ModelEffectHeader(y)).ToArray();
        }

        /// <summary>
        /// Reads 27 slots, numbered 0 through 26, with shorts at 5 and at 16 through 19, the
        /// quality setting at 0, effect ids at 1, 2 and 26, a uint at 3, the flag at 4, and floats
        /// at every other slot. A node shorter than 27 slots throws at the first missing index, and
        /// the later fields are not read.
        /// </summary>
        public static void Unbox(out t_ParticleEffect x, IDecoded o) {
            x = new t_ParticleEffect();
            var O = o.UnboxArray();
            Unbox_EffectPlayQualitySetting(out x.qualitySetting, O[0]);
            Unbox_EffectId(out x.m_id, O[1]);
            Unbox_EffectId(out x.m_billboard_id, O[2]);
            Unbox_uint(out x.m_hierarchy, O[3]);
            Unbox_e_EffectFlag(out x.m_flag, O[4]);
            Unbox_short(out x.m_num, O[5]);
            Unbox_float(out x.m_span, O[6]);
            Unbox_float(out x.m_lifeTime, O[7]);
            Unbox_float(out x.m_lifeTimeRate, O[8]);
            Unbox_float(out x.m_generateRange, O[9]);
            Unbox_float(out x.m_accelX, O[10]);
            Unbox_float(out x.m_accelY, O[11]);
            Unbox_float(out x.m_accelZ, O[12]);
            Unbox_float(out x.m_damping, O[13]);
            Unbox_float(out x.m_minSpeed, O[14]);
            Unbox_float(out x.m_maxSpeed, O[15]);
            Unbox_short(out x.m_minAngleX, O[16]);
            Unbox_short(out x.m_maxAngleX, O[17]);
            Unbox_short(out x.m_minAngleY, O[18]);
            Unbox_short(out x.m_maxAngleY, O[19]);
            Unbox_float(out x.m_startSize, O[20]);
            Unbox_float(out x.m_endSize, O[21]);
            Unbox_float(out x.m_sizeFadeTime, O[22]);
            Unbox_float(out x.m_startAlpha, O[23]);
            Unbox_float(out x.m_endAlpha, O[24]);
            Unbox_float(out x.m_alphaFadeTime, O[25]);
            Unbox_EffectId(out x.m_soundEffectId, O[26]);
        }

        /// <summary>
        /// One particle effect per slot of the node; each element must itself be a 27-slot array.
        /// </summary>
        public static void Unbox(out t_ParticleEffect[] x, IDecoded o) {
            var O = o.UnboxArray();
            x = new t_ParticleEffect[O.Length];
            for (var i = 0; i < O.Length; i++) {
                Unbox_t_ParticleEffect(out x[i], O[i]);
            }
        }

        /// <summary>
        /// Same body as the plain 27-slot reader; the array decoders call this name.
        /// </summary>
        public static void Unbox_t_ParticleEffect(out t_ParticleEffect x, IDecoded o) {
            x = new t_ParticleEffect();
            var O = o.UnboxArray();
            Unbox_EffectPlayQualitySetting(out x.qualitySetting, O[0]);
            Unbox_EffectId(out x.m_id, O[1]);
            Unbox_EffectId(out x.m_billboard_id, O[2]);
            Unbox_uint(out x.m_hierarchy, O[3]);
            Unbox_e_EffectFlag(out x.m_flag, O[4]);
            Unbox_short(out x.m_num, O[5]);
            Unbox_float(out x.m_span, O[6]);
            Unbox_float(out x.m_lifeTime, O[7]);
            Unbox_float(out x.m_lifeTimeRate, O[8]);
            Unbox_float(out x.m_generateRange, O[9]);
            Unbox_float(out x.m_accelX, O[10]);
            Unbox_float(out x.m_accelY, O[11]);
            Unbox_float(out x.m_accelZ, O[12]);
            Unbox_float(out x.m_damping, O[13]);
            Unbox_float(out x.m_minSpeed, O[14]);
            Unbox_float(out x.m_maxSpeed, O[15]);
            Unbox_short(out x.m_minAngleX, O[16]);
            Unbox_short(out x.m_maxAngleX, O[17]);
            Unbox_short(out x.m_minAngleY, O[18]);
            Unbox_short(out x.m_maxAngleY, O[19]);
            Unbox_float(out x.m_startSize, O[20]);
            Unbox_float(out x.m_endSize, O[21]);
            Unbox_float(out x.m_sizeFadeTime, O[22]);
            Unbox_float(out x.m_startAlpha, O[23]);
            Unbox_float(out x.m_endAlpha, O[24]);
            Unbox_float(out x.m_alphaFadeTime, O[25]);
            Unbox_EffectId(out x.m_soundEffectId, O[26]);
        }

        /// <summary>
        /// Array form under the suffixed name; elements are written in place in index order.
        /// </summary>
        public static void Unbox_t_ParticleEffect(out t_ParticleEffect[] x, IDecoded o) {
            var O = o.UnboxArray();
            x = new t_ParticleEffect[O.Length];
            for (var i = 0; i < O.Length; i++) {
                Unbox_t_ParticleEffect(out x[i], O[i]);
            }
        }

        /// <summary>
        /// Produces a 27-element object[] whose positions line up with the O[k] indices of the
        /// particle unboxer. Reordering entries here without matching them there breaks round trips
        /// without any exception when neighbouring slots share a type, such as the run of floats
        /// from 6 to 15.
        /// </summary>
        public static object Box(t_ParticleEffect x) {
            return new object[] {
                Box_EffectPlayQualitySetting(x.qualitySetting),
                Box_EffectId(x.m_id),
                Box_EffectId(x.m_billboard_id),
                Box_uint(x.m_hierarchy),
                Box_e_EffectFlag(x.m_flag),
                Box_short(x.m_num),
                Box_float(x.m_span),
                Box_float(x.m_lifeTime),
                Box_float(x.m_lifeTimeRate),
                Box_float(x.m_generateRange),
                Box_float(x.m_accelX),
                Box_float(x.m_accelY),
                Box_float(x.m_accelZ),
                Box_float(x.m_damping),
                Box_float(x.m_minSpeed),
                Box_float(x.m_maxSpeed),
                Box_short(x.m_minAngleX),
                Box_short(x.m_maxAngleX),
                Box_short(x.m_minAngleY),
                Box_short(x.m_maxAngleY),
                Box_float(x.m_startSize),
                Box_float(x.m_endSize),
                Box_float(x.m_sizeFadeTime),
                Box_float(x.m_startAlpha),
                Box_float(x.m_endAlpha),
                Box_float(x.m_alphaFadeTime),
                Box_EffectId(x.m_soundEffectId)
            };
        }

        /// <summary>
        /// Each particle effect becomes a 27-slot object array inside the result.
        /// </summary>
        public static object Box(t_ParticleEffect[] x) {


            return x.Select(y => Box_t_ParticleEffect(y)).ToArray();
        }

        /// <summary>
        /// Same body as Box(t_ParticleEffect), under the name used by the array and header boxers.
        /// </summary>
        public static object Box_t_ParticleEffect(t_ParticleEffect x) {
            return new object[] {
                Box_EffectPlayQualitySetting(x.qualitySetting),
                Box_EffectId(x.m_id),
                Box_EffectId(x.m_billboard_id),
                Box_uint(x.m_hierarchy),
                Box_e_EffectFlag(x.m_flag),
                Box_short(x.m_num),
                Box_float(x.m_span),
                Box_float(x.m_lifeTime),
                Box_float(x.m_lifeTimeRate),
                Box_float(x.m_generateRange),
                Box_float(x.m_accelX),
                Box_float(x.m_accelY),
                Box_float(x.m_accelZ),
                Box_float(x.m_damping),
                Box_float(x.m_minSpeed),
                Box_float(x.m_maxSpeed),
                Box_short(x.m_minAngleX),
                Box_short(x.m_maxAngleX),
                Box_short(x.m_minAngleY),
                Box_short(x.m_maxAngleY),
                Box_float(x.m_startSize),
                Box_float(x.m_endSize),
                Box_float(x.m_sizeFadeTime),
                Box_float(x.m_startAlpha),
                Box_float(x.m_endAlpha),
                Box_float(x.m_alphaFadeTime),
                Box_EffectId(x.m_soundEffectId)
            };
        }

        /// <summary>
        /// Reached by overload resolution for array arguments; the output length equals x.Length.
        /// </summary>
        public static object Box_t_ParticleEffect(t_ParticleEffect[] x) {


            return x.Select(y => Box_t_ParticleEffect(y)).ToArray();
        }

        /// <summary>
        /// Same two-slot shape as the model-effect header, with slot 1 decoded by the
        /// Unbox_t_ParticleEffect overload that matches the declared type of m_aParticleEffect.
        /// </summary>
        public static void Unbox(out t_ParticleEffectHeader x, IDecoded o) {
            x = new t_ParticleEffectHeader();
            var O = o.UnboxArray();
            Unbox_uint(out x.m_magicNo, O[0]);
            Unbox_t_ParticleEffect(out x.m_aParticleEffect, O[1]);
        }

        /// <summary>
        /// One particle header per slot of the node.
        /// </summary>
        public static void Unbox(out t_ParticleEffectHeader[] x, IDecoded o) {
            var O = o.UnboxArray();
            x = new t_ParticleEffectHeader[O.Length];
            for (var i = 0; i < O.Length; i++) {
                Unbox_t_ParticleEffectHeader(out x[i], O[i]);
            }
        }

        /// <summary>
        /// Same body as the plain particle-header reader.
        /// </summary>
        public static void Unbox_t_ParticleEffectHeader(out t_ParticleEffectHeader x, IDecoded o) {
            x = new t_ParticleEffectHeader();
            var O = o.UnboxArray();
            Unbox_uint(out x.m_magicNo, O[0]);
            Unbox_t_ParticleEffect(out x.m_aParticleEffect, O[1]);
        }

        /// <summary>
        /// Array form under the suffixed name.
        /// </summary>
        public static void Unbox_t_ParticleEffectHeader(out t_ParticleEffectHeader[] x, IDecoded o) {
            var O = o.UnboxArray();
            x = new t_ParticleEffectHeader[O.Length];
            for (var i = 0; i < O.Length; i++) {
                Unbox_t_ParticleEffectHeader(out x[i], O[i]);
            }
        }

        /// <summary>
        /// Magic number at slot 0, then the boxed particle payload at slot 1, mirroring the
        /// unboxer.
        /// </summary>
        public static object Box(t_ParticleEffectHeader x) {
            return new object[] {
                Box_uint(x.m_magicNo),
                Box_t_ParticleEffect(x.m_aParticleEffect)
            };
        }

        /// <summary>
        /// Each header becomes a two-slot object array.
        /// </summary>
        public static object Box(t_ParticleEffectHeader[] x) {


            return x.Select(y => Box_t_ParticleEffectHeader(y)).ToArray();
        }

        /// <summary>
        /// Same body as Box(t_ParticleEffectHeader).
        /// </summary>
        public static object Box_t_ParticleEffectHeader(t_ParticleEffectHeader x) {
            return new object[] {
                Box_uint(x.m_magicNo),
                Box_t_ParticleEffect(x.m_aParticleEffect)
            };
        }

        /// <summary>
        /// Null input throws from Select; empty input gives an empty object[].
        /// </summary>
        public static object Box_t_ParticleEffectHeader(t_ParticleEffectHeader[] x) {


            return x.Select(y => Box_t_ParticleEffectHeader(y)).ToArray();
        }

        /// <summary>
        /// Six slots, all decoded by Unbox_EffectId: m_id at 0, then m_noneId, m_fireId, m_waterId,
        /// m_earthId and m_windId at 1 through 5.
        /// </summary>
        public static void Unbox(out t_EffectAttribute x, IDecoded o) {
            x = new t_EffectAttribute();
            var O = o.UnboxArray();
            Unbox_EffectId(out x.m_id, O[0]);
            Unbox_EffectId(out x.m_noneId, O[1]);
            Unbox_EffectId(out x.m_fireId, O[2]);
            Unbox_EffectId(out x.m_waterId, O[3]);
            Unbox_EffectId(out x.m_earthId, O[4]);
            Unbox_EffectId(out x.m_windId, O[5]);
        }

        /// <summary>
        /// One attribute record per slot of the node; each must be a six-slot array.
        /// </summary>
        public static void Unbox(out t_EffectAttribute[] x, IDecoded o) {
            var O = o.UnboxArray();
            x = new t_EffectAttribute[O.Length];
            for (var i = 0; i < O.Length; i++) {
                Unbox_t_EffectAttribute(out x[i], O[i]);
            }
        }

        /// <summary>
        /// Same body as the plain six-slot reader; the array decoders call this name.
        /// </summary>
        public static void Unbox_t_EffectAttribute(out t_EffectAttribute x, IDecoded o) {
            x = new t_EffectAttribute();
            var O = o.UnboxArray();
            Unbox_EffectId(out x.m_id, O[0]);
            Unbox_EffectId(out x.m_noneId, O[1]);
            Unbox_EffectId(out x.m_fireId, O[2]);
            Unbox_EffectId(out x.m_waterId, O[3]);
            Unbox_EffectId(out x.m_earthId, O[4]);
            Unbox_EffectId(out x.m_windId, O[5]);
        }

        /// <summary>
        /// Array form under the suffixed name.
        /// </summary>
        public static void Unbox_t_EffectAttribute(out t_EffectAttribute[] x, IDecoded o) {
            var O = o.UnboxArray();
            x = new t_EffectAttribute[O.Length];
            for (var i = 0; i < O.Length; i++) {
                Unbox_t_EffectAttribute(out x[i], O[i]);
            }
        }

        /// <summary>
        /// All six slots go through the same boxer, so if this order and the unboxer's indices
        /// disagree, ids are swapped without any error.
        /// </summary>
        public static object Box(t_EffectAttribute x) {
            return new object[] {
                Box_EffectId(x.m_id),
                Box_EffectId(x.m_noneId),
                Box_EffectId(x.m_fireId),
                Box_EffectId(x.m_waterId),
                Box_EffectId(x.m_earthId),
                Box_EffectId(x.m_windId)
            };
        }

        /// <summary>
        /// Each attribute record becomes a six-slot object array.
        /// </summary>
        public static object Box(t_EffectAttribute[] x) {


            return x.Select(y => Box_t_EffectAttribute(y)).ToArray();
        }

        /// <summary>
        /// Same body as Box(t_EffectAttribute).
        /// </summary>
        public static object Box_t_EffectAttribute(t_EffectAttribute x) {
            return new object[] {
                Box_EffectId(x.m_id),
                Box_EffectId(x.m_noneId),
                Box_EffectId(x.m_fireId),
                Box_EffectId(x.m_waterId),
                Box_EffectId(x.m_earthId),
                Box_EffectId(x.m_windId)
            };
        }

        /// <summary>
        /// Null input throws from Select; empty input gives an empty object[].
        /// </summary>
        public static object Box_t_EffectAttribute(t_EffectAttribute[] x) {


            return x.Select(y => Box_t_EffectAttribute(y)).ToArray();
        }

        /// <summary>
        /// Magic number at slot 0; slot 1 goes through the Unbox_t_EffectAttribute overload that
        /// matches the declared type of m_aEffectAttribute.
        /// </summary>
        public static void Unbox(out t_EffectAttributeHeader x, IDecoded o) {
            x = new t_EffectAttributeHeader();
            var O = o.UnboxArray();
            Unbox_uint(out x.m_magicNo, O[0]);
            Unbox_t_EffectAttribute(out x.m_aEffectAttribute, O[1]);
        }

        /// <summary>
        /// One attribute header per slot of the node.
        /// </summary>
        public static void Unbox(out t_EffectAttributeHeader[] x, IDecoded o) {
            var O = o.UnboxArray();
            x = new t_EffectAttributeHeader[O.Length];
            for (var i = 0; i < O.Length; i++) {
                Unbox_t_EffectAttributeHeader(out x[i], O[i]);
            }
        }

        /// <summary>
        /// Same body as the plain attribute-header reader.
        /// </summary>
        public static void Unbox_t_EffectAttributeHeader(out t_EffectAttributeHeader x, IDecoded o) {
            x = new t_EffectAttributeHeader();
            var O = o.UnboxArray();
            Unbox_uint(out x.m_magicNo, O[0]);
            Unbox_t_EffectAttribute(out x.m_aEffectAttribute, O[1]);
        }

        /// <summary>
        /// Array form under the suffixed name.
        /// </summary>
        public static void Unbox_t_EffectAttributeHeader(out t_EffectAttributeHeader[] x, IDecoded o) {
            var O = o.UnboxArray();
            x = new t_EffectAttributeHeader[O.Length];
            for (var i = 0; i < O.Length; i++) {
                Unbox_t_EffectAttributeHeader(out x[i], O[i]);
            }
        }

        /// <summary>
        /// Two-slot layout matching the unboxer's order.
        /// </summary>
        public static object Box(t_EffectAttributeHeader x) {
            return new object[] {
                Box_uint(x.m_magicNo),
                Box_t_EffectAttribute(x.m_aEffectAttribute)
            };
        }

        /// <summary>
        /// Each header becomes a two-slot object array.
        /// </summary>
        public static object Box(t_EffectAttributeHeader[] x) {


            return x.Select(y => Box_t_EffectAttributeHeader(y)).ToArray();
        }

        /// <summary>
        /// Same body as Box(t_EffectAttributeHeader).
        /// </summary>
        public static object Box_t_EffectAttributeHeader(t_EffectAttributeHeader x) {
            return new object[] {
                Box_uint(x.m_magicNo),
                Box_t_EffectAttribute(x.m_aEffectAttribute)
            };
        }

        /// <summary>
        /// Maps each header through the suffixed single-header boxer.
        /// </summary>
        public static object Box_t_EffectAttributeHeader(t_EffectAttributeHeader[] x) {


            return x.Select(y => Box_t_EffectAttributeHeader(y)).ToArray();
        }

        /// <summary>
        /// Ten slots: the uint m_ID at 0, then nine floats, with m_Time at 1, the minimum X, Y and
        /// Z at 2 through 4, the maximum X, Y and Z at 5 through 7, and the attenuation time and
        /// rate at 8 and 9.
        /// </summary>
        public static void Unbox(out t_CameraShakeEffectData x, IDecoded o) {
            x = new t_CameraShakeEffectData();
            var O = o.UnboxArray();
            Unbox_uint(out x.m_ID, O[0]);
            Unbox_float(out x.m_Time, O[1]);
            Unbox_float(out x.m_MinX, O[2]);
            Unbox_float(out x.m_MinY, O[3]);
            Unbox_float(out x.m_MinZ, O[4]);
            Unbox_float(out x.m_MaxX, O[5]);
            Unbox_float(out x.m_MaxY, O[6]);
            Unbox_float(out x.m_MaxZ, O[7]);
            Unbox_float(out x.m_AttenuationTime, O[8]);
            Unbox_float(out x.m_AttenuationRate, O[9]);
        }

        /// <summary>
        /// The result length equals the node's slot count, and each element must be a ten-slot
        /// array.
        /// </summary>
        public static void Unbox(out t_CameraShakeEffectData[] x, IDecoded o) {
            var O = o.UnboxArray();
            x = new t_CameraShakeEffectData[O.Length];
            for (var i = 0; i < O.Length; i++) {
                Unbox_t_CameraShakeEffectData(out x[i], O[i]);
            }
        }

        /// <summary>
        /// Same body as the plain ten-slot camera-shake reader; the array decoders call this name
        /// for each element.
        /// </summary>
        public static void Unbox_t_CameraShakeEffectData(out t_CameraShakeEffectData x, IDecoded o) {
            x = new t_CameraShakeEffectData();
            var O = o.UnboxArray();
            Unbox_uint(out x.m_ID, O[0]);
            Unbox_float(out x.m_Time, O[1]);
            Unbox_float(out x.m_MinX, O[2]);
            Unbox_float(out x.m_MinY, O[3]);
            Unbox_float(out x.m_MinZ, O[4]);
            Unbox_float(out x.m_MaxX, O[5]);
            Unbox_float(out x.m_MaxY, O[6]);
            Unbox_float(out x.m_MaxZ, O[7]);
            Unbox_float(out x.m_AttenuationTime, O[8]);
            Unbox_float(out x.m_AttenuationRate, O[9]);
        }
    }
}
