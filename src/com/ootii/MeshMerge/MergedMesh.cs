/*
 * A component that stores an array of mesh filter IDs on its object.
 */
using UnityEngine;

namespace com.ootii.MeshMerge
{
    public class MergedMesh : MonoBehaviour
    {
        public int[] MeshFilterIDs;
    }
}
