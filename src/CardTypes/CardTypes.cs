/*
 * Defines the card classification enums. Each one uses None as its zero value, so an unset field
 * of any of these types reads as None.
 */
namespace CardTypes {
    public enum AttributeType {
        None = 0,
        Good = 1,
        Evil = 2
    }

    public enum EpisodeType {
        None = 0,
        SOU_EP0 = 1,
        BLACKSTAR_EP1 = 2,
        EVENT = 3,
        BLACKSTAR_EXTROVERSION = 4,
        CHUNGYA = 5
    }

    public enum KindType {
        None = 0,
        Unit = 1,
        Magic = 2
    }

    public enum MagicType {
        None = 0,
        Damage = 1,
        Tighten = 2,
        Confuse = 3,
        Disturb = 4,
        Muddle = 5
    }

    public enum RaceType {
        None = 0,
        Beast = 1,
        Human = 2,
        Structure = 3,
        Spirit = 4,
        Ghost = 5
    }

    public enum RangeType {
        None = 0,
        Short = 1,
        Long = 2
    }

    /// <summary>
    /// Event is numbered above Legend, so ordering ranks by their integer values puts Event cards
    /// highest.
    /// </summary>
    public enum RankType {
        None = 0,
        Normal = 1,
        Rare = 2,
        Epic = 3,
        Legend = 4,
        Event = 5
    }

    /// <summary>
    /// These are plain values, not flags: All is 1, not the bitwise combination of Bottom (2) and
    /// Top (3).
    /// </summary>
    public enum SectorType {
        None = 0,
        All = 1,
        Bottom = 2,
        Top = 3
    }

    public enum TargetType {
        None = 0,
        Single = 1,
        Row = 2,
        Col = 3,
        Field = 4,
        FieldArea = 5,
        Player = 6,
        Chain = 7
    }
}
