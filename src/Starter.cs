/*
 * Forwards Unity's lifecycle to the shared Lua instance: bindings are exported in Awake,
 * OnBundleLoaded runs before Start, and the per-frame updates pass straight through.
 */
using UnityEngine;


public class Starter : MonoBehaviour
{
    NorneLix.Lua lua;
    void Awake()
    {
        lua = NorneLix.Lua.Inst;
        Exporter.Export(lua);
    }

    void Start()
    {                
        lua.OnBundleLoaded();
        lua.Start();
    }

    void Update()
    {
        lua.Update();        
    }

    void FixedUpdate()
    {
        lua.FixedUpdate();
    }
    void LateUpdate()
    {
        lua.LateUpdate();
    }
    

}
