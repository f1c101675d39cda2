/*
 * Requires a readable and writable integer Index on reusable cell data.
 */
using UnityEngine;

public interface IReuseCellData
{
    int Index { get; set; }
}
