/*
 * Converts a set of enum types between a decoded form and plain objects. Each single-value Unbox
 * reads one integer from an IDecoded with UnboxInt and casts it to the enum, and each single-value
 * Box returns the enum's integer boxed as an int. Array decoders call UnboxArray, size the result
 * to its length and decode each element in order through the type-named Unbox_ method. Most enums
 * here get both overloaded Unbox/Box and type-named Unbox_X/Box_X methods, which agree except on
 * arrays: Box keeps elements as boxed enum values, while Box_X yields boxed ints. No state is
 * shared; every method is an independent static conversion.
 */
using System.Linq;

namespace SolteRex {
public static partial class Boxers {

    /// <summary>
    /// Decodes a sequence. UnboxArray supplies the elements, the result is sized to their count and
    /// filled in the same order, so three decoded entries give a three-element array and an empty
    /// sequence gives an empty array.
    /// </summary>
    public static void Unbox( out DeclineFriendRequestResult[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new DeclineFriendRequestResult[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            // Each element goes through the single-value Unbox_DeclineFriendRequestResult; if
            // decoding one element throws, the exception leaves the loop and later slots keep
            // their default value.
            Unbox_DeclineFriendRequestResult( out x[i], xs[i] );
        }
    }

    /// <summary>
    /// The cast does not check that the integer names a defined member, so an unexpected value such
    /// as 99 still becomes (DeclineFriendRequestResult)99 without error.
    /// </summary>
    public static void Unbox_DeclineFriendRequestResult( out DeclineFriendRequestResult x, IDecoded o )
    {
        x = (DeclineFriendRequestResult)o.UnboxInt();
    }

    /// <summary>
    /// Same steps as the Unbox overload for this array type; both end in the single-value
    /// Unbox_DeclineFriendRequestResult for each element.
    /// </summary>
    public static void Unbox_DeclineFriendRequestResult( out DeclineFriendRequestResult[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new DeclineFriendRequestResult[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_DeclineFriendRequestResult( out x[i], xs[i] );
        }
    }

    /// <summary>
    /// Returns the underlying number boxed as an int, not as the enum, so a value equal to 2 comes
    /// back as an object for which "is int" is true.
    /// </summary>
    public static object Box( DeclineFriendRequestResult x )
    {
        return (int)x;
    }

    /// <summary>
    /// Enumerable.Cast boxes each element as its own enum type rather than as int, so this object[]
    /// differs from what Box_DeclineFriendRequestResult gives for the same array; a null array
    /// makes Cast throw ArgumentNullException.
    /// </summary>
    public static object Box( DeclineFriendRequestResult[] x )
    {
        return x.Cast< object >().ToArray();
    }

    public static object Box_DeclineFriendRequestResult( DeclineFriendRequestResult x )
    {
        return (int)x;
    }

    /// <summary>
    /// Maps each element through the single-value Box_DeclineFriendRequestResult, giving an
    /// object[] of boxed ints in the original order, e.g. values 0 and 3 give { 0, 3 } as ints.
    /// </summary>
    public static object Box_DeclineFriendRequestResult( DeclineFriendRequestResult[] x )
    {
        return x.Select( y => Box_DeclineFriendRequestResult( y ) ).ToArray();
    }

    /// <summary>
    /// The overload is picked by the type of the out variable; one integer is read and cast, so an
    /// encoded 1 becomes (AddFriendResult)1.
    /// </summary>
    public static void Unbox( out AddFriendResult x, IDecoded o )
    {
        x = (AddFriendResult)o.UnboxInt();
    }

    /// <summary>
    /// Exactly xs.Length slots are allocated before the loop, so each index from 0 to Length-1 is
    /// written once by the element call.
    /// </summary>
    public static void Unbox( out AddFriendResult[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new AddFriendResult[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_AddFriendResult( out x[i], xs[i] );
        }
    }

    public static void Unbox_AddFriendResult( out AddFriendResult x, IDecoded o )
    {
        x = (AddFriendResult)o.UnboxInt();
    }

    public static void Unbox_AddFriendResult( out AddFriendResult[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new AddFriendResult[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_AddFriendResult( out x[i], xs[i] );
        }
    }

    /// <summary>
    /// The boxed result holds an int; callers that test the object's type see int, not
    /// AddFriendResult.
    /// </summary>
    public static object Box( AddFriendResult x )
    {
        return (int)x;
    }

    /// <summary>
    /// Elements stay typed as AddFriendResult inside their boxes; callers needing ints from an
    /// array get them from Box_AddFriendResult instead.
    /// </summary>
    public static object Box( AddFriendResult[] x )
    {
        return x.Cast< object >().ToArray();
    }

    public static object Box_AddFriendResult( AddFriendResult x )
    {
        return (int)x;
    }

    /// <summary>
    /// ToArray runs the Select once, so the returned array is a new snapshot and later changes to x
    /// do not reach it.
    /// </summary>
    public static object Box_AddFriendResult( AddFriendResult[] x )
    {
        return x.Select( y => Box_AddFriendResult( y ) ).ToArray();
    }

    /// <summary>
    /// Like every single-value Unbox here, this relies on UnboxInt alone; what happens with a
    /// decoded value that is not an integer depends on that call, since no other check is made.
    /// </summary>
    public static void Unbox( out RemoveFriendResult x, IDecoded o )
    {
        x = (RemoveFriendResult)o.UnboxInt();
    }

    public static void Unbox( out RemoveFriendResult[] x, IDecoded o )
    {
        // An empty decoded array yields a zero-length RemoveFriendResult array rather than null.
        var xs = o.UnboxArray();
        x = new RemoveFriendResult[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_RemoveFriendResult( out x[i], xs[i] );
        }
    }

    public static void Unbox_RemoveFriendResult( out RemoveFriendResult x, IDecoded o )
    {
        x = (RemoveFriendResult)o.UnboxInt();
    }

    public static void Unbox_RemoveFriendResult( out RemoveFriendResult[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new RemoveFriendResult[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_RemoveFriendResult( out x[i], xs[i] );
        }
    }

    public static object Box( RemoveFriendResult x )
    {
        return (int)x;
    }

    /// <summary>
    /// For an array of two values the result is an object[] of length two whose elements are boxed
    /// RemoveFriendResult values.
    /// </summary>
    public static object Box( RemoveFriendResult[] x )
    {
        return x.Cast< object >().ToArray();
    }

    public static object Box_RemoveFriendResult( RemoveFriendResult x )
    {
        return (int)x;
    }

    /// <summary>
    /// Each element becomes a boxed int, so the result can be compared element by element with the
    /// output of Box_RemoveFriendResult on a single value.
    /// </summary>
    public static object Box_RemoveFriendResult( RemoveFriendResult[] x )
    {
        return x.Select( y => Box_RemoveFriendResult( y ) ).ToArray();
    }

    /// <summary>
    /// Any int converts, including negative numbers, because an explicit enum cast in C# does no
    /// range check.
    /// </summary>
    public static void Unbox( out Relation x, IDecoded o )
    {
        x = (Relation)o.UnboxInt();
    }

    public static void Unbox( out Relation[] x, IDecoded o )
    {
        // xs is indexed directly and each element is passed on as an IDecoded, one call per
        // position.
        var xs = o.UnboxArray();
        x = new Relation[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_Relation( out x[i], xs[i] );
        }
    }

    public static void Unbox_Relation( out Relation x, IDecoded o )
    {
        x = (Relation)o.UnboxInt();
    }

    public static void Unbox_Relation( out Relation[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new Relation[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_Relation( out x[i], xs[i] );
        }
    }

    public static object Box( Relation x )
    {
        return (int)x;
    }

    public static object Box( Relation[] x )
    {
        // Value-type arrays are not covariant, so Cast cannot hand back the array itself; it
        // iterates and boxes each Relation element anew.
        return x.Cast< object >().ToArray();
    }

    public static object Box_Relation( Relation x )
    {
        return (int)x;
    }

    /// <summary>
    /// Two calls on the same array give two separate arrays holding equal boxed ints.
    /// </summary>
    public static object Box_Relation( Relation[] x )
    {
        return x.Select( y => Box_Relation( y ) ).ToArray();
    }

    public static void Unbox( out ExpandStorageCapacityState x, IDecoded o )
    {
        x = (ExpandStorageCapacityState)o.UnboxInt();
    }

    /// <summary>
    /// The out parameter is assigned at allocation, before any element is decoded, and then filled
    /// slot by slot.
    /// </summary>
    public static void Unbox( out ExpandStorageCapacityState[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new ExpandStorageCapacityState[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_ExpandStorageCapacityState( out x[i], xs[i] );
        }
    }

    public static void Unbox_ExpandStorageCapacityState( out ExpandStorageCapacityState x, IDecoded o )
    {
        x = (ExpandStorageCapacityState)o.UnboxInt();
    }

    public static void Unbox_ExpandStorageCapacityState( out ExpandStorageCapacityState[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new ExpandStorageCapacityState[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_ExpandStorageCapacityState( out x[i], xs[i] );
        }
    }

    public static object Box( ExpandStorageCapacityState x )
    {
        return (int)x;
    }

    public static object Box( ExpandStorageCapacityState[] x )
    {
        return x.Cast< object >().ToArray();
    }

    /// <summary>
    /// Gives the same result as Box(ExpandStorageCapacityState); the type-named form lets a call
    /// name the enum explicitly instead of relying on overload resolution.
    /// </summary>
    public static object Box_ExpandStorageCapacityState( ExpandStorageCapacityState x )
    {
        return (int)x;
    }

    /// <summary>
    /// An input of length zero gives an empty object[]; a null input makes Select throw
    /// ArgumentNullException.
    /// </summary>
    public static object Box_ExpandStorageCapacityState( ExpandStorageCapacityState[] x )
    {
        return x.Select( y => Box_ExpandStorageCapacityState( y ) ).ToArray();
    }

    /// <summary>
    /// An encoded 4 becomes (ReasonFailedToEnterToPvPLobby)4 whether or not a member has that
    /// value.
    /// </summary>
    public static void Unbox( out ReasonFailedToEnterToPvPLobby x, IDecoded o )
    {
        x = (ReasonFailedToEnterToPvPLobby)o.UnboxInt();
    }

    public static void Unbox( out ReasonFailedToEnterToPvPLobby[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new ReasonFailedToEnterToPvPLobby[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_ReasonFailedToEnterToPvPLobby( out x[i], xs[i] );
        }
    }

    /// <summary>
    /// Same cast as the Unbox overload for this type; the array decoders call this one for each
    /// element.
    /// </summary>
    public static void Unbox_ReasonFailedToEnterToPvPLobby( out ReasonFailedToEnterToPvPLobby x, IDecoded o )
    {
        x = (ReasonFailedToEnterToPvPLobby)o.UnboxInt();
    }

    public static void Unbox_ReasonFailedToEnterToPvPLobby( out ReasonFailedToEnterToPvPLobby[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new ReasonFailedToEnterToPvPLobby[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_ReasonFailedToEnterToPvPLobby( out x[i], xs[i] );
        }
    }

    public static object Box( ReasonFailedToEnterToPvPLobby x )
    {
        return (int)x;
    }

    /// <summary>
    /// Keeps enum-typed boxes, unlike Box_ReasonFailedToEnterToPvPLobby on an array, which yields
    /// ints.
    /// </summary>
    public static object Box( ReasonFailedToEnterToPvPLobby[] x )
    {
        return x.Cast< object >().ToArray();
    }

    public static object Box_ReasonFailedToEnterToPvPLobby( ReasonFailedToEnterToPvPLobby x )
    {
        return (int)x;
    }

    public static object Box_ReasonFailedToEnterToPvPLobby( ReasonFailedToEnterToPvPLobby[] x )
    {
        return x.Select( y => Box_ReasonFailedToEnterToPvPLobby( y ) ).ToArray();
    }

    /// <summary>
    /// Decodes a single SubSlotPlace by casting the decoded integer.
    /// </summary>
    public static void Unbox( out SubSlotPlace x, IDecoded o )
    {
        x = (SubSlotPlace)o.UnboxInt();
    }

    public static void Unbox( out SubSlotPlace[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new SubSlotPlace[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_SubSlotPlace( out x[i], xs[i] );
        }
    }

    public static void Unbox_SubSlotPlace( out SubSlotPlace x, IDecoded o )
    {
        x = (SubSlotPlace)o.UnboxInt();
    }

    /// <summary>
    /// For decoded entries 0, 1, 2 the result is a SubSlotPlace array of length three holding
    /// (SubSlotPlace)0, 1 and 2 in that order.
    /// </summary>
    public static void Unbox_SubSlotPlace( out SubSlotPlace[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new SubSlotPlace[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_SubSlotPlace( out x[i], xs[i] );
        }
    }

    public static object Box( SubSlotPlace x )
    {
        return (int)x;
    }

    /// <summary>
    /// The element type seen through each box is SubSlotPlace, since Cast boxes the enum values
    /// directly.
    /// </summary>
    public static object Box( SubSlotPlace[] x )
    {
        return x.Cast< object >().ToArray();
    }

    public static object Box_SubSlotPlace( SubSlotPlace x )
    {
        return (int)x;
    }

    /// <summary>
    /// Output order matches input order, one boxed int per element.
    /// </summary>
    public static object Box_SubSlotPlace( SubSlotPlace[] x )
    {
        return x.Select( y => Box_SubSlotPlace( y ) ).ToArray();
    }

    public static void Unbox( out SelfIntroductionRegistrationStatus x, IDecoded o )
    {
        x = (SelfIntroductionRegistrationStatus)o.UnboxInt();
    }

    /// <summary>
    /// Fills the result in input order; one failing element stops the loop with the rest left at
    /// default.
    /// </summary>
    public static void Unbox( out SelfIntroductionRegistrationStatus[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new SelfIntroductionRegistrationStatus[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_SelfIntroductionRegistrationStatus( out x[i], xs[i] );
        }
    }

    public static void Unbox_SelfIntroductionRegistrationStatus( out SelfIntroductionRegistrationStatus x, IDecoded o )
    {
        x = (SelfIntroductionRegistrationStatus)o.UnboxInt();
    }

    public static void Unbox_SelfIntroductionRegistrationStatus( out SelfIntroductionRegistrationStatus[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new SelfIntroductionRegistrationStatus[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_SelfIntroductionRegistrationStatus( out x[i], xs[i] );
        }
    }

    public static object Box( SelfIntroductionRegistrationStatus x )
    {
        return (int)x;
    }

    public static object Box( SelfIntroductionRegistrationStatus[] x )
    {
        return x.Cast< object >().ToArray();
    }

    /// <summary>
    /// Same as Box(SelfIntroductionRegistrationStatus): the int conversion happens before boxing.
    /// </summary>
    public static object Box_SelfIntroductionRegistrationStatus( SelfIntroductionRegistrationStatus x )
    {
        return (int)x;
    }

    /// <summary>
    /// For a one-element array holding a value equal to 1, the result is an object[] containing the
    /// int 1.
    /// </summary>
    public static object Box_SelfIntroductionRegistrationStatus( SelfIntroductionRegistrationStatus[] x )
    {
        return x.Select( y => Box_SelfIntroductionRegistrationStatus( y ) ).ToArray();
    }

    /// <summary>
    /// No lookup against defined members is done, so this cast cannot fail for any integer UnboxInt
    /// returns.
    /// </summary>
    public static void Unbox( out GuildRankingSettingKind x, IDecoded o )
    {
        x = (GuildRankingSettingKind)o.UnboxInt();
    }

    public static void Unbox( out GuildRankingSettingKind[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new GuildRankingSettingKind[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_GuildRankingSettingKind( out x[i], xs[i] );
        }
    }

    public static void Unbox_GuildRankingSettingKind( out GuildRankingSettingKind x, IDecoded o )
    {
        x = (GuildRankingSettingKind)o.UnboxInt();
    }

    public static void Unbox_GuildRankingSettingKind( out GuildRankingSettingKind[] x, IDecoded o )
    {
        // The length of the result always equals the length UnboxArray reports.
        var xs = o.UnboxArray();
        x = new GuildRankingSettingKind[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_GuildRankingSettingKind( out x[i], xs[i] );
        }
    }

    public static object Box( GuildRankingSettingKind x )
    {
        return (int)x;
    }

    /// <summary>
    /// Results of this overload hold GuildRankingSettingKind boxes; Box_GuildRankingSettingKind on
    /// the same array holds ints.
    /// </summary>
    public static object Box( GuildRankingSettingKind[] x )
    {
        return x.Cast< object >().ToArray();
    }

    public static object Box_GuildRankingSettingKind( GuildRankingSettingKind x )
    {
        return (int)x;
    }

    public static object Box_GuildRankingSettingKind( GuildRankingSettingKind[] x )
    {
        return x.Select( y => Box_GuildRankingSettingKind( y ) ).ToArray();
    }

    public static void Unbox( out GuildRankingType x, IDecoded o )
    {
        x = (GuildRankingType)o.UnboxInt();
    }

    public static void Unbox( out GuildRankingType[] x, IDecoded o )
    {
        // Each index i of the result receives the decoding of xs[i], so positions are kept.
        var xs = o.UnboxArray();
        x = new GuildRankingType[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_GuildRankingType( out x[i], xs[i] );
        }
    }

    public static void Unbox_GuildRankingType( out GuildRankingType x, IDecoded o )
    {
        x = (GuildRankingType)o.UnboxInt();
    }

    public static void Unbox_GuildRankingType( out GuildRankingType[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new GuildRankingType[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_GuildRankingType( out x[i], xs[i] );
        }
    }

    public static object Box( GuildRankingType x )
    {
        return (int)x;
    }

    public static object Box( GuildRankingType[] x )
    {
        return x.Cast< object >().ToArray();
    }

    /// <summary>
    /// The boxed int is what the single-value Unbox methods read back as an integer through
    /// UnboxInt.
    /// </summary>
    public static object Box_GuildRankingType( GuildRankingType x )
    {
        return (int)x;
    }

    public static object Box_GuildRankingType( GuildRankingType[] x )
    {
        // Select calls the single-value Box_GuildRankingType for every element before ToArray
        // copies the results.
        return x.Select( y => Box_GuildRankingType( y ) ).ToArray();
    }

    public static void Unbox( out GuildRankingParticipateType x, IDecoded o )
    {
        // An encoded 0 becomes (GuildRankingParticipateType)0, which is also the default value of
        // the enum.
        x = (GuildRankingParticipateType)o.UnboxInt();
    }

    public static void Unbox( out GuildRankingParticipateType[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new GuildRankingParticipateType[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_GuildRankingParticipateType( out x[i], xs[i] );
        }
    }

    public static void Unbox_GuildRankingParticipateType( out GuildRankingParticipateType x, IDecoded o )
    {
        x = (GuildRankingParticipateType)o.UnboxInt();
    }

    public static void Unbox_GuildRankingParticipateType( out GuildRankingParticipateType[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new GuildRankingParticipateType[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_GuildRankingParticipateType( out x[i], xs[i] );
        }
    }

    public static object Box( GuildRankingParticipateType x )
    {
        return (int)x;
    }

    public static object Box( GuildRankingParticipateType[] x )
    {
        // A null array throws from Cast rather than returning null.
        return x.Cast< object >().ToArray();
    }

    public static object Box_GuildRankingParticipateType( GuildRankingParticipateType x )
    {
        return (int)x;
    }

    public static object Box_GuildRankingParticipateType( GuildRankingParticipateType[] x )
    {
        // Produces boxed ints for each element; an empty input gives an empty object[].
        return x.Select( y => Box_GuildRankingParticipateType( y ) ).ToArray();
    }

    public static void Unbox( out RaidSeasonStatus x, IDecoded o )
    {
        // Casts the decoded integer to RaidSeasonStatus with no range check.
        x = (RaidSeasonStatus)o.UnboxInt();
    }

    public static void Unbox( out RaidSeasonStatus[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new RaidSeasonStatus[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_RaidSeasonStatus( out x[i], xs[i] );
        }
    }

    public static void Unbox_RaidSeasonStatus( out RaidSeasonStatus x, IDecoded o )
    {
        x = (RaidSeasonStatus)o.UnboxInt();
    }

    public static void Unbox_RaidSeasonStatus( out RaidSeasonStatus[] x, IDecoded o )
    {
        // Decodes element by element through Unbox_RaidSeasonStatus; an empty sequence gives an
        // empty array.
        var xs = o.UnboxArray();
        x = new RaidSeasonStatus[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_RaidSeasonStatus( out x[i], xs[i] );
        }
    }

    public static object Box( RaidSeasonStatus x )
    {
        return (int)x;
    }

    public static object Box( RaidSeasonStatus[] x )
    {
        // Two values give an object[] of two RaidSeasonStatus boxes, not ints.
        return x.Cast< object >().ToArray();
    }

    public static object Box_RaidSeasonStatus( RaidSeasonStatus x )
    {
        return (int)x;
    }

    public static object Box_RaidSeasonStatus( RaidSeasonStatus[] x )
    {
        return x.Select( y => Box_RaidSeasonStatus( y ) ).ToArray();
    }

    public static void Unbox( out RaidSettingIntegerValueKind x, IDecoded o )
    {
        // Casts the decoded integer to RaidSettingIntegerValueKind; an encoded 7 becomes
        // (RaidSettingIntegerValueKind)7.
        x = (RaidSettingIntegerValueKind)o.UnboxInt();
    }

    public static void Unbox( out RaidSettingIntegerValueKind[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new RaidSettingIntegerValueKind[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_RaidSettingIntegerValueKind( out x[i], xs[i] );
        }
    }

    public static void Unbox_RaidSettingIntegerValueKind( out RaidSettingIntegerValueKind x, IDecoded o )
    {
        x = (RaidSettingIntegerValueKind)o.UnboxInt();
    }

    /// <summary>
    /// Allocates the full array first, then writes each slot exactly once from the matching decoded
    /// element.
    /// </summary>
    public static void Unbox_RaidSettingIntegerValueKind( out RaidSettingIntegerValueKind[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new RaidSettingIntegerValueKind[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_RaidSettingIntegerValueKind( out x[i], xs[i] );
        }
    }

    public static object Box( RaidSettingIntegerValueKind x )
    {
        return (int)x;
    }

    public static object Box( RaidSettingIntegerValueKind[] x )
    {
        return x.Cast< object >().ToArray();
    }

    /// <summary>
    /// Converts to int before boxing, so the object holds the number rather than the enum.
    /// </summary>
    public static object Box_RaidSettingIntegerValueKind( RaidSettingIntegerValueKind x )
    {
        return (int)x;
    }

    public static object Box_RaidSettingIntegerValueKind( RaidSettingIntegerValueKind[] x )
    {
        return x.Select( y => Box_RaidSettingIntegerValueKind( y ) ).ToArray();
    }

    public static void Unbox( out FailureToCheckRaidPointToEntryRaidBattle x, IDecoded o )
    {
        x = (FailureToCheckRaidPointToEntryRaidBattle)o.UnboxInt();
    }

    /// <summary>
    /// Follows the shared pattern: size from UnboxArray, then one single-value decode per element,
    /// in order.
    /// </summary>
    public static void Unbox( out FailureToCheckRaidPointToEntryRaidBattle[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new FailureToCheckRaidPointToEntryRaidBattle[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_FailureToCheckRaidPointToEntryRaidBattle( out x[i], xs[i] );
        }
    }

    public static void Unbox_FailureToCheckRaidPointToEntryRaidBattle( out FailureToCheckRaidPointToEntryRaidBattle x, IDecoded o )
    {
        x = (FailureToCheckRaidPointToEntryRaidBattle)o.UnboxInt();
    }

    public static void Unbox_FailureToCheckRaidPointToEntryRaidBattle( out FailureToCheckRaidPointToEntryRaidBattle[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new FailureToCheckRaidPointToEntryRaidBattle[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_FailureToCheckRaidPointToEntryRaidBattle( out x[i], xs[i] );
        }
    }

    public static object Box( FailureToCheckRaidPointToEntryRaidBattle x )
    {
        return (int)x;
    }

    public static object Box( FailureToCheckRaidPointToEntryRaidBattle[] x )
    {
        // Boxes each element as FailureToCheckRaidPointToEntryRaidBattle;
        // Box_FailureToCheckRaidPointToEntryRaidBattle on an array boxes ints instead.
        return x.Cast< object >().ToArray();
    }

    public static object Box_FailureToCheckRaidPointToEntryRaidBattle( FailureToCheckRaidPointToEntryRaidBattle x )
    {
        return (int)x;
    }

    public static object Box_FailureToCheckRaidPointToEntryRaidBattle( FailureToCheckRaidPointToEntryRaidBattle[] x )
    {
        return x.Select( y => Box_FailureToCheckRaidPointToEntryRaidBattle( y ) ).ToArray();
    }

    /// <summary>
    /// A negative encoded value such as -1 still casts to (EntryingRaidBattleResult)-1 without
    /// error.
    /// </summary>
    public static void Unbox( out EntryingRaidBattleResult x, IDecoded o )
    {
        x = (EntryingRaidBattleResult)o.UnboxInt();
    }

    public static void Unbox( out EntryingRaidBattleResult[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new EntryingRaidBattleResult[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_EntryingRaidBattleResult( out x[i], xs[i] );
        }
    }

    public static void Unbox_EntryingRaidBattleResult( out EntryingRaidBattleResult x, IDecoded o )
    {
        x = (EntryingRaidBattleResult)o.UnboxInt();
    }

    public static void Unbox_EntryingRaidBattleResult( out EntryingRaidBattleResult[] x, IDecoded o )
    {
        // The result never has more or fewer elements than the decoded sequence.
        var xs = o.UnboxArray();
        x = new EntryingRaidBattleResult[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_EntryingRaidBattleResult( out x[i], xs[i] );
        }
    }

    public static object Box( EntryingRaidBattleResult x )
    {
        return (int)x;
    }

    public static object Box( EntryingRaidBattleResult[] x )
    {
        return x.Cast< object >().ToArray();
    }

    public static object Box_EntryingRaidBattleResult( EntryingRaidBattleResult x )
    {
        return (int)x;
    }

    /// <summary>
    /// For values 2 and 0 the result is { 2, 0 } as boxed ints.
    /// </summary>
    public static object Box_EntryingRaidBattleResult( EntryingRaidBattleResult[] x )
    {
        return x.Select( y => Box_EntryingRaidBattleResult( y ) ).ToArray();
    }

    /// <summary>
    /// Casts the decoded integer directly; only UnboxInt can fail here.
    /// </summary>
    public static void Unbox( out EntryingRaidBattleFailureReasonForWarp x, IDecoded o )
    {
        x = (EntryingRaidBattleFailureReasonForWarp)o.UnboxInt();
    }

    public static void Unbox( out EntryingRaidBattleFailureReasonForWarp[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new EntryingRaidBattleFailureReasonForWarp[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_EntryingRaidBattleFailureReasonForWarp( out x[i], xs[i] );
        }
    }

    public static void Unbox_EntryingRaidBattleFailureReasonForWarp( out EntryingRaidBattleFailureReasonForWarp x, IDecoded o )
    {
        x = (EntryingRaidBattleFailureReasonForWarp)o.UnboxInt();
    }

    public static void Unbox_EntryingRaidBattleFailureReasonForWarp( out EntryingRaidBattleFailureReasonForWarp[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new EntryingRaidBattleFailureReasonForWarp[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_EntryingRaidBattleFailureReasonForWarp( out x[i], xs[i] );
        }
    }

    /// <summary>
    /// Returns the enum's integer as a boxed int, matching what the array form produces for each
    /// element.
    /// </summary>
    public static object Box( EntryingRaidBattleFailureReasonForWarp x )
    {
        return (int)x;
    }

    public static object Box( EntryingRaidBattleFailureReasonForWarp[] x )
    {
        return x.Cast< object >().ToArray();
    }

    public static object Box_EntryingRaidBattleFailureReasonForWarp( EntryingRaidBattleFailureReasonForWarp x )
    {
        return (int)x;
    }

    /// <summary>
    /// Each element is converted with the single-value Box_EntryingRaidBattleFailureReasonForWarp,
    /// so every entry is an int box.
    /// </summary>
    public static object Box_EntryingRaidBattleFailureReasonForWarp( EntryingRaidBattleFailureReasonForWarp[] x )
    {
        return x.Select( y => Box_EntryingRaidBattleFailureReasonForWarp( y ) ).ToArray();
    }

    public static void Unbox( out RaidReEntryResult x, IDecoded o )
    {
        x = (RaidReEntryResult)o.UnboxInt();
    }

    /// <summary>
    /// Result slots are filled from index 0 upward; an exception at index i leaves slots from i
    /// onward at default.
    /// </summary>
    public static void Unbox( out RaidReEntryResult[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new RaidReEntryResult[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_RaidReEntryResult( out x[i], xs[i] );
        }
    }

    public static void Unbox_RaidReEntryResult( out RaidReEntryResult x, IDecoded o )
    {
        x = (RaidReEntryResult)o.UnboxInt();
    }

    public static void Unbox_RaidReEntryResult( out RaidReEntryResult[] x, IDecoded o )
    {
        var xs = o.UnboxArray();
        x = new RaidReEntryResult[ xs.Length ];
        for( int i = 0 ; i < xs.Length ; i++ )
        {
            Unbox_RaidReEntryResult( out x[i], xs[i] );
        }
    }

    public static object Box( RaidReEntryResult x )
    {
        return (int)x;
    }

    /// <summary>
    /// Yields enum-typed boxes; a later "is int" test on an element is false.
    /// </summary>
    public static object Box( RaidReEntryResult[] x )
    {
        return x.Cast< object >().ToArray();
    }

    public static object Box_RaidReEntryResult( RaidReEntryResult x )
    {
        return (int)x;
    }

    public static object Box_RaidReEntryResult( RaidReEntryResult[] x )
    {
        // Maps through Box_RaidReEntryResult, so a one-element array holding value 3 gives an
        // object[] with the int 3.
        return x.Select( y => Box_RaidReEntryResult( y ) ).ToArray();
    }

    /// <summary>
    /// Reads one integer and casts it to EntryableRaidDifficulty, so an encoded 2 becomes
    /// (EntryableRaidDifficulty)2, defined member or not.
    /// </summary>
    public static void Unbox( out EntryableRaidDifficulty x, IDecoded o )
    {
        x = (EntryableRaidDifficulty)o.UnboxInt();
    }

}}
