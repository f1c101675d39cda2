/*
 * Plain enums for text rendering: distance transform progress, masking, character kind, tag units,
 * overflow handling, render flags and texture mapping.
 */
namespace TMPro {
    public enum Compute_DistanceTransform_EventTypes {
        Processing = 0,
        Completed = 1
    }

    public enum MaskingOffsetMode {
        Percentage = 0,
        Pixel = 1
    }

    public enum MaskingTypes {
        MaskOff = 0,
        MaskHard = 1,
        MaskSoft = 2
    }

    public enum TMP_CharacterType {
        Character = 0,
        Sprite = 1
    }

    public enum TagUnits {
        Pixels = 0,
        FontUnits = 1,
        Percentage = 2
    }

    /// <summary>
    /// Overflow is zero, so an unset overflow mode field reads as Overflow.
    /// </summary>
    public enum TextOverflowModes {
        Overflow = 0,
        Ellipsis = 1,
        Masking = 2,
        Truncate = 3,
        ScrollRect = 4,
        Page = 5
    }

    /// <summary>
    /// These are not flags; DontRender (1) and GetPreferredSizes (2) cannot be combined as bits.
    /// </summary>
    public enum TextRenderFlags {
        Render = 0,
        DontRender = 1,
        GetPreferredSizes = 2
    }

    public enum TextureMappingOptions {
        Character = 0,
        Line = 1,
        Paragraph = 2,
        MatchAspect = 3
    }
}
