/*
 * Pairs an integer Damage value with an Owner GameObject in one value-type struct.
 */
using UnityEngine;

public struct DamagePackage
{
	public int Damage;
	public GameObject Owner;
}
