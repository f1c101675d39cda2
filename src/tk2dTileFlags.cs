/*
 * Tile flags occupy bits 24 to 26 and leave bits 0 to 23 clear; for example, FlipX combined with
 * Rot90 gives 0x05000000.
 */
using System;

[Flags]
public enum tk2dTileFlags {
    None = 0,
    FlipX = 0x01000000,
    FlipY = 0x02000000,
    Rot90 = 0x04000000
}
