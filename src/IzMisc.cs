/*
 * Static helpers used across the framework: view and projection matrices built by hand, shader
 * replacement over renderer hierarchies, grouping of meshes by material for static batching, layer
 * assignment over a hierarchy, collider half-extents, and touch and frustum hit tests. The matrix
 * builders store translation in the bottom row (m30..m32), the row-vector layout, which is why
 * IxProjectShadow multiplies view by projection and transposes the result. Hierarchy walks go
 * through IzNodeTraveler, whose two traversals differ in what a false callback result does. The
 * combine path first collects per-material groups into one dictionary and only then passes each
 * group to StaticBatchingUtility.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// 说明：在框架中有用到的函数，在这里都可以查到
/// </summary>
public class IzMisc 
{
    /// <summary>
    /// LookAt矩阵
    /// </summary>
    /// <param name="vec3Eye"></param>
    /// <param name="vec3LookAt"></param>
    /// <param name="vec3Up"></param>
    /// <returns></returns>
    static public Matrix4x4 MatrixLookAtLH(Vector3 vec3Eye, Vector3 vec3LookAt, Vector3 vec3Up)
    {
        // The Z axis points from eye to target, X = up × Z and Y = Z × X. The axes go into the
        // columns, and the translation is minus each axis dotted with the eye. Example: with eye
        // (0,0,-10), target at the origin and up Y, Z = (0,0,1) and m32 = 10, so the origin lands
        // at view depth 10. An up vector parallel to the view direction makes X zero.
        vec3Up.Normalize();

        Matrix4x4 _kRet;
        Vector3 vec3ZAxis = vec3LookAt - vec3Eye;
        vec3ZAxis.Normalize();

        Vector3 vec3XAxis = Vector3.Cross(vec3Up, vec3ZAxis);
        vec3XAxis.Normalize();

        Vector3 vec3YAxis = Vector3.Cross(vec3ZAxis, vec3XAxis);

        _kRet.m00 = vec3XAxis.x;
        _kRet.m01 = vec3YAxis.x;
        _kRet.m02 = vec3ZAxis.x;
        _kRet.m03 = 0;

        _kRet.m10 = vec3XAxis.y;
        _kRet.m11 = vec3YAxis.y;
        _kRet.m12 = vec3ZAxis.y;
        _kRet.m13 = 0;

        _kRet.m20 = vec3XAxis.z;
        _kRet.m21 = vec3YAxis.z;
        _kRet.m22 = vec3ZAxis.z;
        _kRet.m23 = 0;

        _kRet.m30 = -Vector3.Dot(vec3XAxis, vec3Eye);
        _kRet.m31 = -Vector3.Dot(vec3YAxis, vec3Eye);
        _kRet.m32 = -Vector3.Dot(vec3ZAxis, vec3Eye);
        _kRet.m33 = 1.0f;

        return _kRet;
    }

    /// <summary>
    /// LookAt矩阵
    /// </summary>
    /// <param name="vec3Eye"></param>
    /// <param name="vec3LookAt"></param>
    /// <param name="vec3Up"></param>
    /// <returns></returns>
    static public Matrix4x4 MatrixLookAtRH(Vector3 vec3Eye, Vector3 vec3LookAt, Vector3 vec3Up)
    {
        // The right-handed variant: Z points from target to eye, so points in front of the eye get
        // negative view Z.
        vec3Up.Normalize();

        Matrix4x4 _kRet;
        Vector3 vec3ZAxis = vec3Eye - vec3LookAt;
        vec3ZAxis.Normalize();

        Vector3 vec3XAxis = Vector3.Cross(vec3Up, vec3ZAxis);
        vec3XAxis.Normalize();

        Vector3 vec3YAxis = Vector3.Cross(vec3ZAxis, vec3XAxis);

        _kRet.m00 = vec3XAxis.x;
        _kRet.m01 = vec3YAxis.x;
        _kRet.m02 = vec3ZAxis.x;
        _kRet.m03 = 0;

        _kRet.m10 = vec3XAxis.y;
        _kRet.m11 = vec3YAxis.y;
        _kRet.m12 = vec3ZAxis.y;
        _kRet.m13 = 0;

        _kRet.m20 = vec3XAxis.z;
        _kRet.m21 = vec3YAxis.z;
        _kRet.m22 = vec3ZAxis.z;
        _kRet.m23 = 0;

        _kRet.m30 = -Vector3.Dot(vec3XAxis, vec3Eye);
        _kRet.m31 = -Vector3.Dot(vec3YAxis, vec3Eye);
        _kRet.m32 = -Vector3.Dot(vec3ZAxis, vec3Eye);
        _kRet.m33 = 1.0f;

        return _kRet;
    }

    /// <summary>
    /// Ortho
    /// </summary>
    /// <param name="fWidth"></param>
    /// <param name="fHeight"></param>
    /// <param name="fNear"></param>
    /// <param name="fFar"></param>
    /// <returns></returns>
    static public Matrix4x4 MatrixOrthoLH(float fWidth, float fHeight, float fNear, float fFar)
    {
        // Depth maps linearly so that near goes to 0 and far goes to 1. With near 0.1 and far 100,
        // z = 0.1 gives 0 and z = 100 gives 1. X and Y are scaled so that ±width/2 and ±height/2
        // reach ±1.
        Matrix4x4 _kRet;
        _kRet.m00 = 2.0f / fWidth;
        _kRet.m01 = 0.0f;
        _kRet.m02 = 0.0f;
        _kRet.m03 = 0.0f;

        _kRet.m10 = 0.0f;
        _kRet.m11 = 2.0f / fHeight;
        _kRet.m12 = 0.0f;
        _kRet.m13 = 0.0f;

        _kRet.m20 = 0.0f;
        _kRet.m21 = 0.0f;
        _kRet.m22 = 1.0f / (fFar - fNear);
        _kRet.m23 = 0.0f;

        _kRet.m30 = 0.0f;
        _kRet.m31 = 0.0f;
        _kRet.m32 = fNear / (fNear - fFar);
        _kRet.m33 = 1.0f;

        return _kRet;
    }

    /// <summary>
    /// Ortho
    /// </summary>
    /// <param name="fWidth"></param>
    /// <param name="fHeight"></param>
    /// <param name="fNear"></param>
    /// <param name="fFar"></param>
    /// <returns></returns>
    static public Matrix4x4 MatrixOrthoRH(float fWidth, float fHeight, float fNear, float fFar)
    {
        // Maps view z = -near to 0 and z = -far to 1, which suits the negative-Z view space of
        // MatrixLookAtRH.
        Matrix4x4 _kRet;
        _kRet.m00 = 2.0f / fWidth;
        _kRet.m01 = 0.0f;
        _kRet.m02 = 0.0f;
        _kRet.m03 = 0.0f;

        _kRet.m10 = 0.0f;
        _kRet.m11 = 2.0f / fHeight;
        _kRet.m12 = 0.0f;
        _kRet.m13 = 0.0f;

        _kRet.m20 = 0.0f;
        _kRet.m21 = 0.0f;
        _kRet.m22 = 1.0f / (fNear - fFar);
        _kRet.m23 = 0.0f;

        _kRet.m30 = 0.0f;
        _kRet.m31 = 0.0f;
        _kRet.m32 = fNear / (fNear - fFar);
        _kRet.m33 = 1.0f;

        return _kRet;
    }
    
    /// <summary>
    /// Perspective
    /// </summary>
    /// <param name="fFov"></param>
    /// <param name="fAspect"></param>
    /// <param name="fNear"></param>
    /// <param name="fFar"></param>
    /// <returns></returns>
    static public Matrix4x4 MatrixPerspectiveFovLH(float fFov, float fAspect, float fNear, float fFar)
    {
        // The constant is π/180, which converts the field of view from degrees. fH is the
        // cotangent of half the field of view: 90° gives fH = 1, and an aspect of 2 then gives fW
        // = 0.5.
        float fRad = 0.017453292F * fFov;
        float fH = 1.0f / Mathf.Tan(fRad * 0.5f);
        float fW = fH / fAspect;

        Matrix4x4 _kRet;
        _kRet.m00 = fW;
        _kRet.m01 = 0.0f;
        _kRet.m02 = 0.0f;
        _kRet.m03 = 0.0f;

        _kRet.m10 = 0.0f;
        _kRet.m11 = fH;
        _kRet.m12 = 0.0f;
        _kRet.m13 = 0.0f;

        _kRet.m20 = 0.0f;
        _kRet.m21 = 0.0f;
        // With m23 = 1, w becomes the view z, so after division z = near gives depth 0 and z = far
        // gives depth 1.
        _kRet.m22 = fFar / (fFar - fNear);
        _kRet.m23 = 1.0f;

        _kRet.m30 = 0.0f;
        _kRet.m31 = 0.0f;
        _kRet.m32 = -fNear * fFar / (fFar - fNear);
        _kRet.m33 = 0.0f;

        return _kRet;
    }

    /// <summary>
    /// Perspective
    /// </summary>
    /// <param name="fFov"></param>
    /// <param name="fAspect"></param>
    /// <param name="fNear"></param>
    /// <param name="fFar"></param>
    /// <returns></returns>
    static public Matrix4x4 MatrixPerspectiveFovRH(float fFov, float fAspect, float fNear, float fFar)
    {
        float fRad = 0.017453292F * fFov;
        float fH = 1.0f / Mathf.Tan(fRad * 0.5f);
        float fW = fH / fAspect;

        Matrix4x4 _kRet;
        _kRet.m00 = fW;
        _kRet.m01 = 0.0f;
        _kRet.m02 = 0.0f;
        _kRet.m03 = 0.0f;

        _kRet.m10 = 0.0f;
        _kRet.m11 = fH;
        _kRet.m12 = 0.0f;
        _kRet.m13 = 0.0f;

        _kRet.m20 = 0.0f;
        _kRet.m21 = 0.0f;
        // With m23 = -1, w becomes -z, so view z = -near gives depth 0 and z = -far gives depth 1.
        _kRet.m22 = fFar / (fNear - fFar);
        _kRet.m23 = -1.0f;

        _kRet.m30 = 0.0f;
        _kRet.m31 = 0.0f;
        _kRet.m32 = fNear * fFar / (fNear - fFar);
        _kRet.m33 = 0.0f;

        return _kRet;
    }

    /// <summary>
    /// 整体替换shader
    /// </summary>
    /// <param name="kRootGO"></param>
    /// <param name="strOldShaderName"></param>
    /// <param name="strNewShaderName"></param>
    static public void ReplaceShader(GameObject kRootGO, string strOldShaderName, string strNewShaderName)
    {
        // If the new shader cannot be found, the method returns before any renderer is changed.
        Renderer[] arrRdr = kRootGO.GetComponentsInChildren<Renderer>(true);

        Shader kNewShader = Shader.Find(strNewShaderName);
        if (null == kNewShader)
        {
            Debug.LogWarning("Can not find shader: " + strNewShaderName);
            return;
        }

        for (int i = 0; i < arrRdr.Length; ++i)
        {
            // A null old name replaces the shader on every renderer. Otherwise only exact
            // shader-name matches are replaced.
            if (null == strOldShaderName)
            {
                arrRdr[i].material.shader = kNewShader;
            }
            else if (arrRdr[i].material.shader.name == strOldShaderName)
            {
                arrRdr[i].material.shader = kNewShader;
            }
        }
    }

    /// <summary>
    /// 静态阵列合并
    /// </summary>
    public class COMBINE_GROUP
    {
        /// <summary>
        /// Objects whose renderers share one material key, the root passed to
        /// StaticBatchingUtility.Combine, and the material they all end up using.
        /// </summary>
        public List<GameObject> listGO;
        public GameObject kSubRoot;
        public Material kShareMat;

        public COMBINE_GROUP()
        {
            listGO = new List<GameObject>();
        }
    }

    /// <summary>
    /// Adds each mesh filter's object to the group for its material key. Filters without a mesh,
    /// renderer, material or shader are logged and skipped.
    /// </summary>
    static private void ForStaticCombineMesh(Dictionary<string, COMBINE_GROUP> mapMGO, 
        GameObject kSubRoot, MeshFilter[] arrMF)
    {
        List<MeshFilter> listMeshFilter = new List<MeshFilter>();
        for (int j = 0; j < arrMF.Length; ++j)
        {
            if (null == arrMF[j].sharedMesh)
            {
                Debug.LogWarning("Null mesh on: " + arrMF[j].gameObject.name);
                continue;
            }

            listMeshFilter.Add(arrMF[j]);
        }

        for (int j = 0; j < listMeshFilter.Count; ++j)
        {
            //收集相同材质的物体，进行合并
            Renderer kRenderTo = listMeshFilter[j].GetComponent<Renderer>();
            if (null == kRenderTo)
            {
                Debug.LogWarning("Null render on: " + listMeshFilter[j].gameObject.name);
                continue;
            }

            if (null == kRenderTo.material)
            {
                Debug.LogWarning("Null material on: " + kRenderTo.name);
                continue;
            }

            if (null == kRenderTo.material.shader)
            {
                Debug.LogWarning("Null shader on: " + kRenderTo.name);
                continue;
            }

            COMBINE_GROUP kG;
            // The key joins the material name and the shader name, so two materials with equal
            // names on the same shader fall into one group.
            string strS = kRenderTo.material.name + "#" + kRenderTo.material.shader.name;
            if (mapMGO.ContainsKey(strS))
            {
                kG = mapMGO[strS];
                // A later object with a known key has its material destroyed and is given the
                // group's first material.
                GameObject.DestroyImmediate(kRenderTo.material);
                kRenderTo.material = kG.kShareMat;
            }
            else
            {
                kG = new COMBINE_GROUP();
                mapMGO[strS] = kG;
                // The sub-root comes from the first object that created the key. Later tagged
                // nodes that reuse the key are combined under that first node's sub-root.
                kG.kSubRoot = kSubRoot;
                kG.kShareMat = kRenderTo.material;
            }

            kG.listGO.Add(listMeshFilter[j].gameObject);
        }
    }

    /// <summary>
    /// A null root does nothing. Without a tag, the whole hierarchy forms the groups. With a tag,
    /// only the subtrees of tagged nodes are gathered.
    /// </summary>
    static public void StaticCombineMesh(GameObject kRootGO, string strOptNodeTagName = null)
    {
        if (null == kRootGO)
        {
            return;
        }

        Dictionary<string, COMBINE_GROUP> mapMGO = new Dictionary<string, COMBINE_GROUP>();

        //Static combine
        if (null != strOptNodeTagName)
        {
            // node travel
            IzNodeTraveler.ON_WALK fnWalk = (kTRS) =>
            {
                // Untagged nodes return true, so the walk goes on into their children.
                if (!kTRS.CompareTag(strOptNodeTagName))
                {
                    return true;
                }

                MeshFilter[] arrMF = kTRS.GetComponentsInChildren<MeshFilter>(true);
                ForStaticCombineMesh(mapMGO, kTRS.gameObject, arrMF);

                // Returning false stops TravelNodeStep from descending, so tagged nodes nested
                // inside this one are folded into this node's collection rather than gathered
                // again.
                return false;
            };

            IzNodeTraveler.TravelNodeStep(kRootGO.transform, fnWalk);
        }
        else
        {
            MeshFilter[] arrMF = kRootGO.GetComponentsInChildren<MeshFilter>(true);
            ForStaticCombineMesh(mapMGO, kRootGO, arrMF);
        }
        
        //StaticCombine
        foreach (var kP in mapMGO)
        {
            // Combining happens only after every node has been grouped, so a group can hold
            // objects from several tagged nodes.
            StaticBatchingUtility.Combine(kP.Value.listGO.ToArray(), kP.Value.kSubRoot);
        }
    }

    public delegate bool ON_GAME_OBJECT_CONDITION(GameObject kGO);

    /// <summary>
    /// 设置层
    /// </summary>
    /// <param name="kRootGO"></param>
    /// <param name="iLayer"></param>
    static public void SetAllLayer(GameObject kRootGO, int iLayer, ON_GAME_OBJECT_CONDITION fnCondition = null)
    {
        // The callback always returns true, so the whole tree is visited. With a condition, only
        // matching objects change layer, but descent still continues below non-matching ones.
        IzNodeTraveler.ON_WALK fnWalk = (kTRS) =>
        {
            if (null != fnCondition)
            {
                if (fnCondition(kTRS.gameObject))
                {
                    kTRS.gameObject.layer = iLayer;
                }
                return true;
            }

            kTRS.gameObject.layer = iLayer;
            return true;
        };

        IzNodeTraveler.TravelNodeFirstStop(kRootGO.transform, fnWalk);
    }

    /// <summary>
    /// 对一个对象替换所有的AlphaCutOff的shader到对应的透明shader
    /// </summary>
    /// <param name="kRootGO"></param>
    public static void ReplaceAllAlphaCutOffShader(GameObject kRootGO)
    {
        if (null == kRootGO)
        {
            return;
        }

        Renderer[] arrRD = kRootGO.GetComponentsInChildren<Renderer>(true);
        if (null == arrRD || arrRD.Length == 0)
        {
            return;
        }

        for (int i = 0; i < arrRD.Length; ++i)
        {
            if (null == arrRD[i].materials) continue;

            for (int j = 0; j < arrRD[i].materials.Length; ++j)
            {
                Shader kShader = arrRD[i].materials[j].shader;
                if (null == kShader) continue;
                // Only shaders whose names contain "AlphaCutOff" are considered. Replace changes
                // every occurrence, so "X/AlphaCutOff" looks up "X/Transparent".
                if (kShader.name.IndexOf("AlphaCutOff") == -1) continue;

				string shadertemp = kShader.name.Replace("AlphaCutOff", "Transparent");
                kShader = Shader.Find(shadertemp);
                if (null == kShader)
                {
					// A missing counterpart is logged and the material keeps its shader.
					Debug.LogWarning("Can not find shader: " + shadertemp);
                }
                else
                {
                    arrRD[i].materials[j].shader = kShader;
                }
            }
        }
    }

    /// <summary>
    /// 按原始碰撞体返回AABB的半长，无主角缩放
    /// </summary>
    /// <param name="kCld"></param>
    /// <returns></returns>
    public static Vector3 GetExtendByRawCollider(Collider kCld)
    {
        // The half-extent comes from the collider's own size times the lossy scale, without its
        // centre or rotation. A box of size (2,4,2) with scale (1,0.5,1) gives (1,1,1).
        Vector3 vec3Ret = Vector3.zero;
        Vector3 vec3Scl = kCld.transform.lossyScale;

        BoxCollider kBCld = kCld as BoxCollider;
        if (null != kBCld)
        {
            vec3Ret.x = kBCld.size.x * 0.5f * vec3Scl.x;
            vec3Ret.y = kBCld.size.y * 0.5f * vec3Scl.y;
            vec3Ret.z = kBCld.size.z * 0.5f * vec3Scl.z;

            return vec3Ret;
        }

        CharacterController kCCCld = kCld as CharacterController;
        if (null != kCCCld)
        {
            // The radius goes on X and Z and half the height on Y. The capsule below does the
            // same, because its direction is not read.
            vec3Ret.x = kCCCld.radius * vec3Scl.x;
            vec3Ret.z = kCCCld.radius * vec3Scl.z;
            vec3Ret.y = kCCCld.height * 0.5f * vec3Scl.y;

            return vec3Ret;
        }

        SphereCollider kSCld = kCld as SphereCollider;
        if (null != kSCld)
        {
            vec3Ret.x = kSCld.radius * vec3Scl.x;
            vec3Ret.y = kSCld.radius * vec3Scl.y;
            vec3Ret.z = kSCld.radius * vec3Scl.z;

            return vec3Ret;
        }

        CapsuleCollider kCCld = kCld as CapsuleCollider;
        if (null != kCCld)
        {
            vec3Ret.x = kCCld.radius * vec3Scl.x;
            vec3Ret.y = kCCld.height * 0.5f * vec3Scl.y;
            vec3Ret.z = kCCld.radius * vec3Scl.z;

            return vec3Ret;
        }

        // Any other collider type logs an error and returns zero.
        Debug.LogError("Unspport collider: " + kCld);
        return vec3Ret;
    }

    /// <summary>
    /// 判断是否在矩形内点击
    /// </summary>
    /// <param name="kBtn"></param>
    /// <returns></returns>
    public static bool IsTouchInButton(Button kBtn)
    {
        RectTransform kRectTRS =  kBtn.GetComponent<RectTransform>();

        Vector3[] arrVec = new Vector3[4];
        // GetWorldCorners fills bottom-left at index 0 and top-right at index 2. Touch positions
        // are compared with these corners directly.
        kRectTRS.GetWorldCorners(arrVec);
        Vector3 vecTouching;

        Touch[] arrTouches = Input.touches;
        for (int i = 0; i < arrTouches.Length; ++i )
        {
            vecTouching = arrTouches[i].position;

            // The comparisons are strict, so a touch exactly on an edge does not count. With no
            // touches the result is false.
            if (vecTouching.x > arrVec[0].x
             && vecTouching.x < arrVec[2].x
             && vecTouching.y > arrVec[0].y
             && vecTouching.y < arrVec[2].y)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 物理是否在摄像机内
    /// </summary>
    /// <param name="kCamera"></param>
    /// <param name="kGO"></param>
    /// <returns></returns>
    public static bool IsObjectInViewFrustum(Camera kCamera, GameObject kGO)
    {
        // Only a collider on the object itself is checked, not on its children. An object without
        // one counts as outside.
        Collider kCld = kGO.GetComponent<Collider>();
        if (null == kCld)
        {
            return false;
        }

        bool bChanageCldState = false;

        if (!kCld.enabled)
        {
            bChanageCldState = true;
            // A disabled collider reports empty bounds, so it is enabled for the test and restored
            // afterwards.
            kCld.enabled = true;
        }

        // The planes are recomputed from the camera on each call.
        Plane[] arrPlane = GeometryUtility.CalculateFrustumPlanes(kCamera);
        bool bRet = false;

        if (GeometryUtility.TestPlanesAABB(arrPlane, kCld.bounds))
        {
            bRet = true;
        }

        if (bChanageCldState)
        {
            kCld.enabled = false;
        }
         
        return bRet;
    }
}
