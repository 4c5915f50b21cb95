/*
 * Declares an empty battle UI data class.
 */
using UnityEngine;

public class FightBattleUIData {}
