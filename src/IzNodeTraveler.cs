using UnityEngine;


/// <summary>
/// Node iterator
/// </summary>
public class IzNodeTraveler
{
    /// <summary>
    /// A callback that returns false either stops the walk or skips that node's subtree, depending
    /// on the traveller used.
    /// </summary>
    public delegate bool ON_WALK(Transform kTRS);

    /// <summary>
    /// 深度遍历节点，如果返回false，就停止
    /// </summary>
    /// <param name="kTRS"></param>
    /// <param name="fnWalk"></param>
    /// <returns></returns>
    static public bool TravelNodeFirstStop(Transform kTRS, ON_WALK fnWalk)
    {
        // The walk is depth-first in pre-order. Once a callback returns false, the whole walk
        // stops and false is passed up.
        if (null == kTRS)
        {
            return true;
        }

        if (!fnWalk(kTRS))
        {
            return false;
        }

        for (int i = 0; i < kTRS.childCount; ++i)
        {
            if (!TravelNodeFirstStop(kTRS.GetChild(i), fnWalk))
            {
                return false;
            }
        }

        return true;
    }


    /// <summary>
    /// 深度遍历节点，如果handle返回false停止递归
    /// </summary>
    /// <param name="kTRS"></param>
    /// <param name="fnWalk"></param>
    /// <returns></returns>
    static public bool TravelNodeStep(Transform kTRS, ON_WALK fnWalk)
    {
        // A false from the callback on this node skips its subtree; the walk goes on with the next
        // sibling, at every depth.
        if (null == kTRS)
        {
            return true;
        }

        if (!fnWalk(kTRS))
        {
            return false;
        }

        for (int i = 0; i < kTRS.childCount; ++i)
        {
            if (!TravelNodeStep(kTRS.GetChild(i), fnWalk))
            {
                continue;
            }
        }

        return true;
    }

    /// <summary>
    /// 按名字搜索
    /// </summary>
    /// <param name="kRoot"></param>
    /// <param name="strName"></param>
    /// <returns></returns>
    static public Transform FindFirstNodeByName(Transform kRoot, string strName)
    {
        Transform kRetTRS = null ;

        // Returns the first match in pre-order, or null when there is none.
        ON_WALK fnWalk = (kWalkNode) =>
        {
            if(kWalkNode.name == strName)
            {
                kRetTRS = kWalkNode ;
                return false ;
            }

            return true ;
        };

        TravelNodeFirstStop(kRoot, fnWalk) ;
        return kRetTRS ;
    }
}
