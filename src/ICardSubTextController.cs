/*
 * Declares one member that updates card sub text from an integer.
 */
using DG.Tweening;
using UnityEngine;

interface ICardSubTextController
{
    void UpdateSubText(int sn);
}
