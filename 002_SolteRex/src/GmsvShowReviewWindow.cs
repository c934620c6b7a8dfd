/*
 * Carries one CaseToShowReviewWindow value, declared after clear. A new instance holds the enum's
 * zero value, while clear sets FinishedForest3. Pack and Unpack go through Boxers and the MsgPack
 * encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvShowReviewWindow
{
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
caseToShow = CaseToShowReviewWindow.FinishedForest3;
    }

    
public CaseToShowReviewWindow caseToShow;
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvShowReviewWindow(this));
}

public static GmsvShowReviewWindow Unpack(byte[] bin)
{
    GmsvShowReviewWindow result;
    Boxers.Unbox_GmsvShowReviewWindow(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
