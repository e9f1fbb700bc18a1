/*
 * Camera extension methods whose bodies only throw an exception, so a call to either ends in that
 * exception rather than returning a converted point.
 */
using UnityEngine;
using System;
namespace EngineExtend
{
    public static class CameraWrap
    {
        public static Vector3 WorldToScreenPointEx(this Camera inst, Vector3 point)
        {
            throw new Exception("you should now find this");
        }

        public static Vector3 ScreenToWorldPointEx(this Camera inst, Vector3 point)
        {
            throw new Exception("you should now find this");
        }
    }
}
