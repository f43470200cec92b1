/*
 * Names a fixed set of ad network options as an enum.
 */
using UnityEngine;

/// <summary>
/// EMPTY has value 0, so it is default(AdNetwork).
/// </summary>
public enum AdNetwork { EMPTY, ADMOBINTERSTITIAL, UNITYADS, UNITYREWARDEDADS, CHARTBOOST, SUPERSONICREWARDEDVIDEO };
