/*
 * Holds one material together with lists of mesh filters, meshes and matrices. Nothing in this
 * class keeps those lists in step.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.ootii.MeshMerge
{
    public class MaterialMeshes
    {
        public Material Material;
        public List<MeshFilter> MeshFilters = new List<MeshFilter>();
        public List<Mesh> Meshes = new List<Mesh>();
        public List<Matrix4x4> Transform = new List<Matrix4x4>();
    }
}
