/*
 * Fills the character-creation confirmation screen with the name, gender and class display names,
 * and a class icon whose sprite state is the gender-specific player class.
 */
#region Using Directives
using SolteRex;
using UnityEngine;
#endregion Using Directives
public class CharaCreateConfirmView : MonoBehaviour
{
    private const string PlayerClassIsOutOfRangeStr = "e_PlayerClass is out of range";
    [SerializeField]
    private UISysFontLabel _nameLabel;
    [SerializeField]
    private UISysFontLabel _genderLabel;
    [SerializeField]
    private UISysFontLabel _className;
    [SerializeField]
    private UIStateSprite _icon;

    public void SetParam(string name, e_Sex gender, e_Class cls)
    {
        _nameLabel.Text = name;
        _genderLabel.Text = gender.ToDisplayName();
        _className.Text = cls.ToDisplayName();
        // The sprite state is the numeric player class, the same numbering the class picker uses.
        _icon.State = (int)ClassToPlayerClass(gender, cls);
        _icon.Sprite.MakePixelPerfect();
    }

    /// <summary>
    /// Inverse of the pair mapping in the class picker: gender 0 gives the even player class, any
    /// other gender the odd one. Class 1 gives 2 or 3. An unknown class logs and returns 7.
    /// </summary>
    private e_PlayerClass ClassToPlayerClass(e_Sex gender, e_Class cls)
    {
        switch (cls)
        {
            case (e_Class)0:
                return gender == (e_Sex)0 ? (e_PlayerClass)0 : (e_PlayerClass)1;
            case (e_Class)1:
                return gender == (e_Sex)0 ? (e_PlayerClass)2 : (e_PlayerClass)3;
            case (e_Class)2:
                return gender == (e_Sex)0 ? (e_PlayerClass)4 : (e_PlayerClass)5;
            default:
                Debug.LogError(PlayerClassIsOutOfRangeStr);
                return (e_PlayerClass)7;
        }
    }
}
