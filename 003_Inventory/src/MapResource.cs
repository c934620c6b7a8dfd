/*
 * Holds the transforms and map data that make up one loaded map, and builds a MapGeometry from
 * them when Instantiate is called.
 */
using UnityEngine;
using System.Collections.Generic;

public sealed class MapResource
{
	public Transform Mesh{ get; set; }
	public Transform BaseCollision{ get; set; }
	public Transform WallCollision{ get; set; }
	public CMapDataBase Data{ get; set; }
	public Transform Water{ get; set; }
	public Transform WaterRefract{ get; set; }
	public Transform WaterReflect{ get; set; }
	public List<Transform> Objects{ get; set; }

	public MapGeometry Instantiate()
	{
		return new MapGeometry( this );
	}
}
