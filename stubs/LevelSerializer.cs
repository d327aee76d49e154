// Stand-in for the level serializer: a checkpoint records the level as it stands, each object's name,
// active flag and position, where a caller can read it back.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class LevelSerializer
{
    public static List<(string name, bool active, Vector3 position)> checkpoint;

    public static void Checkpoint() =>
        checkpoint = GameObject.scene.Select(g => (g.name, g.active, g.transform.position)).ToList();
}
