/*
 * Builds a randomly chosen character at startup. It loads a base model prefab for the suit's sex,
 * then loads a skin prefab and a bone-name list for each body part, and merges all parts into one
 * skinned mesh bound to the model's own bones. Awake must call AddModel before AddSkin and Dress,
 * since both read the model, the name-to-bone map and the Animator it sets up. Skins are kept per
 * part name, so loading a part again replaces the earlier one before Dress rebuilds the merged
 * mesh. AddOrRemoveAni lets callers strip or restore the model's Animator.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;
using System.Xml.Serialization;

public class DressPlayer : MonoBehaviour
{
	const string outPutPath = "OutPut/Character/Skin/";
	const string outPutPath2 = "OutPut/Character/Model/";

	GameObject	model;
	GameObject	suit;
	Transform	rootBone;
	Animator	modelAni;
	
	/// <summary>
	/// Every transform under the model, keyed by its name; skins name their bones and Dress looks
	/// them up here.
	/// </summary>
	Dictionary<string, Transform> boneMap;
	
	string[]	suitList = { "hero001", "hero002", "heroine001", "heroine002" };
	
	string[]	componentList = { "toufa", "shenti", "lian", "toushi" };
	
	string		cur_sex;
	string		cur_suit;
	string		cur_aniCtrl;
    /// <summary>
    /// Starts true because Awake uses the loaded model's own Animator; each AddOrRemoveAni call
    /// flips it before acting.
    /// </summary>
    bool        hasAdd = true;

	/// <summary>
	/// One entry per part name; AddSkin replaces an existing entry, and Dress walks the values to
	/// build the merged mesh.
	/// </summary>
	Dictionary<string, DressData> componentDataMap = new Dictionary<string, DressData>();
	
	void Awake()
	{
		int len = suitList.Length;
		// The int overload excludes the upper bound, so the index is 0 to 3.
		int ran = UnityEngine.Random.Range(0, len);
		cur_suit = suitList[ran];
		
		// The heroine suits contain "ine" and the hero suits do not, so the suit name alone picks
		// the sex and the animation controller.
		if (cur_suit.Contains("ine"))
		{
			cur_sex = "female";
			cur_aniCtrl = "town_girl";
		}
		else
		{
			cur_sex = "male";
			cur_aniCtrl = "town_boy_controller";
		}
		
		AddModel(cur_sex);
		
		len = componentList.Length;
		for (int i = 0; i < len; i++)
		{
			// Parts with no prefab are skipped inside AddSkin, so a suit may end up with fewer
			// than the four listed pieces.
			AddSkin(cur_sex, componentList[i]);
		}
		
		
		Dress();
        modelAni.SetBool("Run", true);
	}

    public void AddOrRemoveAni()
    {
        // The flag flips first: the first call removes the Animator, and the next one adds a fresh
        // one with the controller named by cur_aniCtrl and sets Run. When the flag turns true but
        // an Animator is still present, nothing happens.
        hasAdd = !hasAdd;
        Animator ani = model.GetComponent<Animator>();
        if(hasAdd)
        { 
            if(ani == null)
            {
                string aniCtrlPath = outPutPath2 + cur_aniCtrl;
                // For a female suit this loads OutPut/Character/Model/town_girl.
                RuntimeAnimatorController rtAnimator = (RuntimeAnimatorController)Instantiate(Resources.Load(aniCtrlPath));
                ani = model.AddComponent<Animator>();
                ani.runtimeAnimatorController = rtAnimator;
                ani.SetBool("Run", true);
                return;
            }
        }
        else
        {
            if(ani != null)
            {
                Destroy(ani);
            }
        }
 
    }
	
	void AddModel(string sex)
	{
		// Only one model is ever built; later calls keep the first model and its sex.
		if (model != null)
			return;
		
		cur_sex = sex;
		
		string path = outPutPath2 + sex;
		model = (GameObject)Instantiate(Resources.Load(path));
		
		// Turns the model half a turn about the Y axis before placing it at the parent's origin.
		model.transform.Rotate(new Vector3(0, 180, 0));
		
		model.transform.parent = transform;
		model.transform.localPosition = Vector3.zero;
		
		modelAni = model.GetComponent<Animator>();
		
		Transform[] trans = model.GetComponentsInChildren<Transform>();
		boneMap = new Dictionary<string, Transform>();
		foreach(Transform tran in trans)
		{
			// Dictionary.Add throws on a repeated key, so transform names under the model must be
			// unique.
			boneMap.Add(tran.name, tran);
		}
	}
	
	void AddSkin(string sex, string componentName)
	{
		if (model == null)
			return;
		
		// For sex "male", suit "hero001" and part "toufa" this gives
		// OutPut/Character/Skin/male/hero001/hero001_toufa, with the bone list beside it under the
		// _bonenames suffix.
		string assetPath = outPutPath + sex + "/" + cur_suit + "/" + cur_suit + "_" + componentName;
		string boneNamePath = outPutPath + sex + "/" + cur_suit + "/" + cur_suit + "_" + componentName + "_bonenames";
		GameObject asset = (GameObject)Resources.Load(assetPath);
		// A part with no prefab is left out without error; the bone-name asset is only loaded once
		// the prefab exists.
		if (asset == null)
			return;
		
		StringHolder boneNameHolder = (StringHolder)Resources.Load(boneNamePath);
		DressData data = new DressData();
		data.componentName = componentName;
		data.boneNames = boneNameHolder.content;
		data.srcAsset = asset;
		
		DressData oldData;
		// Clears the replaced entry's fields before the new one goes in, so each part name keeps
		// only its latest data.
		if( componentDataMap.TryGetValue(data.componentName, out oldData))
		{
			componentDataMap.Remove(data.componentName);
			oldData.boneNames = null;
			oldData.srcAsset = null;
			oldData.componentName = null;
			oldData = null;
		}
		componentDataMap.Add(data.componentName, data);
	}
	
	void Dress()
	{
		// Rebuilding starts from an empty suit object each time, so repeated calls do not stack
		// meshes.
		if (suit != null)
		{
			Destroy(suit);
			suit = null;
		}
		
		suit = new GameObject();
		suit.name = "suit";
		suit.transform.parent = model.transform;
		
		SkinnedMeshRenderer skinnedMeshRenderer = suit.AddComponent<SkinnedMeshRenderer>();
		
		List<Transform> bones = new List<Transform>();		
		List<Material> mats = new List<Material>();
		List<CombineInstance> combineInstances = new List<CombineInstance>();

		SkinnedMeshRenderer[] meshes = null;
		GameObject tempGo = null;
		MeshFilter meshFilter = null;
		MeshRenderer mesh = null;
		foreach (DressData data in componentDataMap.Values)
		{
			tempGo = Instantiate(data.srcAsset) as GameObject;

            #region 骨骼合并

            // Bones are appended part by part, in the order each part lists them; names the model
            // lacks are skipped.
            foreach (string s in data.boneNames)
			{
				if (boneMap.ContainsKey(s))
				{
					bones.Add(boneMap[s]);
				}
			}

            #endregion


            #region mesh合并
             meshFilter = tempGo.GetComponentInChildren<MeshFilter>();
			 mesh = tempGo.GetComponentInChildren<MeshRenderer>();
			 meshes = tempGo.GetComponentsInChildren<SkinnedMeshRenderer>();
			if (meshes != null && meshes.Length > 0)
			{
				foreach (SkinnedMeshRenderer smr in meshes)
				{
					// Each submesh becomes its own combine entry, and the renderer's materials are
					// appended right after, keeping material i paired with submesh i in the merged
					// mesh.
					for (int sub = 0; sub < smr.sharedMesh.subMeshCount; sub++)
					{
						CombineInstance temp = new CombineInstance();
						temp.mesh = smr.sharedMesh ;
						temp.subMeshIndex = sub;
						combineInstances.Add(temp);
					}
					mats.AddRange(smr.materials);
				}
			}

			#endregion

			#region minMesh合并

            // Plain mesh objects without skinning are moved under the suit so they survive the
            // Destroy of the temporary copy below.
            if ( null != mesh && null == mesh.gameObject.GetComponent <SkinnedMeshRenderer>())
			{
				mesh.gameObject.transform.parent = suit.transform;
			}

            #endregion

            Destroy(tempGo);
		}
		
		skinnedMeshRenderer.bones = bones.ToArray();
		skinnedMeshRenderer.sharedMesh = new Mesh();
		// With mergeSubMeshes false, the parts keep separate submeshes for their separate
		// materials. With useMatrices false, the part transforms are ignored.
		skinnedMeshRenderer.sharedMesh.CombineMeshes(combineInstances.ToArray(), false, false);
		skinnedMeshRenderer.materials = mats.ToArray();

		// Forces the Animator to keep animating for this frame; the coroutine restores transform
		// culling after the frame ends.
		modelAni.cullingMode = AnimatorCullingMode.AlwaysAnimate;
		StartCoroutine(reactiveModel());
	}
	
	IEnumerator reactiveModel()
	{
		yield return new WaitForEndOfFrame();
		modelAni.cullingMode = AnimatorCullingMode.CullUpdateTransforms;
	}
}
