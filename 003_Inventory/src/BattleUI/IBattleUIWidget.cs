using SolteRex;

/// <summary>
/// バトルUIの部品 (スロット番号ごとに値を受け取る)
/// </summary>
public interface IBattleUIWidget
{
    void ChangeValue(int slot, e_BattleUIValueType type, string value);
}
