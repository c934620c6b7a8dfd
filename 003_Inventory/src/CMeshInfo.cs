/*
 * Serialized mesh record: shader name, bone names, and material, mesh and texture ids.
 */
using UnityEngine;

public class CMeshInfo : ScriptableObject
{
	public string m_sShader;
	public string[] m_aBoneNames;
	public int m_materialId;
	public int m_meshId;
	public int[] m_aTextureId = new int[8];
}
