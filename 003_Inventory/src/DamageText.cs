/*
 * Spawns floating damage numbers and block, resist and critical labels above a character, builds
 * them from atlas sprites, and destroys them once their animations end. ShowDamage filters the
 * call, creates a root object, and chains coroutine steps as tasks: the block label, then the
 * resist label, then the number. A plain hit makes the number rise and fade, while a critical runs
 * the critical label and the number's pop-and-shake together. GenerateDamageText lays the digit
 * sprites out in a centred row, using the static TextObjects list as scratch space. Colours and
 * scales come from the common parameter table and depend on whether the target is an enemy of the
 * own player.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SolteRex;
using Aiming.IteratorTasks;

public class DamageText : MonoBehaviour
{
    private const float textMoveDistance = 32f;
    private const float textDuration = 1f;
    private const float spriteScale = 3f;
    /// <summary>
    /// Cached value of e, which MoveLerp divides by twice to bring its curve back to 1 at k = 1.
    /// </summary>
    private static readonly float E = Mathf.Exp(1f);
    /// <summary>
    /// Local offset of the damage root above the overhead panel, before ShowDamage adds its random
    /// jitter.
    /// </summary>
    private static readonly Vector3 TextStartOffset = new Vector3(0, 100, 0);
    /// <summary>
    /// Only '+' and the ten digits have entries, so any other character that reaches
    /// GenerateDamageText throws KeyNotFoundException on lookup, such as the minus sign of a
    /// negative damage value.
    /// </summary>
    private static readonly Dictionary<char, string> SpriteNameTable = new Dictionary<char, string>
    {
        { '+', "plus" },
        { '0', "num0" }, { '1', "num1" }, { '2', "num2" }, { '3', "num3" },
        { '4', "num4" }, { '5', "num5" }, { '6', "num6" }, { '7', "num7" },
        { '8', "num8" }, { '9', "num9" }
    };

    /// <summary>
    /// Shared scratch list, filled and then cleared within one GenerateDamageText call; its layout
    /// loops walk every entry, so it must be empty on entry.
    /// </summary>
    private static List<DamageTextStruct> TextObjects = new List<DamageTextStruct>();

    private enum SpriteType { Block, Resist, Critical }
    private struct DamageTextStruct { public GameObject go; public Bounds bound; }
    private class DamageTextPart { public Color color; public float scale; public string text; }

    /// <summary>
    /// Computes e^(2k)·k/e², an ease-in curve that maps 0 to 0 and 1 to 1; for example, k = 0.5
    /// gives e·0.5/e² ≈ 0.18, so the text moves and fades slowly at first and quickly at the end.
    /// </summary>
    private static float MoveLerp(float k)
    {
        float z = Mathf.Exp(k);
        return z * z * k / E / E;
    }

    private static Color GetColorByAttr(e_AttributeKind attr)
    {
        switch (attr)
        {
            case e_AttributeKind.Fire:  return new Color(1, 0.54f, 0, 1);
            case e_AttributeKind.Water: return new Color(0, 0.86f, 1, 1);
            case e_AttributeKind.Wind: return new Color(0.98f, 1, 0.54f, 1);
            case e_AttributeKind.attribute_type_light: return new Color(0.86f, 0.66f, 1, 1);
            default: return Color.white;
        }
    }

    /// <summary>
    /// Blow-off, down-attack and field or sleeping attribute hits get fixed colours; any other type
    /// is coloured by which side the target is on.
    /// </summary>
    private static Color GetColorByDamageType(CChar ch, e_DamageType type)
    {
        switch (type)
        {
            case e_DamageType.AbnDmg_BlowOff:
            case e_DamageType.AbnDmg_DownAtk:
                return CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.FlyingAttack);
            case e_DamageType.AbnDmg_BlowOffSplash:
            case e_DamageType.AbnDmg_DownAtkSplash:
                return CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.FlyingAttackSplash);
            case e_DamageType.SpecialDmg_FieldAttribute:
            case e_DamageType.SpecialDmg_SleepingAttribute:
                return CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.FieldAttack);
            default:
                return ch.IsEnemyForOwnPlayer()
                    ? CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Damage_Number)
                    : CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Have_Damage_Number);
        }
    }

    /// <summary>
    /// Blow-off and down-attack hits swap the usual sizes, so they show at 0.75 on enemies and 1 on
    /// allies, the reverse of other damage.
    /// </summary>
    private static float GetScaleByDamageType(CChar ch, e_DamageType type)
    {
        switch (type)
        {
            case e_DamageType.AbnDmg_BlowOff:
            case e_DamageType.AbnDmg_BlowOffSplash:
            case e_DamageType.AbnDmg_DownAtk:
            case e_DamageType.AbnDmg_DownAtkSplash:
                return ch.IsEnemyForOwnPlayer() ? 0.75f : 1;
            default:
                return ch.IsEnemyForOwnPlayer() ? 1 : 0.75f;
        }
    }

    /// <summary>
    /// A speed of 0 keeps a normal number from rising in DoAnimateNormal. On the critical path the
    /// same value becomes the shake range, so these hits don't shake.
    /// </summary>
    private static float GetSpeedByDamageType(e_DamageType type)
    {
        switch (type)
        {
            case e_DamageType.AbnDmg_BlowOff:
            case e_DamageType.AbnDmg_BlowOffSplash:
            case e_DamageType.AbnDmg_DownAtk:
            case e_DamageType.AbnDmg_DownAtkSplash:
                return 0;
            default:
                return 1;
        }
    }

    private static Color GetBlockColorByCharType(CChar ch) =>
        ch.IsEnemyForOwnPlayer()
            ? CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Block_Sprite)
            : CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Blocked_Sprite);

    private static Color GetResistColorByCharType(CChar ch) =>
        ch.IsEnemyForOwnPlayer()
            ? CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Resist_Sprite)
            : CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Resisted_Sprite);

    private static Color GetCriticalColorByCharType(CChar ch) =>
        ch.IsEnemyForOwnPlayer()
            ? CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Critical_Sprite)
            : CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Have_Critical_Sprite);

    private static float GetBlockOrResistScaleByCharType(CChar ch) =>
        ch.IsEnemyForOwnPlayer() ? 0.6f : 0.8f;

    private static float GetCriticalScaleByCharType(CChar ch) =>
        ch.IsEnemyForOwnPlayer() ? 0.8f : 0.6f;

    /// <summary>
    /// Builds one child per non-empty part and one sprite per character, sets each part at the
    /// scale of its DamageTextPart, and places the parts side by side centred on x = 0 under a new
    /// child of parent.
    /// </summary>
    private static GameObject GenerateDamageText(GameObject parent, CChar target, params DamageTextPart[] texts)
    {
        GameObject root = NGUITools.AddChild(parent);
        for (int i = 0; i < texts.Length; i++)
        {
            // Skips parts with no text, such as the attribute part when attrDamage is 0.
            if (texts[i].text == string.Empty) continue;
            GameObject temp = NGUITools.AddChild(root);
            temp.transform.localScale = Vector3.one * texts[i].scale;
            float width = 0;
            for (int j = 0; j < texts[i].text.Length; j++)
            {
                UISprite sprite = NGUITools.AddSprite(temp, target.OverheadPanel.DamageTextAtlas,
                                    SpriteNameTable[texts[i].text[j]]);
                sprite.MakePixelPerfect();
                sprite.pivot = UIWidget.Pivot.BottomLeft;
                sprite.color = texts[i].color;
                Vector3 lpos = sprite.transform.localPosition;
                sprite.transform.localPosition = new Vector3(width, lpos.y, lpos.z);
                // Each sprite's local x scale is used as its width, so the next character starts
                // where this one ends.
                width += sprite.transform.localScale.x;
            }
            DamageTextStruct ds = new DamageTextStruct();
            ds.go = temp;
            // Measures the finished part in root space so the row layout below can use its true
            // width, including the part's scale.
            ds.bound = NGUIMath.CalculateRelativeWidgetBounds(root.transform, temp.transform);
            TextObjects.Add(ds);
        }
        // Places parts left to right; afterwards x holds the total row width.
        float x = 0;
        for (int i = 0; i < TextObjects.Count; i++)
        {
            Vector3 lpos = TextObjects[i].go.transform.localPosition;
            TextObjects[i].go.transform.localPosition = new Vector3(x, lpos.y, lpos.z);
            x += TextObjects[i].bound.size.x;
        }
        // Shifts every part left by half the total width; with widths 40 and 20 the parts sit at 0
        // and 40, then move to -20 and 20, centring the row.
        for (int i = 0; i < TextObjects.Count; i++)
        {
            Vector3 lpos = TextObjects[i].go.transform.localPosition;
            TextObjects[i].go.transform.localPosition = new Vector3(lpos.x - x / 2, lpos.y, lpos.z);
        }
        // Empties the shared list so the next call starts with only its own parts.
        TextObjects.Clear();
        // Starts the text at alpha 0 so it stays hidden until its task step begins animating it.
        root.AddComponent<UIPanelAlpha>().alpha = 0;
        root.AddComponent<UIPanel>();
        return root;
    }

    /// <summary>
    /// Returns without creating anything when there is nothing to show, when the move is a
    /// confusion move, when the target has no overhead panel, or when both damage values are 0.
    /// </summary>
    public static void ShowDamage(CChar target, e_DamageType type, bool block, bool critical, bool resist,
        bool showDamageNumber, e_AttributeKind attr, int normalDamage, int attrDamage)
    {
        if (!block && !resist && !showDamageNumber) return;
        if (type == e_DamageType.AbnDmg_ConfusionMove) return;
        if (target.OverheadPanel == null) return;
        if (normalDamage == 0 && attrDamage == 0) return;

        // When the panel already holds children, adds a random offset of up to ±30 by ±10 so
        // stacked hits don't overlap exactly.
        Vector3 rpos = target.OverheadPanel.transform.childCount > 0
            ? new Vector3(Random.Range(-30f, 30f), Random.Range(-10f, 10f), 0)
            : Vector3.zero;

        GameObject root = NGUITools.AddChild(target.OverheadPanel.gameObject);
        root.name = "damage";
        root.transform.localPosition = TextStartOffset + rpos;
        root.transform.localScale = Vector3.one * spriteScale;
        // The root is positioned under the overhead panel first and then moved under the shared
        // damage parent, so it keeps the world placement it had under the target.
        root.transform.parent = MainScene.Instance.DamageParent.transform;
        // Gives the damage parent the root's layer, which NGUITools.AddChild copied from the
        // overhead panel.
        root.transform.parent.gameObject.layer = root.layer;

        // Starts from an empty task so each optional step below can be appended in order.
        Task task = Task.Empty();
        float typeSpeed = GetSpeedByDamageType(type);

        if (block)
            task = task.ContinueWith(() => DoShowBlock(target, root));
        if (resist)
            task = task.ContinueWith(() => DoShowResist(target, root));
        if (showDamageNumber)
        {
            // Blow-off and down-attack hits show only the attribute damage. Other hits show the
            // normal damage followed by a smaller "+attr" part in the attribute's colour.
            DamageTextPart[] dp = (type == e_DamageType.AbnDmg_BlowOff || type == e_DamageType.AbnDmg_DownAtk
                                   || type == e_DamageType.AbnDmg_BlowOffSplash || type == e_DamageType.AbnDmg_DownAtkSplash)
                ? new DamageTextPart[]
                {
                    new DamageTextPart
                    {
                        color = GetColorByDamageType(target, type),
                        scale = GetScaleByDamageType(target, type),
                        text = attrDamage.ToString()
                    }
                }
                : new DamageTextPart[]
                {
                    new DamageTextPart
                    {
                        color = GetColorByDamageType(target, type),
                        scale = GetScaleByDamageType(target, type),
                        text = normalDamage.ToString()
                    },
                    new DamageTextPart
                    {
                        color = GetColorByAttr(attr),
                        scale = GetScaleByDamageType(target, type) * 0.8f,
                        text = attrDamage != 0 ? "+" + attrDamage : string.Empty
                    }
                };
            GameObject text = GenerateDamageText(root, target, dp);
            if (critical)
            {
                // On a critical, the label and the number animate in parallel, and the step ends
                // when both coroutines finish.
                task = task.ContinueWithTask(() => Task.WhenAllTask(new Task[]
                {
                    new Task(DoShowCritical(target, root, typeSpeed)),
                    new Task(DoAnimateCritical(text, typeSpeed, spriteScale))
                }));
            }
            else
            {
                task = task.ContinueWith(() => DoAnimateNormal(text, typeSpeed));
            }
        }

        // Destroying the root when the chain completes removes every label and number, and the
        // LookCamera coroutine with it.
        task.OnComplete(t => Destroy(root)).RunInGlobalContext();
        // The added component hosts the billboard coroutine, so that coroutine stops when the root
        // is destroyed.
        root.AddComponent<DamageText>().StartCoroutine(LookCamera(root.transform));
    }

    private static IEnumerator LookCamera(Transform t)
    {
        while (true)
        {
            t.LookAt(t.position + OverheadPanel.CachedDirection);
            yield return null;
        }
    }

    private static IEnumerator DoShowBlock(CChar target, GameObject parent)
    {
        // Block and resist labels ignore the speed argument, so a placeholder is passed.
        float dummy = -1;
        // Steps the inner enumerator one frame at a time, discarding its yielded values.
        var e = DoShowSprite(target, parent, SpriteType.Block, dummy);
        while (e.MoveNext()) yield return null;
    }

    private static IEnumerator DoShowResist(CChar target, GameObject parent)
    {
        float dummy = -1;
        var e = DoShowSprite(target, parent, SpriteType.Resist, dummy);
        while (e.MoveNext()) yield return null;
    }

    private static IEnumerator DoShowCritical(CChar target, GameObject parent, float speed)
    {
        var e = DoShowSprite(target, parent, SpriteType.Critical, speed);
        while (e.MoveNext()) yield return null;
    }

    /// <summary>
    /// Places the label at the target's burnParticlePoint bone, or at the model's own transform
    /// when GetTransform gives null. The label stays for 0.5 seconds, then fades over 0.5 seconds
    /// and is destroyed. The enumerator ends once the fade starts, so the next task step overlaps
    /// the fade.
    /// </summary>
    private static IEnumerator DoShowSprite(CChar target, GameObject parent, SpriteType type, float speed)
    {
        if (target == null || parent == null) yield break;

        GameObject root = NGUITools.AddChild(parent);
        Transform bone = target.Model.GetTransform(e_CharBone.burnParticlePoint) ?? target.Model.transform;
        root.transform.position = bone.position;

        GameObject go = NGUITools.AddChild(root);
        float scale = type == SpriteType.Block ? GetBlockOrResistScaleByCharType(target)
            : type == SpriteType.Resist ? GetBlockOrResistScaleByCharType(target)
            : GetCriticalScaleByCharType(target);
        go.transform.localScale = Vector3.one * scale;

        string spriteName = type == SpriteType.Block ? "blck"
            : type == SpriteType.Resist ? "rsst"
            : "crit";

        UISprite text = NGUITools.AddSprite(go, target.OverheadPanel.DamageTextAtlas, spriteName);
        text.MakePixelPerfect();
        text.pivot = UIWidget.Pivot.Bottom;
        text.color = type == SpriteType.Block ? GetBlockColorByCharType(target)
            : type == SpriteType.Resist ? GetResistColorByCharType(target)
            : GetCriticalColorByCharType(target);

        IEnumerator co = type == SpriteType.Block ? AnimateBlockOrResistText(root.transform, spriteScale)
            : type == SpriteType.Resist ? AnimateBlockOrResistText(root.transform, spriteScale)
            : AnimateCriticalText(root.transform, spriteScale, speed);
        // The jitter coroutine runs on the sprite component, so it stops when go is destroyed.
        text.StartCoroutine(co);

        float startTime = Time.time;
        float elapsed = 0.0f;
        // Holds the label fully visible for 0.5 seconds of game time.
        while (elapsed < 0.5f)
        {
            yield return null;
            elapsed = Time.time - startTime;
        }

        // Either object may already be gone if the damage root was destroyed meanwhile.
        if (text != null && go != null)
        {
            TweenAlpha ta = TweenAlpha.Begin(text.gameObject, 0.5f, 0);
            ta.onFinished = _ => Destroy(go);
        }
        else if (go != null)
        {
            Destroy(go);
        }
    }

    /// <summary>
    /// Moves the label to a new random point within ±range of its start every frame until the
    /// object is destroyed.
    /// </summary>
    private static IEnumerator AnimateBlockOrResistText(Transform target, float range)
    {
        if (target == null) yield break;
        Vector3 startPos = target.localPosition;
        while (true)
        {
            target.localPosition = startPos + new Vector3(
                Random.Range(-range, range),
                Random.Range(-range, range),
                0);
            yield return null;
        }
    }

    /// <summary>
    /// Pops the label from 1.5 down to 1 over 0.2 seconds, then shakes it every 0.05 seconds within
    /// ±range until destroyed. The speed parameter is not read, and ShowDamage's type speed arrives
    /// as range.
    /// </summary>
    private static IEnumerator AnimateCriticalText(Transform target, float speed, float range)
    {
        if (target == null) yield break;
        float startTime = Time.time;
        float duration = 0.2f * 1f;
        float elapsed = Mathf.Epsilon;
        while (elapsed < duration)
        {
            float lerp = Mathf.Clamp01(elapsed / duration);
            float lerpAngle = Mathf.Lerp(0, 90, lerp);
            float sininv = 1.0f - Mathf.Sin(lerpAngle * Mathf.Deg2Rad);
            // 1 - sin maps progress 0 to 1.5 and 1 to 1; at half progress sin 45° ≈ 0.707 gives a
            // scale of about 1.15.
            float scale = Mathf.Lerp(1, 1.5f, sininv);
            target.localScale = Vector3.one * scale;
            yield return null;
            elapsed = Time.time - startTime;
        }
        target.localScale = Vector3.one;

        Vector3 startPos = target.localPosition;
        float nextShake = Time.time;
        while (true)
        {
            if (nextShake <= Time.time)
            {
                // Advancing by a fixed step rather than from the current time lets a late frame
                // catch up, shaking on several consecutive frames.
                nextShake += 0.05f;
                target.localPosition = startPos + new Vector3(
                    Random.Range(-range, range),
                    Random.Range(-range, range),
                    0);
            }
            yield return null;
        }
    }

    /// <summary>
    /// Pops the number like AnimateCriticalText and then shakes it while fading to 0 over 1.5
    /// seconds. ShowDamage passes the type speed as range, so its value sets the shake extent.
    /// </summary>
    private static IEnumerator DoAnimateCritical(GameObject o, float range, float speed)
    {
        if (o == null) yield break;
        float startTime = Time.time;

        float duration = 0.2f * 1f;
        // Makes the number visible, since GenerateDamageText left it at alpha 0.
        o.GetComponent<UIPanelAlpha>().alpha = 1;
        {
            float elapsed = Mathf.Epsilon;
            while (elapsed < duration)
            {
                if (o == null) yield break;
                float lerp = Mathf.Clamp01(elapsed / duration);
                float lerpAngle = Mathf.Lerp(0, 90, lerp);
                float sininv = 1.0f - Mathf.Sin(lerpAngle * Mathf.Deg2Rad);
                float scale = Mathf.Lerp(1, 1.5f, sininv);
                o.transform.localScale = Vector3.one * scale;
                yield return null;
                elapsed = Time.time - startTime;
            }
        }
        o.transform.localScale = Vector3.one;

        startTime = Time.time;
        Vector3 startPos = o.transform.localPosition;
        float nextShake = Time.time;
        float shakeTime = 1.5f * 1f;
        {
            float elapsed = Mathf.Epsilon;
            while (elapsed < shakeTime)
            {
                if (o == null) yield break;
                // Linear fade: 0.75 seconds into the shake the alpha is 0.5.
                o.GetComponent<UIPanelAlpha>().alpha = 1 - (elapsed / shakeTime);
                if (nextShake <= Time.time)
                {
                    nextShake += 0.05f;
                    o.transform.localPosition = startPos + new Vector3(
                        Random.Range(-range, range),
                        Random.Range(-range, range), 0);
                }
                yield return null;
                elapsed = Time.time - startTime;
            }
        }
    }

    /// <summary>
    /// Over one second, moves the number up by up to textMoveDistance·speed units and fades it out,
    /// both along MoveLerp.
    /// </summary>
    private static IEnumerator DoAnimateNormal(GameObject o, float speed)
    {
        if (o == null) yield break;
        float startTime = Time.time;
        UIPanelAlpha a = o.GetComponent<UIPanelAlpha>();

        o.transform.localScale = Vector3.one;
        Vector3 s = o.transform.localPosition;
        float elapsed = 0f;
        while (elapsed < textDuration)
        {
            if (null == o) yield break;
            // At 0.5 seconds, k ≈ 0.18, giving alpha ≈ 0.82 and a rise of about 5.9 units at speed
            // 1.
            float k = MoveLerp(elapsed / textDuration);
            a.alpha = 1 - k;
            o.transform.localPosition = s + new Vector3(0, textMoveDistance * k * speed, 0);
            yield return null;
            elapsed = Time.time - startTime;
        }
    }
}
