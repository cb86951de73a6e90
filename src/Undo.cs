/*
 * Undo records: a frame groups entries under a label, centre and radius, each entry keeping a
 * terrain component, heightmap, two flags and prior cells.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TerrainForge
{
    internal sealed class UndoEntry
    {
        public TerrainComp Comp;
        public Heightmap Hm;
        public bool WithSmooth;
        public bool WithPaint;
        public List<UndoCell> Before = new List<UndoCell>();
    }

    internal sealed class UndoFrame
    {
        public string Label;
        public Vector3 Center;
        public float Radius;
        public List<UndoEntry> Entries = new List<UndoEntry>();
    }
}
