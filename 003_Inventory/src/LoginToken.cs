/*
 * Keeps the login token in a native store first, with ClientSavedData under the key "token" as the
 * fallback. Read uses the saved copy when the native read throws or returns empty. Write saves a
 * copy only when the native write fails. Delete clears both stores.
 */
using System;
using UnityEngine;

public class LoginToken
{
    public static string Read()
    {
        //nativeにあるならそれを優先して扱う
        string result = string.Empty;

        try
        {
            var nativeLoginToken = new NativeLoginToken();
            // An exception here is logged and treated as an empty result.
            result = nativeLoginToken.Read();
        }
        catch (Exception e)
        {
            Debug.Log(e.StackTrace);
        }

        if (string.IsNullOrEmpty(result))
        {
            result = ClientSavedData.ReadString("token");
        }

        return result;
    }

    public static void Write(string token)
    {
        bool result = false;

        try
        {
            var nativeLoginToken = new NativeLoginToken();
            // result stays false if the constructor or Write throws, so the fallback copy is
            // written in that case too.
            result = nativeLoginToken.Write(token);
        }
        catch (Exception e)
        {
            Debug.Log(e.StackTrace);
        }

        //失敗したら、こちらも書いておく
        if (!result)
        {
            ClientSavedData.WriteString("token", token);
        }
    }

    public static void Delete()
    {
        try
        {
            var nativeLoginToken = new NativeLoginToken();
            nativeLoginToken.Delete();
        }
        catch (Exception e)
        {
            Debug.Log(e.StackTrace);
        }

        // Runs whether or not the native delete threw.
        ClientSavedData.DeleteKey("token");
    }
}
