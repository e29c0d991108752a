/*
 * Builds and caches meshes holding one degenerate triangle per pixel of a width by height grid,
 * with each triangle's three vertices at the same point, the pixel's position in clip space from
 * -1 to 1. GetMeshes reuses the cached set while every slot is filled and the triangle count
 * matches. Otherwise Cleanup destroys the old meshes and GetMesh builds new ones in chunks.
 */
using System;
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
/**
 * Class <c>Triangles</c> includes methods for setting up the triangle mesh
 */
	internal class Triangles
	{
		
		private static int currentTris = 0;
		/**
         * <c>HasMeshes</c> checks that every entry of the meshes array has been assigned a mesh
         */
        private static bool HasMeshes() {
			if (meshes == null) {
				return false;
			}
			for (int i = 0; i < meshes.Length; i++) {
				if (null == meshes[i]) {
					return false;
				}
			}
			return true;
		}
		private static void Cleanup() {
			if (null != meshes) {
				for (int i = 0; i < meshes.Length; i++) {
					if (null != meshes[i]) {
						UnityEngine.Object.DestroyImmediate (meshes[i]);
						meshes[i] = null;
					}
				}
				meshes = null;
			}
		}
		/** 
         * <c>GetMeshes</c> creates one triangle per pixel of the given dimensions,
         * split over as many meshes as needed to stay below the per-mesh vertex limit
         */
         
		private static Mesh[] GetMeshes(int totalWidth, int totalHeight) {
			if (HasMeshes() && currentTris == totalWidth*totalHeight)
				return meshes;
			
			// Keeps each mesh under 65000 vertices; integer division gives 21666 triangles per
			// mesh.
			int maxTris = 65000 / 3;

			int totalTris = totalWidth * totalHeight;
			currentTris = totalTris;
			// For a 200 by 150 grid, 30000 triangles need two meshes: the loop gives the first
			// 21666 and the second 30000 - 21666 = 8334.
			int meshCount = Mathf.CeilToInt(((1.0f) * totalTris) / ((1.0f) * maxTris));
			Cleanup ();
			meshes = new Mesh[meshCount];
			int i = 0; 
			int mi = 0;
			for (i = 0; i < totalTris; ) {
				int numTris = Mathf.FloorToInt(Mathf.Clamp((totalTris - i), 0, maxTris));
				meshes[mi] = GetMesh (numTris, i, totalWidth, totalHeight);
				mi++;
				i += maxTris;
			}
			return meshes;
		}
		
		private static Mesh GetMesh (int triCount, int triOffset, int totalWidth, int totalHeight) {
			Mesh mesh = new Mesh ();
			mesh.hideFlags = HideFlags.DontSave;
			Vector3[] vertices = new Vector3[triCount * 3];
			Vector2[] uvs = new Vector2[triCount * 3];
			Vector2[] uv1s = new Vector2[triCount * 3];
			int[] triangles = new int[triCount * 3];
			
			for (int i = 0; i < triCount; i++) {
				int offset = i * 3;
				int ti = triOffset + i;
				// With width 4 and ti = 6, row is 2/4 = 0.5 and col is 1/totalHeight, so the
				// vertex x is 0.
				float row = Mathf.Floor(ti % totalWidth) / totalWidth;
				float col = Mathf.Floor(ti / totalWidth) / totalHeight;
				Vector3 v = new Vector3(row*2-1, col*2-1, 1.0f);
				vertices[offset + 0] = v;
				vertices[offset + 1] = v;
				vertices[offset + 2] = v;
				
				// The three UV corners tell a shader which corner each vertex is, since all three
				// share one position.
				uvs[offset + 0] = new Vector2(0.0f, 0.0f);
				uvs[offset + 1] = new Vector2(1.0f, 0.0f);
				uvs[offset + 2] = new Vector2(0.0f, 1.0f);

				uv1s[offset + 0] = new Vector2(row, col);
				uv1s[offset + 1] = new Vector2(row, col);
				uv1s[offset + 2] = new Vector2(row, col);

				triangles[offset + 0] = offset + 0;
				triangles[offset + 1] = offset + 1;
				triangles[offset + 2] = offset + 2;
			}
			mesh.vertices = vertices;
			mesh.triangles = triangles;
			mesh.uv = uvs;
			mesh.uv2 = uv1s;
			return mesh;
		}
		
		static Mesh[] meshes = null;
	}
}
