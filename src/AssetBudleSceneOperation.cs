/*
 * Polls ResourceManager each Update for a named asset bundle until it is loaded or a download
 * error is reported; no asset is taken from the bundle.
 */
using UnityEngine;

public class AssetBudleSceneOperation : AssetBundleOperation
{

    private AssetBundleInfo m_bundle;
    private string m_assetBundleName;

    protected string m_downloadingError;

    public AssetBudleSceneOperation(string assetBundleName)
    {
        m_assetBundleName = assetBundleName;
    }

    /// <summary>
    /// Returns true while the bundle is still missing and false once it is found.
    /// </summary>
    public override bool Update()
    {
        m_bundle = ResourceManager.GetLoadedAssetBundle(m_assetBundleName, out m_downloadingError);
        if (m_bundle != null)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    public override bool IsDone()
    {
        // Return if meeting downloading error.
        if (m_bundle == null && m_downloadingError != null)
        {
            Debugger.LogError(m_downloadingError);
            return true;
        }
        return m_bundle != null;
    }


    public override void Dispose()
    {

    }
}
