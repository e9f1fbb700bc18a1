/*
 * Holds one compile-time integer constant, platform, set to 1.
 */
using UnityEngine;

public class PlatformUtil {

    /// 当前平台
    public const int platform = 1;
}
