/*
 * Draws a debug overlay of ground collision flags. In Awake every map grid cell becomes one
 * colored quad for each set flag, with the quads laid side by side within the cell. After each
 * camera render, the quads of cells in a window around the own player are drawn in GL immediate
 * mode. m_CollisionInfo holds one array per cell in row-major order, so a cell's index is x + y *
 * Width in both passes. Drawing is skipped while m_IsRender is false or the player, scene or
 * geometry is missing.
 */
using System.Collections.Generic;
using SolteRex;
using UnityEngine;
using System.Collections;

public class CVisibleGroundCollision : MonoBehaviour
{
	/// <summary>
	/// Sets each flag's color; CalcCollisionInfo looks colors up by the flag byte it dequeues, so
	/// every flag it tests needs an entry here.
	/// </summary>
	private static readonly Dictionary<byte, Color> m_GridRenderColor = new Dictionary<byte, Color>()
	{
		{ MapDataGridInfo.IsBarricade, new Color( 1.0f, 0.6f, 0.6f )},
		{ MapDataGridInfo.IsEnter, new Color( 0.6f, 1.0f, 0.6f )},
		{ MapDataGridInfo.IsEnterMissile, new Color( 0.6f, 0.6f, 1.0f )},
		{ MapDataGridInfo.IsEvent, new Color( 1.0f, 0.6f, 1.0f )},
		{ MapDataGridInfo.IsOccur, new Color( 0.6f, 1.0f, 1.0f )},
	};

	/// <summary>
	/// レンダリング情報
	/// </summary>
	public struct CollisionRendererInfo
	{
		/// <summary>
		/// Used only to store four corners: row i holds corner i, with X in column 0, Y (always 0)
		/// in column 1 and Z in column 2.
		/// </summary>
		public Matrix4x4 position;
		public Color vertexColor;

		public CollisionRendererInfo(Matrix4x4 pos, Color col)
		{
			this.position = pos;
			this.vertexColor = col;
		}
	}

	private Material mat;

	/// <summary>
	/// 当たり判定描画ON/OFF
	/// </summary>
	public bool m_IsRender = true;

	/// <summary>
	/// 当たり判定描画用頂点 16マス分
	/// </summary>
	private List<CollisionRendererInfo[]> m_CollisionInfo = new List<CollisionRendererInfo[]>();

	// ----------------------------------------
	// method
	// ----------------------------------------

	/// <summary>
	/// サイズ設定
	/// </summary>
	private void Awake()
	{
		CalcCollisionInfo();
	}

	/// <summary>
	/// データ計算
	/// </summary>
	private void CalcCollisionInfo()
	{
		// With no geometry the list stays empty and OnPostRender draws nothing.
		m_CollisionInfo.Clear();
		var geometry = MainScene.Instance.Geometry;
		if(geometry == null)
		{
			return;
		}
		// Cells are 0.5 units wide, so half the map's span is Width * 0.25; Width 4 gives cell X
		// origins -1, -0.5, 0 and 0.5.
		float baseX = geometry.Width * 0.5f * 0.5f;
		float baseZ = geometry.Height * 0.5f * 0.5f;
		int gridCounter = 0;
		float indZ = -baseZ;
		for(int h = 0; h < geometry.Height; h++)
		{
			float indX = -baseX;
			for(int w = 0; w < geometry.Width; w++)
			{
				// gridCounter advances once per cell in row order, so it equals w + h * Width.
				var gridStatus = geometry.GetGridAt(gridCounter);

				Queue<byte> collisionQueue = new Queue<byte>();
				
				// バリケード
				if((gridStatus & MapDataGridInfo.IsBarricade) != 0)
				{
					collisionQueue.Enqueue(MapDataGridInfo.IsBarricade);
				}
				
				// 侵入
				if((gridStatus & MapDataGridInfo.IsEnter) != 0)
				{
					collisionQueue.Enqueue(MapDataGridInfo.IsEnter);
				}
				
				// ミサイルの侵入
				if((gridStatus & MapDataGridInfo.IsEnterMissile) != 0)
				{
					collisionQueue.Enqueue(MapDataGridInfo.IsEnterMissile);
				}
				
				// 特殊
				if((gridStatus & MapDataGridInfo.IsEvent) != 0)
				{
					collisionQueue.Enqueue(MapDataGridInfo.IsEvent);
				}
				
				// 地表に表示しないもの
				if((gridStatus & MapDataGridInfo.IsOccur) != 0)
				{
					collisionQueue.Enqueue(MapDataGridInfo.IsOccur);
				}
				
				var queueCount = collisionQueue.Count;
				List<CollisionRendererInfo> queuePos = new List<CollisionRendererInfo>();

				// Splits the cell's 0.48-unit width into strips along X, in the fixed flag order.
				// With two flags borderH is 0.24, so strip 0 spans indX-0.12 to indX+0.12 and
				// strip 1 spans indX+0.12 to indX+0.36, each 0.48 deep in Z.
				if( queueCount > 0 )
				{
					var borderH = 0.48f / queueCount;
					for(int q = 0; q < queueCount; q++)
					{
						var pos = new CollisionRendererInfo
							(
								new Matrix4x4() // 床
								{
									m00 = indX + (q * borderH - borderH / 2), m01 = 0, m02 = indZ + -0.24f,
									m10 = indX + (q * borderH - borderH / 2), m11 = 0, m12 = indZ + 0.24f,
									m20 = indX + ((q + 1) * borderH - borderH / 2), m21 = 0, m22 = indZ + 0.24f,
									m30 = indX + ((q + 1) * borderH - borderH / 2), m31 = 0, m32 = indZ + -0.24f
								},
								m_GridRenderColor[collisionQueue.Dequeue()]
							);

						queuePos.Add(pos);
					}
				}
				// An empty array is still added for a cell with no flags, so list positions stay
				// equal to cell indices.
				this.m_CollisionInfo.Add(queuePos.ToArray());
				indX += 0.5f;
				gridCounter += 1;
			}
			indZ += 0.5f;
		}
	}

	/// <summary>
	/// 当たり判定を確認するシェーダー
	/// </summary>
	/// <returns></returns>
	private static Material CreateMaterial()
	{
		// The inline shader uses alpha blending and vertex colors, with no depth writes and no
		// culling.
		Material m = new Material(
			"Shader \"Debug/Colored Blended\" {" +
			"SubShader { Pass { " +
			"    Blend SrcAlpha OneMinusSrcAlpha " +
			"    ZWrite Off Cull Off Fog { Mode Off } " +
			"    BindChannels {" +
			"      Bind \"vertex\", vertex Bind \"color\", color }} } }");
		// Keeps the runtime-created material and shader hidden from the hierarchy and out of scene
		// saving and unloading.
		m.hideFlags = HideFlags.HideAndDontSave;
		m.shader.hideFlags = HideFlags.HideAndDontSave;
		return m;
	}

	/// <summary>
	/// 当たり判定を見えるようにする
	/// </summary>
	public void OnPostRender()
	{
		// 当たり判定チェック
		if(m_IsRender == false)
		{
			return;
		}
		if(m_CollisionInfo.Count == 0)
		{
			return;
		}
		if(CharManager.Instance == null)
		{
			return;
		}
		var uid = COwnPlayerData.Instance.Uid;
		var player = CharManager.Instance.Find(uid) as COwnPlayer;
		if(player == null)
		{
			return;
		}
		var scene = MainScene.Instance;
		if(scene == null)
		{
			return;
		}
		var geometry = MainScene.Instance.Geometry;
		if(geometry == null)
		{
			return;
		}
		
		var width = geometry.Width;
		var gridIndex = geometry.GetGridIndex(player.PositionXZ);
		List<int> visibleGridIndex = new List<int>();
		// Scans a 34 x 34 cell window, offsets -21 to 12, around the player's cell; h offsets
		// gridIndex.x and w offsets gridIndex.y.
		for(int h = -21; h < 13; h++)
		{
			for(int w = -21; w < 13; w++)
			{
				var x = (int)gridIndex.x + h;
				var y = (int)gridIndex.y + w;
				
				// 範囲外 チェック
				if(x < 0)
				{
					continue;
				}
				if(y < 0)
				{
					continue;
				}
				
				int index = x + y * width;
				
				// 描画範囲外チェック
				if(index >= m_CollisionInfo.Count)
				{
					// The index grows by width with each w step, so once it passes the end every
					// later w would too; break ends only the inner loop.
					break;
				}
				
				// 描画を行うINDEXを設定
				visibleGridIndex.Add(index);
			}
		}

		// 描画処理
		try
		{
			GL.PushMatrix();
			// The material is created on the first draw and cached for later frames.
			mat = mat ?? CreateMaterial();
			mat.SetPass(0);
			GL.Begin( GL.QUADS );
			foreach(int index in visibleGridIndex)
			{
				var colliders = m_CollisionInfo[index];
				foreach(var info in colliders)
				{
					var collider = info;
					GL.Color( collider.vertexColor );
					// Height is sampled once at the quad's first corner and raised by 0.1 so the
					// flat quad sits just above the ground.
					float h = MirrorzExtensions.GetGroundHeight(new Vector3(collider.position.m00, 0f, collider.position.m02)) + 0.1f;
					GL.Vertex3( collider.position.m00, h , collider.position.m02 );
					GL.Vertex3( collider.position.m10, h , collider.position.m12 );
					GL.Vertex3( collider.position.m20, h , collider.position.m22 );
					GL.Vertex3( collider.position.m30, h ,collider.position.m32 );
				}
			}
		}
		finally
		{
			// finally closes the GL primitive and restores the matrix stack even if drawing
			// throws.
			GL.End();
			GL.PopMatrix();
		}
	}
}
