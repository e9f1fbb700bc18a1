/*
 * Runtime dress-up test scene: an IMGUI panel picks a sex and an outfit, loads a model prefab from
 * Resources, and stitches chosen skin parts onto its skeleton. AddModel builds boneMap from the
 * model's transforms, AddSkin loads a part prefab and its bone-name list, and Dress then rebuilds
 * one combined SkinnedMeshRenderer from every stored part. componentDataMap holds the current part
 * for each component name and is cleared whenever the model is replaced.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class DressGui : MonoBehaviour {

    private const string outPutPath = "OutPut/Character/Skin/";
    private GameObject model;
    private GameObject suit;
    private Transform rootBone;
    private Animator modelAni;
    private Dictionary<string, Transform> boneMap;
    private string cur_sex;
    private string cur_suit;
    private const string outPutPath2 = "OutPut/Character/Model/";

    private Dictionary<string, DressData> componentDataMap = new Dictionary<string, DressData>();

    void Awake() {
        Debugger.Log("=====Awake===");
    }

    void Start () {
        // The scene starts with the female model and the heroine002 outfit.
        cur_suit = "heroine002";
        AddModel("female");
	}

    void Update() {

    }

    void OnGUI() {

        AddSex_GUI();

        if (GUI.Button(new Rect(30, 230, 100, 20), "add hair")) {
            AddSkin(cur_sex, "toufa");
        }
        if (GUI.Button(new Rect(30, 260, 100, 20), "add face")) {
            AddSkin(cur_sex, "lian");
        }
        if (GUI.Button(new Rect(30, 290, 100, 20), "add body")) {
            AddSkin(cur_sex, "shenti");
        }
        if (GUI.Button(new Rect(30, 320, 100, 20), "add hair ornament")) {
            AddSkin(cur_sex, "fashi");
        }
        if (GUI.Button(new Rect(30, 350, 100, 20), "change suit")) {
            // Toggles only between heroine001 and heroine002, so any other value, such as hero002
            // after picking male, stays unchanged. Parts already worn keep their old outfit until
            // they are added again.
            if (cur_suit == "heroine001") {
                cur_suit = "heroine002";
            } else if (cur_suit == "heroine002") {
                cur_suit = "heroine001";
            }
            Debug.Log("cur_suit=" + cur_suit);
        }
    }


    void AddSex_GUI()
    {
        GUI.Box(new Rect(10, 10, 100, 150), "选择性别");
        GUI.Label(new Rect(30, 90, 200, 20), "当前性别：");
        GUI.Label(new Rect(35, 115, 200, 20), cur_sex);
        if (GUI.Button(new Rect(15, 35, 80, 20), "female")) {
            // Each sex button resets the outfit before loading. AddModel ignores the sex already
            // shown, but cur_suit has changed anyway.
            cur_suit = "heroine002";
            AddModel("female");
        }
        if (GUI.Button(new Rect(15, 65, 80, 20), "male")) {
            cur_suit = "hero002";
            AddModel("male");
        }
    }

    void AddModel(string sex) {
        if (sex.Equals(cur_sex)) {
            return;
        }
        if (model != null) {
            // Destroying the model also removes the suit object parented to it, which is why the
            // part map is cleared along with it.
            DestroyImmediate(model);
            componentDataMap.Clear();
        }
        cur_sex = sex;
        string resPath = outPutPath2 + sex;
        model = (GameObject)Instantiate(Resources.Load(resPath));
        model.transform.Rotate(new Vector3 (0, 180, 0));

        modelAni = model.GetComponent<Animator>();

        Transform[] all = model.GetComponentsInChildren<Transform>();
        boneMap = new Dictionary<string, Transform>();
        // Dictionary.Add throws if two transforms share a name, so transform names in the model
        // must be unique.
        foreach (Transform form in all) {
            boneMap.Add(form.name, form);
            if (form.name.Equals("root")) {
                rootBone = form;
            }
        }
    }

    void AddSkin(string sex, string componentName) {
        if (model == null) {
            return;
        }
        // For sex female, suit heroine002 and component toufa, this gives
        // OutPut/Character/Skin/female/heroine002/heroine002_toufa, with the bone list at the same
        // path plus _bonenames.
        string resPath = outPutPath +sex+"/"+cur_suit+"/"+cur_suit+"_"+componentName;
        string subPath = outPutPath + sex + "/" + cur_suit + "/" + cur_suit + "_" + componentName + "_bonenames";
        GameObject goRes = (GameObject)Resources.Load(resPath);

        if (goRes == null) {
            Debug.LogError("suitName=" + cur_suit + " componentName=" + componentName + " asset is nil");
            return;
        }
        StringHolder StRes = (StringHolder)Resources.Load(subPath);
        DressData dress = new DressData();
        dress.componentName = componentName;
        // The bone-list asset must exist next to the part, since only the part itself is checked
        // for null.
        dress.boneNames = StRes.content;
        dress.srcAsset = goRes;
        Dress(dress);
    }

    void Dress(DressData data) {
        if (data == null) {
            return;
        }
        
        DressData hisData;
        // A new part for a component replaces the old one, so each component name appears at most
        // once.
        if (componentDataMap.TryGetValue(data.componentName, out hisData)) {//去掉旧数据
            componentDataMap.Remove(data.componentName);
            hisData.boneNames = null;
            hisData.srcAsset = null;
            hisData.componentName = null;
            hisData = null;
        }
        componentDataMap.Add(data.componentName, data);       

        GameObject oldSuit = suit;
        // The old suit is detached now but destroyed only after the new one is built.
        if (suit != null) {//移除部件,构造部件列表
            suit.transform.parent = null;
            suit = null;
        }
        suit = new GameObject();
        suit.name = "suit";
        suit.transform.parent = model.transform;
 
        GameObject instGO;
        MeshFilter instMF;
        MeshRenderer instMR;
        SkinnedMeshRenderer[] instSMRs;

        List<Transform> boneList = new List<Transform>();
        List<Material> materialAll = new List<Material>();
		List<CombineInstance> combineInstAll = new List<CombineInstance>();
        SkinnedMeshRenderer SMR = suit.AddComponent<SkinnedMeshRenderer>();

        // Every stored part is instantiated again and merged, so adding one part rebuilds the
        // whole suit. Bones, submeshes and materials are all appended in the same part order.
        foreach (DressData d in componentDataMap.Values) {

            instGO = Instantiate(d.srcAsset);

            foreach (string boneName in d.boneNames) {
                if (boneMap.ContainsKey(boneName)) {
                    boneList.Add(boneMap[boneName]);
                }
            }
            instMF = instGO.GetComponentInChildren<MeshFilter>();
			instMR = instGO.GetComponentInChildren<MeshRenderer>();
            instSMRs = instGO.GetComponentsInChildren<SkinnedMeshRenderer>();

            // 拿SkinnedMeshRenderer的combine
            if (instSMRs != null && instSMRs.Length > 0) {

                foreach (SkinnedMeshRenderer tempSMR in instSMRs) {

					// One CombineInstance is added per submesh, followed by that renderer's
					// materials, so with mergeSubMeshes false material i lines up with submesh i.
					for(int i=0; i< tempSMR.sharedMesh.subMeshCount; i++)
					{
						CombineInstance ci = new CombineInstance();
						ci.mesh = tempSMR.sharedMesh ;
						ci.subMeshIndex = i;			
						combineInstAll.Add(ci);		
					}	
					
					materialAll.AddRange(tempSMR.materials);
                }
            }

            // 拿MeshRenderer,直接赋值
            if (instMR) {
                // A plain MeshRenderer is moved under the suit unchanged, so it survives the
                // Destroy of its instance below.
                if (instMR.gameObject.GetComponent<SkinnedMeshRenderer>() == null) {
                    instMR.gameObject.transform.parent = suit.transform;
                }
            }
            Destroy(instGO);
        }

        SMR.bones = boneList.ToArray();
        SMR.sharedMesh = new Mesh();
        // mergeSubMeshes false keeps one submesh per instance, and useMatrices false ignores the
        // source transforms.
        SMR.sharedMesh.CombineMeshes(combineInstAll.ToArray(),false,false);

        SMR.materials = materialAll.ToArray();
        // The animator is set to AlwaysAnimate for this frame, and reactiveModel sets it back to
        // CullUpdateTransforms at the end of the frame.
        modelAni.cullingMode = AnimatorCullingMode.AlwaysAnimate;
        StartCoroutine (reactiveModel ());
        if (oldSuit != null) {//清理旧的资源
            Destroy(oldSuit);
        }
    }

    IEnumerator reactiveModel() {
        yield return new WaitForEndOfFrame ();
        modelAni.cullingMode = AnimatorCullingMode.CullUpdateTransforms;
    }
}

public class DressData {
    public string componentName;
    public string[] boneNames;
    public GameObject srcAsset;
}
