using UnityEngine;

/// <summary>
/// None comes first, so it is the default value of an unassigned ADCVideoZoneType.
/// </summary>
public enum ADCVideoZoneType
{
    /// <summary>
    /// Specifies an unset zone type.
    /// </summary>
    None,
    /// <summary>
    /// Specifies an interstitial zone.
    /// </summary>
    Interstitial,
    /// <summary>
    /// Specifies a video zone.
    /// </summary>
    V4VC,
}
