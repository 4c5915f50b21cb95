/*
 * Defines DisPolType, whose three implicit values are Good 0, Bad 1 and All 2.
 */
using UnityEngine;

public enum DisPolType
{
    Good = 0,
    Bad,
    All,
}
