/*
 * Bundles a player's CharacterUID, name, CharacterLevel and e_Class classType. Pack boxes the
 * object and encodes it, and Unpack decodes and unboxes into a new instance.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class PlayerForInviting
{

    public CharacterUID player = new CharacterUID();
    public string name = "";
    public CharacterLevel level = new CharacterLevel();
    public e_Class classType;
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        player = new CharacterUID();
name = "";
level = new CharacterLevel();
// classType has no initializer, so a new instance holds the enum's zero value, while clear sets
// Fighter by name.
classType = e_Class.Fighter;
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_PlayerForInviting(this));
}

public static PlayerForInviting Unpack(byte[] bin)
{
    PlayerForInviting result;
    Boxers.Unbox_PlayerForInviting(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
