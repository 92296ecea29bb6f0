/*
 * Holds the five income makers and picks one at random; Range excludes its upper bound.
 */
using UnityEngine;

public static class DbManager {
	public static readonly string[] IncomeMakers = { "Wheat", "Corn", "Chicken", "Cow", "Pig" };

	public static string GetRandomIncomeMaker() {
		return IncomeMakers[Random.Range(0, IncomeMakers.Length)];
	}
}
