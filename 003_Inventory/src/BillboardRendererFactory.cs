/*
 * Keeps one BillboardRenderer per (layer, id) pair so effects on different layers share a material
 * per id. CreateBaseRenderer registers the first renderer for an id with its own material. The
 * FindOrCreate overloads then clone a renderer already registered for that id onto other layers on
 * demand. Lookups for an id with no registered renderer return null, so a base renderer has to be
 * created first. All renderers are parented to the factory, which is a lazily found global object
 * kept across scene loads.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Garvoria;

public sealed class BillboardRendererFactory : MonoBehaviour
{
    private static BillboardRendererFactory _Instance;
    
    private Dictionary<Key, BillboardRenderer> _renderers = new Dictionary<Key, BillboardRenderer>();
    
    public class Key : System.IEquatable<Key>
    {
        public int layer;
        public MulId id;
        #region Equals
        public override int GetHashCode()
        {
            // Sum of both parts' hashes. Equal keys always hash alike.
            return layer.GetHashCode() + id.GetHashCode();
        }
        public bool Equals(Key o)
        {
			if (ReferenceEquals(o, null))
			{
				return layer == 0 && id == MulId.Zero;
			}
            return layer == o.layer && id == o.id;
        }
        #endregion
    }
    
    public BillboardRenderer CreateBaseRenderer(int layer, MulId id, Shader sh, Texture tex, Dictionary<SolteRex.EffectId, BillboardAnimation> animations)
    {
        var key = new Key
        {
            layer = layer,
            id = id
        };
        // An existing live renderer for the key is returned with a warning, and no second material
        // is created.
        if (_renderers.ContainsKey(key)
         && _renderers[key] != null)
        {
            Debug.LogWarning("already exist renderer<" + "layer" + layer + "id:" + id + ">");
            return _renderers[key];
        }
        else
        {
            var renderer = BillboardRenderer.Create(sh, tex, animations);
            renderer.name = GetObjectName(layer, id);
            renderer.gameObject.layer = layer;
            renderer.transform.parent = transform;
            _renderers[key] = renderer;
            return renderer;
        }
    }
    
    public BillboardRenderer FindOrCreate(int layer, BillboardRenderer cached)
    {
        if (cached == null)
        {
            Debug.LogError(string.Format("cached is null<layer:{0}>", layer));
            return null;
        }
        if (cached.gameObject == null)
        {
            Debug.LogError(string.Format("cached.gameObject is null<layer:{0}>", layer));
            return null;
        }
        // A renderer already on the wanted layer is used as is.
        if (layer == cached.gameObject.layer)
        {
            return cached;
        }
        
        // Linear scan over the values to recover the cached renderer's id. FirstOrDefault yields a
        // pair with a null Value when the renderer is not registered.
        var cachedRendererPair = _renderers.FirstOrDefault(kvp => kvp.Value == cached);
        if (cachedRendererPair.Value == null)
        {
            Debug.LogError(string.Format("renderer {0} is not cached", cached.gameObject.name));
            return null;
        }
        
        var key = new Key()
        {
            layer = layer,
            id = cachedRendererPair.Key.id
        };
        
        return FindOrCreate(key);
    }
    
    public BillboardRenderer FindOrCreate(string layerName, MulId id)
    {
        var key = new Key();
        key.layer = LayerMask.NameToLayer(layerName);
        key.id = id;
        return FindOrCreate(key);
    }
    
    public BillboardRenderer FindOrCreate(int layer, MulId id)
    {
        var key = new Key();
        key.layer = layer;
        key.id = id;
        return FindOrCreate(key);
    }
    
    public BillboardRenderer FindOrCreate(Key key)
    {
        BillboardRenderer ret;
        if (_renderers.TryGetValue(key, out ret))
        {
            return ret;
        }
        
        // Any registered renderer with the same id serves as the base, whatever its layer.
        // Example: a base for id A on the Default layer and a request for UI and A gives a clone
        // named "UI" followed by A, on the UI layer.
        var baseRenderer = _renderers.FirstOrDefault(kvp => kvp.Key.id == key.id).Value;
        if (baseRenderer == null)
        {
            Debug.LogWarning("baseRenderer is not found. key id:" + key.id);
            return null;
        }
        
        // The clone shares the base material, so renderers for the same id batch together.
        var renderer = baseRenderer.CloneShared();
        renderer.name = GetObjectName(key.layer, key.id);
        renderer.gameObject.layer = key.layer;
        renderer.transform.parent = transform;
        _renderers[key] = renderer;
        return renderer;
    }
    
    private void OnDestroy()
    {
        // Clearing the static lets the next Instance access find or create the factory again.
        _Instance = null;
    }
    
    public static BillboardRendererFactory Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = _Instance.FindOrCreateGlobalGameObject("BillboardRendererFactory");
                GameObject.DontDestroyOnLoad(_Instance.gameObject);
            }
            return _Instance;
        }
    }
    
    string GetObjectName(int layer, MulId id)
    {
        // Layer name followed by the id text. This is also the object name of clones.
        return LayerMask.LayerToName(layer) + id.ToString();
    }
}
