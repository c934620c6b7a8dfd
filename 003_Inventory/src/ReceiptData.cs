/*
 * Holds a store receipt and its transaction id; the iPhone subclass can read the id out of a
 * Base64 receipt. The decoded receipt is text of quoted key-value pairs. Its purchase-info value
 * is Base64 text of the same form, which GetPurchaseInfo decodes once and caches.
 */
using System;
using System.Collections.Generic;
using System.Text;

public abstract class ReceiptData
{
    protected string transactionID;
    protected string receipt;

    public ReceiptData() { }

    public ReceiptData(string receipt)
    {
        this.receipt = receipt;
    }

    public string TransactionID { get { return transactionID; } }
    public string Receipt { get { return receipt; } }
}

public class IPhoneReceiptData : ReceiptData
{
    const string transactionIdStr = "transaction-id";
    const string purchaseInfoStr = "purchase-info";

    public IPhoneReceiptData(string receipt)
    {
        this.receipt = receipt;
        // This constructor derives the id by parsing the receipt; the two-argument one takes the
        // id as given and parses nothing up front.
        this.transactionID = GetPurchaseInfo(transactionIdStr);
    }

    public IPhoneReceiptData(string transactionID, string receipt)
    {
        this.transactionID = transactionID;
        this.receipt = receipt;
    }

    Dictionary<string, string> purchaseInfo;

    public string GetPurchaseInfo(string key)
    {
        // Parsing runs only while the cache is empty; a failed parse leaves it null, so it is
        // retried on the next call.
        if (null == purchaseInfo)
        {
            var receiptIos = GeneratePList(Base64toString(receipt));
            if (null != receiptIos)
            {
                purchaseInfo = GeneratePList(Base64toString(receiptIos[purchaseInfoStr]));
            }
        }

        string value;
        try
        {
            // A missing key, or a cache that is still null, throws here and the catch returns null
            // instead.
            value = purchaseInfo[key];
        }
        catch
        {
            value = null;
        }
        return value;
    }

    private Dictionary<string, string> GeneratePList(string str)
    {
        Dictionary<string, string> dic;
        try
        {
            dic = new Dictionary<string, string>();
            char[] trimChars = { '{', '}', '\n', ';' };
            // Splitting on braces, newlines and semicolons leaves one entry per pair, e.g.
            // \t"transaction-id" = "1000".
            String[] l_arrRawData = str.Split(trimChars, StringSplitOptions.RemoveEmptyEntries);
            foreach (String l_line in l_arrRawData)
            {

                char[] splitChars = { '\"', '\t' };
                String[] l_lineData = l_line.Split(splitChars, StringSplitOptions.RemoveEmptyEntries);
                // Splitting that entry on quotes and tabs gives "transaction-id", " = " and
                // "1000", so index 0 is the key and index 2 the value; a duplicate key or a short
                // entry throws, and the whole result becomes null.
                dic.Add(l_lineData[0], l_lineData[2]);


            }
        }
        catch
        {
            dic = null;
        }
        return dic;
    }

    private string Base64toString(string st)
    {
        // Text that is not valid Base64 makes Convert.FromBase64String throw FormatException.
        byte[] decbuff = Convert.FromBase64String(st);
        string r = Encoding.UTF8.GetString(decbuff);
        return r;
    }
}
