/*
 * Sends eight boolean flags as one message: four cleared flags, three showingAfter flags paired
 * with the last three cleared ones, and reviewed. All of them start false, and clear sets them
 * back to false. Pack and Unpack move the flags to and from bytes through Boxers and the MsgPack
 * encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvAccountFlagForReview
{

    public bool clearedGachaTutorial;
    public bool clearedForest3;
    public bool clearedForest5;
    public bool clearedSleipnir;
    public bool showingAfterForest3;
    public bool showingAfterForest5;
    public bool showingAfterSleipnir;
    public bool reviewed;
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
clearedGachaTutorial = false;
clearedForest3 = false;
clearedForest5 = false;
clearedSleipnir = false;
showingAfterForest3 = false;
showingAfterForest5 = false;
showingAfterSleipnir = false;
reviewed = false;
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvAccountFlagForReview(this));
}

public static GmsvAccountFlagForReview Unpack(byte[] bin)
{
    GmsvAccountFlagForReview result;
    Boxers.Unbox_GmsvAccountFlagForReview(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
