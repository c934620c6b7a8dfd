/*
 * Implementations receive each battle UI value as text, tagged by its value type.
 */
using SolteRex;

/// <summary>
/// バトルUIの値と部品のスロットの結び付き
/// </summary>
public interface IBattleUIBind
{
    void ChangeValue(e_BattleUIValueType type, string value);
}
