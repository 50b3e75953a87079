/*
 * Serializable settings record pairing a tag, materials and a bullet-hole prefab; by default the
 * tag is "Everything" and all references are null.
 */
using UnityEngine;

[System.Serializable]
public class SmartBulletHoleGroup
{
    public string tag;
    public Material material;
    public PhysicMaterial physicMaterial;
    public GameObject bulletHole;

    public SmartBulletHoleGroup()
    {
        tag = "Everything";
        material = null;
        physicMaterial = null;
        bulletHole = null;
    }
}
