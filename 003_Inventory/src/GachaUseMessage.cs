/*
 * Maps each gacha message kind to a message sheet and an ID within that sheet, and returns the
 * localized string through MessageDataLoader. The static table messageIds holds one entry for
 * every MessageID member. GetMessage(MessageID) is therefore a single dictionary lookup followed
 * by one loader call. A second GetMessage overload skips the table and takes a sheet name and an
 * ID string from the caller. The class keeps no instance state, and everything it offers is
 * static.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using UnityEngine;

public class GachaUseMessage
{
    /// <summary>
    /// Declared above messageIds because static field initializers run in textual order; placed
    /// below the table, these would still hold their default value when the table is built.
    /// </summary>
    static readonly MessageDataSheetName sheetSYSM = MessageDataSheetNames.SYSM;
    static readonly MessageDataSheetName sheetSYS2 = MessageDataSheetNames.SYS2;
    /// <summary>
    /// Keys wrap the enum in ValueWrapper, and GetMessage wraps its argument the same way before
    /// the lookup. Each value pairs a sheet with a three-part message ID; for example, TabNormal
    /// reads ID (19,0,7) from SYS2, and ResultGachaName reads (211,0,1) from SYSM.
    /// </summary>
    static readonly Dictionary<ValueWrapper<MessageID> , Tuple<MessageDataSheetName , MessageDataId>> messageIds
        = new Dictionary<ValueWrapper<MessageID> , Tuple<MessageDataSheetName , MessageDataId>>()
    {
        //  ガチャウィンドウにセットするメッセージ
        { new ValueWrapper<MessageID>( MessageID.TabNormal )        , Tuple.Create( sheetSYS2 , new MessageDataId( 19 , 0 , 7 ) ) } , // 通常ガチャ報酬
        { new ValueWrapper<MessageID>( MessageID.TabRare )          , Tuple.Create( sheetSYS2 , new MessageDataId( 19 , 0 , 2 ) ) } , // 特殊ガチャ報酬
        { new ValueWrapper<MessageID>( MessageID.TabTicket )        , Tuple.Create( sheetSYS2 , new MessageDataId( 19 , 0 , 3 ) ) } , // チケットガチャ報酬
        { new ValueWrapper<MessageID>( MessageID.ButtonPayment )    , Tuple.Create( sheetSYSM , new MessageDataId(  1 , 0 , 20 ) ) } , // 購入ボタン
        { new ValueWrapper<MessageID>( MessageID.RecvVLPointFailureTitle )   , Tuple.Create( sheetSYSM , new MessageDataId(  1 , 1 ,  0 ) ) } , // ソシャゲ由来ポイント不足失敗のタイトル
        { new ValueWrapper<MessageID>( MessageID.RecvVLPointFailureMessage ) , Tuple.Create( sheetSYSM , new MessageDataId(240 , 0 ,  0 ) ) } , // ソシャゲ由来ポイント不足失敗の文言
        { new ValueWrapper<MessageID>( MessageID.RecvVLPointFailureButton )  , Tuple.Create( sheetSYSM , new MessageDataId(  1 , 1 ,  0 ) ) } , // ソシャゲ由来ポイント不足失敗の「はい」の文言
        { new ValueWrapper<MessageID>( MessageID.EventTime )        , Tuple.Create( sheetSYS2 , new MessageDataId( 19 , 0 ,  1 ) ) } , // イベントの開催期間
        { new ValueWrapper<MessageID>( MessageID.GotoLineup )       , Tuple.Create( sheetSYS2 , new MessageDataId( 19 , 0 , 10 ) ) } , // ラインナップ確認
        { new ValueWrapper<MessageID>( MessageID.LineupGachaWindowButton ) , Tuple.Create( sheetSYS2 , new MessageDataId( 19 , 1 , 6 ) ) } , // ラインナップ確認ウィンドウのボタン
        { new ValueWrapper<MessageID>( MessageID.LineupGachaWindowWord )   , Tuple.Create( sheetSYS2 , new MessageDataId( 19 , 0 , 0 ) ) } , // ラインナップ確認時にガチャ画面のみ表示される報酬キャラ表示
        //  結果ガチャダイアログにセットするメッセージ
        { new ValueWrapper<MessageID>( MessageID.ResultGachaName )  , Tuple.Create( sheetSYSM , new MessageDataId(211 , 0 ,  1 ) ) } , // ガチャの名前（結果報酬の上部に表示される文言）

        { new ValueWrapper<MessageID>( MessageID.WebWindowTitle )  , Tuple.Create( sheetSYS2 , new MessageDataId( 19 , 1 , 7 ) ) } ,    // 引くためにスマホを使います
        { new ValueWrapper<MessageID>( MessageID.TimeLimitLabel_Day )  , Tuple.Create( sheetSYS2 , new MessageDataId(23 , 1 , 12 ) ) } , // 日
        { new ValueWrapper<MessageID>( MessageID.TimeLimitLabel_Hour ) , Tuple.Create( sheetSYS2 , new MessageDataId(23 , 1 , 11 ) ) } , // 時間
        { new ValueWrapper<MessageID>( MessageID.TimeLimitLabel_Minute ) , Tuple.Create( sheetSYS2 , new MessageDataId(23 , 1 , 10 ) ) } , // 分
        { new ValueWrapper<MessageID>( MessageID.TimeLimitOverTitle )  , Tuple.Create( sheetSYS2 , new MessageDataId( 19 , 2 , 0 ) ) } , // 日付が変わりました
        { new ValueWrapper<MessageID>( MessageID.TimeLimitOverMessage ) , Tuple.Create( sheetSYS2 , new MessageDataId( 19 , 2 , 1 ) ) } , // ガチャをリロードしてください
        { new ValueWrapper<MessageID>( MessageID.TimeLimitOverButton )  , Tuple.Create( sheetSYS2 , new MessageDataId( 19 , 2 , 2 ) ) } , // リロード
        { new ValueWrapper<MessageID>( MessageID.DrawLimitEnd )  , Tuple.Create( sheetSYS2 , new MessageDataId( 19 , 3 , 0 ) ) } , // 上限まで引きました
        { new ValueWrapper<MessageID>( MessageID.DrawLimitCount )  , Tuple.Create( sheetSYS2 , new MessageDataId( 19 , 3 , 1 ) ) } , // 引いた回数
        { new ValueWrapper<MessageID>( MessageID.DrawLimitResetTimeHour )  , Tuple.Create( sheetSYS2 , new MessageDataId( 19 , 3 , 2 ) ) } , // 時間
        { new ValueWrapper<MessageID>( MessageID.DrawLimitResetTimeMinutes )  , Tuple.Create( sheetSYS2 , new MessageDataId( 19 , 3 , 3 ) ) } , // 分
        { new ValueWrapper<MessageID>( MessageID.DrawLimitResetNone )  , Tuple.Create( sheetSYS2 , new MessageDataId( 19 , 3 , 4 ) ) } , // なし
        { new ValueWrapper<MessageID>( MessageID.DrawLimitResetDaily )  , Tuple.Create( sheetSYS2 , new MessageDataId( 19 , 3 , 5 ) ) } , // 日毎
    };

    /// <summary>
    /// Adding a member here needs a matching messageIds entry, because GetMessage has no fallback
    /// for a kind missing from the table.
    /// </summary>
    public enum MessageID
    {
        //  ガチャウィンドウにセットするメッセージ
        TabNormal ,            // 通常ガチャ報酬
        TabRare   ,            // 特殊ガチャ報酬
        TabTicket ,            // チケットガチャ報酬
        ButtonPayment ,        // 購入ボタン
        RecvVLPointFailureTitle ,    // ソシャゲ由来ポイント不足失敗のタイトル
        RecvVLPointFailureMessage ,  // ソシャゲ由来ポイント不足失敗の文言
        RecvVLPointFailureButton ,   // ソシャゲ由来ポイント不足失敗の「はい」の文言
        EventTime ,            // イベントの開催期間
        GotoLineup ,           // ラインナップ確認
        LineupGachaWindowButton ,    // ラインナップ確認ウィンドウのボタン
        LineupGachaWindowWord ,      // ラインナップ確認時にガチャ画面のみ表示される報酬キャラ表示
        //  結果ガチャダイアログにセットするメッセージ
        ResultGachaName ,      // ガチャの名前（結果報酬の上部に表示される文言）
        WebWindowTitle ,       // 引くためにスマホを使います
        TimeLimitLabel_Day ,   // 日
        TimeLimitLabel_Hour,   // 時間
        TimeLimitLabel_Minute, // 分
        TimeLimitOverTitle ,   // 日付が変わりました
        TimeLimitOverMessage , // ガチャをリロードしてください
        TimeLimitOverButton ,  // リロード
        DrawLimitEnd ,   // 上限まで引きました
        DrawLimitCount ,   // 引いた回数
        DrawLimitResetTimeHour ,   // 時間
        DrawLimitResetTimeMinutes ,   // 分
        DrawLimitResetNone ,   // なし
        DrawLimitResetDaily ,   // 毎日
    };

    public static String GetMessage( MessageID kind )
    {
        // The dictionary indexer throws KeyNotFoundException when no entry matches the wrapped
        // kind; the sheet-and-ID pair it finds is handed to the loader as one tuple.
        return MessageDataLoader.Instance.GetString(messageIds[new ValueWrapper<MessageID>(kind)]);
    }

    // 任意指定
    public static String GetMessage( String sheetName , String messageid )
    {
        // Builds the sheet name straight from the given string and parses the ID string with
        // MessageDataId.Parse, so the accepted ID format is decided by that parser and not by the
        // table above.
        return MessageDataLoader.Instance.GetString(new MessageDataSheetName(sheetName), MessageDataId.Parse(messageid));
    }
}
